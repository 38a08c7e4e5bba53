/*
 * Recomputes slicing parameters from the quality bar's position, asking the user first unless the
 * call is silent or info messages are off. If the user declines, it either turns off standard
 * presets or puts the bar back to its stored position without firing the bar's handlers. If the
 * user accepts, it drops every per-mesh override except extruder assignments and clears the
 * selectors of meshes left with no overrides. It then selects the root node, stores the bar
 * position and passes the bar index to the tabs of the chosen preset type. Only the Extended and
 * Pro preset types cause a recalculation here.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using PolygonX.model;
using PolygonX.view.utils;
using LidorSystems.IntegralUI;
using PolygonX.view.Presets;
using LidorSystems.IntegralUI.Lists;
using PolygonX.view.VelraNixBasic;
using PolygonX.view.VelraNixPro;
using PolygonX.view.VelraNixSemiPro;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.RenveraAccountManagement.Common;
using LidorSystems.IntegralUI.Containers;
using static PolygonX.view.VelraNixPro.VelraNixOtherTab;

namespace PolygonX.view.VelraNixCommon
{
    public partial class STLSlicerSettings : System.Windows.Forms.UserControl
    {
        private void CalculateParams(bool silentCalc)
        {
            if (!silentCalc && GlobalAccountManager.Instance.ShowInfoMessages)
            {
                if (MessageBox.Show(Trans.T("MB_STANDARD_PRESET_ACCEPT"), Trans.T("MB_CONFIRM_CAPTION"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // A stored value of -1 means there is no earlier bar position to go back to,
                    // so standard presets are switched off instead.
                    if (prevQualityBarValue == -1)
                    {
                        StandardPresetsActivated = false;
                        return;
                    }
                    else
                    {
                        // Both handlers are detached while Value is set, so putting back the old
                        // position does not run qualityBar_BeforeValueChanged or
                        // qualityBar_ValueChanged.
                        qualityBar.ValueChanged -= qualityBar_ValueChanged;
                        qualityBar.BeforeValueChanged -= qualityBar_BeforeValueChanged;
                        qualityBar.Value = prevQualityBarValue;
                        qualityBar.BeforeValueChanged += qualityBar_BeforeValueChanged;
                        qualityBar.ValueChanged += qualityBar_ValueChanged;
                        // The label index runs in the opposite direction to the bar: with an array
                        // of length 5 and a bar value of 1, the index is 5 - 1 - 1 = 3.
                        currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];
                        return;
                    }
                }
            }

            using (new HourGlass())
            {
                foreach (TreeListViewNode n in treeSTLObjects.Nodes[0].Nodes)
                {
                    STL stl = n.Tag as STL;

                    // The loop walks backward, so removing an entry does not shift entries it has
                    // not visited yet. Only the six extruder-number keys survive, and every other
                    // changed key is dropped so the preset values take effect.
                    for (int k = stl.meshesBaseParamsValues[0].ChangedBaseParamsKeys.Count - 1; k >= 0; k--)
                    {
                        string key = stl.meshesBaseParamsValues[0].ChangedBaseParamsKeys[k];
                        if (key != "infill_extruder_nr" && key != "surface_extruder_nr" && key != "roofing_extruder_nr" &&
                            key != "wall_0_extruder_nr" && key != "wall_1_extruder_nr" && key != "wall_x_extruder_nr")
                        {
                            stl.meshesBaseParamsValues[0].ChangedBaseParamsKeys.Remove(key);
                        }
                    }

                    // Entry 0 holds the object-level values. When no changed keys remain there,
                    // the object node's selector is cleared.
                    if (stl.meshesBaseParamsValues[0].ChangedBaseParamsKeys.Count == 0)
                    {
                        ClearMeshSelector(n);
                    }

                    // Shell entries start at index nShell + 1, because index 0 belongs to the
                    // object itself.
                    for (int nShell = 0; nShell < stl.nShells; nShell++)
                    {
                        for (int k = stl.meshesBaseParamsValues[nShell + 1].ChangedBaseParamsKeys.Count - 1; k >= 0; k--)
                        {
                            string key = stl.meshesBaseParamsValues[nShell + 1].ChangedBaseParamsKeys[k];
                            if (key != "infill_extruder_nr" && key != "surface_extruder_nr" && key != "roofing_extruder_nr" &&
                                key != "wall_0_extruder_nr" && key != "wall_1_extruder_nr" && key != "wall_x_extruder_nr")
                            {
                                stl.meshesBaseParamsValues[nShell + 1].ChangedBaseParamsKeys.Remove(key);
                            }
                        }

                        // A shell's child-node selector is cleared only when the object has more
                        // than one shell.
                        if (stl.meshesBaseParamsValues[nShell + 1].ChangedBaseParamsKeys.Count == 0 && stl.nShells > 1)
                        {
                            ClearMeshSelector(n.Nodes[nShell]);
                        }
                    }
                }

                rootNode.Selected = true;

                // The position is stored before recalculating, so that a later decline can restore
                // it.
                prevQualityBarValue = (int)qualityBar.Value;
                bool draftEnabled = draftStrengthSelector.Selected == DraftStrengthSelectorState.LeftSelected;
                switch ((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value)
                {
                    case PresetType.Extended:
                        semiProTab.CalculateParamsFromLayerHeight((int)qualityBar.Value, draftEnabled, treeSTLObjects);
                        break;
                    case PresetType.Pro:
                        otherTab.CalculateParamsFromLayerHeight((int)qualityBar.Value, treeSTLObjects);
                        printResolutionTab.CalculateParamsFromLayerHeight((int)qualityBar.Value, draftEnabled, treeSTLObjects);
                        object supportEnableValue = rootOverrideParams["support_enable"].Value;
                        // A null support_enable override counts as enabled.
                        bool enableSupports = supportEnableValue == null || (bool)supportEnableValue;
                        int supportType = (int)CommonDictionary["support_type_selection"].Value;
                        // Without a multi-nozzle setup, any positive selection is replaced with
                        // Utils.BaseSupportTypeSelection. Zero and negative selections are kept as
                        // they are.
                        supportType = ((!isMultiNozzleType && supportType > 0) ? Utils.BaseSupportTypeSelection : supportType);
                        if (enableSupports)
                        {
                            // A selection of -1 is also sent to both tabs as
                            // Utils.BaseSupportTypeSelection.
                            if (supportType == -1)
                            {
                                this.supportTab.CalculateParamsFromLayerHeight(((int)this.qualityBar.Value), Utils.BaseSupportTypeSelection, true, draftEnabled);
                                // iSupportTab gets the float layer height, looked up with the same
                                // reversed index as the label.
                                this.iSupportTab.CalculateParamsFromLayerHeight(SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - (int)this.qualityBar.Value - 1], Utils.BaseSupportTypeSelection, true);
                            }
                            else
                            {
                                this.supportTab.CalculateParamsFromLayerHeight(((int)this.qualityBar.Value), supportType, true, draftEnabled);
                                this.iSupportTab.CalculateParamsFromLayerHeight(SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - (int)this.qualityBar.Value - 1], supportType, true);
                            }
                        }
                        else
                        {
                            // With supports disabled, both support tabs are still recalculated,
                            // using the base type and a false enable flag.
                            this.supportTab.CalculateParamsFromLayerHeight(((int)this.qualityBar.Value), Utils.BaseSupportTypeSelection, false, draftEnabled);
                            this.iSupportTab.CalculateParamsFromLayerHeight(SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - (int)this.qualityBar.Value - 1], Utils.BaseSupportTypeSelection, false);
                        }
                        break;
                }               
            }
        }
    }
}
