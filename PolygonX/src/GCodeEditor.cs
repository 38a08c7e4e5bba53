/*
 * A WinForms user control for the G-code view. It holds the loaded G-code lines, the recommended
 * print settings (one speed and two filament selections) and the visible layer range, and it
 * builds slicing presets from task parameters. MaxLayer, ShowMaxLayer, the numeric layer box and
 * Main.main.slider are kept in step through the property setters, and visible changes end in
 * Changed(). The recommended settings are stored as registry values under the key given to the
 * constructor. CreatePresetItem turns a task's parameters into a Preset, then
 * UpdatePresetWithNewParams merges it onto a base preset loaded from the registry.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using PolygonX.model;
using PolygonX.Properties;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;

namespace PolygonX.view;

public partial class GCodeEditor : UserControl
{
	public PathTimeElapsedClass TaskTime;

	private TimeEstimateThread timeEstimateThread;

	private int _showMode;

	public double printingTime;

	private bool hiddenModel;

	private bool collapsed;

	/// <summary>
	/// Designer locations of the two filament combos, captured in the constructor before anything
	/// moves them; SetFilamentBoxesPos puts a lone visible combo at fil2Pos.
	/// </summary>
	private Point fil1Pos;

	private Point fil2Pos;

	private RecTaskParams taskParams;

	private RegistryKey polygonRootKey;

	private PresetsStorage presetsStorage;

	private StringFormat sf;

	private Image CloseImage;

	private Image ActiveCloseImage;

	private List<GCodeShort> lines;

	private ListViewItem selectedItem;

	/// <summary>
	/// Layer numbers are 1-based; the ShowMinLayer and ShowMaxLayer setters clamp to the range
	/// 1.._maxLayer.
	/// </summary>
	private int _maxLayer = 1;

	private int _showMinLayer = 1;

	private int _showMaxLayer = 1;

	private int currentLayerVisualMode = -1;

	private int currentModeVisualMode = -1;

	public bool autopreview = true;

	private IContainer components;

	private PanelWithDoubleBuffer panelControls;

	private PanelWithDoubleBuffer panelWithDoubleBuffer3;

	public SaveFileDialog saveJobDialog;

	private PanelWithDoubleBuffer panelWithDoubleBuffer1;

	private PanelWithDoubleBuffer gcodePanel;

	private NonFlickerSplitContainer editorSplitContainer;

	private PanelWithDoubleBuffer bottomPanel;

	private PanelWithDoubleBuffer materialsPanel;

	private Label materialLabel;

	private Label speedLabel;

	public CustomComboBoxBN printSpeedCombo;

	public CustomComboBoxBN filament2Combo;

	public CustomComboBoxBN filament1Combo;

	private PanelWithDoubleBuffer headPanel;

	public CustomCheckBox taskRecMaterialsCheckBox;

	private PictureBox pictureBox1;

	private PictureBox pictureBox3;

	private PictureBox pictureBox5;

	private PictureBox pictureBox4;

	private PictureBox pictureBox2;

	private PanelWithDoubleBuffer paramsPanel;

	public TreeView ParamsTree;

	private PanelWithDoubleBuffer bottomParamsPanel;

	private PictureBox pictureBox6;

	private PanelWithDoubleBuffer topParamsPanel;

	private PictureBox pictureBox8;

	private PictureBox pictureBox7;

	public ButtonWithCustomAlignmentClass buttonSave;

	public CustomCheckBox showMode;

	public Label layerIndexLabel;

	public ButtonWithCustomAlignmentClass setPauseButton;

	public MyNumericUpDownCompact numericShowMaxLayer;

	private ListViewNF listPauses;

	private ColumnHeader columnHeader1;

	private ColumnHeader columnHeader2;

	private ToolTip toolTip1;

	public Label setPauseLabel;

	public ButtonWithCustomAlignmentClass buttonAddQueue;

	public Label lookupLabel;

	public Label taskParamsLabel;

	public Label taskNameLabel;

	private MyTextBox taskNameControl;

	private Label savePresetLabel;

	private TimeEstimatedControl timeEstimatedControl;

	/// <summary>
	/// The setter calls Changed() on every assignment, even when the value is unchanged.
	/// </summary>
	public bool HiddenModel
	{
		get
		{
			return hiddenModel;
		}
		set
		{
			hiddenModel = value;
			Changed();
		}
	}

	public bool FirstLinesLoad { get; set; }

	/// <summary>
	/// The recommended-materials checkbox mirrors the panel: collapsed hides the panel and unchecks
	/// the box, expanded shows it and checks it.
	/// </summary>
	public bool Collapsed
	{
		get
		{
			return collapsed;
		}
		set
		{
			collapsed = value;
			if (collapsed)
			{
				materialsPanel.Visible = false;
				taskRecMaterialsCheckBox.Checked = false;
			}
			else
			{
				materialsPanel.Visible = true;
				taskRecMaterialsCheckBox.Checked = true;
			}
		}
	}

	/// <summary>
	/// The value must not be null. When UseRecParams is set, RecSpeed is used as a direct combo
	/// index, so it must lie within the speed items (0..3 after translate). Filaments are matched
	/// by name, and a name not in the list selects item 0.
	/// </summary>
	public RecTaskParams TaskParams
	{
		get
		{
			return taskParams;
		}
		set
		{
			taskParams = value;
			Collapsed = !taskParams.UseRecParams;
			if (taskParams.UseRecParams)
			{
				printSpeedCombo.SelectedIndex = taskParams.RecSpeed;
				int index;
				if ((index = filament1Combo.Items.IndexOf(taskParams.RecFil1.Name)) > -1)
				{
					filament1Combo.SelectedIndex = index;
				}
				else
				{
					filament1Combo.SelectedIndex = 0;
				}
				if ((index = filament2Combo.Items.IndexOf(taskParams.RecFil2.Name)) > -1)
				{
					filament2Combo.SelectedIndex = index;
				}
				else
				{
					filament2Combo.SelectedIndex = 0;
				}
			}
		}
	}

	public event EventHandler<TaskParamsClass> ShowTimeCalculationForm;

	public event ContentChangedEvent contentChangedEvent;

	/// <summary>
	/// The filament combos are filled from the same list in the same order, so an index means the
	/// same filament in both. translate() at the end fills the speed combo that TaskParams and
	/// LoadFromReg index into.
	/// </summary>
	public GCodeEditor(RegistryKey rootKey, PresetsStorage presets)
	{
		InitializeComponent();
		Collapsed = true;
		polygonRootKey = rootKey;
		presetsStorage = presets;
		fil1Pos = filament1Combo.Location;
		fil2Pos = filament2Combo.Location;
		filament1Combo.Items.Clear();
		filament2Combo.Items.Clear();
		foreach (Filament item in Main.main.filament_list)
		{
			filament1Combo.Items.Add(item.Name);
			filament2Combo.Items.Add(item.Name);
		}
		lines = new List<GCodeShort>();
		CloseImage = Resources._28_Menu_krestik;
		ActiveCloseImage = Resources._28_Menu_krestik_select1;
		sf = new StringFormat();
		sf.Alignment = StringAlignment.Near;
		sf.LineAlignment = StringAlignment.Center;
		translate();
	}

	/// <summary>
	/// Rebuilds both filament lists and keeps each selection by its text. If a previously selected
	/// name is gone (for example it was removed from the filament list), that combo falls back to
	/// item 0.
	/// </summary>
	public void RefreshFilamentLists()
	{
		string value = filament1Combo.Text;
		string value2 = filament2Combo.Text;
		filament1Combo.Items.Clear();
		filament2Combo.Items.Clear();
		foreach (Filament item in Main.main.filament_list)
		{
			filament1Combo.Items.Add(item.Name);
			filament2Combo.Items.Add(item.Name);
		}
		int num = 0;
		if (filament1Combo.Items.IndexOf(value) > -1)
		{
			num = filament1Combo.Items.IndexOf(value);
		}
		filament1Combo.SelectedIndex = num;
		int num2 = 0;
		if (filament2Combo.Items.IndexOf(value2) > -1)
		{
			num2 = filament2Combo.Items.IndexOf(value2);
		}
		filament2Combo.SelectedIndex = num2;
	}

	/// <summary>
	/// Missing values default to speed 0 and empty names. The (int) cast expects a DWORD, which is
	/// what SaveToReg writes for the speed index. A name at index 0 and a name not found both end
	/// at item 0, so the &gt; 0 test gives the same result as &gt; -1.
	/// </summary>
	public void LoadFromReg()
	{
		int num = (int)polygonRootKey.GetValue("RecTaskSpeed", 0);
		string text = (string)polygonRootKey.GetValue("RecTaskMatl1", string.Empty);
		string text2 = (string)polygonRootKey.GetValue("RecTaskMatl2", string.Empty);
		printSpeedCombo.SelectedIndex = num;
		int index;
		if ((index = filament1Combo.Items.IndexOf(text)) > 0)
		{
			filament1Combo.SelectedIndex = index;
		}
		else
		{
			filament1Combo.SelectedIndex = 0;
		}
		if ((index = filament2Combo.Items.IndexOf(text2)) > 0)
		{
			filament2Combo.SelectedIndex = index;
		}
		else
		{
			filament2Combo.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Filaments are saved by name, not index, so LoadFromReg still finds them if the filament list
	/// is reordered; speed is saved as an index.
	/// </summary>
	public void SaveToReg()
	{
		polygonRootKey.SetValue("RecTaskSpeed", printSpeedCombo.SelectedIndex);
		polygonRootKey.SetValue("RecTaskMatl1", filament1Combo.Text);
		polygonRootKey.SetValue("RecTaskMatl2", filament2Combo.Text);
	}

	/// <summary>
	/// type 3 shows both combos at their original places. 1 shows only the first combo and 2 shows
	/// only the second, each at fil2Pos with the label numbered accordingly. Any other value
	/// changes nothing.
	/// </summary>
	public void SetFilamentBoxesPos(int type)
	{
		switch (type)
		{
		case 3:
			materialLabel.Visible = false;
			filament1Combo.Visible = true;
			filament2Combo.Visible = true;
			filament1Combo.Location = fil1Pos;
			filament2Combo.Location = fil2Pos;
			break;
		case 1:
			filament1Combo.Visible = true;
			filament2Combo.Visible = false;
			filament1Combo.Location = fil2Pos;
			materialLabel.Text = string.Format(Trans.T("L_EDITOR_TASK_MATERIALS"), 1);
			materialLabel.Visible = true;
			break;
		case 2:
			filament1Combo.Visible = false;
			filament2Combo.Visible = true;
			filament2Combo.Location = fil2Pos;
			materialLabel.Text = string.Format(Trans.T("L_EDITOR_TASK_MATERIALS"), 2);
			materialLabel.Visible = true;
			break;
		}
	}

	/// <summary>
	/// Speed items are rebuilt in the order draft, fast, standard, quality. Their indices are what
	/// SaveToReg stores and TaskParams.RecSpeed selects. Clearing the items drops the current
	/// selection, so a selection must be set again after calling this.
	/// </summary>
	public void translate()
	{
		FillPauseList();
		taskNameLabel.Text = Trans.T("L_EDITOR_USER_TASK_NAME");
		lookupLabel.Text = Trans.T("L_LOOKUP");
		taskParamsLabel.Text = Trans.T("L_TASK_PARAMS");
		showMode.Text = Trans.T("CHBX_EDITOR_VISUAL_MODE");
		layerIndexLabel.Text = Trans.T("L_EDITOR_VISUAL_LAYER");
		setPauseLabel.Text = Trans.T("L_EDITOR_VISUAL_SET_PAUSE");
		saveJobDialog.Title = Trans.T("L_SAVE_G_CODE");
		savePresetLabel.Text = Trans.T("L_SAVE_PRESET");
		taskRecMaterialsCheckBox.Text = Trans.T("L_EDITOR_TASK_RECOMMEND");
		speedLabel.Text = Trans.T("L_EDITOR_TASK_SPEED");
		buttonAddQueue.Text = Trans.T("B_EDITOR_TASK_ADD_QUEUE");
		printSpeedCombo.Items.Clear();
		printSpeedCombo.Items.Add(Trans.T("CMBX_EDITOR_TASK_SPEED_DRAFT"));
		printSpeedCombo.Items.Add(Trans.T("CMBX_EDITOR_TASK_SPEED_FAST"));
		printSpeedCombo.Items.Add(Trans.T("CMBX_EDITOR_TASK_SPEED_STANDART"));
		printSpeedCombo.Items.Add(Trans.T("CMBX_EDITOR_TASK_SPEED_QUALITY"));
		materialLabel.Text = string.Format(Trans.T("L_EDITOR_TASK_MATERIALS"), 1);
		toolTip1.SetToolTip(setPauseButton, Trans.T("TT_VISUAL_SET_PAUSE"));
		toolTip1.SetToolTip(buttonSave, Trans.T("TT_VISUAL_BUTTON_SAVE"));
		toolTip1.SetToolTip(buttonAddQueue, Trans.T("TT_VISUAL_BUTTON_ADD_QUEUE"));
	}

	/// <summary>
	/// The setter acts only on a real change. Any nonzero value checks the visual-mode box.
	/// </summary>
	public int ShowMode
	{
		get
		{
			return _showMode;
		}
		set
		{
			if (value != _showMode)
			{
				_showMode = value;
				showMode.Checked = Convert.ToBoolean(_showMode);
				Changed();
			}
		}
	}

	/// <summary>
	/// The setter only clamps and stores; it neither updates controls nor calls Changed(). Example
	/// with MaxLayer 120: 0 becomes 1 and 500 becomes 120.
	/// </summary>
	public int ShowMinLayer
	{
		get
		{
			return _showMinLayer;
		}
		set
		{
			if (value < 1)
			{
				value = 1;
			}
			if (value > _maxLayer)
			{
				value = MaxLayer;
			}
			if (value != _showMinLayer)
			{
				_showMinLayer = value;
			}
		}
	}

	/// <summary>
	/// Clamping against _maxLayer keeps the numeric box's Value within the Maximum that MaxLayer
	/// sets beforehand.
	/// </summary>
	public int ShowMaxLayer
	{
		get
		{
			return _showMaxLayer;
		}
		set
		{
			if (value < 1)
			{
				value = 1;
			}
			if (value > _maxLayer)
			{
				value = MaxLayer;
			}
			if (value != _showMaxLayer)
			{
				_showMaxLayer = value;
				numericShowMaxLayer.Value = _showMaxLayer;
				// Pauses can be set only below the top layer, and only for VelraNix style jobs or
				// jobs with a known printer type. TaskTime must be set before this runs.
				setPauseButton.Enabled = _showMaxLayer != _maxLayer && (TaskTime.TaskParams.VelraNixStyle || TaskTime.TaskParams.PrinterType != PrinterType.None);
				Changed();
			}
		}
	}

	/// <summary>
	/// The order matters. _maxLayer and the numeric Maximum are set before ShowMaxLayer so the
	/// clamp and the Value assignment accept the new top layer. Example: going from 1 to 250 sets
	/// Maximum 250, ShowMaxLayer 250 and slider 250. Because the view then sits at the top layer,
	/// the pause button becomes disabled.
	/// </summary>
	public int MaxLayer
	{
		get
		{
			return _maxLayer;
		}
		set
		{
			if (value != _maxLayer)
			{
				_maxLayer = value;
				numericShowMaxLayer.Maximum = _maxLayer;
				Main.main.slider.Maximum = _maxLayer;
				ShowMaxLayer = _maxLayer;
				numericShowMaxLayer.Value = _showMaxLayer;
				Main.main.slider.Value = _showMaxLayer;
			}
		}
	}

	/// <summary>
	/// Decodes the stored bytes with GCodeCompressed.enc and matches the marker anywhere in the
	/// line, not only at its start.
	/// </summary>
	private static bool StartsWithFilamentUsed(GCodeShort gc)
	{
		if (GCodeCompressed.enc.GetString(gc.text).Contains("; filament used"))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Default values come from BasePreset.LoadFromRegistry on a temporary "tmp" subkey, which is
	/// deleted right afterwards. Only keys the base already has are copied from preset, so extra
	/// keys are dropped and missing ones keep their defaults. The extruder loop indexes preset by
	/// each base extruder key, so preset must contain every such key or the lookup throws.
	/// </summary>
	private Preset UpdatePresetWithNewParams(Preset preset, TaskParamsClass tpc)
	{
		BasePreset basePreset = null;
		string name = "tmp";
		using (var polygonRootKey = Main.main.polygonRootKey.CreateSubKey(name))
		{
			basePreset = BasePreset.LoadFromRegistry(polygonRootKey, preset.PresetType, Utils.IsMultiNozzlePrinter(tpc.PrinterType));
		}
		Main.main.polygonRootKey.DeleteSubKeyTree(name);
		Utils.CloneTo(preset.Nozzles, basePreset.Nozzles);
		foreach (KeyValuePair<string, PresetsValueItem> commonPresetParam in basePreset.CommonPresetParams)
		{
			if (preset.CommonPresetParams.ContainsKey(commonPresetParam.Key))
			{
				basePreset.CommonPresetParams[commonPresetParam.Key].Value = preset.CommonPresetParams[commonPresetParam.Key].Value;
			}
		}
		foreach (KeyValuePair<string, PresetsValueItem> globalPresetParam in basePreset.GlobalPresetParams)
		{
			if (preset.GlobalPresetParams.ContainsKey(globalPresetParam.Key))
			{
				basePreset.GlobalPresetParams[globalPresetParam.Key].Value = preset.GlobalPresetParams[globalPresetParam.Key].Value;
			}
		}
		foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> extrudersPresetParam in basePreset.ExtrudersPresetParams)
		{
			foreach (KeyValuePair<string, PresetsValueItem> item in extrudersPresetParam.Value)
			{
				if (preset.ExtrudersPresetParams[extrudersPresetParam.Key].ContainsKey(item.Key))
				{
					basePreset.ExtrudersPresetParams[extrudersPresetParam.Key][item.Key].Value = preset.ExtrudersPresetParams[extrudersPresetParam.Key][item.Key].Value;
				}
			}
		}
		foreach (KeyValuePair<string, PresetsValueItem> localPresetParam in basePreset.LocalPresetParams)
		{
			if (preset.LocalPresetParams.ContainsKey(localPresetParam.Key))
			{
				basePreset.LocalPresetParams[localPresetParam.Key].Value = preset.LocalPresetParams[localPresetParam.Key].Value;
			}
		}
		basePreset.Id = preset.Id;
		basePreset.Name = preset.Name;
		// num is true when wall order is not optimized and the outer inset goes first. In that
		// case an Extended preset takes its seam corner and cross values from z_seam_type, and
		// other seam types are left as they are. Otherwise Extended presets get none/none, and
		// other types reset only the cross.
		bool num = !(bool)basePreset.LocalPresetParams["optimize_wall_printing_order"].Value && (bool)basePreset.LocalPresetParams["outer_inset_first"].Value;
		if (num)
		{
			if (basePreset.PresetType == PresetType.Extended)
			{
				switch ((string)basePreset.LocalPresetParams["z_seam_type"].Value)
				{
				case "back":
					basePreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_smooth";
					basePreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_half";
					break;
				case "random":
					basePreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_none";
					basePreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_none";
					break;
				case "sharpest_corner":
					basePreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_any";
					basePreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_half";
					break;
				}
			}
		}
		else if (basePreset.PresetType == PresetType.Extended)
		{
			basePreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_none";
			basePreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_none";
		}
		else
		{
			basePreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_none";
		}
		return (Preset)basePreset;
	}

	/// <summary>
	/// Gives the preset a new Guid and the task name. Nozzle types are mapped through
	/// SoplosTypesInv: two for multi-nozzle printers, otherwise only the first. Basic presets get
	/// only a placeholder support type. Extended and Pro also get a placeholder adhesion pattern.
	/// The finished preset is merged by UpdatePresetWithNewParams.
	/// </summary>
	private Preset CreatePresetItem(string taskName, TaskParamsClass tpc)
	{
		Preset preset = new Preset();
		preset.Id = Guid.NewGuid();
		preset.Name = taskName;
		preset.PresetType = Utils.ToPresetType(tpc.TaskType);
		NozzleType[] nozzles = null;
		if (Utils.IsMultiNozzlePrinter(tpc.PrinterType))
		{
			nozzles = new NozzleType[2]
			{
				(NozzleType)STLSliceClass.SoplosTypesInv[tpc.SoplosType[0]],
				(NozzleType)STLSliceClass.SoplosTypesInv[tpc.SoplosType[1]]
			};
		}
		else
		{
			nozzles = new NozzleType[1]
			{
				(NozzleType)STLSliceClass.SoplosTypesInv[tpc.SoplosType[0]]
			};
		}
		preset.Nozzles = nozzles;
		preset.CommonPresetParams = new Dictionary<string, PresetsValueItem>();
		switch (preset.PresetType)
		{
		case PresetType.Basic:
			preset.CommonPresetParams.Add("support_type_selection", new PresetsValueItem(Utils.BaseSupportTypeSelectionUnknown));
			break;
		case PresetType.Extended:
			preset.CommonPresetParams.Add("adhesion_type", new PresetsValueItem(SlicingUtils.AdhezionTypesList[Utils.BaseAdhesionTypeUnknown].PatternName));
			preset.CommonPresetParams.Add("support_type_selection", new PresetsValueItem(Utils.BaseSupportTypeSelectionUnknown));
			break;
		case PresetType.Pro:
			preset.CommonPresetParams.Add("adhesion_type", new PresetsValueItem(SlicingUtils.AdhezionTypesList[Utils.BaseAdhesionTypeUnknown].PatternName));
			preset.CommonPresetParams.Add("support_type_selection", new PresetsValueItem(Utils.BaseSupportTypeSelectionUnknown));
			break;
		}
		preset.GlobalPresetParams = Utils.Clone(tpc.Global);
		preset.ExtrudersPresetParams = Utils.Clone(tpc.Extruders);
		// Each local parameter keeps only the first value of its inner dictionary, and
		// ElementAt(0) throws if that dictionary is empty. Color information is stripped from the
		// cloned result.
		preset.LocalPresetParams = Utils.RemoveColorInfo(Utils.Clone(tpc.Local.ToDictionary((KeyValuePair<string, Dictionary<string, PresetsValueItem>> entry) => entry.Key, (KeyValuePair<string, Dictionary<string, PresetsValueItem>> entry) => entry.Value.ElementAt(0).Value)));
		if (preset.LocalPresetParams.ContainsKey("optimize_wall_printing_order"))
		{
			// Splits the three-way string into the two booleans that UpdatePresetWithNewParams
			// reads: standart gives false with outer first, outer_inner gives true with outer
			// first, and inner_outer gives true with inner first. Add throws if outer_inset_first
			// already exists.
			switch ((string)preset.LocalPresetParams["optimize_wall_printing_order"].Value)
			{
			case "standart":
				preset.LocalPresetParams["optimize_wall_printing_order"].Value = false;
				preset.LocalPresetParams.Add("outer_inset_first", new PresetsValueItem(true));
				break;
			case "outer_inner":
				preset.LocalPresetParams["optimize_wall_printing_order"].Value = true;
				preset.LocalPresetParams.Add("outer_inset_first", new PresetsValueItem(true));
				break;
			case "inner_outer":
				preset.LocalPresetParams["optimize_wall_printing_order"].Value = true;
				preset.LocalPresetParams.Add("outer_inset_first", new PresetsValueItem(false));
				break;
			}
		}
		// A fractional count is truncated and flags an alternating extra perimeter. For example,
		// 2.5 becomes 2 (stored as a double) with alternate_extra_perimeter true, while 3.0 stays
		// as it is with the flag false.
		if (preset.LocalPresetParams.ContainsKey("wall_line_count"))
		{
			float num = (float)preset.LocalPresetParams["wall_line_count"].Value;
			if (Math.Truncate(num) != num)
			{
				preset.LocalPresetParams["wall_line_count"].Value = Math.Truncate(num);
				preset.LocalPresetParams.Add("alternate_extra_perimeter", new PresetsValueItem(true));
			}
			else
			{
				preset.LocalPresetParams.Add("alternate_extra_perimeter", new PresetsValueItem(false));
			}
		}
		return UpdatePresetWithNewParams(preset, tpc);
	}

	public void CancelTimeEstimateCount()
	{
		// Does nothing when no estimate thread has been created.
		timeEstimateThread?.Cancel();
	}

	/// <summary>
	/// Stops any running time estimate and hides its display before the lines are cleared. MaxLayer
	/// = 1 resets the numeric box and the slider.
	/// </summary>
	public void ClearLines()
	{
		CancelTimeEstimateCount();
		timeEstimatedControl.Hide();
		lines.Clear();
		ParamsTree.Nodes.Clear();
		savePresetLabel.Visible = false;
		MaxLayer = 1;
		// Removes the last preview model only when one exists, then clears the job visual and
		// refreshes the 3D view.
		if (Main.main.jobPreview.models.Count > 0)
		{
			Main.main.jobPreview.models.RemoveLast();
		}
		Main.main.jobVisual.Clear();
		Main.main.threedview.UpdateChanges();
	}
}
