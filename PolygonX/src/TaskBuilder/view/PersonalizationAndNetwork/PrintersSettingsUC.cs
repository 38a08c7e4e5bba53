/*
 * Shows which printer models are in use and edits application-wide preferences that live on the
 * GlobalAccountManager singleton. The designer layout supplies the checkboxes and panels, and the
 * constructor adds the printer heading, logo and ten PrinterSelector tiles in code. It marks the
 * tiles named in the incoming list, loads each checkbox from the account manager, and only then
 * attaches the change handlers, so loading never writes values back. Afterwards each checkbox
 * handler writes its value straight to the account manager, and UsingPrinters reads the tiles back
 * into a list. The deauthorize link signs out, closes the host form and restarts the ping loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.PersonalizationAndNetwork.Controls;
using PolygonX.view.utils;

namespace PolygonX.view.PersonalizationAndNetwork
{
    public partial class PrintersSettingsUC : UserControl
    {
        /// <summary>
        /// Created in code rather than in the designer, so translate can set its text only after
        /// the constructor has created it.
        /// </summary>
        private Label xPlatformLabel;
        private PictureBox series2LogoPBox;
        /// <summary>
        /// Ten tiles, one per PrinterType, laid out as two rows of five; their Selected flags are
        /// the only state UsingPrinters reads.
        /// </summary>
        private PrinterSelector desClassicSelector;
        private PrinterSelector desXSelector;
        private PrinterSelector desXProSelector;
        private PrinterSelector desXLSelector;
        private PrinterSelector desXLProSelector;
        private PrinterSelector desX2Selector;
        private PrinterSelector desXPro2Selector;
        private PrinterSelector desXL2Selector;
        private PrinterSelector desXLPro2Selector;
        private PrinterSelector optimumSelector;

        /// <summary>
        /// A new list is built on every get, so callers may change it freely; an empty list means
        /// no tile is selected.
        /// </summary>
        public List<PrinterItem> UsingPrinters
        {
            get
            {
                // Order is fixed by the checks below (Classic first, Optimum last), not by the
                // order in which the user selected tiles; each item has only Type set.
                List<PrinterItem> list = new List<PrinterItem>();
                if (desClassicSelector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerClassic });
                if (desXSelector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerX });
                if (desXProSelector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerXPro });
                if (desXLSelector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerXL });
                if (desXLProSelector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerXLPro });
                if (desX2Selector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerX2 });
                if (desXPro2Selector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerXPro2 });
                if (desXL2Selector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerXL2 });
                if (desXLPro2Selector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.DesignerXLPro2 });
                if (optimumSelector.Selected)
                    list.Add(new PrinterItem() { Type = PrinterType.Optimum });
                return list;
            }
        }

        /// <summary>
        /// printerItems must not be null: the LINQ query below throws ArgumentNullException on a
        /// null source.
        /// </summary>
        public PrintersSettingsUC(List<PrinterItem> printerItems)
        {
            InitializeComponent();
            this.printersPanel.Size = new System.Drawing.Size(579, 406);
            xPlatformLabel = new Label();
            xPlatformLabel.AutoSize = true;
            xPlatformLabel.Location = new System.Drawing.Point(17, 40);
            xPlatformLabel.Font = new System.Drawing.Font("Trebuchet MS", 13f, System.Drawing.GraphicsUnit.Pixel);
            xPlatformLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            series2LogoPBox = new PictureBox();
            series2LogoPBox.Image = Properties.Resources.series2Logo;
            series2LogoPBox.Location = new System.Drawing.Point(20, 231);
            series2LogoPBox.SizeMode = PictureBoxSizeMode.AutoSize;
            desClassicSelector = new PrinterSelector();
            desClassicSelector.Location = new System.Drawing.Point(15, 63);
            desClassicSelector.PrinterType = PrinterType.DesignerClassic;
            desClassicSelector.Selected = false;
            desXSelector = new PrinterSelector();
            // Columns sit 112 pixels apart from x = 15, so the five tiles in a row start at 15,
            // 127, 239, 351 and 463.
            desXSelector.Location = new System.Drawing.Point(15 + 112, 63);
            desXSelector.PrinterType = PrinterType.DesignerX;
            desXSelector.Selected = false;
            desXProSelector = new PrinterSelector();
            desXProSelector.Location = new System.Drawing.Point(15 + 112 * 2, 63);
            desXProSelector.PrinterType = PrinterType.DesignerXPro;
            desXProSelector.Selected = false;
            desXLSelector = new PrinterSelector();
            desXLSelector.Location = new System.Drawing.Point(15 + 112 * 3, 63);
            desXLSelector.PrinterType = PrinterType.DesignerXL;
            desXLSelector.Selected = false;
            desXLProSelector = new PrinterSelector();
            desXLProSelector.Location = new System.Drawing.Point(15 + 112 * 4, 63);
            desXLProSelector.PrinterType = PrinterType.DesignerXLPro;
            desXLProSelector.Selected = false;
            desX2Selector = new PrinterSelector();
            // The second row starts at y = 247, just below the logo placed at y = 231.
            desX2Selector.Location = new System.Drawing.Point(15, 247);
            desX2Selector.PrinterType = PrinterType.DesignerX2;
            desX2Selector.Selected = false;
            desXPro2Selector = new PrinterSelector();
            desXPro2Selector.Location = new System.Drawing.Point(15 + 112, 247);
            desXPro2Selector.PrinterType = PrinterType.DesignerXPro2;
            desXPro2Selector.Selected = false;
            desXL2Selector = new PrinterSelector();
            desXL2Selector.Location = new System.Drawing.Point(15 + 112 * 2, 247);
            desXL2Selector.PrinterType = PrinterType.DesignerXL2;
            desXL2Selector.Selected = false;
            desXLPro2Selector = new PrinterSelector();
            desXLPro2Selector.Location = new System.Drawing.Point(15 + 112 * 3, 247);
            desXLPro2Selector.PrinterType = PrinterType.DesignerXLPro2;
            desXLPro2Selector.Selected = false;
            optimumSelector = new PrinterSelector();
            optimumSelector.Location = new System.Drawing.Point(15 + 112 * 4, 247);
            optimumSelector.PrinterType = PrinterType.Optimum;
            optimumSelector.Selected = false;
            this.printersPanel.WorkingArea.Controls.Add(xPlatformLabel);
            this.printersPanel.WorkingArea.Controls.Add(series2LogoPBox);
            this.printersPanel.WorkingArea.Controls.Add(desClassicSelector);
            this.printersPanel.WorkingArea.Controls.Add(desXSelector);
            this.printersPanel.WorkingArea.Controls.Add(desXProSelector);
            this.printersPanel.WorkingArea.Controls.Add(desXLSelector);
            this.printersPanel.WorkingArea.Controls.Add(desXLProSelector);
            this.printersPanel.WorkingArea.Controls.Add(desX2Selector);
            this.printersPanel.WorkingArea.Controls.Add(desXPro2Selector);
            this.printersPanel.WorkingArea.Controls.Add(desXL2Selector);
            this.printersPanel.WorkingArea.Controls.Add(desXLPro2Selector);
            this.printersPanel.WorkingArea.Controls.Add(optimumSelector);
            // Only PrinterSelector children are visited, so the label and logo are skipped. Every
            // tile starts unselected, so only tiles whose type appears in printerItems change.
            // Items whose type matches no tile are ignored. printerItems must hold at most one
            // item per type, because SingleOrDefault throws InvalidOperationException when two
            // items match.
            foreach (PrinterSelector ps in printersPanel.WorkingArea.Controls.OfType<PrinterSelector>())
            {
                if (printerItems.SingleOrDefault(x => x.Type == ps.PrinterType) != null)
                    ps.Selected = true;
            }
            // Checkbox values are loaded before any handler is attached below. Setting Checked
            // here therefore writes nothing back, and shadersUse shows no restart prompt.
            this.cameraButtonBox.Checked = GlobalAccountManager.Instance.LeftButtonCamera;
            this.infMessBox.Checked = GlobalAccountManager.Instance.ShowInfoMessages;
            this.aPosAfterRotateBox.Checked = GlobalAccountManager.Instance.UseAutopositionAfterRotate;
            this.outOfTableBox.Checked = GlobalAccountManager.Instance.CheckOutOfTable;
            this.motionPathTypeBox.Checked = GlobalAccountManager.Instance.PathColorsByMotionType;
            this.allowAdviceServiceBox.Checked = GlobalAccountManager.Instance.AllowAdviceService;
            this.opacityBox.Checked = GlobalAccountManager.Instance.AllowModelsOpacity;
            this.shadersUse.Checked = GlobalAccountManager.Instance.AllowShadersUse;
            this.speedOptimization.Checked = GlobalAccountManager.Instance.SpeedOptimization;
            this.cameraButtonBox.CheckedChanged += CameraButtonBox_CheckedChanged;
            this.infMessBox.CheckedChanged += InfMessBox_CheckedChanged;
            this.aPosAfterRotateBox.CheckedChanged += APosAfterRotateBox_CheckedChanged;
            this.outOfTableBox.CheckedChanged += OutOfTableBox_CheckedChanged;
            this.motionPathTypeBox.CheckedChanged += MotionPathTypeBox_CheckedChanged;
            this.allowAdviceServiceBox.CheckedChanged += AllowAdviceServiceBox_CheckedChanged;
            this.opacityBox.CheckedChanged += OpacityBox_CheckedChanged;
            this.shadersUse.CheckedChanged += ShadersUse_CheckedChanged;
            this.speedOptimization.CheckedChanged += SpeedOptimization_CheckedChanged;
            this.deAuthorizeLabel.Click += deAuthorizeLabel_Click;
            // The link is hidden unless network services are enabled, but its click handler is
            // attached either way.
            this.deAuthorizeLabel.Visible = GlobalAccountManager.Instance.NetworkServicesEnabled;
            // Runs last because xPlatformLabel only exists once the code above has created it.
            translate();
        }

        /// <summary>
        /// Each checkbox handler copies its box state straight to the account manager on every
        /// toggle; nothing is buffered until the control closes.
        /// </summary>
        private void SpeedOptimization_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.SpeedOptimization = speedOptimization.Checked;
        }

        /// <summary>
        /// Checked already holds the new value when this runs. OK stores that value and restarts
        /// the application, while Cancel flips the box back to its previous value.
        /// </summary>
        private void ShadersUse_CheckedChanged(object sender, EventArgs e)
        {
            if (MessageBox.Show(Trans.T("MB_RESTART_IS_REQUIRED"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                GlobalAccountManager.Instance.AllowShadersUse = shadersUse.Checked;
                Main.main.RestartApplication();
            }
            else
            {
                // The handler is detached around the revert because setting Checked raises
                // CheckedChanged again. Without this, the revert would show the prompt a second
                // time and, on OK, store the old value.
                shadersUse.CheckedChanged -= ShadersUse_CheckedChanged;
                shadersUse.Checked = !shadersUse.Checked;
                shadersUse.CheckedChanged += ShadersUse_CheckedChanged;
            }
        }

        private void OpacityBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.AllowModelsOpacity = opacityBox.Checked;
        }

        private void AllowAdviceServiceBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.AllowAdviceService = allowAdviceServiceBox.Checked;
        }

        private void MotionPathTypeBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.PathColorsByMotionType = motionPathTypeBox.Checked;
        }

        private void OutOfTableBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.CheckOutOfTable = outOfTableBox.Checked;
        }

        private void APosAfterRotateBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.UseAutopositionAfterRotate = aPosAfterRotateBox.Checked;
        }

        private void InfMessBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.ShowInfoMessages = infMessBox.Checked;
        }

        private void CameraButtonBox_CheckedChanged(object sender, EventArgs e)
        {
            GlobalAccountManager.Instance.LeftButtonCamera = cameraButtonBox.Checked;
        }

        /// <summary>
        /// Replaces every caption and tooltip with the text looked up by key through Trans.T; it
        /// can be run again after construction because it only overwrites texts.
        /// </summary>
        public void translate()
        {
            usingPrintersLabel.Text = Trans.T("L_PRINTERS_USING");
            xPlatformLabel.Text = Trans.T("L_PRINTERS_XPLATFORMV1");
            polygonSettingsLabel.Text = Trans.T("L_POLYGON_SETTINGS");
            cameraButtonBox.Text = Trans.T("CHBX_LEFT_BUTTON_CAMERA");
            infMessBox.Text = Trans.T("CHBX_SHOW_INFO_MESSAGES");
            aPosAfterRotateBox.Text = Trans.T("CHBX_AUTOPOS_AFTER_ROTATE");
            outOfTableBox.Text = Trans.T("CHBX_CHECK_OUT_OF_TABLE");
            motionPathTypeBox.Text = Trans.T("CHBX_MOTION_PATH_TYPE");
            allowAdviceServiceBox.Text = Trans.T("CHBX_ALLOW_ADVICE_SERVICE");
            opacityBox.Text = Trans.T("CHBX_MODELS_OPACITY");
            shadersUse.Text = Trans.T("CHBX_SHADERS_USE");
            speedOptimization.Text = Trans.T("CHBX_SPEED_OPTIMIZATION");
            // Tooltips attach to the checkboxes through the designer's ToolTip component.
            printerSettingsToolTip.SetToolTip(cameraButtonBox, Trans.T("TT_LEFT_BUTTON_CAMERA"));
            printerSettingsToolTip.SetToolTip(infMessBox, Trans.T("TT_SHOW_INFO_MESSAGES"));
            printerSettingsToolTip.SetToolTip(aPosAfterRotateBox, Trans.T("TT_AUTOPOS_AFTER_ROTATE"));
            printerSettingsToolTip.SetToolTip(outOfTableBox, Trans.T("TT_CHECK_OUT_OF_TABLE"));
            printerSettingsToolTip.SetToolTip(motionPathTypeBox, Trans.T("TT_MOTION_PATH_TYPE"));
            printerSettingsToolTip.SetToolTip(allowAdviceServiceBox, Trans.T("TT_ALLOW_ADVICE_SERVICE"));
            printerSettingsToolTip.SetToolTip(opacityBox, Trans.T("TT_MODELS_OPACITY"));
            printerSettingsToolTip.SetToolTip(shadersUse, Trans.T("TT_SHADERS_USE"));
            printerSettingsToolTip.SetToolTip(speedOptimization, Trans.T("TT_SPEED_OPTIMIZATION"));
            deAuthorizeLabel.Text = Trans.T("L_DEAUTHORIZE");
        }

        /// <summary>
        /// The wait cursor covers the whole sequence because HourGlass is disposed only when the
        /// using block ends. Deauthorization is awaited first, so the host form closes only after
        /// it completes. TopLevelControl must be a Form for the cast to succeed.
        /// </summary>
        private async void deAuthorizeLabel_Click(object sender, EventArgs e)
        {
            using (new HourGlass())
            {
                await GlobalAccountManager.Instance.DeAuthorizeAsync();
                ((Form)this.TopLevelControl).Close();
                // Started without await once the form is closed, so the using block ends, and the
                // wait cursor is released, right after this call returns.
                GlobalAccountManager.Instance.StartPingPongAsync();
            }
        }
    }
}
