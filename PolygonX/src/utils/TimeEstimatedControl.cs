/*
 * A fixed 298x63 WinForms panel that shows one of three states of a print time estimate: a retry
 * prompt after a calculation was aborted, a progress bar while one runs, or the finished total
 * with a link to more options. Each Prepare method clears every child control, builds fresh labels
 * and then re-adds the two designer-made picture boxes, so the last one called decides what is
 * shown. Clicks on the action label are raised as the CalculateTimeRequest or
 * ShowTimeCalculationForm events, and subscribers do the actual work. SetProgress resizes the bar
 * built by PrepareProgressFrame and does nothing before that frame has been built once.
 */
using PolygonX.Properties;
using Slicer.Engine.TimeEstimate.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace PolygonX.view.utils
{
    public class TimeEstimatedControl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// The gray track and the green fill inside it; only PrepareProgressFrame creates them, so
        /// both stay null until it runs.
        /// </summary>
        private PanelWithDoubleBuffer progressPanelContainer;
        private PanelWithDoubleBuffer progressPanel;
        private Label infoLabel;
        private Label timeLabel;
        private Label actionLabel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent adds only the separator and logo, so the control shows no state
        /// until a Prepare method is called.
        /// </summary>
        public TimeEstimatedControl()
        {
            InitializeComponent();
        }

        public event EventHandler CalculateTimeRequest;
        public event EventHandler ShowTimeCalculationForm;

        public void PrepareAbortedTimeCalcFrame()
        {
            this.SuspendLayout();
            // Clear also removes topDelimeter and logoBox, which is why every frame adds them back
            // at the end.
            this.Controls.Clear();

            actionLabel = new Label();
            actionLabel.AutoSize = true;
            actionLabel.Cursor = Cursors.Hand;
            actionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            actionLabel.ForeColor = System.Drawing.Color.FromArgb(131, 147, 202);
            actionLabel.Text = Trans.T("L_TIME_EST_RETRY");
            actionLabel.Location = new Point(13, 36);
            actionLabel.Click += new System.EventHandler(CalculateTime_Click);

            infoLabel = new Label();
            infoLabel.AutoSize = true;
            infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.GraphicsUnit.Pixel);
            infoLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            infoLabel.Text = Trans.T("L_TIME_EST_ERROR");
            infoLabel.Location = new Point(13, 11);

            this.Controls.Add(actionLabel);
            this.Controls.Add(infoLabel);
            this.Controls.Add(topDelimeter);
            this.Controls.Add(logoBox);

            this.ResumeLayout();
        }

        public void PrepareProgressFrame()
        {
            this.SuspendLayout();
            this.Controls.Clear();

            infoLabel = new Label();
            infoLabel.AutoSize = true;
            infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.GraphicsUnit.Pixel);
            infoLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            infoLabel.Text = Trans.T("L_TIME_EST_PLAYING");
            infoLabel.Location = new Point(13, 11);

            progressPanelContainer = new PanelWithDoubleBuffer();
            progressPanelContainer.BackColor = Color.Gainsboro;
            progressPanelContainer.Size = new Size(272, 5);
            progressPanelContainer.Location = new Point(15, 42);

            progressPanel = new PanelWithDoubleBuffer();
            progressPanel.BackColor = Color.FromArgb(146, 180, 117);
            // The fill starts at zero width and only SetProgress widens it.
            progressPanel.Size = new Size(0, 5);
            progressPanel.Location = new Point(0, 0);
            
            progressPanelContainer.Controls.Add(progressPanel);
            this.Controls.Add(progressPanelContainer);

            this.Controls.Add(infoLabel);
            this.Controls.Add(topDelimeter);
            this.Controls.Add(logoBox);

            this.ResumeLayout();
        }

        /// <summary>
        /// Only the PRINT_MODE_BEST_ROAD entry of the dictionary is read; any other modes are
        /// ignored.
        /// </summary>
        public void PrepareEstimatedTimeFrame(Dictionary<RenveraPrintMode, TimeEstimateSeries2> time)
        {
            this.SuspendLayout();
            this.Controls.Clear();

            long travelTime = 0;
            long switchesDuration = 0;

            // A null dictionary or a missing best-road entry leaves both totals at zero, so the
            // label reads "0 ч 0 м".
            if (time != null && time.ContainsKey(RenveraPrintMode.PRINT_MODE_BEST_ROAD))
            {
                travelTime = (long)time[RenveraPrintMode.PRINT_MODE_BEST_ROAD]
                    .Durations.Sum(x => x.Value);
                switchesDuration = (long)time[RenveraPrintMode.PRINT_MODE_BEST_ROAD]
                    .Switches.Sum(x => x.Value);
                // Switch time counts at 0.775 of its sum, rounded half up by adding 0.5 before
                // truncating; for example 1000 gives 775.5, which becomes 775.
                travelTime += (long)(switchesDuration * 0.775 + 0.5);
            }

            actionLabel = new Label();
            actionLabel.AutoSize = true;
            actionLabel.Cursor = Cursors.Hand;
            actionLabel.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            actionLabel.ForeColor = System.Drawing.Color.FromArgb(131, 147, 202);
            actionLabel.Text = Trans.T("L_TIME_EST_OPTIONS");
            actionLabel.Click += new System.EventHandler(ShowTimeCalculation_Click);
            // The label is AutoSize and gets no Location here, so its width is only known after
            // its text is measured; the SizeChanged handler then right-aligns it.
            actionLabel.SizeChanged += ActionLabel_SizeChanged;

            timeLabel = new Label();
            timeLabel.AutoSize = true;
            timeLabel.Font = new System.Drawing.Font("Trebuchet MS", 20F, System.Drawing.GraphicsUnit.Pixel);
            timeLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            // travelTime is split as seconds into whole hours and minutes and any remaining
            // seconds are dropped; for example 5000 gives 5000/3600 = 1 and 1400/60 = 23, shown as
            // "1 ч 23 м".
            timeLabel.Text = $"{travelTime / 3600} ч {(travelTime % 3600) / 60} м";
            timeLabel.Location = new Point(10, 9);

            infoLabel = new Label();
            infoLabel.AutoSize = true;
            infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.GraphicsUnit.Pixel);
            infoLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            infoLabel.Text = Trans.T("L_TIME_EST_STANDARD");
            infoLabel.Location = new Point(13, 36);

            this.Controls.Add(actionLabel);
            this.Controls.Add(timeLabel);
            this.Controls.Add(infoLabel);
            this.Controls.Add(topDelimeter);
            this.Controls.Add(logoBox);

            this.ResumeLayout();
        }

        private void ActionLabel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps a 7 px right margin on the same row as infoLabel; on the 298 px control an 80
            // px label lands at x = 211.
            actionLabel.Location = new Point(this.Width - actionLabel.Width - 7, 36);
        }

        public void SetProgress(int value)
        {
            if (progressPanel != null)
            {
                // value is a percent of the track width, rounded to the nearest pixel; for example
                // 33 on the 272 px track gives 89.76 + 0.5, which truncates to 90.
                progressPanel.Width = (int)(0.5f + value * progressPanelContainer.Width / 100f);
            }
        }

        private void CalculateTime_Click(object sender, EventArgs e)
        {
            // With no subscriber the null-conditional call does nothing, so a click has no effect.
            CalculateTimeRequest?.Invoke(this, EventArgs.Empty);
        }

        private void ShowTimeCalculation_Click(object sender, EventArgs e)
        {
            ShowTimeCalculationForm?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Disposes the designer container only when called from code and not from a finalizer,
        /// then hands the rest to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topDelimeter = new System.Windows.Forms.PictureBox();
            this.logoBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.topDelimeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // topDelimeter
            // 
            this.topDelimeter.Image = global::PolygonX.Properties.Resources.menu_separator;
            this.topDelimeter.Location = new System.Drawing.Point(0, 0);
            this.topDelimeter.Name = "topDelimeter";
            this.topDelimeter.Size = new System.Drawing.Size(298, 1);
            this.topDelimeter.TabIndex = 41;
            this.topDelimeter.TabStop = false;
            // 
            // logoBox
            // 
            this.logoBox.Image = global::PolygonX.Properties.Resources.betaLogo;
            this.logoBox.Location = new System.Drawing.Point(257, 7);
            this.logoBox.Margin = new System.Windows.Forms.Padding(0);
            this.logoBox.Name = "logoBox";
            this.logoBox.Size = new System.Drawing.Size(30, 15);
            this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logoBox.TabIndex = 0;
            this.logoBox.TabStop = false;
            // 
            // TimeEstimatedControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.Controls.Add(this.topDelimeter);
            this.Controls.Add(this.logoBox);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(298, 63);
            this.MinimumSize = new System.Drawing.Size(298, 63);
            this.Name = "TimeEstimatedControl";
            this.Size = new System.Drawing.Size(298, 63);
            ((System.ComponentModel.ISupportInitialize)(this.topDelimeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent creates both boxes once, and every frame adds these same instances
        /// back after clearing.
        /// </summary>
        private System.Windows.Forms.PictureBox logoBox;
        private System.Windows.Forms.PictureBox topDelimeter;
    }
}
