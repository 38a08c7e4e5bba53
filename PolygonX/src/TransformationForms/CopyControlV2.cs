/*
 * Panel for copying an object: a copy count (1 to 999, set in the designer) and an auto-arrange
 * checkbox, with captions replaced by Trans.T lookups at construction. The accept and close
 * buttons raise Closing with OK or Cancel, and the host then reads the values through GetCopies
 * and GetAutoposition. Mouse enter and leave handlers swap button images for hover feedback.
 */
using PolygonX.view.TransformationForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;
using Size = System.Drawing.Size;

namespace PolygonX.view.TransformationForms
{
    public partial class CopyControlV2 : UserControl
    {
        public CopyControlV2()
        {
            InitializeComponent();
            translate();
        }

        /// <summary>
        /// Overwrites the designer's caption texts with lookups by key.
        /// </summary>
        private void translate()
        {
            formCaptionLabel.Text = Trans.T("L_COPY_CAPTION");
            checkAutoposition.Text = Trans.T("CHBX_COPY_AUTO_ARRANGE");
            copyNumbersLabel.Text = Trans.T("L_COPY_NUMBERS");
            acceptBtn.Text = Trans.T("B_ACCEPT");
        }

        public event EventHandler<DialogResult> Closing;

        protected virtual void OnControlClosing(DialogResult e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (Closing != null) Closing(this, e);
        }

        public int GetCopies()
        {
            // The up-down has zero decimal places, so the cast loses no fraction.
            return (int)numericCopies.Value;
        }

        public bool GetAutoposition()
        {
            return checkAutoposition.Checked;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(DialogResult.Cancel);
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Resources.FormCloseButton;
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(DialogResult.OK);
        }

        private void acceptBtn_MouseEnter(object sender, EventArgs e)
        {
            acceptBtn.BackgroundImage = Resources.Call_To_Action__hover_;
        }

        private void acceptBtn_MouseLeave(object sender, EventArgs e)
        {
            acceptBtn.BackgroundImage = Resources.Call_To_Action__active_;
        }
    }
}
