/*
 * Manages named slicing presets for the settings control: applying a chosen preset to the shared
 * parameter dictionaries and every loaded mesh, saving the current state as a new preset,
 * renaming, deleting, exporting to and importing from files. presetBox_SelectedIndexChanged is the
 * one path that pushes a preset into CommonDictionary, GlobalDictionary, ExtrudersDictionary,
 * GlobalNozzleSizes and the per-STL overrides, and it rebuilds rootOverrideParams from the meshes.
 * Handlers that rebind presetBox detach that handler first, so refreshing the list does not
 * re-apply a preset. lastSelectedPreset records the last applied preset, and PresetsEditingState
 * steers what pressing Enter in presetBox does.
 */
using LidorSystems.IntegralUI.Lists;

using Newtonsoft.Json;

using Newtonsoft.Json.Linq;

using PolygonX.model;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.utils;

using Slicer.Engine;

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Timers;
using System.Windows.Forms;


namespace PolygonX.view.VelraNixCommon {
    public partial class STLSlicerSettings : UserControl {
        /// <summary>
        /// Applies the newly selected preset, checking it only one way: keys missing from the
        /// preset but present in the base preset for the current type trigger the update prompt,
        /// while extra keys in the preset do not. The four checks below stop at the first missing
        /// key found.
        /// </summary>
        private void presetBox_SelectedIndexChanged(object sender, EventArgs e) {
            var currentType = (PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value;
            var currentPreset = presetBox.SelectedItem as Preset;

            var changeUserSelection = false;
            foreach (var item in InstanceSlicingParams.BasePresets[currentType].CommonPresetParams) {
                if (!currentPreset.CommonPresetParams.ContainsKey(item.Key)) {
                    changeUserSelection = true;
                    break;
                }
            }

            if (!changeUserSelection) {
                foreach (var item in InstanceSlicingParams.BasePresets[currentType].GlobalPresetParams) {
                    if (!currentPreset.GlobalPresetParams.ContainsKey(item.Key)) {
                        changeUserSelection = true;
                        break;
                    }
                }
            }

            if (!changeUserSelection) {
                foreach (var extruderItem in InstanceSlicingParams.BasePresets[currentType].ExtrudersPresetParams) {
                    foreach (var item in extruderItem.Value) {
                        // The per-extruder check indexes the preset's extruder dictionaries by the
                        // base preset's extruder keys, so both are expected to have the same
                        // extruder set.
                        if (!currentPreset.ExtrudersPresetParams[extruderItem.Key].ContainsKey(item.Key)) {
                            changeUserSelection = true;
                            break;
                        }
                    }
                    if (changeUserSelection) {
                        break;
                    }
                }
            }

            if (!changeUserSelection) {
                // Colour info is stripped from the base local params before comparing, matching
                // CreatePresetItem, which saves local params without colour info; otherwise every
                // saved preset would look outdated.
                foreach (var item in InstanceSlicingParams.BasePresets[currentType].LocalPresetParams.Clone().RemoveColorInfo()) {
                    if (!currentPreset.LocalPresetParams.ContainsKey(item.Key)) {
                        changeUserSelection = true;
                        break;
                    }
                }
            }

            if (changeUserSelection) {
                var dialogUpdateResult = MessageBox.Show(Trans.T("MB_PRESET_UPDATE"), Trans.T("MB_QUESTION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogUpdateResult == DialogResult.Yes) {
                    // The update result, not currentPreset, is what gets applied to the
                    // dictionaries and meshes.
                    var updatedPreset = UpdatePresetWithNewParams(currentPreset);
                    updatedPreset.CommonPresetParams.CloneTo(CommonDictionary);
                    updatedPreset.Nozzles.CloneTo(GlobalNozzleSizes);
                    updatedPreset.GlobalPresetParams.CloneTo(GlobalDictionary);
                    updatedPreset.ExtrudersPresetParams.CloneTo(ExtrudersDictionary);
                    foreach (var stl in stlList) {
                        stl.CreateBaseVelraNixOverridesFromPreset(updatedPreset.LocalPresetParams);
                    }
                } else {
                    // On refusal nothing is applied: with no earlier preset the control falls back
                    // to a new preset; otherwise the old selection is restored, and since the
                    // handler is still attached that assignment re-enters this method with the
                    // previous preset.
                    if (lastSelectedPreset == null) {
                        ResetToNewPreset();
                    } else {
                        presetBox.SelectedItem = lastSelectedPreset;
                    }
                    return;
                }
            } else {
                currentPreset.CommonPresetParams.CloneTo(CommonDictionary);
                currentPreset.Nozzles.CloneTo(GlobalNozzleSizes);
                currentPreset.GlobalPresetParams.CloneTo(GlobalDictionary);
                currentPreset.ExtrudersPresetParams.CloneTo(ExtrudersDictionary);

                foreach(var stl in stlList) {
                    stl.CreateBaseVelraNixOverridesFromPreset(currentPreset.LocalPresetParams);
                }
            }

            // Read from presetBox rather than currentPreset, so it reflects whatever is selected
            // after the branches above.
            lastSelectedPreset = presetBox.SelectedItem as Preset;

            #region Nozzle sizes
            // Nozzle combo items carry the NozzleType as an int Value; if none matches, the combo
            // keeps its current selection. The combo's handler is detached while selecting, so
            // syncing it to the preset does not fire nozzle-change logic.
            var item1 = nozzle1Combo.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == (int)GlobalNozzleSizes[0]).SingleOrDefault();
            if (item1 != null) {
                nozzle1Combo.SelectedIndexChanged -= nozzle1Combo_SelectedIndexChanged;
                nozzle1Combo.SelectedItem = item1;
                nozzle1Combo.SelectedIndexChanged += nozzle1Combo_SelectedIndexChanged;
            }

            if (isMultiNozzleType) {
                var item2 = nozzle2Combo.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == (int)GlobalNozzleSizes[1]).SingleOrDefault();
                if (item2 != null) {
                    nozzle2Combo.SelectedIndexChanged -= nozzle2Combo_SelectedIndexChanged;
                    nozzle2Combo.SelectedItem = item2;
                    nozzle2Combo.SelectedIndexChanged += nozzle2Combo_SelectedIndexChanged;
                }
            }
            #endregion

            // Rebuilds the root node's parameters from the first mesh's base overrides. A value is
            // set to null when any mesh under rootNode has a different string value for that key,
            // marking it as mixed; for example, one mesh at 0.2 and another at 0.3 for the same
            // key give null.
            rootOverrideParams = new Dictionary<string, PresetsValueItem>();
            foreach (var item in stlList[0].meshesVelraNixOverrides[0]) {
                rootOverrideParams.Add(item.Key, (PresetsValueItem)item.Value.Clone());
                var currParamStringValue = item.Value.GetValueString();
                foreach (TreeListViewNode node in rootNode.Nodes) {
                    var meshOverridesParams = (node.Tag as STL).meshesVelraNixOverrides[0];
                    // Reference comparison skips the mesh whose dictionary is the source of the
                    // values, so it is not compared with itself.
                    if (stlList[0].meshesVelraNixOverrides[0] != meshOverridesParams) {
                        if (currParamStringValue != meshOverridesParams[item.Key].GetValueString()) {
                            rootOverrideParams[item.Key].Value = null;
                            break;
                        }
                    }
                }
            }
            rootNode.Tag = rootOverrideParams;

            SetSettingsType();

            #region Check change selection node and clear from default text
            // Walks the mesh nodes under the tree root and clears the selector on any mesh or
            // extruder node whose base params show no changed keys.
            var rootMeshes = treeSTLObjects.Nodes[0].Nodes;

            foreach (TreeListViewNode node in rootMeshes) {
                var nodeSTL = node.Tag as STL;
                if (nodeSTL.meshesBaseParamsValues[0].ChangedBaseParamsKeys.Count == 0) {
                    ClearMeshSelector(node);
                }

                foreach (TreeListViewNode extruderNode in node.Nodes) {
                    // Index 0 of meshesBaseParamsValues belongs to the mesh itself, so extruder
                    // child node n maps to entry n + 1.
                    if (nodeSTL.meshesBaseParamsValues[extruderNode.Index + 1].ChangedBaseParamsKeys.Count == 0) {
                        ClearMeshSelector(extruderNode);
                    }
                }
            }
            #endregion


            // Choosing a preset switches off the standard (quality bar) presets;
            // qualityBar_BeforeValueChanged and draftStrengthSelector_SelectorChanged switch them
            // back on.
            StandardPresetsActivated = false;
            SetAutoPresetDisabledArea();
        }

        /// <summary>
        /// Leaving the box drops any create or rename in progress without committing it, since
        /// commits happen only on Enter in presetBox_KeyUp.
        /// </summary>
        private void presetBox_Leave(object sender, EventArgs e) {
            PresetsEditingState = EditingState.ReadOnly;
        }

        /// <summary>
        /// Snapshots the current editing state into a new preset with a fresh Id. The preset type
        /// comes from settingsType and the nozzle array holds two entries on multi-nozzle types and
        /// one otherwise, each read from the selected combo item.
        /// </summary>
        public Preset CreatePresetItem(string presetName) {
            Preset newPreset = new Preset();

            newPreset.Id = Guid.NewGuid();
            newPreset.Name = presetName;
            newPreset.PresetType = (PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value;
            NozzleType[] nozzleTypes = null;

            if (isMultiNozzleType) {
                nozzleTypes = new NozzleType[2];
                nozzleTypes[0] = (NozzleType)(nozzle1Combo.SelectedItem as PresetsComboBoxItem).Value;
                nozzleTypes[1] = (NozzleType)(nozzle2Combo.SelectedItem as PresetsComboBoxItem).Value;
            }
            else {
                nozzleTypes = new NozzleType[1];
                nozzleTypes[0] = (NozzleType)(nozzle1Combo.SelectedItem as PresetsComboBoxItem).Value;
            }

            newPreset.Nozzles = nozzleTypes;
            newPreset.CommonPresetParams = CommonDictionary.Clone();
          
            
            newPreset.GlobalPresetParams = GlobalDictionary.Clone();

            newPreset.ExtrudersPresetParams = ExtrudersDictionary.Clone();

            // rootOverrideParams holds null for mixed values; savePresetMenuItem_Click only enters
            // Creating mode when none are null, so saved local params are complete.
            newPreset.LocalPresetParams = rootOverrideParams.Clone().RemoveColorInfo();

            return newPreset;
        }

        private void presetBox_KeyUp(object sender, KeyEventArgs e) {
            // Enter commits the pending create or rename; other keys are ignored. The
            // SingleOrDefault lookups below expect preset names to be unique within the list,
            // since two matches would throw.
            if (e.KeyCode == Keys.Return)
            {
                switch (PresetsEditingState)
                {
                    case EditingState.Creating:
                        Preset preset = null;
                        bool savePreset = false;
                        var existItem = presetBox.Items.OfType<Preset>().Where(x => x.Name == presetBox.Text).SingleOrDefault();
                        if (existItem == null) {
                            // The placeholder text for a new preset is rejected as a name.
                            if (presetBox.Text != Trans.T("CMBX_NEW_PRESET")) {
                                preset = CreatePresetItem(presetBox.Text);
                                savePreset = true;
                            }
                            else {
                                presetBox.SelectedItem = presetBox.SelectedItem;
                                MessageBox.Show(Trans.T("MB_PRESET_WRONG_NAME"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else {
                            var dialogResult = MessageBox.Show(Trans.T("MB_PRESET_ALREADY_EXIST"), Trans.T("MB_QUESTION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Overwriting creates a new preset with a new Id and removes the old
                            // one, rather than editing the existing object.
                            if (dialogResult == DialogResult.Yes) {
                                preset = CreatePresetItem(presetBox.Text);
                                savePreset = true;
                                presetsStorage.Remove(existItem);
                            }
                            else {
                                // Finds the first free suffixed name: if "PLA" and "PLA (1)" both
                                // exist, the loop tries "PLA (1)", then "PLA (2)", and stops
                                // there.
                                string copyName = string.Empty;
                                int i = 1;
                                Preset existCopyItem = null;
                                do {
                                    copyName = string.Format("{0} ({1})", presetBox.Text, i++);
                                    existCopyItem = presetBox.Items.OfType<Preset>().Where(x => x.Name == copyName).SingleOrDefault();
                                } while (existCopyItem != null);
                                preset = CreatePresetItem(copyName);
                                savePreset = true;
                            }
                        }

                        if (savePreset) {
                            presetsStorage.Add(preset);
                            PresetsStorage.ExportStorage(presetsStorage);

                            // The list is rebound with the change handler detached, so selecting
                            // the new preset does not re-apply values it was just built from.
                            presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                            presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value, isMultiNozzleType);
                            presetBox.SelectedItem = preset;
                            presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;

                            if (GlobalAccountManager.Instance.ShowInfoMessages) {
                                MessageBox.Show(string.Format(Trans.T("MB_PRESET_SAVED_OK_COMPACT"), preset.Name), Trans.T("MB_SAVE_PRESET_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        lastSelectedPreset = presetBox.SelectedItem as Preset;
                        break;
                    case EditingState.Renaming:
                        {
                            var renameItem = renamingPreset;
                            // The preset being renamed is excluded from the clash check, so
                            // confirming its own name again counts as no clash.
                            var existRenameItem = presetBox.Items.OfType<Preset>().Where(x => x.Name == presetBox.Text && x != renameItem).SingleOrDefault();
                            if (existRenameItem == null) {
                                renameItem.Name = presetBox.Text;
                                PresetsStorage.ExportStorage(presetsStorage);

                                presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                                presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value, isMultiNozzleType);
                                presetBox.SelectedItem = renameItem;
                                presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
                            }
                            else {
                                var dialogResult = MessageBox.Show(Trans.T("MB_PRESET_RENAME_ALREADY_EXIST"), Trans.T("MB_QUESTION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (dialogResult == DialogResult.Yes) {
                                    // Accepting the clash lets the renamed preset take the other's
                                    // name and deletes the other preset, keeping names unique.
                                    renameItem.Name = existRenameItem.Name;
                                    presetsStorage.Remove(existRenameItem);
                                    PresetsStorage.ExportStorage(presetsStorage);

                                    presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                                    presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value, isMultiNozzleType);
                                    presetBox.SelectedItem = renameItem;
                                    presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
                                }
                                else { 
                                    dialogResult = MessageBox.Show(Trans.T("MB_PRESET_RENAME_AGAIN"), Trans.T("MB_QUESTION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                    if (dialogResult == DialogResult.Yes) {
                                        // Returning here skips the reset at the end, so the box
                                        // stays in Renaming mode and the next Enter tries the
                                        // newly typed name.
                                        return;
                                    }
                                    string copyName = string.Empty;
                                    int i = 1;
                                    Preset existCopyItem = null;
                                    do {
                                        copyName = string.Format("{0} ({1})", presetBox.Text, i++);
                                        existCopyItem = presetBox.Items.OfType<Preset>().Where(x => x.Name == copyName).SingleOrDefault();
                                    } while (existCopyItem != null);

                                    renameItem.Name = copyName;
                                    PresetsStorage.ExportStorage(presetsStorage);

                                    presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                                    presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value, isMultiNozzleType);
                                    presetBox.SelectedItem = renameItem;
                                    presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
                                }
                            }
                            lastSelectedPreset = presetBox.SelectedItem as Preset;
                        }
                        break;
                }

                // Reached after a create or rename finishes, whichever branch ran, except for the
                // early return above.
                PresetsEditingState = EditingState.ReadOnly;
            }
        }

        private void savePresetMenuItem_Click(object sender, EventArgs e) {
            // TakeWhile counts the leading entries with a non-null value, so the count equals the
            // total only when no root parameter is mixed; for example, values 0.2, null, 3 give a
            // count of 1 out of 3, and saving is refused.
            var stringDataNotComplete = rootOverrideParams.TakeWhile(x => x.Value.Value != null).Count() == rootOverrideParams.Count;
            if (stringDataNotComplete) {
                // Saving only switches to Creating mode; the name is typed in presetBox and
                // committed on Enter.
                PresetsEditingState = EditingState.Creating;
            }
            else {
                MessageBox.Show(Trans.T("MB_PRESET_MIXED"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The preset being renamed: Mono's combo box drops its selection once the typed name
        /// matches no item.
        /// </summary>
        private Preset renamingPreset;

        /// <summary>
        /// Captures the preset before editing starts, because the selection may not survive typing
        /// a new name.
        /// </summary>
        private void renamePresetMenuItem_Click(object sender, EventArgs e) {
            renamingPreset = presetBox.SelectedItem as Preset;
            PresetsEditingState = EditingState.Renaming;
        }

        /// <summary>
        /// Writes the selected preset to a user-chosen file, proposing the preset name as the file
        /// name; cancelling the dialog writes nothing.
        /// </summary>
        private void uploadPresetMenuItem_Click(object sender, EventArgs e) {
            Preset preset = presetBox.SelectedItem as Preset;

            saveDialog.FileName = preset.Name;

            if (saveDialog.ShowDialog() == DialogResult.OK) {
                Preset.SaveToFile(preset, saveDialog.FileName);
            }
        }

        /// <summary>
        /// After deletion the list is rebound without applying any preset, and the control is reset
        /// to a new preset. Clearing lastSelectedPreset means a later refused update in
        /// presetBox_SelectedIndexChanged falls back to ResetToNewPreset instead of reselecting the
        /// deleted preset.
        /// </summary>
        private void deletePresetMenuItem_Click(object sender, EventArgs e) {
            Preset preset = presetBox.SelectedItem as Preset;
            if (MessageBox.Show(Trans.T("MB_PRESET_DELETE_QUESTION"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                presetsStorage.Remove(preset);
                PresetsStorage.ExportStorage(presetsStorage);

                presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value, isMultiNozzleType);
                presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;

                ResetToNewPreset();
                lastSelectedPreset = null;
            }
        }

        private void downloadPresetMenuItem_Click(object sender, EventArgs e) {
            if (openDialog.ShowDialog() == DialogResult.OK) {
                // A null result means the file could not be loaded, which leads to the error
                // message at the end.
                Preset preset = Preset.LoadFromFile(openDialog.FileName);

                if (preset != null) {
                    if (isMultiNozzleType) {
                        // An empty second extruder dictionary marks a single-nozzle preset.
                        // Loading one across nozzle types needs the user's confirmation, and
                        // refusing adds nothing.
                        if (preset.ExtrudersPresetParams[1].Count == 0 && MessageBox.Show(Trans.T("MB_MONO_NOZZLE_PRESET_ON_DUAL"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                            return;
                        }
                    }
                    else {
                        if (preset.ExtrudersPresetParams[1].Count != 0 && MessageBox.Show(Trans.T("MB_DUAL_NOZZLE_PRESET_ON_MONO"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                            return;
                        }
                    }

                    // A name clash is reported before an Id clash; either one stops the import
                    // without adding the preset.
                    var existPreset = presetsStorage.Where(x => x.Name == preset.Name).FirstOrDefault();
                    if (existPreset != null) {
                        MessageBox.Show(string.Format(Trans.T("MB_PRESET_EXIST_NAME") + "\n\"{0}\"", existPreset.Name), Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    existPreset = presetsStorage.Where(x => x.Id == preset.Id).SingleOrDefault();
                    if (existPreset != null) {
                        MessageBox.Show(string.Format(Trans.T("MB_PRESET_EXIST_ID") + "\n\"{0}\"", existPreset.Name), Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    presetsStorage.Add(preset);
                    PresetsStorage.ExportStorage(presetsStorage);

                    // Switches the settings type to the preset's own type so the filtered list
                    // below can contain it.
                    if ((settingsType.SelectedItem as PresetsComboBoxItem).Value != (int)preset.PresetType) {
                        settingsType.SelectedItem = SlicingUtils.SettingsTypeList.Where(x => x.Value.Value == (int)preset.PresetType).Single().Value;
                    }

                    presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                    presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value, isMultiNozzleType);
                    // Unlike the other rebinds, the handler is reattached before selecting, so
                    // this assignment runs presetBox_SelectedIndexChanged and applies the imported
                    // preset.
                    presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
                    presetBox.SelectedItem = preset;

                    // The success message is shown only if the selection took, meaning the preset
                    // is in the list filtered by type and nozzle count.
                    if (GlobalAccountManager.Instance.ShowInfoMessages && presetBox.SelectedItem == preset) {
                        MessageBox.Show(Trans.T("MB_PRESET_ADDED"), Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else {
                    MessageBox.Show(Trans.T("MB_PRESET_ADDING_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Any move of the quality bar turns standard presets back on. The label reads the
        /// layer-height table from its end: with 5 entries, bar value 0 shows entry 4 and value 4
        /// shows entry 0.
        /// </summary>
        private void qualityBar_BeforeValueChanged(object sender, System.EventArgs e) {
            if (!StandardPresetsActivated) {
                StandardPresetsActivated = true;
            }
            currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];
        }

        /// <summary>
        /// Recalculates parameters once the bar value has changed.
        /// </summary>
        private void qualityBar_ValueChanged(object sender, EventArgs e) {
            CalculateParams(false);
        }

        /// <summary>
        /// Changing draft strength activates the quality bar and standard presets if they were off,
        /// then recalculates parameters as a quality change does.
        /// </summary>
        private void draftStrengthSelector_SelectorChanged(object sender, EventArgs e) {
            if (!qualityBar.Activated) {
                qualityBar.Activated = true;
                standardPresetsActivated = true; 
            }
            CalculateParams(false);
        }
    }
}
