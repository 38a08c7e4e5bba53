/*
 * Shows an estimated print time for a task and recomputes it whenever the user picks a speed mode
 * for either nozzle. SetTimeInfo stores the task parameters and a precomputed switch time, and
 * CalculateTime reads both, so SetTimeInfo must run before any selection change reaches the
 * handler. The close button only raises the Closing event and leaves closing to the owner.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;
using TimeEstimate = Slicer.Engine.TimeEstimate;

namespace PolygonX.view.TransformationForms {
	public partial class TimeCalculateControl : UserControl {
		public TimeCalculateControl() {
			InitializeComponent();
			translate();
			// Both combos are set to Standard before the handlers are attached, so this setup does
			// not call CalculateTime while taskParams is still unset.
			speedProfileType_1.SelectedIndex = 1;
			speedProfileType_2.SelectedIndex = 1;
			speedProfileType_1.SelectedIndexChanged += speedProfileType_SelectedIndexChanged;
			speedProfileType_2.SelectedIndexChanged += speedProfileType_SelectedIndexChanged;
		}

		/// <summary>
		/// The items must be added in Slow, Standard, Draft order to match the indexToMode table.
		/// </summary>
		private void translate() {
			speedProfileType_1.Items.Clear(); speedProfileType_2.Items.Clear();
			speedProfileType_1.Items.Add(Trans.T("CMBX_TIME_EST_SLOW")); speedProfileType_2.Items.Add(Trans.T("CMBX_TIME_EST_SLOW"));
			speedProfileType_1.Items.Add(Trans.T("CMBX_TIME_EST_STANDARD")); speedProfileType_2.Items.Add(Trans.T("CMBX_TIME_EST_STANDARD"));
			speedProfileType_1.Items.Add(Trans.T("CMBX_TIME_EST_DRAFT")); speedProfileType_2.Items.Add(Trans.T("CMBX_TIME_EST_DRAFT"));

			formCaptionLabel.Text = Trans.T("L_TIME_EST_HEADER");
			topInfoLabel.Text = Trans.T("L_TIME_EST_SUBHEADER");
			speedProfileTypeLabel_1.Text = Trans.T("L_TIME_EST_TOOL0");
			speedProfileTypeLabel_2.Text = Trans.T("L_TIME_EST_TOOL1");

			resultCaptionLabel.Text = Trans.T("L_TIME_EST_RESULT");
			bottomInfoLabel.Text = Trans.T("L_TIME_EST_DESCR");
		}

		protected virtual void OnControlClosing() {
			Closing?.Invoke(this, EventArgs.Empty);
		}

		private void closeBtn_Click(object sender, EventArgs e) {
			OnControlClosing();
		}

		private void closeBtn_MouseEnter(object sender, EventArgs e) {
			closeBtn.BackgroundImage = Resources.FormCloseButtonHover;
		}

		private void closeBtn_MouseLeave(object sender, EventArgs e) {
			closeBtn.BackgroundImage = Resources.FormCloseButton;
		}

		public void SetTimeInfo(TaskParamsClass taskParams) {
			this.taskParams = taskParams;

			// The hidden second combo keeps index 1, so nozzle 2 is still priced as Standard.
			if (Utils.IsOneNozzlePrinter(this.taskParams.PrinterType)) {
				speedProfileTypeLabel_2.Visible = false;
				speedProfileType_2.Visible = false;
			}

			// Adds up the Standard-mode switch values, scales them by 0.775 and rounds half up: a
			// sum of 1000 gives 775.5, which truncates to 775.
			switchesDuration = (long)(taskParams.TimeEstimate[TimeEstimate.Types.RenveraPrintMode.Standard].Switches.Sum(x => (long)x.Value) * 0.775 + 0.5);
			resultLabel.Text = CalculateTime(TimeEstimate.Types.RenveraPrintMode.Standard, TimeEstimate.Types.RenveraPrintMode.Standard);
		}

		private string CalculateTime(TimeEstimate.Types.RenveraPrintMode printMode1, TimeEstimate.Types.RenveraPrintMode printMode2) {
			long duration = switchesDuration;
			// Nozzle 1's time comes from Durations[0] in its own mode, and nozzle 2's from
			// Durations[1] in its mode.
			duration += (long)(taskParams.TimeEstimate[printMode1].Durations[0] + taskParams.TimeEstimate[printMode2].Durations[1]);
			// Integer division drops leftover seconds: 4000 s shows as "1 ч 6 м".
			return $"{duration / 3600} ч {duration % 3600 / 60} м";
		}

		private void speedProfileType_SelectedIndexChanged(object sender, EventArgs e) {
			resultLabel.Text = CalculateTime(indexToMode[speedProfileType_1.SelectedIndex], indexToMode[speedProfileType_2.SelectedIndex]);
		}
	}
}
