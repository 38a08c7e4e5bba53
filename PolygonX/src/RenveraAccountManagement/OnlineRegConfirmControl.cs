/*
 * Shows the registration confirmation step: the user types the emailed code and clicks the confirm
 * button or presses Enter, which raises ConfirmationClick so the host can read ConfirmationCode.
 * The host blocks input through SetControlState while a request runs and reports a failed result
 * through the public SetErrorState overload. Button images follow its enabled and hover state, and
 * a key release, focus or new click hides the error again.
 */
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using System;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement
{
    public partial class OnlineRegConfirmControl : UserControl, IActiveStateChangeable
    {
        /// <summary>
        /// When false, hover images and key-driven enabling are skipped, so the button stays as
        /// SetControlState left it.
        /// </summary>
        private bool IsActiveState = true;

        public OnlineRegConfirmControl()
        {
            InitializeComponent();
            translate();
        }

        /// <summary>
        /// Read live from the text box, so the ConfirmationClick handler gets the code as it is at
        /// that moment.
        /// </summary>
        public string ConfirmationCode => confirmationCodeTB.TextString;

        public event EventHandler ConfirmationClick;

        public void translate()
        {
            this.SuspendLayout();

            regLabel.Text = Trans.T("L_REG");
            // Centers the label: a width of 191 in the 351-wide control gives x = (351 - 191) / 2
            // = 80.
            regLabel.Location = new System.Drawing.Point((this.Width - regLabel.Width) / 2, regLabel.Location.Y);

            confirmationLabel.Text = Trans.T("L_REG_CONFIRMATION");
            confirmationLabel.Location = new System.Drawing.Point((this.Width - confirmationLabel.Width) / 2, confirmationLabel.Location.Y);

            confirmationInfoLabel.Text = Trans.T("L_REG_CONFIRMATION_INFO");

            confirmationCodeLabel.Text = Trans.T("L_CONFIRMATION_CODE");

            confirmButton.Text = Trans.T("B_CONFIRMATION");

            this.ResumeLayout();
        }

        private void confirmButton_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling also replaces any hover image with the Off image.
            if ((sender as Button).Enabled == false)
            {
                (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOff;
            }
            else
            {
                (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
            }
        }

        private void confirmButton_MouseEnter(object sender, EventArgs e)
        {
            if (IsActiveState)
            {
                (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterHovered;
            }
        }

        private void confirmButton_MouseLeave(object sender, EventArgs e)
        {
            if (IsActiveState)
            {
                (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
            }
        }

        private void confirmButton_Click(object sender, EventArgs e)
        {
            // Hides the previous error first so the result the host reports next starts from a
            // clean state.
            SetErrorState(false);
            ConfirmationClick?.Invoke(this, new EventArgs());
        }

        private void confCodeTB_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsActiveState)
            {
                // The button is enabled only while the code is non-empty, so deleting the last
                // character disables it again.
                confirmButton.Enabled = !string.IsNullOrEmpty(confirmationCodeTB.TextString);
                SetErrorState(false);
            }
        }

        private void confirmationCodeTB_Enter(object sender, EventArgs e)
        {
            SetErrorState(false);
        }

        private void SetErrorState(bool state)
        {
            if (state == true)
            {
                loginFormErrorLabel.Visible = true;
            }
            else
            {
                // Clearing also resets the text box highlight, while showing the error leaves that
                // highlight to the caller.
                confirmationCodeTB.ErrorState = false;

                loginFormErrorLabel.Visible = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter clicks only an enabled button, and the key is still passed on to the base
            // handler.
            if (keyData == Keys.Return && confirmButton.Enabled)
            {
                confirmButton.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void SetControlState(bool state)
        {
            IsActiveState = state;

            // Enabling here does not check the code, so the button becomes active even with an
            // empty box.
            confirmButton.Enabled = state;
        }

        public void SetErrorState(WebApiConnectionResult result)
        {
            switch (result)
            {
                case WebApiConnectionResult.Timeout:
                    loginFormErrorLabel.Text = Trans.T("L_TIMEOUT_ERROR");
                    break;
                case WebApiConnectionResult.Offline:
                    loginFormErrorLabel.Text = Trans.T("L_OFFLINE_ERROR");
                    break;
                case WebApiConnectionResult.WrongCode:
                    // Only a wrong code marks the text box itself; other results set only the
                    // message.
                    confirmationCodeTB.ErrorState = true;

                    loginFormErrorLabel.Text = Trans.T("L_REG_WRONG_CODE");
                    break;
                default:
                    loginFormErrorLabel.Text = Trans.T("L_UNKNOWN_ERROR");
                    break;
            }

            SetErrorState(true);
        }
    }
}
