/*
 * A user control for choosing a mirror axis that raises events and leaves all geometry work to its
 * host. The constructor builds the designer controls, tags each axis button with its
 * TransformationAxis value, then replaces the texts through Trans.T. Clicking an axis button
 * raises AxisChanged with that button's tag, the reset label raises TransformationReset, and the
 * accept and close buttons raise Closing with OK or Cancel. Hover handlers only swap background
 * images.
 */
using System;
using System.Windows.Forms;
using PolygonX.view.utils;

namespace PolygonX.view.TransformationForms
{
    public partial class MirrorControl : UserControl
    {
        /// <summary>
        /// Carries OK from the accept button and Cancel from the close button; the subscriber
        /// decides what closing means.
        /// </summary>
        public event EventHandler<DialogResult> Closing;
        public event EventHandler<TransformationAxis> AxisChanged;
        public event EventHandler TransformationReset;
        public MirrorControl()
        {
            InitializeComponent();
            // Tags can only be set after InitializeComponent creates the buttons;
            // smallButtons_Click reads them back to know which axis was chosen.
            xAxis.Tag = TransformationAxis.XAxis;
            yAxis.Tag = TransformationAxis.YAxis;
            zAxis.Tag = TransformationAxis.ZAxis;
            translate();
        }
        
        private void translate()
        {
            formCaptionLabel.Text = Trans.T("L_MIRROR_CAPTION");
            selectAxisLabel.Text = Trans.T("L_MIRROR_INFO");
            acceptBtn.Text = Trans.T("B_ACCEPT");
            resetTransformationLabel.Text = Trans.T("L_TRANSFORMATION_RESET");
            // The label is AutoSize, so its width follows the translated text and it must be
            // re-centred afterwards: control width 353 and label width 169 give x = (353 - 169) /
            // 2 = 92.
            resetTransformationLabel.Location = new System.Drawing.Point((Width - resetTransformationLabel.Width) / 2, resetTransformationLabel.Location.Y);
        }

        protected virtual void OnControlClosing(DialogResult e)
        {
            this.Closing?.Invoke(this, e);
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            this.closeBtn.BackgroundImage = global::PolygonX.Properties.Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            this.closeBtn.BackgroundImage = global::PolygonX.Properties.Resources.FormCloseButton;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(DialogResult.Cancel);
        }

        private void acceptBtn_MouseEnter(object sender, EventArgs e)
        {
            this.acceptBtn.BackgroundImage = global::PolygonX.Properties.Resources.Call_To_Action__hover_;
        }

        private void acceptBtn_MouseLeave(object sender, EventArgs e)
        {
            this.acceptBtn.BackgroundImage = global::PolygonX.Properties.Resources.Call_To_Action__active_;
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(DialogResult.OK);
        }

        /// <summary>
        /// Shared by all three axis buttons, so the button to restyle comes from sender.
        /// </summary>
        private void smallButtons_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = global::PolygonX.Properties.Resources.SmallButtonHovered;
        }

        private void smallButtons_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = global::PolygonX.Properties.Resources.SmallButtonActive;
        }

        private void smallButtons_Click(object sender, EventArgs e)
        {
            Control cont = sender as Control;

            if (cont.Tag == null)
                return;

            // The Tag is unboxed to TransformationAxis, so any tagged control wired here must hold
            // that type.
            AxisChanged?.Invoke(this, (TransformationAxis)cont.Tag);
        }

        private void resetTransformationLabel_Click(object sender, EventArgs e)
        {
            TransformationReset?.Invoke(this, EventArgs.Empty);
        }
    }
}
