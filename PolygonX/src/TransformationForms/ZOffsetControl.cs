/*
 * Builds a fixed-size white panel by hand in its constructor: a caption, a close button, a
 * labelled numeric field for the offset and a wide accept button, with texts taken from Trans.T.
 * Each edit of the field is passed on at once as a Coord3D with only z set, so the model can
 * follow the value while it changes. The accept and close buttons only raise Closing and leave
 * applying or reverting to the listener. SetInitialTransformation fills the field with the silent
 * flag raised, so loading the current offset is not sent back as a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.model;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.TransformationForms
{
    /// <summary>
    /// Panel that lifts the selected model above the bed: ValueChanged carries the offset in mm as
    /// z (STL.SetZOffset applies it); Closing is raised with OK by the accept button and Cancel by
    /// the close button.
    /// </summary>
    public class ZOffsetControl : UserControl
    {
        private readonly Label formCaptionLabel = new Label();
        private readonly Label offsetLabel = new Label();
        private readonly MyNumericUpDown offsetValue = new MyNumericUpDown();
        private readonly ButtonWithCustomAlignmentClass closeBtn = new ButtonWithCustomAlignmentClass();
        private readonly ButtonWithCustomAlignmentClass acceptBtn = new ButtonWithCustomAlignmentClass();
        /// <summary>
        /// True only during SetInitialTransformation's assignment; while it is set, field changes
        /// are not forwarded as ValueChanged.
        /// </summary>
        private bool silent;

        public event EventHandler<DialogResult> Closing;
        public event EventHandler<Coord3D> ValueChanged;

        public ZOffsetControl()
        {
            Size = new Size(353, 200);
            BackColor = Color.White;
            formCaptionLabel.AutoSize = true;
            formCaptionLabel.Font = new Font("Trebuchet MS", 22F, FontStyle.Regular, GraphicsUnit.Pixel);
            formCaptionLabel.Location = new Point(21, 40);
            closeBtn.BackgroundImage = Resources.FormCloseButton;
            closeBtn.BackgroundImageLayout = ImageLayout.Center;
            closeBtn.FlatStyle = FlatStyle.Flat;
            closeBtn.FlatAppearance.BorderSize = 0;
            closeBtn.Location = new Point(310, 40);
            closeBtn.Size = new Size(27, 26);
            closeBtn.Click += (s, e) => Closing?.Invoke(this, DialogResult.Cancel);
            offsetLabel.AutoSize = true;
            offsetLabel.Location = new Point(21, 95);
            // Two decimals with a 0.1 step, so the arrows move the offset by tenths of a
            // millimetre and typed values such as 1.25 are kept.
            offsetValue.DecimalPlaces = 2;
            offsetValue.Increment = 0.1M;
            offsetValue.Maximum = 100;
            offsetValue.Location = new Point(220, 92);
            offsetValue.Size = new Size(110, 24);
            // For example, a field value of 2.5 is sent as Coord3D(0, 0, 2.5), with x and y always
            // left at 0.
            offsetValue.ValueChanged += (s, e) =>
            {
                if (!silent)
                    ValueChanged?.Invoke(this, new Coord3D(0f, 0f, (float)offsetValue.Value));
            };
            acceptBtn.BackgroundImage = Resources.Call_To_Action__active_;
            acceptBtn.BackgroundImageLayout = ImageLayout.Stretch;
            acceptBtn.FlatStyle = FlatStyle.Flat;
            acceptBtn.FlatAppearance.BorderSize = 0;
            acceptBtn.Location = new Point(21, 140);
            acceptBtn.Size = new Size(309, 40);
            acceptBtn.Click += (s, e) => Closing?.Invoke(this, DialogResult.OK);
            Controls.AddRange(new Control[] { formCaptionLabel, closeBtn, offsetLabel, offsetValue, acceptBtn });
            // Called once the controls exist, so translate can set their texts directly.
            translate();
        }

        private void translate()
        {
            formCaptionLabel.Text = Trans.T("L_ZOFFSET_CAPTION");
            offsetLabel.Text = Trans.T("L_ZOFFSET_VALUE");
            acceptBtn.Text = Trans.T("B_ACCEPT");
        }

        /// <summary>
        /// Shows the model's current offset without raising ValueChanged.
        /// </summary>
        public void SetInitialTransformation(float offset)
        {
            silent = true;
            offsetValue.Value = (decimal)offset;
            silent = false;
        }
    }
}
