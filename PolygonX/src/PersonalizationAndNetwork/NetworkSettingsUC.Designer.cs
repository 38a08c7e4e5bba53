using PolygonX.view.utils;

namespace PolygonX.view.PersonalizationAndNetwork
{
	partial class NetworkSettingsUC
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSettingsUC));
			this.netPrintersPanel = new PolygonX.view.utils.Background();
			this.delimeter1 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.printersInNetLabel = new System.Windows.Forms.Label();
			this.printerSearchButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			this.printersList = new ListViewNF();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.removeButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			this.addButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			this.fil1Panel = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.filament1 = new System.Windows.Forms.Label();
			this.nozzle1SizeLabel = new System.Windows.Forms.Label();
			this.panelWithDoubleBuffer5 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.panelWithDoubleBuffer6 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.fil2Panel = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.nozzle2SizeLabel = new System.Windows.Forms.Label();
			this.filament2 = new System.Windows.Forms.Label();
			this.panelWithDoubleBuffer7 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.panelWithDoubleBuffer8 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.trickImageList = new System.Windows.Forms.ImageList(this.components);
			this.mainTimer = new System.Windows.Forms.Timer(this.components);
			this.netPrinterToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.locateButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			this.locateBlinkTimer = new System.Windows.Forms.Timer(this.components);
			this.printerNetParamsPanel = new PolygonX.view.utils.Background();
			this.serialLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.connTypeLabel = new System.Windows.Forms.Label();
			this.IPLabel = new System.Windows.Forms.Label();
			this.delimeter2 = new PolygonX.view.utils.PanelWithDoubleBuffer();
			this.typeLabel = new System.Windows.Forms.Label();
			this.fixedTypeLabel = new System.Windows.Forms.Label();
			this.StatusBox = new PolygonX.view.utils.NetPrinterStatusBox();
			this.nameTextBox = new PolygonX.view.utils.MyTextBox();
			this.fixedSerialLabel = new System.Windows.Forms.Label();
			this.fixedVersionLabel = new System.Windows.Forms.Label();
			this.fixedConnTypeLabel = new System.Windows.Forms.Label();
			this.fixedIPLabel = new System.Windows.Forms.Label();
			this.fixedNameLabel = new System.Windows.Forms.Label();
			this.netPrintersPanel.WorkingArea.SuspendLayout();
			this.netPrintersPanel.SuspendLayout();
			this.fil1Panel.SuspendLayout();
			this.fil2Panel.SuspendLayout();
			this.printerNetParamsPanel.WorkingArea.SuspendLayout();
			this.printerNetParamsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// trickImageList
			// 
			this.trickImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.trickImageList.ImageSize = new System.Drawing.Size(17, 17);
			this.trickImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mainTimer
			// 
			this.mainTimer.Interval = 500;
			this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
			// 
			// locateBlinkTimer
			// 
			this.locateBlinkTimer.Interval = 500;
			this.locateBlinkTimer.Tick += new System.EventHandler(this.locateBlinkTimer_Tick);
			// 
			// printerNetParamsPanel
			// 
			this.printerNetParamsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.printerNetParamsPanel.BackColor = System.Drawing.Color.Transparent;
			this.printerNetParamsPanel.Location = new System.Drawing.Point(295, 0);
			this.printerNetParamsPanel.Name = "printerNetParamsPanel";
			this.printerNetParamsPanel.Size = new System.Drawing.Size(233, 333);
			this.printerNetParamsPanel.TabIndex = 1;
			// 
			// printerNetParamsPanel.WorkingArea
			// 
			this.printerNetParamsPanel.WorkingArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.serialLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.versionLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.connTypeLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.IPLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.delimeter2);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.typeLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.fixedTypeLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.StatusBox);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.nameTextBox);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.fixedSerialLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.fixedVersionLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.fixedConnTypeLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.fixedIPLabel);
			this.printerNetParamsPanel.WorkingArea.Controls.Add(this.fixedNameLabel);
			// 
			// printerNetParamsPanel.WorkingArea
			// 
			this.printerNetParamsPanel.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printerNetParamsPanel.WorkingArea.DoubleBuffer = true;
			this.printerNetParamsPanel.WorkingArea.IsMyBackgroundDraw = false;
			this.printerNetParamsPanel.WorkingArea.LeftBottomImage = null;
			this.printerNetParamsPanel.WorkingArea.Location = new System.Drawing.Point(0, 5);
			this.printerNetParamsPanel.WorkingArea.Name = "WorkingArea";
			this.printerNetParamsPanel.WorkingArea.RightBottomImage = null;
			this.printerNetParamsPanel.WorkingArea.Size = new System.Drawing.Size(233, 323);
			this.printerNetParamsPanel.WorkingArea.TabIndex = 2;
			// 
			// serialLabel
			// 
			this.serialLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.serialLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.serialLabel.Location = new System.Drawing.Point(15, 202);
			this.serialLabel.Name = "serialLabel";
			this.serialLabel.Size = new System.Drawing.Size(203, 18);
			this.serialLabel.TabIndex = 9;
			// 
			// versionLabel
			// 
			this.versionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.versionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.versionLabel.Location = new System.Drawing.Point(15, 154);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(203, 18);
			this.versionLabel.TabIndex = 7;
			// 
			// connTypeLabel
			// 
			this.connTypeLabel.AutoSize = true;
			this.connTypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.connTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.connTypeLabel.Location = new System.Drawing.Point(15, 298);
			this.connTypeLabel.Name = "connTypeLabel";
			this.connTypeLabel.Size = new System.Drawing.Size(0, 18);
			this.connTypeLabel.TabIndex = 13;
			// 
			// IPLabel
			// 
			this.IPLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.IPLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.IPLabel.Location = new System.Drawing.Point(15, 250);
			this.IPLabel.Name = "IPLabel";
			this.IPLabel.Size = new System.Drawing.Size(203, 18);
			this.IPLabel.TabIndex = 11;
			// 
			// delimeter2
			// 
			this.delimeter2.BackColor = System.Drawing.Color.White;
			this.delimeter2.DoubleBuffer = true;
			this.delimeter2.IsMyBackgroundDraw = false;
			this.delimeter2.LeftBottomImage = null;
			this.delimeter2.Location = new System.Drawing.Point(0, 65);
			this.delimeter2.Name = "delimeter2";
			this.delimeter2.RightBottomImage = null;
			this.delimeter2.Size = new System.Drawing.Size(233, 1);
			this.delimeter2.TabIndex = 3;
			// 
			// typeLabel
			// 
			this.typeLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.typeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.typeLabel.Location = new System.Drawing.Point(71, 29);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(144, 18);
			this.typeLabel.TabIndex = 2;
			// 
			// fixedTypeLabel
			// 
			this.fixedTypeLabel.AutoSize = true;
			this.fixedTypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.fixedTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			this.fixedTypeLabel.Location = new System.Drawing.Point(71, 11);
			this.fixedTypeLabel.Name = "fixedTypeLabel";
			this.fixedTypeLabel.Size = new System.Drawing.Size(81, 16);
			this.fixedTypeLabel.TabIndex = 1;
			this.fixedTypeLabel.Text = "Тип принтера:";
			// 
			// StatusBox
			// 
			this.StatusBox.Active = false;
			this.StatusBox.BackColor = System.Drawing.Color.Transparent;
			this.StatusBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StatusBox.BackgroundImage")));
			this.StatusBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.StatusBox.Location = new System.Drawing.Point(11, 2);
			this.StatusBox.Name = "StatusBox";
			this.StatusBox.Size = new System.Drawing.Size(51, 51);
			this.StatusBox.Status = PolygonX.view.utils.NetPrinterStatus.npsInitialState;
			this.StatusBox.TabIndex = 0;
			this.StatusBox.Type = PolygonX.view.utils.PrinterType.DesignerX;
			// 
			// nameTextBox
			// 
			this.nameTextBox.BackColor = System.Drawing.Color.Transparent;
			this.nameTextBox.DecimalPlaces = 0;
			this.nameTextBox.ErrorState = false;
			this.nameTextBox.FixedColor = System.Drawing.Color.Gray;
			this.nameTextBox.FixedFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.nameTextBox.FixedText = "";
			this.nameTextBox.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.nameTextBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nameTextBox.IsMixedMode = false;
			this.nameTextBox.IsValueBox = false;
			this.nameTextBox.Location = new System.Drawing.Point(15, 87);
			this.nameTextBox.Mask = "";
			this.nameTextBox.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.nameTextBox.MaximumSize = new System.Drawing.Size(0, 34);
			this.nameTextBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nameTextBox.MinimumSize = new System.Drawing.Size(0, 34);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(203, 34);
			this.nameTextBox.TabIndex = 5;
			this.nameTextBox.TextString = "";
			this.nameTextBox.UseFocusFrame = true;
			this.nameTextBox.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.nameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nameTextBox_KeyUp);
			this.nameTextBox.Validated += new System.EventHandler(this.nameTextBox_Validated);
			// 
			// fixedSerialLabel
			// 
			this.fixedSerialLabel.AutoSize = true;
			this.fixedSerialLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.fixedSerialLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			this.fixedSerialLabel.Location = new System.Drawing.Point(15, 184);
			this.fixedSerialLabel.Name = "fixedSerialLabel";
			this.fixedSerialLabel.Size = new System.Drawing.Size(97, 16);
			this.fixedSerialLabel.TabIndex = 8;
			this.fixedSerialLabel.Text = "Серийный номер:";
			// 
			// fixedVersionLabel
			// 
			this.fixedVersionLabel.AutoSize = true;
			this.fixedVersionLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.fixedVersionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			this.fixedVersionLabel.Location = new System.Drawing.Point(15, 136);
			this.fixedVersionLabel.Name = "fixedVersionLabel";
			this.fixedVersionLabel.Size = new System.Drawing.Size(65, 16);
			this.fixedVersionLabel.TabIndex = 6;
			this.fixedVersionLabel.Text = "Версия ПО:";
			// 
			// fixedConnTypeLabel
			// 
			this.fixedConnTypeLabel.AutoSize = true;
			this.fixedConnTypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.fixedConnTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			this.fixedConnTypeLabel.Location = new System.Drawing.Point(15, 280);
			this.fixedConnTypeLabel.Name = "fixedConnTypeLabel";
			this.fixedConnTypeLabel.Size = new System.Drawing.Size(102, 16);
			this.fixedConnTypeLabel.TabIndex = 12;
			this.fixedConnTypeLabel.Text = "Тип подключения:";
			// 
			// fixedIPLabel
			// 
			this.fixedIPLabel.AutoSize = true;
			this.fixedIPLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.fixedIPLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			this.fixedIPLabel.Location = new System.Drawing.Point(15, 232);
			this.fixedIPLabel.Name = "fixedIPLabel";
			this.fixedIPLabel.Size = new System.Drawing.Size(55, 16);
			this.fixedIPLabel.TabIndex = 10;
			this.fixedIPLabel.Text = "IP-адрес:";
			// 
			// fixedNameLabel
			// 
			this.fixedNameLabel.AutoSize = true;
			this.fixedNameLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.fixedNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.fixedNameLabel.Location = new System.Drawing.Point(15, 71);
			this.fixedNameLabel.Name = "fixedNameLabel";
			this.fixedNameLabel.Size = new System.Drawing.Size(33, 16);
			this.fixedNameLabel.TabIndex = 4;
			this.fixedNameLabel.Text = "Имя:";
			// 
			// locateButton
			// 
			this.locateButton.Active = false;
			this.locateButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.locateButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.locateButton.BackgroundImage = global::PolygonX.Properties.Resources.indicator2;
			this.locateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.locateButton.Enabled = false;
			this.locateButton.FlatAppearance.BorderSize = 0;
			this.locateButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.locateButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.locateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.locateButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.locateButton.ForeColor = System.Drawing.Color.White;
			this.locateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.locateButton.Location = new System.Drawing.Point(477, 340);
			this.locateButton.Margin = new System.Windows.Forms.Padding(0);
			this.locateButton.Name = "locateButton";
			this.locateButton.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.locateButton.Size = new System.Drawing.Size(51, 51);
			this.locateButton.TabIndex = 4;
			this.locateButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.locateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.locateButton.TransparentImage = null;
			this.locateButton.UseVisualStyleBackColor = false;
			this.locateButton.EnabledChanged += new System.EventHandler(this.locateButton_EnabledChanged);
			this.locateButton.Click += new System.EventHandler(this.locateButton_Click);
			this.locateButton.MouseEnter += new System.EventHandler(this.locateButton_MouseEnter);
			this.locateButton.MouseLeave += new System.EventHandler(this.locateButton_MouseLeave);
			// 
			// netPrintersPanel
			// 
			this.netPrintersPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.netPrintersPanel.BackColor = System.Drawing.Color.White;
			this.netPrintersPanel.Location = new System.Drawing.Point(35, 0);
			this.netPrintersPanel.Name = "netPrintersPanel";
			this.netPrintersPanel.Size = new System.Drawing.Size(239, 454);
			this.netPrintersPanel.TabIndex = 0;
			// 
			// netPrintersPanel.WorkingArea
			// 
			this.netPrintersPanel.WorkingArea.BackgroundImage = global::PolygonX.Properties.Resources._4_vibor_i_sozdanie_profilya__fon_centr;
			this.netPrintersPanel.WorkingArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.netPrintersPanel.WorkingArea.Controls.Add(this.delimeter1);
			this.netPrintersPanel.WorkingArea.Controls.Add(this.printersInNetLabel);
			this.netPrintersPanel.WorkingArea.Controls.Add(this.printerSearchButton);
			this.netPrintersPanel.WorkingArea.Controls.Add(this.printersList);
			this.netPrintersPanel.WorkingArea.Controls.Add(this.removeButton);
			this.netPrintersPanel.WorkingArea.Controls.Add(this.addButton);
			// 
			// netPrintersPanel.WorkingArea
			// 
			this.netPrintersPanel.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.netPrintersPanel.WorkingArea.DoubleBuffer = true;
			this.netPrintersPanel.WorkingArea.IsMyBackgroundDraw = false;
			this.netPrintersPanel.WorkingArea.LeftBottomImage = null;
			this.netPrintersPanel.WorkingArea.Location = new System.Drawing.Point(0, 5);
			this.netPrintersPanel.WorkingArea.Name = "WorkingArea";
			this.netPrintersPanel.WorkingArea.RightBottomImage = null;
			this.netPrintersPanel.WorkingArea.Size = new System.Drawing.Size(239, 444);
			this.netPrintersPanel.WorkingArea.TabIndex = 2;
			// 
			// delimeter1
			// 
			this.delimeter1.BackColor = System.Drawing.Color.White;
			this.delimeter1.DoubleBuffer = true;
			this.delimeter1.IsMyBackgroundDraw = false;
			this.delimeter1.LeftBottomImage = null;
			this.delimeter1.Location = new System.Drawing.Point(0, 26);
			this.delimeter1.Name = "delimeter1";
			this.delimeter1.RightBottomImage = null;
			this.delimeter1.Size = new System.Drawing.Size(239, 1);
			this.delimeter1.TabIndex = 2;
			// 
			// printersInNetLabel
			// 
			this.printersInNetLabel.AutoSize = true;
			this.printersInNetLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.printersInNetLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.printersInNetLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.printersInNetLabel.Location = new System.Drawing.Point(15, 1);
			this.printersInNetLabel.Name = "printersInNetLabel";
			this.printersInNetLabel.Size = new System.Drawing.Size(107, 18);
			this.printersInNetLabel.TabIndex = 0;
			this.printersInNetLabel.Text = "Принтеры в сети";
			// 
			// printerSearchButton
			// 
			this.printerSearchButton.Active = false;
			this.printerSearchButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.printerSearchButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.printerSearchButton.BackgroundImage = global::PolygonX.Properties.Resources.NetworkRefresh;
			this.printerSearchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.printerSearchButton.FlatAppearance.BorderSize = 0;
			this.printerSearchButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.printerSearchButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.printerSearchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.printerSearchButton.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.printerSearchButton.ForeColor = System.Drawing.Color.White;
			this.printerSearchButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.printerSearchButton.Location = new System.Drawing.Point(147, 2);
			this.printerSearchButton.Margin = new System.Windows.Forms.Padding(0);
			this.printerSearchButton.Name = "printerSearchButton";
			this.printerSearchButton.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.printerSearchButton.Size = new System.Drawing.Size(77, 17);
			this.printerSearchButton.TabIndex = 1;
			this.printerSearchButton.Text = "Обновить";
			this.printerSearchButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.printerSearchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.printerSearchButton.TransparentImage = null;
			this.printerSearchButton.UseVisualStyleBackColor = false;
			this.printerSearchButton.EnabledChanged += new System.EventHandler(this.printerSearchButton_EnabledChanged);
			this.printerSearchButton.Click += new System.EventHandler(this.printerSearchButton_Click);
			this.printerSearchButton.MouseEnter += new System.EventHandler(this.printerSearchButton_MouseEnter);
			this.printerSearchButton.MouseLeave += new System.EventHandler(this.printerSearchButton_MouseLeave);
			// 
			// printersList
			// 
			this.printersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.printersList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.printersList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.printersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.printersList.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.printersList.FullRowSelect = true;
			this.printersList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.printersList.HideSelection = false;
			this.printersList.Location = new System.Drawing.Point(0, 33);
			this.printersList.MultiSelect = false;
			this.printersList.Name = "printersList";
			this.printersList.OwnerDraw = true;
			this.printersList.ShowGroups = false;
			this.printersList.Size = new System.Drawing.Size(239, 410);
			this.printersList.TabIndex = 3;
			this.printersList.UseCompatibleStateImageBehavior = false;
			this.printersList.View = System.Windows.Forms.View.Details;
			this.printersList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.printersList_DrawItem);
			this.printersList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.printersList_DrawSubItem);
			this.printersList.SelectedIndexChanged += new System.EventHandler(this.printersList_SelectedIndexChanged);
			this.printersList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.printersList_MouseDown);
			this.printersList.MouseLeave += new System.EventHandler(this.printersList_MouseLeave);
			this.printersList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.printersList_MouseMove);
			this.printersList.Resize += new System.EventHandler(this.printersList_Resize);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 30;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 209;
			// 
			// removeButton
			// 
			this.removeButton.Active = false;
			this.removeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.removeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.removeButton.BackgroundImage = global::PolygonX.Properties.Resources._1_udalit_profil;
			this.removeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.removeButton.FlatAppearance.BorderSize = 0;
			this.removeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.removeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.removeButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.removeButton.ForeColor = System.Drawing.Color.White;
			this.removeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.removeButton.Location = new System.Drawing.Point(206, 414);
			this.removeButton.Margin = new System.Windows.Forms.Padding(0);
			this.removeButton.Name = "removeButton";
			this.removeButton.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.removeButton.Size = new System.Drawing.Size(29, 29);
			this.removeButton.TabIndex = 5;
			this.removeButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.removeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.removeButton.TransparentImage = null;
			this.removeButton.UseVisualStyleBackColor = false;
			this.removeButton.Visible = false;
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			this.removeButton.MouseEnter += new System.EventHandler(this.removeButton_MouseEnter);
			this.removeButton.MouseLeave += new System.EventHandler(this.removeButton_MouseLeave);
			// 
			// addButton
			// 
			this.addButton.Active = false;
			this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.addButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.addButton.BackgroundImage = global::PolygonX.Properties.Resources._13_knopka__;
			this.addButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.addButton.FlatAppearance.BorderSize = 0;
			this.addButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.addButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.addButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.addButton.ForeColor = System.Drawing.Color.White;
			this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.addButton.Location = new System.Drawing.Point(173, 414);
			this.addButton.Margin = new System.Windows.Forms.Padding(0);
			this.addButton.Name = "addButton";
			this.addButton.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.addButton.Size = new System.Drawing.Size(29, 29);
			this.addButton.TabIndex = 4;
			this.addButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.addButton.TransparentImage = null;
			this.addButton.UseVisualStyleBackColor = false;
			this.addButton.Visible = false;
			this.addButton.MouseEnter += new System.EventHandler(this.addButton_MouseEnter);
			this.addButton.MouseLeave += new System.EventHandler(this.addButton_MouseLeave);
			// 
			// fil1Panel
			// 
			this.fil1Panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.fil1Panel.BackColor = System.Drawing.Color.Transparent;
			this.fil1Panel.BackgroundImage = global::PolygonX.Properties.Resources._15_okno_printera_plastik;
			this.fil1Panel.Controls.Add(this.filament1);
			this.fil1Panel.Controls.Add(this.nozzle1SizeLabel);
			this.fil1Panel.Controls.Add(this.panelWithDoubleBuffer5);
			this.fil1Panel.Controls.Add(this.panelWithDoubleBuffer6);
			this.fil1Panel.DoubleBuffer = true;
			this.fil1Panel.IsMyBackgroundDraw = false;
			this.fil1Panel.LeftBottomImage = null;
			this.fil1Panel.Location = new System.Drawing.Point(295, 340);
			this.fil1Panel.Name = "fil1Panel";
			this.fil1Panel.RightBottomImage = null;
			this.fil1Panel.Size = new System.Drawing.Size(175, 43);
			this.fil1Panel.TabIndex = 2;
			// 
			// filament1
			// 
			this.filament1.Dock = System.Windows.Forms.DockStyle.Right;
			this.filament1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.filament1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
			this.filament1.Location = new System.Drawing.Point(49, 0);
			this.filament1.Name = "filament1";
			this.filament1.Size = new System.Drawing.Size(126, 43);
			this.filament1.TabIndex = 1;
			this.filament1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nozzle1SizeLabel
			// 
			this.nozzle1SizeLabel.AutoSize = true;
			this.nozzle1SizeLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nozzle1SizeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
			this.nozzle1SizeLabel.Location = new System.Drawing.Point(4, 25);
			this.nozzle1SizeLabel.Name = "nozzle1SizeLabel";
			this.nozzle1SizeLabel.Size = new System.Drawing.Size(0, 16);
			this.nozzle1SizeLabel.TabIndex = 3;
			// 
			// panelWithDoubleBuffer5
			// 
			this.panelWithDoubleBuffer5.BackgroundImage = global::PolygonX.Properties.Resources._32_icon_plastik;
			this.panelWithDoubleBuffer5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelWithDoubleBuffer5.DoubleBuffer = true;
			this.panelWithDoubleBuffer5.IsMyBackgroundDraw = false;
			this.panelWithDoubleBuffer5.LeftBottomImage = null;
			this.panelWithDoubleBuffer5.Location = new System.Drawing.Point(32, 15);
			this.panelWithDoubleBuffer5.Name = "panelWithDoubleBuffer5";
			this.panelWithDoubleBuffer5.RightBottomImage = null;
			this.panelWithDoubleBuffer5.Size = new System.Drawing.Size(14, 13);
			this.panelWithDoubleBuffer5.TabIndex = 2;
			// 
			// panelWithDoubleBuffer6
			// 
			this.panelWithDoubleBuffer6.BackgroundImage = global::PolygonX.Properties.Resources._33_icon_soplo1;
			this.panelWithDoubleBuffer6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelWithDoubleBuffer6.DoubleBuffer = true;
			this.panelWithDoubleBuffer6.IsMyBackgroundDraw = false;
			this.panelWithDoubleBuffer6.LeftBottomImage = null;
			this.panelWithDoubleBuffer6.Location = new System.Drawing.Point(7, 4);
			this.panelWithDoubleBuffer6.Name = "panelWithDoubleBuffer6";
			this.panelWithDoubleBuffer6.RightBottomImage = null;
			this.panelWithDoubleBuffer6.Size = new System.Drawing.Size(14, 19);
			this.panelWithDoubleBuffer6.TabIndex = 0;
			// 
			// fil2Panel
			// 
			this.fil2Panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.fil2Panel.BackColor = System.Drawing.Color.Transparent;
			this.fil2Panel.BackgroundImage = global::PolygonX.Properties.Resources._15_okno_printera_plastik;
			this.fil2Panel.Controls.Add(this.nozzle2SizeLabel);
			this.fil2Panel.Controls.Add(this.filament2);
			this.fil2Panel.Controls.Add(this.panelWithDoubleBuffer7);
			this.fil2Panel.Controls.Add(this.panelWithDoubleBuffer8);
			this.fil2Panel.DoubleBuffer = true;
			this.fil2Panel.IsMyBackgroundDraw = false;
			this.fil2Panel.LeftBottomImage = null;
			this.fil2Panel.Location = new System.Drawing.Point(295, 390);
			this.fil2Panel.Name = "fil2Panel";
			this.fil2Panel.RightBottomImage = null;
			this.fil2Panel.Size = new System.Drawing.Size(175, 43);
			this.fil2Panel.TabIndex = 3;
			this.fil2Panel.Visible = false;
			// 
			// nozzle2SizeLabel
			// 
			this.nozzle2SizeLabel.AutoSize = true;
			this.nozzle2SizeLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nozzle2SizeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
			this.nozzle2SizeLabel.Location = new System.Drawing.Point(4, 25);
			this.nozzle2SizeLabel.Name = "nozzle2SizeLabel";
			this.nozzle2SizeLabel.Size = new System.Drawing.Size(0, 16);
			this.nozzle2SizeLabel.TabIndex = 3;
			// 
			// filament2
			// 
			this.filament2.Dock = System.Windows.Forms.DockStyle.Right;
			this.filament2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.filament2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
			this.filament2.Location = new System.Drawing.Point(49, 0);
			this.filament2.Name = "filament2";
			this.filament2.Size = new System.Drawing.Size(126, 43);
			this.filament2.TabIndex = 1;
			this.filament2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelWithDoubleBuffer7
			// 
			this.panelWithDoubleBuffer7.BackgroundImage = global::PolygonX.Properties.Resources._32_icon_plastik;
			this.panelWithDoubleBuffer7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelWithDoubleBuffer7.DoubleBuffer = true;
			this.panelWithDoubleBuffer7.IsMyBackgroundDraw = false;
			this.panelWithDoubleBuffer7.LeftBottomImage = null;
			this.panelWithDoubleBuffer7.Location = new System.Drawing.Point(32, 15);
			this.panelWithDoubleBuffer7.Name = "panelWithDoubleBuffer7";
			this.panelWithDoubleBuffer7.RightBottomImage = null;
			this.panelWithDoubleBuffer7.Size = new System.Drawing.Size(14, 13);
			this.panelWithDoubleBuffer7.TabIndex = 2;
			// 
			// panelWithDoubleBuffer8
			// 
			this.panelWithDoubleBuffer8.BackgroundImage = global::PolygonX.Properties.Resources._34_icon_soplo2;
			this.panelWithDoubleBuffer8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelWithDoubleBuffer8.DoubleBuffer = true;
			this.panelWithDoubleBuffer8.IsMyBackgroundDraw = false;
			this.panelWithDoubleBuffer8.LeftBottomImage = null;
			this.panelWithDoubleBuffer8.Location = new System.Drawing.Point(7, 4);
			this.panelWithDoubleBuffer8.Name = "panelWithDoubleBuffer8";
			this.panelWithDoubleBuffer8.RightBottomImage = null;
			this.panelWithDoubleBuffer8.Size = new System.Drawing.Size(14, 19);
			this.panelWithDoubleBuffer8.TabIndex = 0;
			// 
			// NetworkSettingsUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.printerNetParamsPanel);
			this.Controls.Add(this.locateButton);
			this.Controls.Add(this.fil2Panel);
			this.Controls.Add(this.fil1Panel);
			this.Controls.Add(this.netPrintersPanel);
			this.DoubleBuffered = true;
			this.Name = "NetworkSettingsUC";
			this.Size = new System.Drawing.Size(1183, 620);
			this.Tag = "1";
			this.Load += new System.EventHandler(this.NetworkSettingsUC_Load);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NetworkSettingsUC_MouseMove);
			this.netPrintersPanel.WorkingArea.ResumeLayout(false);
			this.netPrintersPanel.WorkingArea.PerformLayout();
			this.netPrintersPanel.ResumeLayout(false);
			this.fil1Panel.ResumeLayout(false);
			this.fil1Panel.PerformLayout();
			this.fil2Panel.ResumeLayout(false);
			this.fil2Panel.PerformLayout();
			this.printerNetParamsPanel.WorkingArea.ResumeLayout(false);
			this.printerNetParamsPanel.WorkingArea.PerformLayout();
			this.printerNetParamsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private PolygonX.view.utils.Background netPrintersPanel;
		private ButtonWithCustomAlignmentClass printerSearchButton;
		private ListViewNF printersList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private ButtonWithCustomAlignmentClass removeButton;
		private ButtonWithCustomAlignmentClass addButton;
		private PanelWithDoubleBuffer fil1Panel;
		private PanelWithDoubleBuffer fil2Panel;
		private System.Windows.Forms.Label nozzle1SizeLabel;
		private PanelWithDoubleBuffer panelWithDoubleBuffer5;
		private PanelWithDoubleBuffer panelWithDoubleBuffer6;
		private System.Windows.Forms.Label filament1;
		private System.Windows.Forms.Label nozzle2SizeLabel;
		private System.Windows.Forms.Label filament2;
		private PanelWithDoubleBuffer panelWithDoubleBuffer7;
		private PanelWithDoubleBuffer panelWithDoubleBuffer8;
		private System.Windows.Forms.ImageList trickImageList;
		private System.Windows.Forms.Timer mainTimer;
		private System.Windows.Forms.ToolTip netPrinterToolTip;
		private ButtonWithCustomAlignmentClass locateButton;
		private System.Windows.Forms.Timer locateBlinkTimer;
		private Background printerNetParamsPanel;
		private System.Windows.Forms.Label typeLabel;
		private System.Windows.Forms.Label fixedTypeLabel;
		private NetPrinterStatusBox StatusBox;
		private MyTextBox nameTextBox;
		private System.Windows.Forms.Label fixedSerialLabel;
		private System.Windows.Forms.Label fixedVersionLabel;
		private System.Windows.Forms.Label fixedConnTypeLabel;
		private System.Windows.Forms.Label fixedIPLabel;
		private System.Windows.Forms.Label fixedNameLabel;
		private PanelWithDoubleBuffer delimeter2;
		private System.Windows.Forms.Label serialLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label connTypeLabel;
		private System.Windows.Forms.Label IPLabel;
		private PanelWithDoubleBuffer delimeter1;
		private System.Windows.Forms.Label printersInNetLabel;
	}
}
