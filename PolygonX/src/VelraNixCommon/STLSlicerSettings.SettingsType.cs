/*
 * Switches the slicer settings panel between preset types and keeps the panel's shared parameter
 * state in step with the choice. The type-change handler saves the outgoing type's parameters and
 * reselects the base preset stored for the new type. It loads that preset's values, or the base
 * values, into the shared Common, Global, Extruders and nozzle collections and into each STL's
 * local overrides. It then rebuilds the root node's combined overrides and refreshes the tree and
 * 3D view. Control events are detached around programmatic selection changes so the handlers do
 * not re-enter each other.
 */
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;
using PolygonX.model;
using PolygonX.Properties;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixCommon
{
  public partial class STLSlicerSettings : UserControl
  {
    /// <summary>
    /// Runs whenever the preset-type combo changes; the steps below depend on their order, since
    /// later steps read state written by earlier ones.
    /// </summary>
    private void settingsType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Called before CurrentPresetType is reassigned, so the parameters are saved under the type
      // being left, not the new one.
      this.UpdateInstanceSlicingParams(InstanceSlicingParams.CurrentPresetType);
      PresetType type = (PresetType) (this.settingsType.SelectedItem as PresetsComboBoxItem).Value;
      // The id of the preset last chosen for this type, used further down to find and reselect
      // that preset in the new list.
      Guid selectedPresetId = InstanceSlicingParams.BasePresets[type].Id;
      if (type != PresetType.Pro)
      {
        int qualityIndex = InstanceSlicingParams.BasePresets[type].QualityIndex;
        int density = InstanceSlicingParams.BasePresets[type].Density;
        // A quality index of -1 turns standard presets off for this type; otherwise the stored
        // quality and density are applied.
        if (qualityIndex == -1)
          this.StandardPresetsActivated = false;
        else
        {
          this.StandardPresetsActivated = true;
          this.SetQualitySettings(type, qualityIndex, density);
        }
      }
      InstanceSlicingParams.CurrentPresetType = type;
      // The handler is detached while the data source and selection change, so rebinding the list
      // does not trigger preset loading.
      this.presetBox.SelectedIndexChanged -= new EventHandler(this.presetBox_SelectedIndexChanged);
      this.presetBox.SelectedItem = null;
      this.presetBox.DataSource = this.presetsStorage.GetPresetsByType(type, this.isMultiNozzleType);
      this.presetBox.SelectedIndexChanged += new EventHandler(this.presetBox_SelectedIndexChanged);
      // SingleOrDefault gives null when no stored preset of this type has the remembered id; that
      // case falls back to a new preset.
      Preset preset1 = this.presetsStorage.GetPresetsByType(type, this.isMultiNozzleType).Where<Preset>(preset => preset.Id == selectedPresetId).SingleOrDefault<Preset>();
      if (preset1 == null)
        this.ResetToNewPreset();
      else
      {
        this.presetBox.SelectedIndexChanged -= new EventHandler(this.presetBox_SelectedIndexChanged);
        this.presetBox.SelectedItem = preset1;
        this.presetBox.SelectedIndexChanged += new EventHandler(this.presetBox_SelectedIndexChanged);
      }
      // Every STL first gets fresh overrides built from the base preset's local parameters; a
      // found preset may then replace them below.
      foreach (STL stl in this.stlList)
        stl.CreateBaseVelraNixOverrides(type, InstanceSlicingParams.BasePresets[type].LocalPresetParams, true);
      if (preset1 != null)
      {
        // Set when the base preset holds any key the stored preset lacks, checked in turn over
        // common, global, per-extruder and local parameters; each later check runs only while
        // nothing is missing yet.
        bool flag = false;
        foreach (KeyValuePair<string, PresetsValueItem> keyValuePair in InstanceSlicingParams.BasePresets[type].CommonPresetParams)
        {
          if (!preset1.CommonPresetParams.ContainsKey(keyValuePair.Key))
          {
            flag = true;
            break;
          }
        }
        if (!flag)
        {
          foreach (KeyValuePair<string, PresetsValueItem> keyValuePair in InstanceSlicingParams.BasePresets[type].GlobalPresetParams)
          {
            if (!preset1.GlobalPresetParams.ContainsKey(keyValuePair.Key))
            {
              flag = true;
              break;
            }
          }
        }
        if (!flag)
        {
          foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> keyValuePair1 in InstanceSlicingParams.BasePresets[type].ExtrudersPresetParams)
          {
            foreach (KeyValuePair<string, PresetsValueItem> keyValuePair2 in keyValuePair1.Value)
            {
              // The extruder key is read with the indexer, so the stored preset is expected to
              // contain every extruder number the base preset has.
              if (!preset1.ExtrudersPresetParams[keyValuePair1.Key].ContainsKey(keyValuePair2.Key))
              {
                flag = true;
                break;
              }
            }
            if (flag)
              break;
          }
        }
        if (!flag)
        {
          // Local parameters are compared on a clone with colour information removed, so the base
          // preset's own dictionary is not changed by the check.
          foreach (KeyValuePair<string, PresetsValueItem> keyValuePair in Utils.RemoveColorInfo(Utils.Clone<Dictionary<string, PresetsValueItem>>(InstanceSlicingParams.BasePresets[type].LocalPresetParams)))
          {
            if (!preset1.LocalPresetParams.ContainsKey(keyValuePair.Key))
            {
              flag = true;
              break;
            }
          }
        }
        // When keys are missing the user chooses: Yes merges the new parameters into the preset
        // and loads it, No drops to a new preset filled from the base values.
        if (flag)
        {
          if (MessageBox.Show(Trans.T("MB_PRESET_UPDATE"), Trans.T("MB_QUESTION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            Preset overridedPreset = this.UpdatePresetWithNewParams(preset1);
            Utils.CloneTo<string, PresetsValueItem>(overridedPreset.CommonPresetParams, this.CommonDictionary);
            Utils.CloneTo<NozzleType>(overridedPreset.Nozzles, this.GlobalNozzleSizes);
            Utils.CloneTo<string, PresetsValueItem>(overridedPreset.GlobalPresetParams, this.GlobalDictionary);
            Utils.CloneTo<int, string, PresetsValueItem>(overridedPreset.ExtrudersPresetParams, this.ExtrudersDictionary);
            foreach (STL stl in this.stlList)
              stl.CreateBaseVelraNixOverridesFromPreset(overridedPreset.LocalPresetParams);
          }
          else
          {
            this.ResetToNewPreset();
            Utils.CloneTo<string, PresetsValueItem>(InstanceSlicingParams.BasePresets[type].CommonPresetParams, this.CommonDictionary);
            Utils.CloneTo<NozzleType>(InstanceSlicingParams.BasePresets[type].Nozzles, this.GlobalNozzleSizes);
            Utils.CloneTo<string, PresetsValueItem>(InstanceSlicingParams.BasePresets[type].GlobalPresetParams, this.GlobalDictionary);
            Utils.CloneTo<int, string, PresetsValueItem>(InstanceSlicingParams.BasePresets[type].ExtrudersPresetParams, this.ExtrudersDictionary);
          }
        }
        else
        {
          Utils.CloneTo<string, PresetsValueItem>(preset1.CommonPresetParams, this.CommonDictionary);
          Utils.CloneTo<NozzleType>(preset1.Nozzles, this.GlobalNozzleSizes);
          Utils.CloneTo<string, PresetsValueItem>(preset1.GlobalPresetParams, this.GlobalDictionary);
          Utils.CloneTo<int, string, PresetsValueItem>(preset1.ExtrudersPresetParams, this.ExtrudersDictionary);
          foreach (STL stl in this.stlList)
            stl.CreateBaseVelraNixOverridesFromPreset(preset1.LocalPresetParams);
        }
        // Remembers the list's current selection, which is null after the No branch reset to a new
        // preset.
        this.lastSelectedPreset = this.presetBox.SelectedItem as Preset;
      }
      else
      {
        Utils.CloneTo<string, PresetsValueItem>(InstanceSlicingParams.BasePresets[type].CommonPresetParams, this.CommonDictionary);
        Utils.CloneTo<NozzleType>(InstanceSlicingParams.BasePresets[type].Nozzles, this.GlobalNozzleSizes);
        Utils.CloneTo<string, PresetsValueItem>(InstanceSlicingParams.BasePresets[type].GlobalPresetParams, this.GlobalDictionary);
        Utils.CloneTo<int, string, PresetsValueItem>(InstanceSlicingParams.BasePresets[type].ExtrudersPresetParams, this.ExtrudersDictionary);
      }
      // The nozzle combos are synced to the loaded nozzle sizes without firing their handlers; if
      // no item matches, the combo keeps its previous selection.
      PresetsComboBoxItem presetsComboBoxItem1 = this.nozzle1Combo.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => (NozzleType) x.Value == this.GlobalNozzleSizes[0]).SingleOrDefault<PresetsComboBoxItem>();
      if (presetsComboBoxItem1 != null)
      {
        this.nozzle1Combo.SelectedIndexChanged -= new EventHandler(this.nozzle1Combo_SelectedIndexChanged);
        this.nozzle1Combo.SelectedItem = presetsComboBoxItem1;
        this.nozzle1Combo.SelectedIndexChanged += new EventHandler(this.nozzle1Combo_SelectedIndexChanged);
      }
      if (this.isMultiNozzleType)
      {
        PresetsComboBoxItem presetsComboBoxItem2 = this.nozzle2Combo.Items.OfType<PresetsComboBoxItem>().Where<PresetsComboBoxItem>(x => (NozzleType) x.Value == this.GlobalNozzleSizes[1]).SingleOrDefault<PresetsComboBoxItem>();
        if (presetsComboBoxItem2 != null)
        {
          this.nozzle2Combo.SelectedIndexChanged -= new EventHandler(this.nozzle2Combo_SelectedIndexChanged);
          this.nozzle2Combo.SelectedItem = presetsComboBoxItem2;
          this.nozzle2Combo.SelectedIndexChanged += new EventHandler(this.nozzle2Combo_SelectedIndexChanged);
        }
      }
      // Builds the root node's combined overrides from the first STL's first mesh: a key keeps its
      // value only when every object shows the same value string. For example, if one object has
      // "0.2" and another "0.3" for a key, that key's root Value becomes null.
      this.rootOverrideParams = new Dictionary<string, PresetsValueItem>();
      foreach (KeyValuePair<string, PresetsValueItem> keyValuePair1 in this.stlList[0].meshesVelraNixOverrides[0])
      {
        this.rootOverrideParams.Add(keyValuePair1.Key, keyValuePair1.Value.Clone() as PresetsValueItem);
        string objB = keyValuePair1.Value.GetValueString();
        foreach (TreeListViewNode objectNode in this.rootNode.Nodes)
        {
          Dictionary<string, PresetsValueItem> meshesVelraNixOverride = (objectNode.Tag as STL).meshesVelraNixOverrides[0];
          // The reference check skips the first STL's own dictionary, so it is never compared with
          // itself.
          if (this.stlList[0].meshesVelraNixOverrides[0] != meshesVelraNixOverride && objB != meshesVelraNixOverride[keyValuePair1.Key].GetValueString())
          {
            this.rootOverrideParams[keyValuePair1.Key].Value = null;
            break;
          }
        }
      }
      this.rootNode.Tag = this.rootOverrideParams;
      // Outside the Pro type, any extruder_map entry of 3 is reset to 1. Index 0 holds the
      // object's entry and index i + 1 holds child node i.
      if (type != PresetType.Pro)
      {
        foreach (TreeListViewNode current in this.treeSTLObjects.Nodes[0].Nodes)
        {
          STL tag = current.Tag as STL;
          foreach (TreeListViewNode treeListViewNode in current.Nodes)
          {
            if (tag.extruder_map[treeListViewNode.Index + 1] == 3)
            {
              tag.extruder_map[treeListViewNode.Index + 1] = 1;
              treeListViewNode.SubItems[1].Image = Resources.Nozzle1;
              treeListViewNode.SubItems[1].Value = 0;
            }
          }
          // An object entry of 3 is replaced only when all its children now agree. For example, a
          // map of [3, 3, 1] becomes [3, 1, 1] after the loop above, then [1, 1, 1], and the
          // object row copies child 0's image and value.
          if (tag.extruder_map[0] == 3)
          {
            bool flag = false;
            foreach (TreeListViewNode childNode in current.Nodes)
            {
              if (tag.extruder_map[1] != tag.extruder_map[childNode.Index + 1])
                flag = true;
            }
            if (!flag)
            {
              tag.extruder_map[0] = tag.extruder_map[1];
              current.SubItems[1].Image = current.Nodes[0].SubItems[1].Image;
              current.SubItems[1].Value = current.Nodes[0].SubItems[1].Value;
            }
          }
        }
        // Marks cuts dirty before UpdateChanges so the 3D view redraws with the changed extruder
        // assignments.
        Main.main.threedview.updateCuts = true;
        Main.main.threedview.UpdateChanges();
      }
      this.SetSettingsType();
      // Clears the mesh selector on every object node and each of its child nodes.
      foreach (TreeListViewNode current in this.treeSTLObjects.Nodes[0].Nodes)
      {
        this.ClearMeshSelector(current);
        foreach (TreeListViewNode childNode in current.Nodes)
          this.ClearMeshSelector(childNode);
      }
      this.SetAutoPresetDisabledArea();
      // Parameters are recalculated only while standard presets are active, that is when the base
      // preset's quality index was not -1.
      if (!this.StandardPresetsActivated)
        return;
      this.CalculateParams(true);
    }

    /// <summary>
    /// On load, every scene model is marked selected with volume 0 chosen, then dimensions are
    /// updated and the 3D view is redrawn with cuts refreshed.
    /// </summary>
    private void STLSlicerSettings_Load(object sender, EventArgs e)
    {
      foreach (STL model in Main.main.stlComposer1.scene.models)
      {
        model.Selected = true;
        model.selected_volume = 0;
      }
      Main.main.stlComposer1.UpdateSTLDimensions();
      Main.main.threedview.updateCuts = true;
      Main.main.threedview.UpdateChanges();
    }

    /// <summary>
    /// Disposes the designer's component container only on explicit disposal, then defers to the
    /// base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
