/*
 * Swaps the visible settings tab to match the current preset type, and handles value-change events
 * raised by the tabs by writing the new values into the global, per-extruder and common
 * dictionaries. SetSettingsType rebuilds tabContainer around one tab and sets layout for Basic,
 * Extended or Pro. The handlers receive the setting key as sender. The global and per-extruder
 * handlers skip unchanged values and call ResetToNewPreset before storing. Some handlers also
 * update dependent values: an extruder index change reloads the matching tab section, and a layer
 * height change rescales infill and support thickness.
 */
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;
using PolygonX.model;
using PolygonX.Properties;
using PolygonX.view.VelraNixBasic;
using PolygonX.view.VelraNixPro;
using PolygonX.view.VelraNixSemiPro;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.utils;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixCommon;

public partial class STLSlicerSettings : UserControl
{
	private void SetSettingsType()
	{
		// Layout is suspended and the container hidden while its child is swapped, then resumed in
		// reverse order at the end.
		SuspendLayout();
		tabContainer.SuspendLayout();
		tabContainer.Visible = false;
		// The container holds one tab at a time. If the preset type matches none of the three
		// cases, it is shown empty.
		tabContainer.Controls.Clear();
		switch (InstanceSlicingParams.CurrentPresetType)
		{
		case PresetType.Basic:
			printResolutionTabButton.Visible = false;
			supportTabButton.Visible = false;
			iSupportTabButton.Visible = false;
			otherTabButton.Visible = false;
			quickInfoPanel.Visible = false;
			treeSTLBackground.Visible = false;
			// Only the Basic tab also receives the quality index and density stored in the Basic
			// base preset.
			basicTab.LoadParams(treeSTLObjects.SelectedNode, InstanceSlicingParams.BasePresets[PresetType.Basic].QualityIndex, InstanceSlicingParams.BasePresets[PresetType.Basic].Density);
			primarySettingsBackground.Height = 137;
			tabContainer.Top = 90;
			tabContainer.Height = 547;
			tabContainer.Controls.Add(basicTab);
			break;
		case PresetType.Extended:
			printResolutionTabButton.Visible = false;
			supportTabButton.Visible = false;
			iSupportTabButton.Visible = false;
			otherTabButton.Visible = false;
			quickInfoPanel.Visible = false;
			treeSTLBackground.Visible = true;
			semiProTab.LoadParams(treeSTLObjects.SelectedNode);
			primarySettingsBackground.Height = 285;
			tabContainer.Top = 90;
			tabContainer.Height = 547;
			tabContainer.Controls.Add(semiProTab);
			break;
		case PresetType.Pro:
			// Pro always opens on the print resolution tab, so that button is drawn active and the
			// other three inactive.
			printResolutionTabButton.BackgroundImage = Resources.Tab_Active;
			printResolutionTabButton.ForeColor = Color.White;
			supportTabButton.BackgroundImage = Resources.Tab_Inactive;
			supportTabButton.ForeColor = Color.FromArgb(131, 147, 202);
			iSupportTabButton.BackgroundImage = Resources.Tab_Inactive;
			iSupportTabButton.ForeColor = Color.FromArgb(131, 147, 202);
			otherTabButton.BackgroundImage = Resources.Tab_Inactive;
			otherTabButton.ForeColor = Color.FromArgb(131, 147, 202);
			printResolutionTab.LoadParams(treeSTLObjects.SelectedNode);
			primarySettingsBackground.Height = 285;
			// The container sits lower and shorter than in the other cases, leaving room for the
			// tab button row. Its bottom edge stays at 637 (125 + 512) as in the other cases (90 +
			// 547).
			tabContainer.Top = 125;
			tabContainer.Height = 512;
			tabContainer.Controls.Add(printResolutionTab);
			quickInfoPanel.Visible = false;
			treeSTLBackground.Visible = true;
			printResolutionTabButton.Visible = true;
			supportTabButton.Visible = true;
			iSupportTabButton.Visible = true;
			otherTabButton.Visible = true;
			break;
		}
		tabContainer.Visible = true;
		tabContainer.ResumeLayout();
		ResumeLayout();
	}

	private void Tabs_NozzleIndexChanged(object sender, object e)
	{
		string text = (string)sender;
		// Comparing first means re-selecting the same extruder does not trigger ResetToNewPreset.
		if (GlobalDictionary[text].Equal(e))
		{
			return;
		}
		ResetToNewPreset();
		GlobalDictionary[text].Value = e;
		// The branch is chosen from the combo box selection, and Basic has no case, so in Basic
		// mode the value is only stored. e is used as the ExtrudersDictionary index.
		switch ((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value)
		{
		case PresetType.Extended:
			if (text == "adhesion_extruder_nr")
			{
				semiProTab.LoadAdhesionParams(ExtrudersDictionary[(int)e]);
			}
			if (text == "support_extruder_nr")
			{
				semiProTab.LoadSupportParams(ExtrudersDictionary[(int)e]);
			}
			break;
		case PresetType.Pro:
			if (text == "adhesion_extruder_nr")
			{
				otherTab.LoadAdhesionParams(ExtrudersDictionary[(int)e]);
			}
			if (text == "support_extruder_nr")
			{
				supportTab.LoadSupportParams(ExtrudersDictionary[(int)e]);
			}
			if (text == "support_roof_extruder_nr")
			{
				iSupportTab.LoadInterfaceRoofParams(ExtrudersDictionary[(int)e]);
			}
			if (text == "support_under_roof_extruder_nr")
			{
				iSupportTab.LoadInterfaceUnderRoofParams(ExtrudersDictionary[(int)e]);
			}
			if (text == "support_above_bottom_extruder_nr")
			{
				iSupportTab.LoadInterfaceAboveBottomParams(ExtrudersDictionary[(int)e]);
			}
			if (text == "support_bottom_extruder_nr")
			{
				iSupportTab.LoadInterfaceBottomParams(ExtrudersDictionary[(int)e]);
			}
			break;
		}
	}

	private void Tabs_NozzleValueChanged(object sender, NozzleValueChangedEventArgs e)
	{
		string key = (string)sender;
		// Only a real change marks the preset as modified.
		if (!ExtrudersDictionary[e.NozzleIndex][key].Equal(e.Value))
		{
			ResetToNewPreset();
			ExtrudersDictionary[e.NozzleIndex][key].Value = e.Value;
		}
	}

	private void Tabs_CommonValueChanged(object sender, object e)
	{
		string text = (string)sender;
		// For adhesion_type the common entry copies the global value and ignores e.
		if (text == "adhesion_type")
		{
			CommonDictionary[text].Value = GlobalDictionary[text].Value;
		}
		else
		{
			CommonDictionary[text].Value = e;
		}
	}

	private void Tabs_GlobalValueChanged(object sender, object e)
	{
		string text = (string)sender;
		if (GlobalDictionary[text].Equal(e))
		{
			return;
		}
		ResetToNewPreset();
		if (text == "layer_height")
		{
			PresetsComboBoxItem currentSlicingPresetsItem = settingsType.SelectedItem as PresetsComboBoxItem;
			// num is the new height and num2 the old one still in GlobalDictionary. For example,
			// with old 0.1, new 0.2 and infill thickness 0.3, the thickness becomes 0.2 × 0.3 /
			// 0.1 = 0.6, keeping its ratio to layer height.
			double num = (float)e;
			double num2 = (float)GlobalDictionary[text].Value;
			// The root node's Tag holds the object-wide dictionary. A null thickness is left
			// unscaled.
			Dictionary<string, PresetsValueItem> dictionary = (treeSTLObjects.Nodes[0] as TreeListViewNode).Tag as Dictionary<string, PresetsValueItem>;
			if (dictionary["infill_sparse_thickness"].Value != null)
			{
				float num3 = (float)(num * (float)dictionary["infill_sparse_thickness"].Value / num2);
				dictionary["infill_sparse_thickness"].Value = num3;
			}
			// Each child node's STL has per-mesh overrides, and each one is rescaled by the same
			// ratio.
			foreach (ObjectBase node in treeSTLObjects.Nodes[0].Nodes)
			{
				STL stl = (STL)node.Tag;
				foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> meshesVelraNixOverride in stl.meshesVelraNixOverrides)
				{
					if (meshesVelraNixOverride.Value["infill_sparse_thickness"].Value != null)
					{
						float num3 = (float)(num * (float)meshesVelraNixOverride.Value["infill_sparse_thickness"].Value / num2);
						meshesVelraNixOverride.Value["infill_sparse_thickness"].Value = num3;
					}
				}
			}
			// Support thickness is rescaled unless the combo value is 1. Extruder 1 is rescaled as
			// well only for multi-nozzle setups.
			if (currentSlicingPresetsItem.Value != 1)
			{
				ExtrudersDictionary[0]["support_infill_sparse_thickness"].Value = (float)(num * (float)ExtrudersDictionary[0]["support_infill_sparse_thickness"].Value / num2);
				if (isMultiNozzleType)
				{
					ExtrudersDictionary[1]["support_infill_sparse_thickness"].Value = (float)(num * (float)ExtrudersDictionary[1]["support_infill_sparse_thickness"].Value / num2);
				}
			}
		}
		// The value is stored last so that num2 above still reads the previous layer height.
		GlobalDictionary[text].Value = e;
	}
}
