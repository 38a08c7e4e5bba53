/*
 * Implements the password-reset view. The user types a login, the reset button turns on once the
 * box is non-empty, and a click (or Return, via ProcessCmdKey) checks the text with
 * Utils.IsValidEmail before raising ResetPasswordClick. Two link labels raise PasswordExistClick
 * and RegistrationClick, and subscribers handle the navigation. The host can lock the control with
 * SetControlState and report a request's outcome through SetErrorState(WebApiConnectionResult).
 * IsActiveState is shared by the hover and KeyUp handlers, so a locked control ignores them.
 */
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using System;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement
{
    public partial class ResetPassLoginControl : UserControl, IActiveStateChangeable
    {
        /// <summary>
        /// Cleared by SetControlState(false). While false, hovering does not restyle the button and
        /// typing does not re-enable it.
        /// </summary>
        bool IsActiveState = true;
        public event EventHandler PasswordExistClick, RegistrationClick, ResetPasswordClick;
        /// <summary>
        /// Raw text of the login box, read by ResetPasswordClick subscribers.
        /// </summary>
        public string UserLogin
        {
            get { return loginTB.TextString; }
        }

        public ResetPassLoginControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the designer texts and
            // re-centres labels by their new widths.
            translate();
        }

        /// <summary>
        /// Translate letiables
        /// </summary>
        public void translate()
        {
            SuspendLayout();

            resetPassLabel.Text = Trans.T("L_RESET_PASS");
            // Horizontal centring: with Width 351 and a label width of 206, x = (351 - 206) / 2 =
            // 72 by integer division.
            resetPassLabel.Location = new System.Drawing.Point((Width - resetPassLabel.Width) / 2, resetPassLabel.Location.Y);
            loginLabel.Text = Trans.T("L_LOGIN_LOGIN");
            infoLabel.Text = Trans.T("L_RESET_PASS_INFO");
            resetButton.Text = Trans.T("B_RESET_PASS");
            passExistLabel.Text = Trans.T("L_RESET_PASS_EXIST");
            passExistLabel.Location = new System.Drawing.Point((Width - passExistLabel.Width) / 2, passExistLabel.Location.Y);
            regLabel.Text = Trans.T("L_LOGIN_REG");
            regLabel.Location = new System.Drawing.Point((Width - regLabel.Width) / 2, regLabel.Location.Y);

            ResumeLayout();
        }

        private void passExistLabel_Click(object sender, EventArgs e)
        {
            PasswordExistClick?.Invoke(this, new EventArgs());
        }

        private void regLabel_Click(object sender, EventArgs e)
        {
            RegistrationClick?.Invoke(this, new EventArgs());
        }


        #region Buttons UI

        private void resetButton_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled state alone picks the On or Off image, so SetControlState and KeyUp restyle
            // the button just by toggling Enabled.
            if ((sender as System.Windows.Forms.Button).Enabled)
            {
                (sender as System.Windows.Forms.Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
            }
            else
            {
                (sender as System.Windows.Forms.Button).BackgroundImage = Properties.Resources.ButtonEnterOff;
            }
        }

        private void resetButton_MouseEnter(object sender, EventArgs e)
        {
            if (IsActiveState)
            {
                (sender as System.Windows.Forms.Button).BackgroundImage = Properties.Resources.ButtonEnterHovered;
            }
        }

        private void resetButton_MouseLeave(object sender, EventArgs e)
        {
            if (IsActiveState)
            {
                (sender as System.Windows.Forms.Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
            }
        }

        #endregion

        private void resetButton_Click(object sender, EventArgs e)
        {
            // On a bad format, the box is marked, the format message is shown and no event is
            // raised.
            if (!(Utils.IsValidEmail(UserLogin)))
            {
                loginTB.ErrorState = true;
                loginFormErrorLabel.Text = Trans.T("L_RESET_PASS_WRONG_FORMAT");
                SetErrorState(true);
                return;
            }
            // Clears any earlier error before handing off to subscribers.
            SetErrorState(false);
            ResetPasswordClick?.Invoke(this, new EventArgs());
        }

        private void loginTB_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsActiveState)
            {
                // The button is enabled exactly when the box holds text.
                resetButton.Enabled = !String.IsNullOrEmpty(loginTB.TextString);
                // Return is skipped because ProcessCmdKey may have just clicked the button and
                // shown an error that this KeyUp would otherwise hide.
                if (e.KeyCode != Keys.Return)
                {
                    SetErrorState(false);
                }
            }
        }

        private void loginTB_Enter(object sender, EventArgs e)
        {
            SetErrorState(false);
        }


        #region Login form UI

        private void SetErrorState(bool state)
        {
            if (state)
            {
                // Re-centred each time, because the message text and so its width differ per
                // error.
                loginFormErrorLabel.Location = new System.Drawing.Point((Width - loginFormErrorLabel.Width) / 2, loginFormErrorLabel.Location.Y);
                loginFormErrorLabel.Visible = true;
            }
            else
            {
                // Only this branch resets the box's ErrorState; callers that show an error decide
                // themselves whether to mark the box.
                loginTB.ErrorState = false;
                loginFormErrorLabel.Visible = false;
            }
        }

        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return clicks the button only when it is enabled, and the key still goes on to base
            // processing.
            if (keyData == Keys.Return && resetButton.Enabled)
            {
                resetButton.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void SetControlState(bool state)
        {
            IsActiveState = state;
            // Toggling Enabled also swaps the image through resetButton_EnabledChanged.
            resetButton.Enabled = state;
        }

        public void SetErrorState(WebApiConnectionResult result)
        {
            switch (result)
            {
                // Only this case marks the text box; timeout, offline and unknown results show the
                // message alone.
                case WebApiConnectionResult.AccountNotExist:
                    loginTB.ErrorState = true;
                    loginFormErrorLabel.Text = Trans.T("L_RESET_PASS_LOGIN_ERROR");
                    break;
                case WebApiConnectionResult.Timeout:
                    loginFormErrorLabel.Text = Trans.T("L_TIMEOUT_ERROR");
                    break;
                case WebApiConnectionResult.Offline:
                    loginFormErrorLabel.Text = Trans.T("L_OFFLINE_ERROR");
                    break;
                default:
                    loginFormErrorLabel.Text = Trans.T("L_UNKNOWN_ERROR");
                    break;
            }
            SetErrorState(true);
        }
    }
}
