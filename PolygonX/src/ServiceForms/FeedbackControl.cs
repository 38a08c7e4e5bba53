/*
 * Lets the user write a message and an email address and passes them, as a MailMessageParams
 * addressed to the support address, to whatever subscribes to FeedbackSend; the control itself
 * does not deliver anything. Each key release in either field re-checks that both fields are
 * filled and enables or disables the send button, and the button's enabled state picks its
 * background image. A send click, or Return while the button is enabled, checks the address first
 * and raises the event only if it is valid. IsActiveState, set through SetControlState, freezes
 * the hover images and the key-release checks, and the close button just raises Closing for the
 * host to handle.
 */
using System;
using System.Windows.Forms;
using System.Text;
using PolygonX.Properties;
using PolygonX.view.ServiceForms.Utils;
using PolygonX.view.utils;
using PolygonX.view.RenveraAccountManagement.Common;

namespace PolygonX.view.ServiceForms
{
    public partial class FeedbackControl : UserControl, IActiveStateChangeable
    {        
        public event EventHandler Closing;
        public event MailMessageHandler FeedbackSend;

        /// <summary>
        /// True when either the email text or the message is null or empty; fields_KeyUp sets the
        /// send button's Enabled to the negation of this.
        /// </summary>
        private bool HasEmptyFields => string.IsNullOrEmpty(emailTB.TextString) || string.IsNullOrEmpty(messageTB.Text);

        public FeedbackControl()
        {
            InitializeComponent();
            translate();
        }

        public void translate()
        {
            SuspendLayout();
            feedbackCaptionLabel.Text = Trans.T("L_FEEDBACK");
            // A translation equal to its own key counts as missing and leaves the label empty.
            knowledgeBaseLabel.Text = Trans.T("L_FEEDBACK_NOTION_INFO") == "L_FEEDBACK_NOTION_INFO" ? "" : Trans.T("L_FEEDBACK_NOTION_INFO");
            // Cleared first so that calling translate again does not stack a second link on the
            // same text.
            knowledgeBaseLabel.Links.Clear();
            // The link covers the first occurrence of the translated link phrase in the label
            // text, with the L_FEEDBACK_NOTION_INFO_LINK_DATA translation as its data. If the
            // phrase is absent, the label stays plain text.
            if (knowledgeBaseLabel.Text.IndexOf(Trans.T("L_FEEDBACK_NOTION_INFO_LINK")) >= 0)
            {
                knowledgeBaseLabel.Links.Add(
                    knowledgeBaseLabel.Text.IndexOf(Trans.T("L_FEEDBACK_NOTION_INFO_LINK")),
                    Trans.T("L_FEEDBACK_NOTION_INFO_LINK").Length,
                    Trans.T("L_FEEDBACK_NOTION_INFO_LINK_DATA")
                );
            }

            feedbackInfoLabel.Text = Trans.T("L_FEEDBACK_INFO");
            emailLabel.Text = Trans.T("L_FEEDBACK_EMAIL");            
            emailErrorLabel.Text = Trans.T("L_FEEDBACK_EMAIL_ERROR");
            sendButton.Text = Trans.T("L_FEEDBACK_SEND");
            ResumeLayout();
        }

        #region IActiveStateChangeable

        /// <summary>
        /// Starts true. While false, the hover handlers leave the image alone and key releases no
        /// longer toggle the send button.
        /// </summary>
        private bool IsActiveState = true;

        /// <summary>
        /// Setting Enabled fires sendButton_EnabledChanged, which swaps the image. Enabling here
        /// does not check whether the fields are filled; the next key release re-checks them.
        /// </summary>
        public void SetControlState(bool state)
        {
            IsActiveState = state;
            sendButton.Enabled = state;
        }

        public void SetErrorState(WebApiConnectionResult result)
        { }

        #endregion
        #region События

        protected virtual void OnControlClosing()
        {
            Closing?.Invoke(this, EventArgs.Empty);
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Resources.FormCloseButton;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing();
        }

        private void sendButton_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Resources.ButtonEnterOn;
            }
            else
            {
                (sender as Button).BackgroundImage = Resources.ButtonEnterOff;
            }
        }

        private void sendButton_MouseEnter(object sender, EventArgs e)
        {
            if (IsActiveState)
            {
                (sender as Button).BackgroundImage = Resources.ButtonEnterHovered;
            }
        }

        private void sendButton_MouseLeave(object sender, EventArgs e)
        {
            if (IsActiveState)
            {
                (sender as Button).BackgroundImage = Resources.ButtonEnterOn;
            }
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            // An invalid address marks the field, shows the error label and returns without
            // raising FeedbackSend. emailTB_Enter or the next non-Enter key release hides the
            // error again.
            if (!PolygonX.view.utils.Utils.IsValidEmail(emailTB.TextString))
            {
                emailTB.ErrorState = true;
                emailErrorLabel.Visible = true;
                return;
            }

            emailTB.ErrorState = false;
            emailErrorLabel.Visible = false;

            // The body is the message, a blank line, then the account user name, the entered
            // address and a program version line. For example, the message "Hi" gives "Hi", an
            // empty line, and then those three lines.
            var sb = new StringBuilder();
            sb.Append(messageTB.Text);
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(GlobalAccountManager.Instance.AccountContext.UserName);
            sb.AppendLine(emailTB.TextString);
            sb.AppendLine(string.Format("Polygon X {0}", "2.4.0"));

            // If no handler is attached, nothing happens; the subscriber does the delivery.
            FeedbackSend?.Invoke(this, new MailMessageParams(Consts.SupportEMail, Trans.T("TEXT_FEEDBACK_SUBJECT"), sb.ToString()));
        }

        private void emailTB_Enter(object sender, EventArgs e)
        {
            emailTB.ErrorState = false;
            emailErrorLabel.Visible = false;
        }

        private void fields_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is skipped because ProcessCmdKey turns Return into a send click; handling its
            // release here would at once hide the email error that the click just showed.
            if (IsActiveState && (e.KeyCode != Keys.Enter))
            {
                SuspendLayout();
                sendButton.Enabled = !HasEmptyFields;
                emailTB.ErrorState = false;
                emailErrorLabel.Visible = false;
                ResumeLayout();
            }
        }

        private void knowledgeBaseLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only string link data, as added by translate, is started as a process.
            if (e.Link.LinkData is string targetUrl)
            {
                System.Diagnostics.Process.Start(targetUrl);
            }
        }

        /// <summary>
        /// Return triggers the send click, but the key is still passed on to base processing rather
        /// than reported as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && sendButton.Enabled)
            {
                sendButton.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }
}
