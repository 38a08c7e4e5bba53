/*
 * Turns edits on the tab's controls into keyed change notifications. Each handler reads the sender
 * or a named control, converts its value, and raises LocalValueChanged, GlobalValueChanged,
 * CommonValueChanged, NozzleValueChanged or NozzleIndexChanged, keyed by the control's Tag or a
 * fixed key. Many handlers then raise StandardPresetChanged, while the nozzle-level support
 * handlers call ResetToUserSupportType instead. Handlers that change which controls are enabled do
 * that work between ControlHelper.SuspendDrawing and ResumeDrawing. LoadSupportParams fills the
 * support controls from an extruder dictionary with their handlers detached, and the seam and
 * wall-order handlers derive extra z_seam keys from both combo selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;

namespace PolygonX.view.VelraNixSemiPro
{
    public partial class VelraNixSemiProTab : UserControl
    {
        /// <summary>
        /// Shared handler for text boxes and numeric up-downs, keyed by the sender's Tag, and the
        /// value is always sent as a float.
        /// </summary>
        private void local_ValueChanged(object sender, EventArgs e)
        {
            // Stays 0 when the sender is neither a MyTextBox nor a MyNumericUpDown, and that 0 is
            // still reported.
            float value = 0;

            if (sender is MyTextBox)
            {
                MyTextBox valueTextBox = sender as MyTextBox;
                value = (float)valueTextBox.Value;
            }
            else if (sender is MyNumericUpDown)
            {
                MyNumericUpDown valueNumericUpDown = sender as MyNumericUpDown;
                value = (float)valueNumericUpDown.Value;
            }

            LocalValueChanged?.Invoke((sender as UserControl).Tag, value);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Converts a count of layers into an infill thickness. For example, a layer height of 0.2
        /// and a count of 3 sends 0.6 as infill_sparse_thickness.
        /// </summary>
        private void infillLayersFreq_ValueChanged(object sender, EventArgs e)
        {
            MyNumericUpDown layersCount = sender as MyNumericUpDown;
            float value = (float)(layerHeight.Value * layersCount.Value);
            LocalValueChanged?.Invoke("infill_sparse_thickness", value);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
            // Any count above one also forces perimOverlap to 0 after the thickness has been sent.
            if (layersCount.Value > 1)
                perimOverlap.Value = 0;
        }

        /// <summary>
        /// Splits a fractional wall count into two keys. For 2.5, the Tag key gets
        /// Math.Truncate(2.5) = 2 (as a double) and alternate_extra_perimeter gets true because 2.5
        /// % 1 = 0.5. For 3.0, the keys get 3 and false.
        /// </summary>
        private void perimsCount_ValueChanged(object sender, EventArgs e)
        {
            MyNumericUpDown wallLinesCount = sender as MyNumericUpDown;
            float count = (float)wallLinesCount.Value;
            LocalValueChanged?.Invoke(wallLinesCount.Tag, Math.Truncate(count));
            LocalValueChanged?.Invoke("alternate_extra_perimeter", count % 1 != 0);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sends the PatternName of the selected PresetsComboBoxItem rather than its index or
        /// display text.
        /// </summary>
        private void local_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomComboBoxBN comboBox = sender as CustomComboBoxBN;
            LocalValueChanged?.Invoke(comboBox.Tag, (comboBox.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enables seam alignment only where it applies. Mixed mode and "back" enable it, and
        /// "random" and "sharpest_corner" disable it. Any other pattern name leaves the current
        /// enabled state as it is.
        /// </summary>
        private void ChangeSeamType()
        {
            if (seamType.IsMixedMode)
            {
                seamAlignment.Enabled = true;
                seamAlignmentLabel.Enabled = true;
                return;
            }

            switch ((seamType.SelectedItem as PresetsComboBoxItem).PatternName)
            {
                case "back":
                    seamAlignment.Enabled = true;
                    seamAlignmentLabel.Enabled = true;
                    break;
                case "random":
                    seamAlignment.Enabled = false;
                    seamAlignmentLabel.Enabled = false;
                    break;
                case "sharpest_corner":
                    seamAlignment.Enabled = false;
                    seamAlignmentLabel.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Sends the checkbox state as a bool under the checkbox's Tag.
        /// </summary>
        private void local_CheckedChanged(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            LocalValueChanged?.Invoke(checkBox.Tag, checkBox.Checked);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads seamAlignment directly, whatever the sender, so the key is always
        /// seamAlignment.Tag.
        /// </summary>
        private void local_RSCValueChanged(object sender, EventArgs e)
        {
            LocalValueChanged?.Invoke(seamAlignment.Tag, (float)seamAlignment.Value);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the enabled state first, then notifies. CommonValueChanged fires only when
        /// adhesion is turned off, carrying false.
        /// </summary>
        private void adhesionEnable_CheckedChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeAdhesionEnableState();
            ControlHelper.ResumeDrawing(this);
            if (!adhesionEnable.Checked)
                CommonValueChanged?.Invoke(adhesionEnable.Tag, adhesionEnable.Checked);

            // The adhesion type key gets "none" while adhesion is disabled. Re-enabling sends the
            // combo's current pattern again, so the earlier type choice comes back.
            GlobalValueChanged?.Invoke(adhesionType.Tag, (adhesionEnable.Checked 
                ? (adhesionType.SelectedItem as PresetsComboBoxItem).PatternName : "none"));
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sends the selector's State as an int nozzle index. No StandardPresetChanged is raised
        /// for a nozzle switch.
        /// </summary>
        private void global_NSValueChanged(object sender, EventArgs e)
        {
            NozzleSelector nozzle = sender as NozzleSelector;
            NozzleIndexChanged?.Invoke(nozzle.Tag, (int)nozzle.State);
        }

        /// <summary>
        /// Redraws the adhesion section for the new type, then sends the type's PatternName as a
        /// global value.
        /// </summary>
        private void adhesionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeAdhesionType();
            ControlHelper.ResumeDrawing(this);
            CustomComboBoxBN comboBox = sender as CustomComboBoxBN;
            GlobalValueChanged?.Invoke(comboBox.Tag, (comboBox.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adhesion values are per nozzle: the index comes from adhesionExtruderNozzle, not from
        /// the text box itself.
        /// </summary>
        private void extruder_AdhesionValueChanged(object sender, EventArgs e)
        {
            MyTextBox textBox = sender as MyTextBox;
            NozzleValueChanged?.Invoke(textBox.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)adhesionExtruderNozzle.State,
                                                                                      Value = (float)textBox.Value });
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Support values are sent for the nozzle chosen in supportExtruderNozzle.
        /// ResetToUserSupportType replaces the StandardPresetChanged call used elsewhere.
        /// </summary>
        private void extruder_SupportValueChanged(object sender, EventArgs e)
        {
            MyTextBox textBox = sender as MyTextBox;
            NozzleValueChanged?.Invoke(textBox.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State,
                                                                                      Value = (float)textBox.Value });

            ResetToUserSupportType();
        }

        private void supportWallCount_ValueChanged(object sender, EventArgs e)
        {
            MyNumericUpDown lineWidth = sender as MyNumericUpDown;
            // Unlike the float support fields, the wall count is sent as an int.
            NozzleValueChanged?.Invoke(lineWidth.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State,
                                                                                        Value = (int)lineWidth.Value });
            ResetToUserSupportType();
        }

        /// <summary>
        /// Hover image, shown whatever the selection state.
        /// </summary>
        private void advSupportButton_MouseEnter(object sender, EventArgs e)
        {
            advSupportButton.BackgroundImage = Properties.Resources.Edit_Hover;
        }

        /// <summary>
        /// Restores the On or Off image according to AdvSupportParamsSelected when the pointer
        /// leaves.
        /// </summary>
        private void advSupportButton_MouseLeave(object sender, EventArgs e)
        {
            if (AdvSupportParamsSelected)
            {
                advSupportButton.BackgroundImage = Properties.Resources.Edit_On;
                return;
            }
            advSupportButton.BackgroundImage = Properties.Resources.Edit_Off;
        }

        /// <summary>
        /// Each control follows the same steps: detach its handler, read extruder[Tag], set Value,
        /// reattach. Detaching stops loading from sending changes back or calling
        /// ResetToUserSupportType. A missing key throws KeyNotFoundException, and a boxed value of
        /// the wrong type throws InvalidCastException on unboxing.
        /// </summary>
        public void LoadSupportParams(Dictionary<string, PresetsValueItem> extruder)
        {
            object valueObj = null;

            supportLineWidth.ValueChanged -= extruder_SupportValueChanged;
            valueObj = extruder[supportLineWidth.Tag as string].Value;
            // Unboxes as float first and then converts to decimal, because unboxing a boxed float
            // straight to decimal would throw.
            supportLineWidth.Value = (decimal)(float)valueObj;
            supportLineWidth.ValueChanged += extruder_SupportValueChanged;

            supportInfillRate.ValueChanged -= extruder_SupportValueChanged;
            valueObj = extruder[supportInfillRate.Tag as string].Value;
            supportInfillRate.Value = (decimal)(float)valueObj;
            supportInfillRate.ValueChanged += extruder_SupportValueChanged;

            supportOffset.ValueChanged -= extruder_SupportValueChanged;
            valueObj = extruder[supportOffset.Tag as string].Value;
            supportOffset.Value = (decimal)(float)valueObj;
            supportOffset.ValueChanged += extruder_SupportValueChanged;

            supportWallCount.ValueChanged -= supportWallCount_ValueChanged;
            valueObj = extruder[supportWallCount.Tag as string].Value;
            // Wall count is expected to be stored as a boxed int, not a float.
            supportWallCount.Value = (decimal)(int)valueObj;
            supportWallCount.ValueChanged += supportWallCount_ValueChanged;

            supportInterfaceLineWidth.ValueChanged -= extruder_SupportValueChanged;
            valueObj = extruder[supportInterfaceLineWidth.Tag as string].Value;
            supportInterfaceLineWidth.Value = (decimal)(float)valueObj;
            supportInterfaceLineWidth.ValueChanged += extruder_SupportValueChanged;

            supportInterfaceOffset.ValueChanged -= extruder_SupportValueChanged;
            valueObj = extruder[supportInterfaceOffset.Tag as string].Value;
            supportInterfaceOffset.Value = (decimal)(float)valueObj;
            supportInterfaceOffset.ValueChanged += extruder_SupportValueChanged;

            supportRoofDensity.ValueChanged -= supportRoofDensity_ValueChanged;
            valueObj = extruder[supportRoofDensity.Tag as string].Value;
            supportRoofDensity.Value = (decimal)(float)valueObj;
            supportRoofDensity.ValueChanged += supportRoofDensity_ValueChanged;

            supportInterfaceInfillAngles.ValueChanged -= supportInterfaceInfillAngles_ValueChanged;
            valueObj = extruder[supportInterfaceInfillAngles.Tag as string].Value;
            // Angles are stored as an int[] and only the first element is shown. A value that is
            // not an int[], is null or is empty falls through to the catch.
            try
            {
                supportInterfaceInfillAngles.Value = (decimal)((int[])valueObj)[0];
            }
            catch
            {
                // The fallback takes the first default angle from
                // Utils.BaseSupportInterfaceInfillAnglesOneNozzle.
                supportInterfaceInfillAngles.Value = (decimal)Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0];
            }
            supportInterfaceInfillAngles.ValueChanged += supportInterfaceInfillAngles_ValueChanged;

            supportInterfaceWallCount.ValueChanged -= supportInterfaceWallCount_ValueChanged;
            valueObj = extruder[supportInterfaceWallCount.Tag as string].Value;
            // The interface wall count may arrive as an int or as a float.
            int result = 0;
            if (valueObj is int) result = (int)valueObj;
            else
            { 
                // A float is truncated, so 2.7 becomes 2. The int is then written back into the
                // caller's dictionary, so later reads find an int.
                result = (int)(float)valueObj;
                extruder[supportInterfaceWallCount.Tag as string] = new PresetsValueItem(result);
            }
            supportInterfaceWallCount.Value = (decimal)result;
            supportInterfaceWallCount.ValueChanged += supportInterfaceWallCount_ValueChanged;
        }

        /// <summary>
        /// When support is checked or in mixed mode, every child of the working area is enabled.
        /// The controls listed below also require isRootNodeLevel. So with support checked but
        /// outside the root level, these controls end up disabled even though EnableChildren
        /// enabled them.
        /// </summary>
        private void ChangeSupportEnableState()
        {
            Utils.EnableChildren(supportBackground.WorkingArea.Controls, (supportEnable.Checked || supportEnable.IsMixedMode));
            // Re-enabled after EnableChildren so the user can always switch support back on.
            supportEnable.Enabled = true;
            supportExtruderNozzle.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportTypeSelection.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportLineWidth.Enabled = (isRootNodeLevel) && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportLineWidthLabel.Enabled = (isRootNodeLevel) && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportInfillRate.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInfillRateLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportOffset.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportOffsetLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportWallCount.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportWallCountLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            support_Z_Distance.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            support_Z_DistanceLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            
            supportInterfaceLineWidth.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInterfaceLineWidthLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportInterfaceOffset.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInterfaceOffsetLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportRoofDensity.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportRoofDensityLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportInterfaceInfillAngles.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInterfaceInfillAnglesLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportInterfaceWallCount.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInterfaceWallCountLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            supportType.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
        }

        /// <summary>
        /// Only support_enable and its sub-flags are sent here. No StandardPresetChanged is raised
        /// directly.
        /// </summary>
        private void supportEnable_CheckedChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeSupportEnableState();
            CustomCheckBox checkBox = sender as CustomCheckBox;
            if (!checkBox.Checked)
            {
                // Turning support off clears the four roof and bottom flags before support_enable
                // itself is set to false.
                LocalValueChanged?.Invoke("support_under_roof_enable", false);
                LocalValueChanged?.Invoke("support_roof_enable", false);
                LocalValueChanged?.Invoke("support_above_bottom_enable", false);
                LocalValueChanged?.Invoke("support_bottom_enable", false);
                LocalValueChanged?.Invoke("support_enable", false);
            }
            else
            {
                // Turning support on reapplies the preset of the currently selected support type
                // through SupportInitBySupportPresetType.
                LocalValueChanged?.Invoke("support_enable", true);
                PresetsComboBoxItem selectedItem = supportTypeSelection.SelectedItem as PresetsComboBoxItem;
                SupportInitBySupportPresetType(selectedItem, true);
            }
            ControlHelper.ResumeDrawing(this);
        }

        private void global_CheckedChanged(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            // Reads supportType.Checked whatever the sender: false picks SupportTypesList[0] and
            // true picks [1]. The pattern name is sent under the sender's Tag.
            GlobalValueChanged?.Invoke(checkBox.Tag, SlicingUtils.SupportTypesList[Convert.ToInt32(
                supportType.Checked)].PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A disabled button takes priority and gets the Disabled image. Otherwise the image
        /// reflects AdvSupportParamsSelected.
        /// </summary>
        private void advSupportButton_EnabledChanged(object sender, EventArgs e)
        {
            if (!advSupportButton.Enabled)
            {
                advSupportButton.BackgroundImage = Properties.Resources.Edit_Disabled;
                return;
            }
            if (AdvSupportParamsSelected)
            {
                advSupportButton.BackgroundImage = Properties.Resources.Edit_On;
                return;
            }
            advSupportButton.BackgroundImage = Properties.Resources.Edit_Off;
        }

        /// <summary>
        /// Keyboard focus mirrors mouse hover, so tabbing onto the button shows the same hover
        /// image.
        /// </summary>
        private void advSupportButton_Enter(object sender, EventArgs e)
        {
            advSupportButton.BackgroundImage = Properties.Resources.Edit_Hover;
        }

        /// <summary>
        /// Leaving focus restores the image the same way leaving with the mouse does.
        /// </summary>
        private void advSupportButton_Leave(object sender, EventArgs e)
        {
            if (AdvSupportParamsSelected)
            {
                advSupportButton.BackgroundImage = Properties.Resources.Edit_On;
                return;
            }
            advSupportButton.BackgroundImage = Properties.Resources.Edit_Off;
        }

        private void supportRoofDensity_ValueChanged(object sender, EventArgs e)
        {
            MyTextBox density = sender as MyTextBox;
            // Uses the fixed key "support_roof_density" instead of the control's Tag, and the
            // nozzle index from supportExtruderNozzle.
            NozzleValueChanged?.Invoke("support_roof_density", new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State,
                                                                                                 Value = (float)density.Value });
            ResetToUserSupportType();
        }

        /// <summary>
        /// Order matters here. Enabled states are set first, then the z_seam keys are derived from
        /// the new seam type and the wall order, and the seam type itself is sent last.
        /// </summary>
        private void seamType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeSeamType();
            ControlHelper.ResumeDrawing(this);

            UpdateSeamParamsByWallPrintingOrder();

            CustomComboBoxBN comboBox = sender as CustomComboBoxBN;
            LocalValueChanged?.Invoke(comboBox.Tag, (comboBox.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Any key release clears the text box's error state, so the error shows only until the
        /// user edits again.
        /// </summary>
        private void adhesion_KeyUp(object sender, KeyEventArgs e)
        {
            MyTextBox tb = (sender as MyTextBox);
            tb.ErrorState = false;
        }

        /// <summary>
        /// Same as adhesion_KeyUp, but for the support text boxes.
        /// </summary>
        private void support_KeyUp(object sender, KeyEventArgs e)
        {
            MyTextBox tb = (sender as MyTextBox);
            tb.ErrorState = false;
        }

        /// <summary>
        /// Derives z_seam_corner and z_seam_cross from the wall order and the seam type. Nothing is
        /// sent while either combo is in mixed mode, since there is no single pair to derive.
        /// </summary>
        private void UpdateSeamParamsByWallPrintingOrder()
        {
            string zSeamCorner = string.Empty;
            string zSeamCross = string.Empty;

            if (!wallPrintingOrder.IsMixedMode
                && !seamType.IsMixedMode)
            {
                switch (((PresetsComboBoxItem)wallPrintingOrder.SelectedItem).PatternName)
                {
                    // Only the "standart" order depends on the seam type. "back" maps to
                    // smooth/half, "random" to none/none and "sharpest_corner" to any/half.
                    case "standart":
                        switch (((PresetsComboBoxItem)seamType.SelectedItem).PatternName)
                        {
                            case "back":
                                zSeamCorner = "z_seam_corner_smooth";
                                zSeamCross = "z_seam_cross_half";
                                break;
                            case "random":
                                zSeamCorner = "z_seam_corner_none";
                                zSeamCross = "z_seam_cross_none";
                                break;
                            case "sharpest_corner":
                                zSeamCorner = "z_seam_corner_any";
                                zSeamCross = "z_seam_cross_half";
                                break;
                        }
                        break;
                    // Both optimized orders map to none/none, whatever the seam type.
                    case "outer_inner":
                    case "inner_outer":
                        zSeamCorner = "z_seam_corner_none";
                        zSeamCross = "z_seam_cross_none";
                        break;
                }

                // Pattern names not matched above leave both strings at their initial values, and
                // both keys are still sent.
                LocalValueChanged?.Invoke("z_seam_corner", zSeamCorner);
                LocalValueChanged?.Invoke("z_seam_cross", zSeamCross);
            }
        }

        /// <summary>
        /// Maps each wall order onto two flags. "standart" sends false and true, "outer_inner"
        /// sends true and true, and "inner_outer" sends true and false for
        /// optimize_wall_printing_order and outer_inset_first.
        /// </summary>
        private void wallPrintingOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (((PresetsComboBoxItem)wallPrintingOrder.SelectedItem).PatternName)
            {
                case "standart":
                    LocalValueChanged?.Invoke("optimize_wall_printing_order", false);
                    LocalValueChanged?.Invoke("outer_inset_first", true);
                    break;
                case "outer_inner":
                    LocalValueChanged?.Invoke("optimize_wall_printing_order", true);
                    LocalValueChanged?.Invoke("outer_inset_first", true);
                    break;
                case "inner_outer":
                    LocalValueChanged?.Invoke("optimize_wall_printing_order", true);
                    LocalValueChanged?.Invoke("outer_inset_first", false);
                    break;
            }
            // The seam keys depend on the wall order, so they are recomputed after every order
            // change.
            UpdateSeamParamsByWallPrintingOrder();

            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
