/*
 * Turns edits to the support wall count and infill controls into LocalValueChanged or
 * NozzleValueChanged events, usually followed by StandardPresetChanged. Infill density and pattern
 * are kept consistent with each other: a density of 100 allows only a few patterns, and the
 * lightning pattern disables the density control. Perimeter overlap is forced back to zero while
 * the infill layer frequency is above one. Handlers that reset their own control detach themselves
 * first, so the reset does not re-enter them.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;

namespace PolygonX.view.VelraNixSemiPro
{
    public partial class VelraNixSemiProTab : UserControl
    {
        #region Support summary settings

        /// <summary>
        /// One spinner value is sent to all four support interface wall keys. Nozzle 0 always
        /// receives them, and nozzle 1 receives them only when isMultiNozzleType is set. The
        /// decimal value is truncated to an int, so 2.7 is sent as 2.
        /// </summary>
        private void supportInterfaceWallCount_ValueChanged(object sender, EventArgs e)
        {
            MyNumericUpDown sender2 = (sender as MyNumericUpDown);

            NozzleValueChanged?.Invoke("support_roof_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = (int)sender2.Value });
            NozzleValueChanged?.Invoke("support_under_roof_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = (int)sender2.Value });
            NozzleValueChanged?.Invoke("support_above_bottom_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = (int)sender2.Value });
            NozzleValueChanged?.Invoke("support_bottom_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = (int)sender2.Value });

            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_roof_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = (int)sender2.Value });
                NozzleValueChanged?.Invoke("support_under_roof_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = (int)sender2.Value });
                NozzleValueChanged?.Invoke("support_above_bottom_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = (int)sender2.Value });
                NozzleValueChanged?.Invoke("support_bottom_wall_count", new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = (int)sender2.Value });
            }

            // Runs only after every nozzle has received its wall counts.
            ResetToUserSupportType();
        }

        #endregion

        #region Infill settings

        private void CheckInfillDensityState()
        {
            // Density is disabled when no pattern is selected or when the selected pattern is
            // "lightning". Any other pattern enables it.
            infillDensity.Enabled = infillPattern.SelectedItem == null ? false : (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lightning";
        }

        private void infillDensity_ValueChanged(object sender, EventArgs e)
        {
            LocalValueChanged?.Invoke(infillDensity.Tag, (float)infillDensity.Value);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);

            // Reaching exactly 100 selects the "lines" item. If that changes the selection, it
            // raises infillPattern_SelectedIndexChanged, which reports the new pattern. Any value
            // below 100 restores the base infill angles.
            if (infillDensity.Value == 100)
            {
                infillPattern.SelectedItem = infillPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == "lines").FirstOrDefault();
                LocalValueChanged?.Invoke("infill_angles", Utils.BaseSolidInfillAngles);
            }
            else
            {
                LocalValueChanged?.Invoke("infill_angles", Utils.BaseInfillAngles);
            }
        }

        private void infillPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckInfillDensityState();

            if (infillDensity.Value == 100)
            {
                // At 100 density, only lines, concentric, zigzag and lightning are accepted.
                // Choosing any other pattern, such as grid, reverts the selection to lines and
                // shows a warning.
                if ((infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lines" &&
                    (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "concentric" &&
                    (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "zigzag" &&
                    (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName != "lightning")
                {
                    // Detaching the handler keeps the programmatic switch to lines from running
                    // this handler again and showing a second warning.
                    infillPattern.SelectedIndexChanged -= infillPattern_SelectedIndexChanged;
                    infillPattern.SelectedItem = infillPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == "lines").FirstOrDefault();
                    infillPattern.SelectedIndexChanged += infillPattern_SelectedIndexChanged;

                    // The revert is reported here because the detached handler did not report it.
                    LocalValueChanged?.Invoke(infillPattern.Tag, (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName);
                    StandardPresetChanged?.Invoke(this, EventArgs.Empty);

                    MessageBox.Show(Trans.T("MB_ONLY_LINES_INFILL"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
            }

            // This is the normal path for any accepted pattern, and for every pattern when density
            // is below 100.
            LocalValueChanged?.Invoke(infillPattern.Tag, (infillPattern.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        private void extruder_AdhesionCheckedChanged(object sender, EventArgs e)
        {
            CheckBox sender2 = sender as CheckBox;

            // The checkbox Tag is the setting key. The target nozzle comes from
            // adhesionExtruderNozzle.State cast to an int.
            NozzleValueChanged?.Invoke(sender2.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)adhesionExtruderNozzle.State, Value = sender2.Checked });
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        private void perimOverlap_ValueChanged(object sender, EventArgs e)
        {
            // For example, an overlap of 5 with a layer frequency of 2 is reset to 0 and a warning
            // is shown. Nothing is reported in that case, because the early return skips the
            // events below.
            if (perimOverlap.Value > 0 && infillLayersFreq.Value > 1)
            {
                perimOverlap.ValueChanged -= perimOverlap_ValueChanged;
                perimOverlap.Value = 0;
                perimOverlap.ValueChanged += perimOverlap_ValueChanged;

                MessageBox.Show(Trans.T("MB_INFILL_LAYERS_FREQ_ERROR"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            LocalValueChanged?.Invoke(perimOverlap.Tag, (float)perimOverlap.Value);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose call, and only when
            // the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
