/*
 * Applies a standard support preset to the tab's support controls, and turns any later manual edit
 * of a support setting back into the user profile. SupportInitBySupportPresetType reads the
 * preset's PatternName and sets the nozzle assignments. It then derives widths, offsets, distances
 * and densities from the nozzle sizes in nozzlesDict and the layer height. Each value is written
 * to its control and raised through NozzleIndexChanged, NozzleValueChanged, LocalValueChanged,
 * GlobalValueChanged or CommonValueChanged. Every programmatic write is wrapped in detaching and
 * reattaching that control's change handler, so the writes do not re-enter handlers, several of
 * which call ResetToUserSupportType. The combo's selection handler confirms, enables support and
 * applies the preset; the per-control handlers forward an edit and then call
 * ResetToUserSupportType, which clears the combo and prevSupportTypeSelection and sends -1 and
 * StandardPresetChanged.
 */
using NLog;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixSemiPro
{
    public partial class VelraNixSemiProTab : UserControl
    {
        #region Support control

        /// <summary>
        /// Init support controls from the current standard support type
        /// </summary>
        /// <param name="supportType"></param>
        private void SupportInitBySupportPresetType(PresetsComboBoxItem supportType, bool supportEnabled)
        {
            // A null supportType skips all preset values and only sends the interface enable flags
            // at the end. A non-null item whose PatternName matches no case still runs the shared
            // code below, with every spacing, offset and distance left at 0 and the interface
            // width control unchanged.
            if (supportType != null)
            {
                // Each case first sets the selected main nozzle, then the extruder index for the
                // five support regions, then the support wall count and the four interface enable
                // flags.
                switch (supportType.PatternName)
                {
                    case "base":
                        // The handler is detached while State is set, because
                        // supportExtruderNozzle_ValueChanged would forward the nozzle and call
                        // ResetToUserSupportType, clearing the preset being applied.
                        supportExtruderNozzle.ValueChanged -= supportExtruderNozzle_ValueChanged;
                        supportExtruderNozzle.State = NozzleSelectorState.nssFirst;
                        supportExtruderNozzle.ValueChanged += supportExtruderNozzle_ValueChanged;

                        // Base puts every support region on nozzle index 0.
                        NozzleIndexChanged?.Invoke("support_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_roof_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_under_roof_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_above_bottom_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_bottom_extruder_nr", 0);

                        // The wall count is 0 here, and it is sent only for the nozzle index cast
                        // from the selector state, not for both nozzles.
                        supportWallCount.ValueChanged -= supportWallCount_ValueChanged;
                        supportWallCount.Value = 0;
                        NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                        supportWallCount.ValueChanged += supportWallCount_ValueChanged;

                        // Roof and bottom follow supportEnabled, while under-roof and above-bottom
                        // are sent as false whichever value supportEnabled has.
                        LocalValueChanged?.Invoke("support_roof_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_under_roof_enable", supportEnabled ? false : false);
                        LocalValueChanged?.Invoke("support_bottom_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_above_bottom_enable", supportEnabled ? false : false);

                        break;

                    // Same as base, except that the selector and all five regions move to the
                    // second nozzle, index 1.
                    case "nozzle_2":
                        supportExtruderNozzle.ValueChanged -= supportExtruderNozzle_ValueChanged;
                        supportExtruderNozzle.State = NozzleSelectorState.nssSecond;
                        supportExtruderNozzle.ValueChanged += supportExtruderNozzle_ValueChanged;

                        NozzleIndexChanged?.Invoke("support_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_roof_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_under_roof_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_above_bottom_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_bottom_extruder_nr", 1);

                        supportWallCount.ValueChanged -= supportWallCount_ValueChanged;
                        supportWallCount.Value = 0;
                        NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                        supportWallCount.ValueChanged += supportWallCount_ValueChanged;

                        LocalValueChanged?.Invoke("support_roof_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_under_roof_enable", supportEnabled ? false : false);
                        LocalValueChanged?.Invoke("support_bottom_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_above_bottom_enable", supportEnabled ? false : false);

                        break;

                    // Soluble uses the second nozzle like nozzle_2, but gives the support one wall
                    // instead of zero.
                    case "soluble":
                        supportExtruderNozzle.ValueChanged -= supportExtruderNozzle_ValueChanged;
                        supportExtruderNozzle.State = NozzleSelectorState.nssSecond;
                        supportExtruderNozzle.ValueChanged += supportExtruderNozzle_ValueChanged;

                        NozzleIndexChanged?.Invoke("support_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_roof_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_under_roof_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_above_bottom_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_bottom_extruder_nr", 1);

                        supportWallCount.ValueChanged -= supportWallCount_ValueChanged;
                        supportWallCount.Value = 1;
                        NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                        supportWallCount.ValueChanged += supportWallCount_ValueChanged;

                        LocalValueChanged?.Invoke("support_roof_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_under_roof_enable", supportEnabled ? false : false);
                        LocalValueChanged?.Invoke("support_bottom_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_above_bottom_enable", supportEnabled ? false : false);

                        break;

                    // Optimal keeps the main selector on the first nozzle but splits the regions:
                    // main, under-roof and above-bottom go to index 0, roof and bottom to index 1.
                    // All four interface flags follow supportEnabled.
                    case "optimal":
                        supportExtruderNozzle.ValueChanged -= supportExtruderNozzle_ValueChanged;
                        supportExtruderNozzle.State = NozzleSelectorState.nssFirst;
                        supportExtruderNozzle.ValueChanged += supportExtruderNozzle_ValueChanged;

                        NozzleIndexChanged?.Invoke("support_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_roof_extruder_nr", 1);
                        NozzleIndexChanged?.Invoke("support_under_roof_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_above_bottom_extruder_nr", 0);
                        NozzleIndexChanged?.Invoke("support_bottom_extruder_nr", 1);

                        supportWallCount.ValueChanged -= supportWallCount_ValueChanged;
                        supportWallCount.Value = 0;
                        NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                        supportWallCount.ValueChanged += supportWallCount_ValueChanged;

                        LocalValueChanged?.Invoke("support_roof_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_under_roof_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_bottom_enable", supportEnabled ? true : false);
                        LocalValueChanged?.Invoke("support_above_bottom_enable", supportEnabled ? true : false);
                        break;
                }

                // Every value derived below depends on this layer height and on the nozzle sizes,
                // so the same preset gives different numbers after either of them changes.
                float layerHeightValue = (float)layerHeight.Value;
                // Se ajusta el tamaño del soporte a los nozzles
                float n0 = (int)nozzlesDict[0] / 100f;
                // On single-nozzle machines n1 copies n0, so both widths below are equal and the
                // sends for nozzle index 1 are skipped.
                float n1 = n0;
                if (isMultiNozzleType)
                {
                    n1 = (int)nozzlesDict[1] / 100f;
                }

                // Quadratic in layer height h: 2.22/n·h² − 2.22·h + 1.66·n, since the n/n term
                // cancels. For n = 0.4 and h = 0.2 it gives 0.222 − 0.444 + 0.664 = 0.442; the
                // next line applies the same formula to n1.
                float supportInterfaceLineWidtheValue = 2.22f / n0 * layerHeightValue * layerHeightValue - 2.22f * n0 / n0 * layerHeightValue + 1.66f * n0;
                float supportInterfaceLineWidtheValue1 = 2.22f / n1 * layerHeightValue * layerHeightValue - 2.22f * n1 / n1 * layerHeightValue + 1.66f * n1;
                // The angle is reset to Utils.BaseSupportAngle for every preset, with its handler
                // detached so the write does not call ResetToUserSupportType.
                supportAngle.ValueChanged -= supportAngle_ValueChanged;
                supportAngle.Value = (decimal)Utils.BaseSupportAngle;
                // Sent through LocalValueChanged as a single float, not per nozzle.
                LocalValueChanged?.Invoke("support_angle", (float)supportAngle.Value);
                supportAngle.ValueChanged += supportAngle_ValueChanged;

                supportLineWidth.ValueChanged -= extruder_SupportValueChanged;
                // The control shows the width for the selected nozzle, while each nozzle index is
                // sent its own size: index 0 gets n0 and, on multi-nozzle machines, index 1 gets
                // n1.
                supportLineWidth.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? (decimal)n0 : (decimal)n1;
                NozzleValueChanged?.Invoke(supportLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = n0 });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke(supportLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = n1 });
                }
                supportLineWidth.ValueChanged += extruder_SupportValueChanged;

                supportInfillRate.ValueChanged -= extruder_SupportValueChanged;
                // The infill rate is the same base value for every preset and for both nozzles.
                supportInfillRate.Value = (decimal)Utils.BaseSupportInfillRate;
                NozzleValueChanged?.Invoke("support_infill_rate", new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = Utils.BaseSupportInfillRate });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_infill_rate", new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = Utils.BaseSupportInfillRate });
                }
                supportInfillRate.ValueChanged += extruder_SupportValueChanged;

                // n and supportInterfaceLineWidtheValue2 take the size and interface width of
                // whichever nozzle the selector shows, which the first switch has just set.
                float n = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? n0 : n1;
                float supportInterfaceLineWidtheValue2 = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? supportInterfaceLineWidtheValue : supportInterfaceLineWidtheValue1;

                float supportSpacing = 0f;
                float supportOffsetValue = 0f;
                float supportInterfaceSpacing = 0f;
                float supportInterfaceThickness = 0f;
                float supportZDistance = 0f;
                switch (supportType.PatternName)
                {
                    case "base":
                    case "nozzle_2":
                        // With n = 0.4 and a width of 0.442: 0.56·0.4·0.442 − 0.03 + 0.1026 ≈
                        // 0.1716.
                        supportSpacing = (float)(0.5600 * n * supportInterfaceLineWidtheValue2 - 0.075 * n + 0.1026);
                        // The offset uses the first-nozzle width and the interface spacing uses
                        // the second-nozzle width, four widths each here (1.768 for 0.442). The
                        // interface is seven layers thick here, 1.4 at a layer height of 0.2.
                        supportOffsetValue = 4f * supportInterfaceLineWidtheValue;
                        supportInterfaceSpacing = 4f * supportInterfaceLineWidtheValue1;
                        supportInterfaceThickness = 7f * layerHeightValue;
                        // isSeries2 raises this distance to 1.5 widths, for example 0.663 instead
                        // of 0.442.
                        if (isSeries2)
                        {
                            supportZDistance = 1.5f * supportInterfaceLineWidtheValue2;
                        }
                        else
                        {
                            supportZDistance = supportInterfaceLineWidtheValue2;
                        }
                        break;
                    // Soluble and optimal compute identical values: no spacing, two widths of
                    // offset, five layers of interface, and half a width of distance (0.221 for
                    // 0.442).
                    case "soluble":
                        supportSpacing = 0;
                        supportOffsetValue = 2f * supportInterfaceLineWidtheValue;
                        supportInterfaceSpacing = 2f * supportInterfaceLineWidtheValue1;
                        supportInterfaceThickness = 5f * layerHeightValue;
                        supportZDistance = supportInterfaceLineWidtheValue2 / 2f;
                        break;
                    case "optimal":
                        supportSpacing = 0;
                        supportOffsetValue = 2f * supportInterfaceLineWidtheValue;
                        supportInterfaceSpacing = 2f * supportInterfaceLineWidtheValue1;
                        supportInterfaceThickness = 5f * layerHeightValue;
                        supportZDistance = supportInterfaceLineWidtheValue2 / 2f;
                        break;
                }

                // As with the line width, the control shows the value for the selected nozzle,
                // while index 0 receives supportOffsetValue and index 1 receives
                // supportInterfaceSpacing.
                supportOffset.ValueChanged -= extruder_SupportValueChanged;
                supportOffset.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? (decimal)supportOffsetValue : (decimal)supportInterfaceSpacing;
                NozzleValueChanged?.Invoke(supportOffset.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = supportOffsetValue });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke(supportOffset.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = supportInterfaceSpacing });
                }
                supportOffset.ValueChanged += extruder_SupportValueChanged;

                // Sent through GlobalValueChanged rather than per nozzle.
                support_Z_Distance.ValueChanged -= support_Z_Distance_ValueChanged;
                support_Z_Distance.Value = (decimal)supportSpacing;
                GlobalValueChanged?.Invoke(support_Z_Distance.Tag, (float)support_Z_Distance.Value);
                support_Z_Distance.ValueChanged += support_Z_Distance_ValueChanged;

                support_XY_Distance.ValueChanged -= support_XY_Distance_ValueChanged;
                support_XY_Distance.Value = (decimal)supportZDistance;
                LocalValueChanged?.Invoke(support_XY_Distance.Tag, (float)support_XY_Distance.Value);
                support_XY_Distance.ValueChanged += support_XY_Distance_ValueChanged;

                supportInterfaceLineWidth.ValueChanged -= extruder_SupportValueChanged;
                // Only base shows the first-nozzle interface width. The other presets show the
                // second-nozzle width, which equals the first on single-nozzle machines. Both
                // widths are still sent per index below.
                switch (supportType.PatternName)
                {
                    case "base":
                        supportInterfaceLineWidth.Value = (decimal)supportInterfaceLineWidtheValue;
                        break;
                    case "nozzle_2":
                        supportInterfaceLineWidth.Value = (decimal)supportInterfaceLineWidtheValue1;
                        break;
                    case "soluble":
                        supportInterfaceLineWidth.Value = (decimal)supportInterfaceLineWidtheValue1;
                        break;
                    case "optimal":
                        supportInterfaceLineWidth.Value = (decimal)supportInterfaceLineWidtheValue1;
                        break;
                }
                NozzleValueChanged?.Invoke(supportInterfaceLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = supportInterfaceLineWidtheValue });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke(supportInterfaceLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = supportInterfaceLineWidtheValue1 });
                }
                supportInterfaceLineWidth.ValueChanged += extruder_SupportValueChanged;

                // The interface height goes through LocalValueChanged as one value, not per
                // nozzle.
                supportInterfaceHeight.ValueChanged -= supportInterfaceHeight_ValueChanged;
                supportInterfaceHeight.Value = (decimal)supportInterfaceThickness;
                LocalValueChanged?.Invoke(supportInterfaceHeight.Tag, (float)supportInterfaceHeight.Value);
                supportInterfaceHeight.ValueChanged += supportInterfaceHeight_ValueChanged;

                // The interface offset repeats the supportOffset rule, with the same values and
                // the same split between indexes.
                supportInterfaceOffset.ValueChanged -= extruder_SupportValueChanged;
                supportInterfaceOffset.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? (decimal)supportOffsetValue : (decimal)supportInterfaceSpacing;
                NozzleValueChanged?.Invoke(supportInterfaceOffset.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = supportOffsetValue });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke(supportInterfaceOffset.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = supportInterfaceSpacing });
                }
                supportInterfaceOffset.ValueChanged += extruder_SupportValueChanged;

                supportRoofDensity.ValueChanged -= supportRoofDensity_ValueChanged;
                // If PatternName matches no case, both values stay 0 and are still sent below,
                // while the control keeps its old value.
                float supportRoofDensityValue = 0f;
                float supportRoofDensityValue1 = 0f;
                switch (supportType.PatternName)
                {
                    case "base":
                    case "nozzle_2":
                        // The roof density falls 10 points per unit of nozzle size, for example
                        // 100 − 10·0.4 = 96. Soluble and optimal fix it at 100 for both nozzles.
                        supportRoofDensityValue = 100f - (10f * n0);
                        supportRoofDensityValue1 = 100f - (10f * n1);
                        supportRoofDensity.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? (decimal)supportRoofDensityValue : (decimal)supportRoofDensityValue1;
                        break;

                    case "soluble":
                    case "optimal":
                        supportRoofDensityValue = 100f;
                        supportRoofDensityValue1 = 100f;
                        supportRoofDensity.Value = 100;
                        break;
                }
                NozzleValueChanged?.Invoke("support_roof_density", new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = supportRoofDensityValue });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_roof_density", new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = supportRoofDensityValue1 });
                }
                supportRoofDensity.ValueChanged += supportRoofDensity_ValueChanged;

                supportInterfaceInfillAngles.ValueChanged -= supportInterfaceInfillAngles_ValueChanged;
                // One-nozzle presets take the first angle of the one-nozzle list, and two-nozzle
                // presets the first angle of the two-nozzle list; only element 0 is used.
                switch (supportType.PatternName)
                {
                    case "base":
                        supportInterfaceInfillAngles.Value = (decimal)Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0];
                        break;
                    case "nozzle_2":
                        supportInterfaceInfillAngles.Value = (decimal)Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0];
                        break;
                    case "soluble":
                        supportInterfaceInfillAngles.Value = (decimal)Utils.BaseSupportInterfaceInfillAnglesTwoNozzles[0];
                        break;
                    case "optimal":
                        supportInterfaceInfillAngles.Value = (decimal)Utils.BaseSupportInterfaceInfillAnglesTwoNozzles[0];
                        break;
                }
                // The shown angle is truncated to int and wrapped in a one-element array. It is
                // then sent as both the roof and the bottom angle for each nozzle index in use.
                NozzleValueChanged?.Invoke("support_roof_angles", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = Enumerable.Repeat((int)supportInterfaceInfillAngles.Value, 1).ToArray()
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_roof_angles", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = Enumerable.Repeat((int)supportInterfaceInfillAngles.Value, 1).ToArray()
                    });
                }
                NozzleValueChanged?.Invoke("support_bottom_angles", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = Enumerable.Repeat((int)supportInterfaceInfillAngles.Value, 1).ToArray()
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_bottom_angles", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = Enumerable.Repeat((int)supportInterfaceInfillAngles.Value, 1).ToArray()
                    });
                }
                supportInterfaceInfillAngles.ValueChanged += supportInterfaceInfillAngles_ValueChanged;

                supportInterfaceWallCount.ValueChanged -= supportInterfaceWallCount_ValueChanged;
                // Base and nozzle_2 take the one-nozzle interface wall count, while soluble and
                // optimal take the two-nozzle count.
                switch (supportType.PatternName)
                {
                    case "base":
                        supportInterfaceWallCount.Value = (decimal)Utils.BaseSupportInterfaceWallCountOneNozzle;
                        break;
                    case "nozzle_2":
                        supportInterfaceWallCount.Value = (decimal)Utils.BaseSupportInterfaceWallCountOneNozzle;
                        break;
                    case "soluble":
                        supportInterfaceWallCount.Value = (decimal)Utils.BaseSupportInterfaceWallCountTwoNozzle;
                        break;
                    case "optimal":
                        supportInterfaceWallCount.Value = (decimal)Utils.BaseSupportInterfaceWallCountTwoNozzle;
                        break;
                }
                // One count feeds all four interface regions, for nozzle 0 and, on multi-nozzle
                // machines, nozzle 1.
                NozzleValueChanged?.Invoke("support_roof_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = (int)supportInterfaceWallCount.Value });
                NozzleValueChanged?.Invoke("support_under_roof_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = (int)supportInterfaceWallCount.Value });
                NozzleValueChanged?.Invoke("support_above_bottom_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = (int)supportInterfaceWallCount.Value });
                NozzleValueChanged?.Invoke("support_bottom_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = (int)supportInterfaceWallCount.Value });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_roof_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = (int)supportInterfaceWallCount.Value });
                    NozzleValueChanged?.Invoke("support_under_roof_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = (int)supportInterfaceWallCount.Value });
                    NozzleValueChanged?.Invoke("support_above_bottom_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = (int)supportInterfaceWallCount.Value });
                    NozzleValueChanged?.Invoke("support_bottom_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = (int)supportInterfaceWallCount.Value });
                }
                supportInterfaceWallCount.ValueChanged += supportInterfaceWallCount_ValueChanged;

                // this. is needed because the parameter supportType hides the checkbox field. The
                // checkbox is set from the list entry whose Value equals Utils.BaseSupportType:
                // Checked is that Value converted to bool, and the entry's PatternName is sent
                // globally.
                this.supportType.CheckedChanged -= supportType_CheckedChanged;
                var selectedSupportTypeItem = SlicingUtils.SupportTypesList.Values.Where(x => x.Value == Utils.BaseSupportType).SingleOrDefault();
                this.supportType.Checked = Convert.ToBoolean(selectedSupportTypeItem.Value);
                GlobalValueChanged?.Invoke(this.supportType.Tag, selectedSupportTypeItem.PatternName);
                this.supportType.CheckedChanged += supportType_CheckedChanged;

                // Sends the Value of the preset item the combo shows; ResetToUserSupportType sends
                // -1 on the same tag instead.
                CommonValueChanged?.Invoke(supportTypeSelection.Tag, (supportTypeSelection.SelectedItem as PresetsComboBoxItem).Value);
                return;
            }

            // Reached only when supportType is null. Roof and bottom follow supportEnabled, while
            // under-roof and above-bottom are sent false.
            LocalValueChanged?.Invoke("support_roof_enable", supportEnabled ? true : false);
            LocalValueChanged?.Invoke("support_under_roof_enable", supportEnabled ? false : false);
            LocalValueChanged?.Invoke("support_bottom_enable", supportEnabled ? true : false);
            LocalValueChanged?.Invoke("support_above_bottom_enable", supportEnabled ? false : false);
        }

        /// <summary>
        /// Handle a support selection from the standard supports list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportTypeSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dialog appears only when ShowInfoMessages is true. Because && short-circuits,
            // the preset applies without asking when it is off.
            if (GlobalAccountManager.Instance.ShowInfoMessages &&
                    MessageBox.Show(Trans.T("MB_STANDARD_SUPPORT_PRESET_ACCEPT"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // On refusal, the previous preset is restored with this handler detached, so the
                // restore neither prompts again nor reapplies. With no previous preset, the combo
                // falls back to the user profile.
                if (prevSupportTypeSelection != null)
                {
                    supportTypeSelection.SelectedIndexChanged -= supportTypeSelection_SelectedIndexChanged;
                    supportTypeSelection.SelectedItem = prevSupportTypeSelection;
                    supportTypeSelection.SelectedIndexChanged += supportTypeSelection_SelectedIndexChanged;
                }
                else
                {
                    ResetToUserSupportType();
                }
                return;
            }

            // Choosing a preset always switches support on: mixed mode is cleared and the checkbox
            // is checked without running its handler, then the enabled value is sent once.
            supportEnable.CheckedChanged -= supportEnable_CheckedChanged;
            supportEnable.IsMixedMode = false;
            supportEnable.Checked = true;
            LocalValueChanged?.Invoke(supportEnable.Tag, supportEnable.Checked);
            supportEnable.CheckedChanged += supportEnable_CheckedChanged;

            var selectedSupportType = supportTypeSelection.SelectedItem as PresetsComboBoxItem;
            // Stored before applying, so a later refused selection can return to it;
            // ResetToUserSupportType clears it again.
            prevSupportTypeSelection = selectedSupportType;
            SupportInitBySupportPresetType(selectedSupportType, true);
        }

        /// <summary>
        /// Handle the change from the main support nozzle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportExtruderNozzle_ValueChanged(object sender, EventArgs e)
        {
            // The selector state, cast to int, is sent as the extruder index of all five regions,
            // so a manual nozzle choice overrides a split preset such as optimal, and the combo
            // then drops to the user profile.
            NozzleIndexChanged?.Invoke("support_extruder_nr", (int)supportExtruderNozzle.State);
            NozzleIndexChanged?.Invoke("support_roof_extruder_nr", (int)supportExtruderNozzle.State);
            NozzleIndexChanged?.Invoke("support_under_roof_extruder_nr", (int)supportExtruderNozzle.State);
            NozzleIndexChanged?.Invoke("support_above_bottom_extruder_nr", (int)supportExtruderNozzle.State);
            NozzleIndexChanged?.Invoke("support_bottom_extruder_nr", (int)supportExtruderNozzle.State);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Handle support type selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportType_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the change through the shared global handler first, then marks the settings
            // as user-defined. The handlers below keep the same forward-then-reset order.
            global_CheckedChanged(sender, e);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Handle support interface height change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportInterfaceHeight_ValueChanged(object sender, EventArgs e)
        {
            // Forwarded as a local value, matching how the preset code sends the interface height.
            local_ValueChanged(sender, e);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Handle support to model separation (xy) change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void support_XY_Distance_ValueChanged(object sender, EventArgs e)
        {
            // Forwarded as a local value, matching how the preset code sends this distance.
            local_ValueChanged(sender, e);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Handle support to model separation (z) change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void support_Z_Distance_ValueChanged(object sender, EventArgs e)
        {
            // Uses the global handler, matching the GlobalValueChanged send in the preset code.
            global_ValueChanged(sender, e);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Handle support interface offset change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportOffset_ValueChanged(object sender, EventArgs e)
        {
            // Local forward, followed by the reset to the user profile.
            local_ValueChanged(sender, e);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Handle support angle change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportAngle_ValueChanged(object sender, EventArgs e)
        {
            // A manual angle edit replaces Utils.BaseSupportAngle, so the preset no longer
            // applies.
            local_ValueChanged(sender, e);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Set the current supports to "user" profile, because the user has changed any support setting
        /// </summary>
        public void ResetToUserSupportType()
        {
            // Detached so that nulling SelectedItem does not run the selection handler, which
            // would ask for confirmation and apply a preset.
            supportTypeSelection.SelectedIndexChanged -= supportTypeSelection_SelectedIndexChanged;
            supportTypeSelection.SelectedItem = null;
            // Clearing the stored preset means that a selection refused later falls back to this
            // user state rather than to an old preset.
            prevSupportTypeSelection = null;
            // The text is set after SelectedItem becomes null, so the combo shows the translated
            // user label with no item selected.
            supportTypeSelection.Text = Trans.T("CMBX_SUPPORT_TYPE_USER");
            supportTypeSelection.SelectedIndexChanged += supportTypeSelection_SelectedIndexChanged;
            // -1 marks "no standard preset" on the tag that otherwise carries the preset's Value.
            // StandardPresetChanged then notifies listeners with empty arguments.
            CommonValueChanged?.Invoke(supportTypeSelection.Tag, -1);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handle support roof angle change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportInterfaceInfillAngles_ValueChanged(object sender, EventArgs e)
        {
            // The sender is used as a MyTextBox. Its Value is truncated to int and sent as both
            // roof and bottom angle, each as a one-element array, mirroring what the preset code
            // sends.
            var ch = sender as MyTextBox;
            NozzleValueChanged?.Invoke("support_roof_angles", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = Enumerable.Repeat((int)ch.Value, 1).ToArray()
            });
            // The sends for the second nozzle happen only on multi-nozzle machines, as in the
            // preset code.
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_roof_angles", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = Enumerable.Repeat((int)ch.Value, 1).ToArray()
                });
            }
            NozzleValueChanged?.Invoke("support_bottom_angles", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = Enumerable.Repeat((int)ch.Value, 1).ToArray()
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_bottom_angles", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = Enumerable.Repeat((int)ch.Value, 1).ToArray()
                });
            }
            // After forwarding, a manual angle edit drops the combo to the user profile.
            ResetToUserSupportType();
        }
        #endregion
    }
}
