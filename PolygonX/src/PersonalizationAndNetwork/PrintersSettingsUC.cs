/*
 * A user control that lets the user pick which printer models are in use and toggle a set of
 * application flags. The constructor marks the selectors whose type appears in the supplied list.
 * It copies each flag from the GlobalAccountManager singleton into its checkbox and only then
 * subscribes the change handlers. From then on, each handler writes its checkbox state straight
 * back to the singleton, with no separate save step. The selected printers are read back through
 * UsingPrinters, and the deauthorize link closes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonX.view.PersonalizationAndNetwork.Controls;
using System.Windows.Forms;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;

namespace PolygonX.view.PersonalizationAndNetwork
{
	public class PrintersSettingsUC : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Builds a fresh list on every read, so callers may change it freely. Each selected
		/// selector adds one PrinterItem with only Type set. Items appear in a fixed order
		/// (Classic, X, XPro, XL, XLPro, X2, XPro2, XL2, XLPro2), whatever the layout. With nothing
		/// selected, the list is empty.
		/// </summary>
		public List<PrinterItem> UsingPrinters
		{
			get
			{
				List<PrinterItem> result = new List<PrinterItem>();
				if (this.desClassicSelector.Selected)
				{
					result.Add(
						new PrinterItem()
						{
							Type = PrinterType.DesignerClassic
						}
					);
				}
				if (this.desXSelector.Selected)
				{
					result.Add(
						new PrinterItem()
						{
							Type = PrinterType.DesignerX
						}
					);
				}
				if (this.desXProSelector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerXPro
					}
					);
				}
				if (this.desXLSelector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerXL
					}
					);
				}
				if (this.desXLProSelector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerXLPro
					}
					);
				}
				if (this.desX2Selector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerX2
					}
					);
				}
				if (this.desXPro2Selector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerXPro2
					}
					);
				}
				if (this.desXL2Selector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerXL2
					}
					);
				}
				if (this.desXLPro2Selector.Selected)
				{
					result.Add(new PrinterItem()
					{
						Type = PrinterType.DesignerXLPro2
					}
					);
				}
				return result;
			}
		}
		/// <summary>
		/// The printerItems list is only read here. UsingPrinters later reports the selector state,
		/// not this list.
		/// </summary>
		public PrintersSettingsUC(List<PrinterItem> printerItems )
		{
			this.InitializeComponent();
			// Код для синхронизации состояния контролов
			foreach(PrinterSelector ps in printersPanel.WorkingArea.Controls.OfType<PrinterSelector>())
			{
				// SingleOrDefault throws if printerItems holds two items of the same Type, so each
				// type may appear at most once. Only selectors inside printersPanel.WorkingArea
				// are scanned, and all nine are placed there. Unmatched selectors keep their
				// designer default of not selected.
				if (printerItems.SingleOrDefault(x => x.Type == ps.PrinterType) != null)
				{
					ps.Selected = true;
				}
			}
			// чекбокс для настройки отображения кнопки РАБОТЫ КАМЕРОЙ
			this.cameraButtonBox.Checked = GlobalAccountManager.Instance.LeftButtonCamera;
			// These values are assigned before the CheckedChanged handlers are attached below.
			// That way, loading the form does not fire handlers that would write the same values
			// back to the singleton.
			this.infMessBox.Checked = GlobalAccountManager.Instance.ShowInfoMessages;
			this.aPosAfterRotateBox.Checked = GlobalAccountManager.Instance.UseAutopositionAfterRotate;
			this.outOfTableBox.Checked = GlobalAccountManager.Instance.CheckOutOfTable;
			this.motionPathTypeBox.Checked = GlobalAccountManager.Instance.PathColorsByMotionType;
			this.allowAdviceServiceBox.Checked = GlobalAccountManager.Instance.AllowAdviceService;
			this.opacityBox.Checked = GlobalAccountManager.Instance.AllowModelsOpacity;

			// Each handler pushes the new Checked value to the matching GlobalAccountManager
			// property as soon as the box changes.
			this.cameraButtonBox.CheckedChanged += CameraButtonBox_CheckedChanged;
			this.infMessBox.CheckedChanged += InfMessBox_CheckedChanged;
			this.aPosAfterRotateBox.CheckedChanged += APosAfterRotateBox_CheckedChanged;
			this.outOfTableBox.CheckedChanged += OutOfTableBox_CheckedChanged;
			this.motionPathTypeBox.CheckedChanged += MotionPathTypeBox_CheckedChanged;
			this.allowAdviceServiceBox.CheckedChanged += AllowAdviceServiceBox_CheckedChanged;
			this.opacityBox.CheckedChanged += OpacityBox_CheckedChanged;
			this.deAuthorizeLabel.Click += deAuthorizeLabel_Click;
			// The deauthorize link is shown only when network services are enabled.
			deAuthorizeLabel.Visible = GlobalAccountManager.Instance.NetworkServicesEnabled;
			// The labels are AutoSize with an empty designer size, so they take their real size
			// once translate supplies the text.
			this.translate();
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
		/// Sets every visible caption and tooltip from Trans.T keys. It can be called again to
		/// relabel the control without touching any checkbox state.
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

			printerSettingsToolTip.SetToolTip(cameraButtonBox, Trans.T("TT_LEFT_BUTTON_CAMERA"));
			printerSettingsToolTip.SetToolTip(infMessBox, Trans.T("TT_SHOW_INFO_MESSAGES"));
			printerSettingsToolTip.SetToolTip(aPosAfterRotateBox, Trans.T("TT_AUTOPOS_AFTER_ROTATE"));
			printerSettingsToolTip.SetToolTip(outOfTableBox, Trans.T("TT_CHECK_OUT_OF_TABLE"));
			printerSettingsToolTip.SetToolTip(motionPathTypeBox, Trans.T("TT_MOTION_PATH_TYPE"));
			printerSettingsToolTip.SetToolTip(allowAdviceServiceBox, Trans.T("TT_ALLOW_ADVICE_SERVICE"));
			printerSettingsToolTip.SetToolTip(opacityBox, Trans.T("TT_MODELS_OPACITY"));

			deAuthorizeLabel.Text = Trans.T("L_DEAUTHORIZE");
		}
		/// <summary>
		/// An async void event handler. The using block spans the await, so the HourGlass stays
		/// active through deauthorization and the form close. The UI thread keeps pumping messages
		/// while DeAuthorizeAsync runs.
		/// </summary>
		private async void deAuthorizeLabel_Click(object sender, EventArgs e)
		{
			// обазяательно запускаем в асинхронном режиме
			using (new HourGlass())
			{
				var deAuthorizeResult = GlobalAccountManager.Instance.DeAuthorizeAsync();
				await deAuthorizeResult;
				((Form)this.TopLevelControl).Close();
				// Started after the form is closed and not awaited, so the handler returns without
				// waiting for it.
				GlobalAccountManager.Instance.StartPingPongAsync();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the tooltip, so disposing it releases the tooltip with
			// the control.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintersSettingsUC));
			this.printerSettingsToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelTrickPanel = new System.Windows.Forms.TableLayoutPanel();
			this.deAuthorizeLabel = new System.Windows.Forms.Label();
			this.settingsPanel = new PolygonX.view.utils.Background();
			this.opacityBox = new PolygonX.view.utils.CustomCheckBox();
			this.allowAdviceServiceBox = new PolygonX.view.utils.CustomCheckBox();
			this.motionPathTypeBox = new PolygonX.view.utils.CustomCheckBox();
			this.outOfTableBox = new PolygonX.view.utils.CustomCheckBox();
			this.aPosAfterRotateBox = new PolygonX.view.utils.CustomCheckBox();
			this.infMessBox = new PolygonX.view.utils.CustomCheckBox();
			this.cameraButtonBox = new PolygonX.view.utils.CustomCheckBox();
			this.polygonSettingsLabel = new System.Windows.Forms.Label();
			this.panelWithDoubleBuffer1 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.printersPanel = new PolygonX.view.utils.Background();
			this.desXLPro2Selector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.desXL2Selector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.desXPro2Selector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.desX2Selector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.usingPrintersLabel = new System.Windows.Forms.Label();
			this.desXLProSelector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.desXLSelector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.desXProSelector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.desXSelector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.delimeter = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.desClassicSelector = new PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector();
			this.series2LogoPBox = new System.Windows.Forms.PictureBox();
			this.xPlatformLabel = new System.Windows.Forms.Label();
			this.labelTrickPanel.SuspendLayout();
			this.settingsPanel.WorkingArea.SuspendLayout();
			this.settingsPanel.SuspendLayout();
			this.printersPanel.WorkingArea.SuspendLayout();
			this.printersPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.series2LogoPBox)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTrickPanel
			// 
			this.labelTrickPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelTrickPanel.ColumnCount = 1;
			this.labelTrickPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.labelTrickPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.labelTrickPanel.Controls.Add(this.deAuthorizeLabel, 0, 0);
			this.labelTrickPanel.Location = new System.Drawing.Point(625, 286);
			this.labelTrickPanel.Margin = new System.Windows.Forms.Padding(0);
			this.labelTrickPanel.Name = "labelTrickPanel";
			this.labelTrickPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelTrickPanel.RowCount = 1;
			this.labelTrickPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.labelTrickPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.labelTrickPanel.Size = new System.Drawing.Size(527, 20);
			this.labelTrickPanel.TabIndex = 4;
			// 
			// deAuthorizeLabel
			// 
			this.deAuthorizeLabel.AutoSize = true;
			this.deAuthorizeLabel.BackColor = System.Drawing.Color.White;
			this.deAuthorizeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.deAuthorizeLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
			this.deAuthorizeLabel.ForeColor = System.Drawing.Color.FromArgb(197, 121, 106);
			this.deAuthorizeLabel.Location = new System.Drawing.Point(527, 0);
			this.deAuthorizeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.deAuthorizeLabel.Name = "deAuthorizeLabel";
			this.deAuthorizeLabel.Size = new System.Drawing.Size(0, 18);
			this.deAuthorizeLabel.TabIndex = 4;
			this.deAuthorizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingsPanel
			// 
			this.settingsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.settingsPanel.BackColor = System.Drawing.Color.Transparent;
			this.settingsPanel.Location = new System.Drawing.Point(625, 0);
			this.settingsPanel.Name = "settingsPanel";
			this.settingsPanel.Size = new System.Drawing.Size(523, 269);
			this.settingsPanel.TabIndex = 1;
			// 
			// settingsPanel.WorkingArea
			// 
			this.settingsPanel.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.settingsPanel.WorkingArea.Controls.Add(this.opacityBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.allowAdviceServiceBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.motionPathTypeBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.outOfTableBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.aPosAfterRotateBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.infMessBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.cameraButtonBox);
			this.settingsPanel.WorkingArea.Controls.Add(this.polygonSettingsLabel);
			this.settingsPanel.WorkingArea.Controls.Add(this.panelWithDoubleBuffer1);
			this.settingsPanel.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.settingsPanel.WorkingArea.DoubleBuffer = true;
			this.settingsPanel.WorkingArea.IsMyBackgroundDraw = false;
			this.settingsPanel.WorkingArea.LeftBottomImage = null;
			this.settingsPanel.WorkingArea.Location = new System.Drawing.Point(0, 5);
			this.settingsPanel.WorkingArea.Name = "WorkingArea";
			this.settingsPanel.WorkingArea.RightBottomImage = null;
			this.settingsPanel.WorkingArea.Size = new System.Drawing.Size(523, 259);
			this.settingsPanel.WorkingArea.TabIndex = 2;
			// 
			// opacityBox
			// 
			this.opacityBox.AutoSize = true;
			this.opacityBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.opacityBox.IsMixedMode = false;
			this.opacityBox.Location = new System.Drawing.Point(14, 232);
			this.opacityBox.Name = "opacityBox";
			this.opacityBox.Size = new System.Drawing.Size(20, 14);
			this.opacityBox.TabIndex = 8;
			this.opacityBox.UseVisualStyleBackColor = true;
			// 
			// allowAdviceServiceBox
			// 
			this.allowAdviceServiceBox.AutoSize = true;
			this.allowAdviceServiceBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.allowAdviceServiceBox.IsMixedMode = false;
			this.allowAdviceServiceBox.Location = new System.Drawing.Point(14, 200);
			this.allowAdviceServiceBox.Name = "allowAdviceServiceBox";
			this.allowAdviceServiceBox.Size = new System.Drawing.Size(20, 14);
			this.allowAdviceServiceBox.TabIndex = 7;
			this.allowAdviceServiceBox.UseVisualStyleBackColor = true;
			// 
			// motionPathTypeBox
			// 
			this.motionPathTypeBox.AutoSize = true;
			this.motionPathTypeBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.motionPathTypeBox.IsMixedMode = false;
			this.motionPathTypeBox.Location = new System.Drawing.Point(14, 168);
			this.motionPathTypeBox.Name = "motionPathTypeBox";
			this.motionPathTypeBox.Size = new System.Drawing.Size(20, 14);
			this.motionPathTypeBox.TabIndex = 6;
			this.motionPathTypeBox.UseVisualStyleBackColor = true;
			// 
			// outOfTableBox
			// 
			this.outOfTableBox.AutoSize = true;
			this.outOfTableBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.outOfTableBox.IsMixedMode = false;
			this.outOfTableBox.Location = new System.Drawing.Point(14, 136);
			this.outOfTableBox.Name = "outOfTableBox";
			this.outOfTableBox.Size = new System.Drawing.Size(20, 14);
			this.outOfTableBox.TabIndex = 5;
			this.outOfTableBox.UseVisualStyleBackColor = true;
			// 
			// aPosAfterRotateBox
			// 
			this.aPosAfterRotateBox.AutoSize = true;
			this.aPosAfterRotateBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.aPosAfterRotateBox.IsMixedMode = false;
			this.aPosAfterRotateBox.Location = new System.Drawing.Point(14, 104);
			this.aPosAfterRotateBox.Name = "aPosAfterRotateBox";
			this.aPosAfterRotateBox.Size = new System.Drawing.Size(20, 14);
			this.aPosAfterRotateBox.TabIndex = 4;
			this.aPosAfterRotateBox.UseVisualStyleBackColor = true;
			// 
			// infMessBox
			// 
			this.infMessBox.AutoSize = true;
			this.infMessBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.infMessBox.IsMixedMode = false;
			this.infMessBox.Location = new System.Drawing.Point(14, 72);
			this.infMessBox.Name = "infMessBox";
			this.infMessBox.Size = new System.Drawing.Size(20, 14);
			this.infMessBox.TabIndex = 3;
			this.infMessBox.UseVisualStyleBackColor = true;
			// 
			// cameraButtonBox
			// 
			this.cameraButtonBox.AutoSize = true;
			this.cameraButtonBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cameraButtonBox.IsMixedMode = false;
			this.cameraButtonBox.Location = new System.Drawing.Point(14, 40);
			this.cameraButtonBox.Name = "cameraButtonBox";
			this.cameraButtonBox.Size = new System.Drawing.Size(20, 14);
			this.cameraButtonBox.TabIndex = 2;
			this.cameraButtonBox.UseVisualStyleBackColor = true;
			// 
			// polygonSettingsLabel
			// 
			this.polygonSettingsLabel.AutoSize = true;
			this.polygonSettingsLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.polygonSettingsLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.polygonSettingsLabel.Location = new System.Drawing.Point(15, 3);
			this.polygonSettingsLabel.Name = "polygonSettingsLabel";
			this.polygonSettingsLabel.Size = new System.Drawing.Size(0, 18);
			this.polygonSettingsLabel.TabIndex = 0;
			// 
			// panelWithDoubleBuffer1
			// 
			this.panelWithDoubleBuffer1.BackColor = System.Drawing.Color.White;
			this.panelWithDoubleBuffer1.DoubleBuffer = true;
			this.panelWithDoubleBuffer1.IsMyBackgroundDraw = false;
			this.panelWithDoubleBuffer1.LeftBottomImage = null;
			this.panelWithDoubleBuffer1.Location = new System.Drawing.Point(0, 26);
			this.panelWithDoubleBuffer1.Name = "panelWithDoubleBuffer1";
			this.panelWithDoubleBuffer1.RightBottomImage = null;
			this.panelWithDoubleBuffer1.Size = new System.Drawing.Size(614, 1);
			this.panelWithDoubleBuffer1.TabIndex = 1;
			// 
			// printersPanel
			// 
			this.printersPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.printersPanel.BackColor = System.Drawing.Color.Transparent;
			this.printersPanel.Location = new System.Drawing.Point(35, 0);
			this.printersPanel.Name = "printersPanel";
			this.printersPanel.Size = new System.Drawing.Size(579, 406);
			this.printersPanel.TabIndex = 0;
			// 
			// printersPanel.WorkingArea
			// 
			this.printersPanel.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.printersPanel.WorkingArea.Controls.Add(this.xPlatformLabel);
			this.printersPanel.WorkingArea.Controls.Add(this.series2LogoPBox);
			this.printersPanel.WorkingArea.Controls.Add(this.desXLPro2Selector);
			this.printersPanel.WorkingArea.Controls.Add(this.desXL2Selector);
			this.printersPanel.WorkingArea.Controls.Add(this.desXPro2Selector);
			this.printersPanel.WorkingArea.Controls.Add(this.desX2Selector);
			this.printersPanel.WorkingArea.Controls.Add(this.usingPrintersLabel);
			this.printersPanel.WorkingArea.Controls.Add(this.desXLProSelector);
			this.printersPanel.WorkingArea.Controls.Add(this.desXLSelector);
			this.printersPanel.WorkingArea.Controls.Add(this.desXProSelector);
			this.printersPanel.WorkingArea.Controls.Add(this.desXSelector);
			this.printersPanel.WorkingArea.Controls.Add(this.delimeter);
			this.printersPanel.WorkingArea.Controls.Add(this.desClassicSelector);
			this.printersPanel.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printersPanel.WorkingArea.DoubleBuffer = true;
			this.printersPanel.WorkingArea.IsMyBackgroundDraw = false;
			this.printersPanel.WorkingArea.LeftBottomImage = null;
			this.printersPanel.WorkingArea.Location = new System.Drawing.Point(0, 5);
			this.printersPanel.WorkingArea.Name = "WorkingArea";
			this.printersPanel.WorkingArea.RightBottomImage = null;
			this.printersPanel.WorkingArea.Size = new System.Drawing.Size(579, 396);
			this.printersPanel.WorkingArea.TabIndex = 2;
			// 
			// desXLPro2Selector
			// 
			this.desXLPro2Selector.BackColor = System.Drawing.Color.Transparent;
			this.desXLPro2Selector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXLPro2Selector.BackgroundImage")));
			this.desXLPro2Selector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXLPro2Selector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXLPro2Selector.Location = new System.Drawing.Point(351, 247);
			this.desXLPro2Selector.Name = "desXLPro2Selector";
			this.desXLPro2Selector.PrinterType = PolygonX.view.utils.PrinterType.DesignerXLPro2;
			this.desXLPro2Selector.Selected = false;
			this.desXLPro2Selector.Size = new System.Drawing.Size(101, 133);
			this.desXLPro2Selector.TabIndex = 10;
			// 
			// desXL2Selector
			// 
			this.desXL2Selector.BackColor = System.Drawing.Color.Transparent;
			this.desXL2Selector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXL2Selector.BackgroundImage")));
			this.desXL2Selector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXL2Selector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXL2Selector.Location = new System.Drawing.Point(239, 247);
			this.desXL2Selector.Name = "desXL2Selector";
			this.desXL2Selector.PrinterType = PolygonX.view.utils.PrinterType.DesignerXL2;
			this.desXL2Selector.Selected = false;
			this.desXL2Selector.Size = new System.Drawing.Size(101, 133);
			this.desXL2Selector.TabIndex = 9;
			// 
			// desXPro2Selector
			// 
			this.desXPro2Selector.BackColor = System.Drawing.Color.Transparent;
			this.desXPro2Selector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXPro2Selector.BackgroundImage")));
			this.desXPro2Selector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXPro2Selector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXPro2Selector.Location = new System.Drawing.Point(127, 247);
			this.desXPro2Selector.Name = "desXPro2Selector";
			this.desXPro2Selector.PrinterType = PolygonX.view.utils.PrinterType.DesignerXPro2;
			this.desXPro2Selector.Selected = false;
			this.desXPro2Selector.Size = new System.Drawing.Size(101, 133);
			this.desXPro2Selector.TabIndex = 8;
			// 
			// desX2Selector
			// 
			this.desX2Selector.BackColor = System.Drawing.Color.Transparent;
			this.desX2Selector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desX2Selector.BackgroundImage")));
			this.desX2Selector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desX2Selector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desX2Selector.Location = new System.Drawing.Point(15, 247);
			this.desX2Selector.Name = "desX2Selector";
			this.desX2Selector.PrinterType = PolygonX.view.utils.PrinterType.DesignerX2;
			this.desX2Selector.Selected = false;
			this.desX2Selector.Size = new System.Drawing.Size(101, 133);
			this.desX2Selector.TabIndex = 7;
			// 
			// usingPrintersLabel
			// 
			this.usingPrintersLabel.AutoSize = true;
			this.usingPrintersLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.usingPrintersLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.usingPrintersLabel.Location = new System.Drawing.Point(15, 3);
			this.usingPrintersLabel.Name = "usingPrintersLabel";
			this.usingPrintersLabel.Size = new System.Drawing.Size(156, 18);
			this.usingPrintersLabel.TabIndex = 0;
			this.usingPrintersLabel.Text = "Используемые принтеры";
			// 
			// desXLProSelector
			// 
			this.desXLProSelector.BackColor = System.Drawing.Color.Transparent;
			this.desXLProSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXLProSelector.BackgroundImage")));
			this.desXLProSelector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXLProSelector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXLProSelector.Location = new System.Drawing.Point(463, 63);
			this.desXLProSelector.Name = "desXLProSelector";
			this.desXLProSelector.PrinterType = PolygonX.view.utils.PrinterType.DesignerXLPro;
			this.desXLProSelector.Selected = false;
			this.desXLProSelector.Size = new System.Drawing.Size(101, 133);
			this.desXLProSelector.TabIndex = 6;
			// 
			// desXLSelector
			// 
			this.desXLSelector.BackColor = System.Drawing.Color.Transparent;
			this.desXLSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXLSelector.BackgroundImage")));
			this.desXLSelector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXLSelector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXLSelector.Location = new System.Drawing.Point(351, 63);
			this.desXLSelector.Name = "desXLSelector";
			this.desXLSelector.PrinterType = PolygonX.view.utils.PrinterType.DesignerXL;
			this.desXLSelector.Selected = false;
			this.desXLSelector.Size = new System.Drawing.Size(101, 133);
			this.desXLSelector.TabIndex = 5;
			// 
			// desXProSelector
			// 
			this.desXProSelector.BackColor = System.Drawing.Color.Transparent;
			this.desXProSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXProSelector.BackgroundImage")));
			this.desXProSelector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXProSelector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXProSelector.Location = new System.Drawing.Point(239, 63);
			this.desXProSelector.Name = "desXProSelector";
			this.desXProSelector.PrinterType = PolygonX.view.utils.PrinterType.DesignerXPro;
			this.desXProSelector.Selected = false;
			this.desXProSelector.Size = new System.Drawing.Size(101, 133);
			this.desXProSelector.TabIndex = 4;
			// 
			// desXSelector
			// 
			this.desXSelector.BackColor = System.Drawing.Color.Transparent;
			this.desXSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desXSelector.BackgroundImage")));
			this.desXSelector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desXSelector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desXSelector.Location = new System.Drawing.Point(127, 63);
			this.desXSelector.Name = "desXSelector";
			this.desXSelector.PrinterType = PolygonX.view.utils.PrinterType.DesignerX;
			this.desXSelector.Selected = false;
			this.desXSelector.Size = new System.Drawing.Size(101, 133);
			this.desXSelector.TabIndex = 3;
			// 
			// delimeter
			// 
			this.delimeter.BackColor = System.Drawing.Color.White;
			this.delimeter.DoubleBuffer = true;
			this.delimeter.IsMyBackgroundDraw = false;
			this.delimeter.LeftBottomImage = null;
			this.delimeter.Location = new System.Drawing.Point(0, 26);
			this.delimeter.Name = "delimeter";
			this.delimeter.RightBottomImage = null;
			this.delimeter.Size = new System.Drawing.Size(614, 1);
			this.delimeter.TabIndex = 1;
			// 
			// desClassicSelector
			// 
			this.desClassicSelector.BackColor = System.Drawing.Color.Transparent;
			this.desClassicSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("desClassicSelector.BackgroundImage")));
			this.desClassicSelector.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.desClassicSelector.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.desClassicSelector.Location = new System.Drawing.Point(15, 63);
			this.desClassicSelector.Name = "desClassicSelector";
			this.desClassicSelector.PrinterType = PolygonX.view.utils.PrinterType.DesignerClassic;
			this.desClassicSelector.Selected = false;
			this.desClassicSelector.Size = new System.Drawing.Size(101, 133);
			this.desClassicSelector.TabIndex = 2;
			// 
			// series2LogoPBox
			// 
			this.series2LogoPBox.Image = global::PolygonX.Properties.Resources.series2Logo;
			this.series2LogoPBox.Location = new System.Drawing.Point(20, 231);
			this.series2LogoPBox.Name = "series2LogoPBox";
			this.series2LogoPBox.Size = new System.Drawing.Size(77, 9);
			this.series2LogoPBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.series2LogoPBox.TabIndex = 11;
			this.series2LogoPBox.TabStop = false;
			// 
			// xPlatformLabel
			// 
			this.xPlatformLabel.AutoSize = true;
			this.xPlatformLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.xPlatformLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.xPlatformLabel.Location = new System.Drawing.Point(17, 40);
			this.xPlatformLabel.Name = "xPlatformLabel";
			this.xPlatformLabel.Size = new System.Drawing.Size(70, 18);
			this.xPlatformLabel.TabIndex = 12;
			this.xPlatformLabel.Text = "Линейка X";
			// 
			// PrintersSettingsUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelTrickPanel);
			this.Controls.Add(this.settingsPanel);
			this.Controls.Add(this.printersPanel);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			this.Name = "PrintersSettingsUC";
			this.Size = new System.Drawing.Size(1183, 620);
			this.Tag = "0";
			this.labelTrickPanel.ResumeLayout(false);
			this.labelTrickPanel.PerformLayout();
			this.settingsPanel.WorkingArea.ResumeLayout(false);
			this.settingsPanel.WorkingArea.PerformLayout();
			this.settingsPanel.ResumeLayout(false);
			this.printersPanel.WorkingArea.ResumeLayout(false);
			this.printersPanel.WorkingArea.PerformLayout();
			this.printersPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.series2LogoPBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Container created first in InitializeComponent. printerSettingsToolTip is registered in
		/// it, and Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private PolygonX.view.utils.Background printersPanel;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXLProSelector;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXLSelector;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXProSelector;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXSelector;
		/// <summary>
		/// A one-pixel-high white panel under the printers heading that draws as a separator line.
		/// panelWithDoubleBuffer1 does the same in the settings panel.
		/// </summary>
		private PolygonX.view.utils.PanelWithDoubleBuffer delimeter;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desClassicSelector;
		private System.Windows.Forms.Label usingPrintersLabel;
		private PolygonX.view.utils.Background settingsPanel;
		private PolygonX.view.utils.CustomCheckBox aPosAfterRotateBox;
		private PolygonX.view.utils.CustomCheckBox infMessBox;
		private PolygonX.view.utils.CustomCheckBox cameraButtonBox;
		private System.Windows.Forms.Label polygonSettingsLabel;
		private PolygonX.view.utils.PanelWithDoubleBuffer panelWithDoubleBuffer1;
		/// <summary>
		/// Shared by the checkboxes. Its texts are assigned in translate, not in the designer.
		/// </summary>
		private System.Windows.Forms.ToolTip printerSettingsToolTip;
		private PolygonX.view.utils.CustomCheckBox outOfTableBox;
		private PolygonX.view.utils.CustomCheckBox motionPathTypeBox;
		private PolygonX.view.utils.CustomCheckBox allowAdviceServiceBox;
		/// <summary>
		/// A right-to-left single-cell table placed under the settings panel. It keeps the
		/// auto-sized deAuthorizeLabel against its right edge as the translated text changes width.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel labelTrickPanel;
		private System.Windows.Forms.Label deAuthorizeLabel;
		/// <summary>
		/// The second-series selectors sit in the lower row of printersPanel, below
		/// series2LogoPBox. Like the first row, each is matched to the supplied printer list by its
		/// PrinterType property.
		/// </summary>
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXLPro2Selector;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXL2Selector;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desXPro2Selector;
		private PolygonX.view.PersonalizationAndNetwork.Controls.PrinterSelector desX2Selector;
		private PolygonX.view.utils.CustomCheckBox opacityBox;
		private System.Windows.Forms.Label xPlatformLabel;
		private System.Windows.Forms.PictureBox series2LogoPBox;
	}
}
