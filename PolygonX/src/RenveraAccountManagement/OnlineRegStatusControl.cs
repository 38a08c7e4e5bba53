/*
 * Shows the waiting or error status of an online registration attempt and offers links to retry or
 * to switch to offline registration. The constructor builds the designer layout and then applies
 * translated texts, centering labels horizontally. The public SetErrorState picks an error message
 * from the connection result and switches to the error view. Clicking either link restores the
 * waiting view before raising its event.
 */
using PolygonX.view.RenveraAccountManagement.Common;
using System;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement
{
    public partial class OnlineRegStatusControl : UserControl, IActiveStateChangeable
    {
        public event EventHandler RegisterClick;
        public event EventHandler OfflineRegisterClick;
        public void translate()
        {
            this.SuspendLayout();

            regLabel.Text = utils.Trans.T ("L_REG");
            // Centering uses integer division: with the control 351 wide and a label 191 wide, x =
            // (351 - 191) / 2 = 80; the Y position is kept.
            regLabel.Location = new System.Drawing.Point((Width - regLabel.Width) / 2, regLabel.Location.Y);

            infoLabel.Text = utils.Trans.T ("L_REG_WAITING");
            infoLabel.Location = new System.Drawing.Point((Width - infoLabel.Width) / 2, infoLabel.Location.Y);

            retryRegisterLabel.Text = utils.Trans.T ("L_REG_RETRY");
            retryRegisterLabel.Location = new System.Drawing.Point((Width - retryRegisterLabel.Width) / 2, retryRegisterLabel.Location.Y);

            offlineRegisterLabel.Text = utils.Trans.T ("L_REG_GOTO_OFFLINE");
            offlineRegisterLabel.Location = new System.Drawing.Point((Width - offlineRegisterLabel.Width) / 2, offlineRegisterLabel.Location.Y);

            // The error label is left empty here because its text is set for each failure in
            // SetErrorState(result).
            infoErrorLabel.Text = string.Empty;

            this.ResumeLayout();
        }
        public OnlineRegStatusControl()
        {
            InitializeComponent();
            translate();
        }
        void SetErrorState(bool state)
        {
            if (state)
            {
                infoLabel.Visible = false;

                // Centered when shown rather than in translate, because its text, and so its
                // auto-sized width, changes with each error.
                infoErrorLabel.Location = new System.Drawing.Point((Width - infoErrorLabel.Width) / 2, infoErrorLabel.Location.Y);
                infoErrorLabel.Visible = true;

                retryRegisterLabel.Visible = true;

                // The offline link appears only while the account is not activated.
                if (!GlobalAccountManager.Instance.AccountActivated)
                    offlineRegisterLabel.Visible = true;
            }
            else
            {
                infoErrorLabel.Visible = false;
                retryRegisterLabel.Visible = false;
                offlineRegisterLabel.Visible = false;

                infoLabel.Visible = true;
            }
        }
        public void SetControlState(bool state)
        {
        }
        public void SetErrorState(Common.WebApiConnectionResult result)
        {
            // Any result other than Offline or Timeout gets the generic message.
            if (result == WebApiConnectionResult.Offline)
                infoErrorLabel.Text = utils.Trans.T ("L_OFFLINE_ERROR");
            else if (result == WebApiConnectionResult.Timeout)
                infoErrorLabel.Text = utils.Trans.T ("L_TIMEOUT_ERROR");
            else
                infoErrorLabel.Text = utils.Trans.T ("L_UNKNOWN_ERROR");

            SetErrorState(true);
        }
        private void retryRegisterLabel_Click(object sender, EventArgs e)
        {
            // Returning to the waiting view first means a new attempt starts with the waiting text
            // visible.
            SetErrorState(false);
            RegisterClick?.Invoke(this, new EventArgs());
        }

        private void offlineRegisterLabel_Click(object sender, EventArgs e)
        {
            SetErrorState(false);
            OfflineRegisterClick?.Invoke(this, new EventArgs());
        }
    }
}
