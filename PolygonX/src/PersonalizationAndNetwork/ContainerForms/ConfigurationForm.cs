/*
 * Borderless settings window that shows either a printers page or a network page in controlsPanel,
 * switched by the header tab buttons. Both pages are built once in the constructor, and
 * SetSettingsType swaps which one the panel holds, so the hidden page keeps its state. Closing
 * with the close button first reports the printers page's UsingPrinters to subscribers and then
 * has the network page save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.PersonalizationAndNetwork.ContainerForms {
    public partial class ConfigurationForm : Form {

        private PrintersSettingsUC printersTab;
        private NetworkSettingsUC networkTab;

        public event UsedPrintersListChanged UsedPrintersListChanged;

        /// <summary>
        /// Both pages are sized to controlsPanel before either is added, so the first page fits
        /// from the start. SetSettingsType must run after both pages exist, because it adds one of
        /// them.
        /// </summary>
        public ConfigurationForm(ConfigFormMode mode, List<PrinterItem> printerItems, Dictionary<string, Printer> list, RegistryKey key ) {
            InitializeComponent();

            networkTab = new NetworkSettingsUC(list,key);
            networkTab.Size = controlsPanel.Size;
            printersTab = new PrintersSettingsUC(printerItems);
            printersTab.Size = controlsPanel.Size;

            SetSettingsType(mode);
            translate();
        }

        /// <summary>
        /// перевод текстов на другие языки
        /// </summary>
        private void translate() {
            formCaptionLabel.Text = Trans.T("L_CONFIG_CAPTION");
            printersTabButton.Text = Trans.T("T_CONFIG_PRINTERS");
            networkTabButton.Text = Trans.T("T_CONFIG_NET");
        }

        #region tabs

        private void SetSettingsType(ConfigFormMode mode) {
            // Layout is suspended and the panel hidden while the page is swapped. Clear only
            // detaches the current page, and both pages stay in fields for reuse. A mode matching
            // neither case leaves the panel empty and the tabs unchanged.
            controlsPanel.SuspendLayout();
            controlsPanel.Visible = false;
            controlsPanel.Controls.Clear();
            switch (mode) {
                case ConfigFormMode.cfmPrinters:
                    printersTabButton.BackgroundImage = Resources.Tab_Active;
                    networkTabButton.BackgroundImage = Resources.Tab_Inactive;

                    printersTabButton.ForeColor = System.Drawing.Color.White;
                    networkTabButton.ForeColor = System.Drawing.Color.FromArgb(131,147,202);

                    controlsPanel.Controls.Add(printersTab);

                    break;
                case ConfigFormMode.cfmNetwork:
                    printersTabButton.BackgroundImage = Resources.Tab_Inactive;
                    networkTabButton.BackgroundImage = Resources.Tab_Active;

                    printersTabButton.ForeColor = System.Drawing.Color.FromArgb(131,147,202);
                    networkTabButton.ForeColor = System.Drawing.Color.White;

                    controlsPanel.Controls.Add(networkTab);

                    break;
            }
            controlsPanel.Visible = true;
            controlsPanel.ResumeLayout();
        }
        #endregion

        #region private events
        private void controlsPanel_Layout(object sender, LayoutEventArgs e) {
            // Both pages follow the panel size, including the one not shown, so whichever page is
            // added next already fits.
            networkTab.Size = controlsPanel.Size;
            printersTab.Size = controlsPanel.Size;
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e) {
            closeBtn.BackgroundImage = Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e) {
            closeBtn.BackgroundImage = Resources.FormCloseButton;
        }

        private void closeBtn_Click(object sender, EventArgs e) {
            // Subscribers get the printers page's current UsingPrinters before the network
            // settings are saved and the form closes. With no subscriber, only the save runs.
            UsedPrintersListChanged?.Invoke(printersTab.UsingPrinters);
            networkTab.SaveNetworkSettings();

            this.Close();
        }

        private void tabs_MouseEnter(object sender, EventArgs e) {
            (sender as ButtonWithCustomAlignmentClass).BackgroundImage = Resources.Tab_Hover;
            (sender as ButtonWithCustomAlignmentClass).ForeColor = System.Drawing.Color.White;
        }

        private void tabs_MouseLeave(object sender, EventArgs e) {
            Button but = sender as Button;
            // After SetSettingsType the panel holds a single page, so Controls[0] is the page
            // being shown. Its Tag is compared with this button's Tag, which the designer sets to
            // "0" for printers and "1" for network, to pick the active or inactive look.
            if (but.Tag == controlsPanel.Controls[0].Tag) {
                but.BackgroundImage = Resources.Tab_Active;
                but.ForeColor = System.Drawing.Color.White;
            } else {
                but.BackgroundImage = Resources.Tab_Inactive;
                but.ForeColor = System.Drawing.Color.FromArgb(131,147,202);
            }
        }

        private void networkTabButton_Click(object sender, EventArgs e) {
            SetSettingsType(ConfigFormMode.cfmNetwork);
        }

        private void printersTabButton_Click(object sender, EventArgs e) {
            SetSettingsType(ConfigFormMode.cfmPrinters);
        }

        #endregion


        #region window styles
        protected override CreateParams CreateParams {
            get {
                CreateParams Params = base.CreateParams;
                // Two extended window style bits are added to those of the base form each time the
                // window handle is created.
                Params.ExStyle |= 0x02000000;
                Params.ExStyle |= 0x00080000;
                return Params;
            }
        }
        #endregion


        private void ConfigurationForm_KeyUp(object sender, KeyEventArgs e) {
            // KeyPreview is set, so Escape reaches this handler even when a child control has
            // focus. This path closes without raising UsedPrintersListChanged and without saving
            // network settings.
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
