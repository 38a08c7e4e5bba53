using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using PolygonX.view.RenveraAccountManagement;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.RenveraAccountManagement.ContainerForms;
using PolygonX.view.RenveraAccountManagement.FormResolver;
using PolygonX.view.utils;

namespace PolygonX
{
    /// <summary>
    /// Main's members for the settings, printers, account and service jobs that its handlers share.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// Printer searches of UDPServerTimer still running.
        /// </summary>
        private int udpSearches;

        /// <summary>
        /// A newer version is looked for once a run, at the first answer of the server.
        /// </summary>
        private bool updateChecked;

        /// <summary>
        /// The account's state is known only once the server answers the first ping.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            GlobalAccountManager.Instance.StartPingPongAsync();
        }

        /// <summary>
        /// The printer models in use (settings form, registration, licence): the choice of
        /// printerTypeCombo, kept as "PrintersList"; the selected model stays if it is still there.
        /// </summary>
        private void UsedPrintersChanged(List<PrinterItem> printers)
        {
            PrinterType current = selectedPrinter?.Type ?? PrinterType.None;
            polygonRootKey.SetValue("PrintersList", JsonConvert.SerializeObject(printers));
            printerTypeCombo.Items.Clear();
            printerTypeCombo.Items.AddRange(printers.ToArray());
            if (printerTypeCombo.Items.Count > 0)
            {
                printerTypeCombo.SelectedIndex = Math.Max(0, printers.FindIndex(x => x.Type == current));
            }
            else
            {
                printerTypeCombo.Text = string.Empty;
                selectedPrinter = null;
            }
        }

        /// <summary>
        /// Gives printer P its tile in the net panel, joined to the window's handlers.
        /// </summary>
        private void AddPrinterTile(Printer P)
        {
            PrinterNetControl npc = new PrinterNetControl(P, PNCMode);
            P.PrinterGUI = npc;
            languageChanged += npc.translate;
            npc.Closing += Pnc_Closing;
            npc.SelectedChanged += Pnc_SelectedChanged;
            npc.LocalStorageSelected += netLayoutPanel_Click;
            npc.ShowToolTip += Pnc_ShowToolTip;
            npc.HideToolTip += Pnc_HideToolTip;
            netLayoutPanel.Controls.Add(npc);
        }

        /// <summary>
        /// Each enabled printer has a tile, as the constructor gives them at start, and no other.
        /// </summary>
        private void UpdatePrinterTiles()
        {
            netLayoutPanel.SuspendLayout();
            foreach (Printer P in NetPrintersList.Values)
            {
                if (P.Enabled && P.PrinterGUI == null)
                {
                    AddPrinterTile(P);
                }
                else if (!P.Enabled && P.PrinterGUI != null)
                {
                    RemovePrinterTile(P.PrinterGUI);
                }
            }
            netLayoutPanel.ResumeLayout();
        }

        private void RemovePrinterTile(PrinterNetControl pnc)
        {
            if (pnc.Selected)
                netLayoutPanel_Click(pnc, EventArgs.Empty);
            languageChanged -= pnc.translate;
            netLayoutPanel.Controls.Remove(pnc);
            pnc.Dispose();
        }

        /// <summary>
        /// A printer in use answered the search: it takes over its address, versions and name.
        /// </summary>
        private void UDPServer_PrinterFound(object sender, Printer printer)
        {
            if (NetPrintersList.TryGetValue(printer.MAC, out Printer known))
            {
                known.CopyFrom(printer);
                known.PrinterGUI?.UpdateInfo();
            }
            printer.Dispose();
        }

        private void UDPServer_Completed(object sender, EventArgs e)
        {
            UdpListener UDPServer = (UdpListener)sender;
            UDPServer.PrinterFound -= UDPServer_PrinterFound;
            UDPServer.Completed -= UDPServer_Completed;
            udpSearches--;
        }

        /// <summary>
        /// Covers the window with the account overlay showing the panel of this type; prepare
        /// sets the panel up before it is shown.
        /// </summary>
        private InitialFormContainer ShowOverlay(InitialFormType type, Action<InitialFormContainer> prepare = null)
        {
            InitialFormContainer overlay = new InitialFormContainer();
            overlay.Bounds = RectangleToScreen(ClientRectangle);
            overlay.OfflineRegisterClick += Overlay_OfflineRegisterClick;
            overlay.UsedPrintersListChanged += UsedPrintersChanged;
            overlay.PrepareForm(type, WindowLocationType.Floating);
            prepare?.Invoke(overlay);
            overlay.Show(this);
            overlay.ShowChildForm();
            return overlay;
        }

        /// <summary>
        /// Registration without internet: the licence form, which activates the account only for
        /// a licence its checks accept.
        /// </summary>
        private void Overlay_OfflineRegisterClick(object sender, EventArgs e)
        {
            using (OfflineRegForm form = new OfflineRegForm())
            {
                form.UsedPrintersListChanged += UsedPrintersChanged;
                form.Activated += (s, a) => GlobalAccountManager.Instance.Activate();
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The options the constructor reads at start, as the settings form leaves them.
        /// </summary>
        private void SaveOptions()
        {
            AccountManager am = GlobalAccountManager.Instance;
            polygonRootKey.SetValue("LeftButtonCamera", am.LeftButtonCamera);
            polygonRootKey.SetValue("InfoMessages", am.ShowInfoMessages);
            polygonRootKey.SetValue("APosAfterRotate", am.UseAutopositionAfterRotate);
            polygonRootKey.SetValue("CheckOutOfTable", am.CheckOutOfTable);
            polygonRootKey.SetValue("PathColorsByMotionType", am.PathColorsByMotionType);
            polygonRootKey.SetValue("AllowAdviceService", am.AllowAdviceService);
            polygonRootKey.SetValue("AllowModelsOpacity", am.AllowModelsOpacity);
            polygonRootKey.SetValue("AllowShadersUse", am.AllowShadersUse);
            polygonRootKey.SetValue("SpeedOptimization", am.SpeedOptimization);
        }

        /// <summary>
        /// The account as the constructor reads it at start: activated by a sign-in the server
        /// confirmed, its session, and the version the system data was last sent for.
        /// </summary>
        private void SaveAccount()
        {
            AccountManager am = GlobalAccountManager.Instance;
            polygonRootKey.SetValue("currentState", am.AccountActivated);
            polygonRootKey.SetValue("SystemID", am.SystemID.ToString());
            polygonRootKey.SetValue("AccountID", am.AccountContext.AccountID.ToString());
            polygonRootKey.SetValue("UserName", am.AccountContext.UserName);
            polygonRootKey.SetValue("Token", am.AccountContext.Token);
            polygonRootKey.SetValue("TokenExpirationUTC", am.AccountContext.Expiration.ToUniversalTime().ToString("dd/MM/yyyy H:mm:ss"));
            if (am.IsCurrentVersionPXSaveTime())
                polygonRootKey.SetValue("VersionPX", am.VersionPX);
        }
    }
}
