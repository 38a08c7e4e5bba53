/*
 * A registration-step control that collects an occupation and a legal form from two drop-down
 * lists and an organization name from a text box, and exposes them as read-only strings. The
 * constructor builds the child controls and then fills their texts and list items from translation
 * keys. Clicks on the button and the login link are re-raised as the control's own events, and
 * Enter presses the button while it is enabled.
 */
using PolygonX.Properties;
using PolygonX.view.utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement
{
    public partial class OnlineRegStep2Control : UserControl
    {
        public string LegalOccupation
        {
            get { return legalOccupationCB.Text; }
        }

        public string LegalForm
        {
            get { return legalFormCB.Text; }
        }

        public string LegalName
        {
            get { return legalNameTB.TextString; }
        }

        public void translate()
        {
            this.SuspendLayout();

            regLabel.Text = Trans.T("L_REG");
            // Centers horizontally inside the control: with Width 351 and a 191-wide label, X =
            // (351 - 191) / 2 = 80.
            regLabel.Location = new Point((this.Width - regLabel.Width) / 2, regLabel.Location.Y);
            step2Label.Text = Trans.T("L_REG_STEP2");
            step2Label.Location = new Point((this.Width - step2Label.Width) / 2, step2Label.Location.Y);

            legalOccupationLabel.Text = Trans.T("L_REG_LEGAL_OCCUPATION");
            // The key's text is split on '|' and appended to the existing items; "A|B" adds two
            // entries. Split always returns at least one element, so index 0 gets selected here.
            legalOccupationCB.Items.AddRange(Trans.T("CMBX_REG_LEGAL_OCCUPATION").Split('|'));
            legalOccupationCB.SelectedIndex = legalOccupationCB.Items.Count > 0 ? 0 : -1;

            legalFormLabel.Text = Trans.T("L_REG_LEGAL_FORM");
            legalFormCB.Items.AddRange(Trans.T("CMBX_REG_LEGAL_FORM").Split('|'));
            legalFormCB.SelectedIndex = legalFormCB.Items.Count > 0 ? 0 : -1;

            legalNameLabel.Text = Trans.T("L_REG_LEGAL_NAME");
	    
            continueButton.Text = Trans.T("B_REG_CONTINUE");

            loginLabel.Text = Trans.T("L_REG_ENTER_BY_LOGIN");
            loginLabel.Location = new Point((this.Width - loginLabel.Width) / 2, loginLabel.Location.Y);

            this.ResumeLayout();
        }

        public OnlineRegStep2Control()
        {
            // Must run first: translate reads and changes the child controls it creates.
            InitializeComponent();

            this.translate();
        }

        private void continueButton_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.ButtonEnterHovered;
        }

        private void continueButton_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.ButtonEnterOn;
        }

        public event EventHandler LoginClick;
        private void loginLabel_Click(object sender, EventArgs e)
        {
            // The sender is this control, not the inner label.
            LoginClick?.Invoke(this, new EventArgs());
        }

        public event EventHandler ContinueClick;
        private void continueButton_Click(object sender, EventArgs e)
        {
            ContinueClick?.Invoke(this, new EventArgs());
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && continueButton.Enabled)
            {
                continueButton.PerformClick();
            }
            // The base result is still returned, so Enter is not marked handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
