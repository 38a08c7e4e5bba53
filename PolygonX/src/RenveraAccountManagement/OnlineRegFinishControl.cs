/*
 * Shows the final registration screen with a welcome text and a login button, whose click raises
 * LoginClick so the host can move on to login.
 */
using PolygonX.view.utils;
using System;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement
{
    public partial class OnlineRegFinishControl : UserControl
    {
        public OnlineRegFinishControl()
        {
            InitializeComponent();
            translate();
        }

        public event EventHandler LoginClick;

        public void translate()
        {
            this.SuspendLayout();

            welcomeLabel.Text = Trans.T("L_REG_WELCOME");
            // Centers the label: a width of 305 in the 351-wide control gives x = (351 - 305) / 2
            // = 23.
            welcomeLabel.Location = new System.Drawing.Point((this.Width - welcomeLabel.Width) / 2, welcomeLabel.Location.Y);

            infoLabel.Text = Trans.T("L_REG_WELCOME_INFO");

            loginButton.Text = Trans.T("B_LOGIN");

            this.ResumeLayout();
        }

        private void loginButton_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterHovered;
        }

        /// <summary>
        /// Unlike the confirmation button, hover images swap unconditionally, as this control keeps
        /// no active-state flag.
        /// </summary>
        private void loginButton_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            LoginClick?.Invoke(this, new EventArgs());
        }
    }
}
