namespace PolygonX.view.VelraNixPro
{
    partial class VelraNixPrintResolutionTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelraNixPrintResolutionTab));
            this.resolutionToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.background4 = new PolygonX.view.utils.Background();
            this.seamHideValueLabel = new System.Windows.Forms.Label();
            this.seamHideValue = new PolygonX.view.utils.MyTextBox();
            this.seamCrossLabel = new System.Windows.Forms.Label();
            this.seamUsingCornersLabel = new System.Windows.Forms.Label();
            this.seamCross = new PolygonX.view.utils.CustomComboBoxBN();
            this.seamUsingCorners = new PolygonX.view.utils.CustomComboBoxBN();
            this.seamAlignment = new PolygonX.view.utils.RoundSwitchControl();
            this.seamAlignmentLabel = new System.Windows.Forms.Label();
            this.seamType = new PolygonX.view.utils.CustomComboBoxBN();
            this.seamTypeLabel = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.seamCaptionLabel = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.background3 = new PolygonX.view.utils.Background();
            this.wallPrintingOrderLabel = new System.Windows.Forms.Label();
            this.wallPrintingOrder = new PolygonX.view.utils.CustomComboBoxBN();
            this.bottomLayersNozzle = new PolygonX.view.utils.LargeCustomSwitch();
            this.topLayersNozzle = new PolygonX.view.utils.LargeCustomSwitch();
            this.perimNozzle = new PolygonX.view.utils.LargeCustomSwitch();
            this.firstPerimNozzle = new PolygonX.view.utils.LargeCustomSwitch();
            this.extPerimNozzle = new PolygonX.view.utils.LargeCustomSwitch();
            this.topBottomPattern = new PolygonX.view.utils.CustomComboBoxBN();
            this.topBottomWidth = new PolygonX.view.utils.MyTextBox();
            this.bottomLayersCount = new PolygonX.view.utils.MyNumericUpDown();
            this.topLayersCount = new PolygonX.view.utils.MyNumericUpDown();
            this.perimWidth = new PolygonX.view.utils.MyTextBox();
            this.firstPerimWidth = new PolygonX.view.utils.MyTextBox();
            this.extPerimWidth = new PolygonX.view.utils.MyTextBox();
            this.perimsCount = new PolygonX.view.utils.MyNumericUpDown();
            this.bottomLayersNozzleLabel = new System.Windows.Forms.Label();
            this.topLayersNozzleLabel = new System.Windows.Forms.Label();
            this.topBottomPatternLabel = new System.Windows.Forms.Label();
            this.bottomLayersCountLabel = new System.Windows.Forms.Label();
            this.topLayersCountLabel = new System.Windows.Forms.Label();
            this.topBottomWidthLabel = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.perimNozzleLabel = new System.Windows.Forms.Label();
            this.firstPerimNozzleLabel = new System.Windows.Forms.Label();
            this.extPerimNozzleLabel = new System.Windows.Forms.Label();
            this.perimWidthLabel = new System.Windows.Forms.Label();
            this.firstPerimWidthLabel = new System.Windows.Forms.Label();
            this.extPerimWidthLabel = new System.Windows.Forms.Label();
            this.perimsCountLabel = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.shellCaptionLabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.background2 = new PolygonX.view.utils.Background();
            this.zigzagInfillConnect = new PolygonX.view.utils.CustomCheckBox();
            this.infillNozzle = new PolygonX.view.utils.LargeCustomSwitch();
            this.infillPattern = new PolygonX.view.utils.CustomComboBoxBN();
            this.infillLayersFreq = new PolygonX.view.utils.MyNumericUpDown();
            this.skinOverlap = new PolygonX.view.utils.MyTextBox();
            this.perimOverlap = new PolygonX.view.utils.MyTextBox();
            this.infillDensity = new PolygonX.view.utils.MyTextBox();
            this.infillWidth = new PolygonX.view.utils.MyTextBox();
            this.infillNozzleLabel = new System.Windows.Forms.Label();
            this.infillLayersFreqLabel = new System.Windows.Forms.Label();
            this.skinOverlapLabel = new System.Windows.Forms.Label();
            this.perimOverlapLabel = new System.Windows.Forms.Label();
            this.infillPatternLabel = new System.Windows.Forms.Label();
            this.infillDensityLabel = new System.Windows.Forms.Label();
            this.infillWidthLabel = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.infillCaptionLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.background1 = new PolygonX.view.utils.Background();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.resolutionCaptionLabel = new System.Windows.Forms.Label();
            this.firstLayerHeightLabel = new System.Windows.Forms.Label();
            this.layerHeightLabel = new System.Windows.Forms.Label();
            this.firstLayerHeight = new PolygonX.view.utils.MyTextBox();
            this.layerHeight = new PolygonX.view.utils.MyTextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.background4.WorkingArea.SuspendLayout();
            this.background4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.background3.WorkingArea.SuspendLayout();
            this.background3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.background2.WorkingArea.SuspendLayout();
            this.background2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.background1.WorkingArea.SuspendLayout();
            this.background1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // background4
            // 
            this.background4.BackColor = System.Drawing.Color.Transparent;
            this.background4.Location = new System.Drawing.Point(592, 0);
            this.background4.Name = "background4";
            this.background4.Size = new System.Drawing.Size(233, 356);
            this.background4.TabIndex = 3;
            // 
            // background4.WorkingArea
            // 
            this.background4.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.background4.WorkingArea.Controls.Add(this.seamHideValueLabel);
            this.background4.WorkingArea.Controls.Add(this.seamHideValue);
            this.background4.WorkingArea.Controls.Add(this.seamCrossLabel);
            this.background4.WorkingArea.Controls.Add(this.seamUsingCornersLabel);
            this.background4.WorkingArea.Controls.Add(this.seamCross);
            this.background4.WorkingArea.Controls.Add(this.seamUsingCorners);
            this.background4.WorkingArea.Controls.Add(this.seamAlignment);
            this.background4.WorkingArea.Controls.Add(this.seamAlignmentLabel);
            this.background4.WorkingArea.Controls.Add(this.seamType);
            this.background4.WorkingArea.Controls.Add(this.seamTypeLabel);
            this.background4.WorkingArea.Controls.Add(this.pictureBox9);
            this.background4.WorkingArea.Controls.Add(this.seamCaptionLabel);
            this.background4.WorkingArea.Controls.Add(this.pictureBox3);
            this.background4.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background4.WorkingArea.DoubleBuffer = true;
            this.background4.WorkingArea.IsMyBackgroundDraw = false;
            this.background4.WorkingArea.LeftBottomImage = null;
            this.background4.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background4.WorkingArea.Name = "WorkingArea";
            this.background4.WorkingArea.RightBottomImage = null;
            this.background4.WorkingArea.Size = new System.Drawing.Size(233, 346);
            this.background4.WorkingArea.TabIndex = 2;
            // 
            // seamHideValueLabel
            // 
            this.seamHideValueLabel.AutoSize = true;
            this.seamHideValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.seamHideValueLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamHideValueLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamHideValueLabel.Location = new System.Drawing.Point(12, 286);
            this.seamHideValueLabel.Name = "seamHideValueLabel";
            this.seamHideValueLabel.Size = new System.Drawing.Size(94, 16);
            this.seamHideValueLabel.TabIndex = 9;
            this.seamHideValueLabel.Text = "Глубина скрытия";
            // 
            // seamHideValue
            // 
            this.seamHideValue.BackColor = System.Drawing.Color.Transparent;
            this.seamHideValue.DecimalPlaces = 2;
            this.seamHideValue.ErrorState = false;
            this.seamHideValue.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.seamHideValue.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamHideValue.FixedText = "мм";
            this.seamHideValue.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamHideValue.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.seamHideValue.IsMixedMode = false;
            this.seamHideValue.IsValueBox = true;
            this.seamHideValue.Location = new System.Drawing.Point(15, 302);
            this.seamHideValue.Mask = "";
            this.seamHideValue.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.seamHideValue.MaximumSize = new System.Drawing.Size(0, 34);
            this.seamHideValue.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.seamHideValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.seamHideValue.Name = "seamHideValue";
            this.seamHideValue.Size = new System.Drawing.Size(91, 34);
            this.seamHideValue.TabIndex = 10;
            this.seamHideValue.Tag = "";
            this.seamHideValue.TextString = "0.36";
            this.seamHideValue.UseFocusFrame = true;
            this.seamHideValue.Value = new decimal(new int[] { 36, 0, 0, 131072 });
            this.seamHideValue.ValueChanged += new System.EventHandler(this.seamHideValue_ValueChanged);
            // 
            // seamCrossLabel
            // 
            this.seamCrossLabel.AutoSize = true;
            this.seamCrossLabel.BackColor = System.Drawing.Color.Transparent;
            this.seamCrossLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamCrossLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamCrossLabel.Location = new System.Drawing.Point(12, 225);
            this.seamCrossLabel.Name = "seamCrossLabel";
            this.seamCrossLabel.Size = new System.Drawing.Size(136, 16);
            this.seamCrossLabel.TabIndex = 7;
            this.seamCrossLabel.Text = "Траектория скрытия шва";
            // 
            // seamUsingCornersLabel
            // 
            this.seamUsingCornersLabel.AutoSize = true;
            this.seamUsingCornersLabel.BackColor = System.Drawing.Color.Transparent;
            this.seamUsingCornersLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamUsingCornersLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamUsingCornersLabel.Location = new System.Drawing.Point(12, 164);
            this.seamUsingCornersLabel.Name = "seamUsingCornersLabel";
            this.seamUsingCornersLabel.Size = new System.Drawing.Size(137, 16);
            this.seamUsingCornersLabel.TabIndex = 5;
            this.seamUsingCornersLabel.Text = "Тип использования углов";
            // 
            // seamCross
            // 
            this.seamCross.BackColor = System.Drawing.Color.Transparent;
            this.seamCross.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.seamCross.DropDownHeight = 200;
            this.seamCross.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seamCross.DropDownWidth = 203;
            this.seamCross.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamCross.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamCross.IsDroppedDown = false;
            this.seamCross.IsMixedMode = false;
            this.seamCross.ItemsArray = new string[0];
            this.seamCross.Location = new System.Drawing.Point(15, 241);
            this.seamCross.MaxDropDownItems = 8;
            this.seamCross.MaxLength = 0;
            this.seamCross.Name = "seamCross";
            this.seamCross.Padding = new System.Windows.Forms.Padding(5);
            this.seamCross.SelectedIndex = -1;
            this.seamCross.SelectedItem = null;
            this.seamCross.Size = new System.Drawing.Size(203, 34);
            this.seamCross.Sorted = false;
            this.seamCross.TabIndex = 8;
            this.seamCross.Tag = "z_seam_cross";
            this.seamCross.TransparentImage = null;
            this.seamCross.UseFocusFrame = true;
            this.seamCross.SelectedIndexChanged += new System.EventHandler(this.seamCross_SelectedIndexChanged);
            // 
            // seamUsingCorners
            // 
            this.seamUsingCorners.BackColor = System.Drawing.Color.Transparent;
            this.seamUsingCorners.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.seamUsingCorners.DropDownHeight = 200;
            this.seamUsingCorners.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seamUsingCorners.DropDownWidth = 203;
            this.seamUsingCorners.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamUsingCorners.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamUsingCorners.IsDroppedDown = false;
            this.seamUsingCorners.IsMixedMode = false;
            this.seamUsingCorners.ItemsArray = new string[0];
            this.seamUsingCorners.Location = new System.Drawing.Point(15, 180);
            this.seamUsingCorners.MaxDropDownItems = 8;
            this.seamUsingCorners.MaxLength = 0;
            this.seamUsingCorners.Name = "seamUsingCorners";
            this.seamUsingCorners.Padding = new System.Windows.Forms.Padding(5);
            this.seamUsingCorners.SelectedIndex = -1;
            this.seamUsingCorners.SelectedItem = null;
            this.seamUsingCorners.Size = new System.Drawing.Size(203, 34);
            this.seamUsingCorners.Sorted = false;
            this.seamUsingCorners.TabIndex = 6;
            this.seamUsingCorners.Tag = "z_seam_corner";
            this.seamUsingCorners.TransparentImage = null;
            this.seamUsingCorners.UseFocusFrame = true;
            this.seamUsingCorners.SelectedIndexChanged += new System.EventHandler(this.local_SelectedIndexChanged);
            // 
            // seamAlignment
            // 
            this.seamAlignment.BackColor = System.Drawing.Color.Transparent;
            this.seamAlignment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("seamAlignment.BackgroundImage")));
            this.seamAlignment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.seamAlignment.IsMixedMode = false;
            this.seamAlignment.Location = new System.Drawing.Point(124, 99);
            this.seamAlignment.Name = "seamAlignment";
            this.seamAlignment.Position = System.Drawing.PointF.Empty;
            this.seamAlignment.Selected = false;
            this.seamAlignment.ShowToolTip = false;
            this.seamAlignment.Size = new System.Drawing.Size(50, 50);
            this.seamAlignment.TabIndex = 4;
            this.seamAlignment.Tag = "z_seam_bb_center_angle";
            this.seamAlignment.ToolTipHint = "";
            this.seamAlignment.Value = 0;
            this.seamAlignment.ValueChanged += new System.EventHandler(this.local_RSCValueChanged);
            // 
            // seamAlignmentLabel
            // 
            this.seamAlignmentLabel.BackColor = System.Drawing.Color.Transparent;
            this.seamAlignmentLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamAlignmentLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamAlignmentLabel.Location = new System.Drawing.Point(12, 98);
            this.seamAlignmentLabel.Name = "seamAlignmentLabel";
            this.seamAlignmentLabel.Size = new System.Drawing.Size(97, 54);
            this.seamAlignmentLabel.TabIndex = 3;
            this.seamAlignmentLabel.Text = "Положение на модели (вид сверху)";
            // 
            // seamType
            // 
            this.seamType.BackColor = System.Drawing.Color.Transparent;
            this.seamType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.seamType.DropDownHeight = 200;
            this.seamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seamType.DropDownWidth = 203;
            this.seamType.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamType.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamType.IsDroppedDown = false;
            this.seamType.IsMixedMode = false;
            this.seamType.ItemsArray = new string[0];
            this.seamType.Location = new System.Drawing.Point(15, 48);
            this.seamType.MaxDropDownItems = 8;
            this.seamType.MaxLength = 0;
            this.seamType.Name = "seamType";
            this.seamType.Padding = new System.Windows.Forms.Padding(5);
            this.seamType.SelectedIndex = -1;
            this.seamType.SelectedItem = null;
            this.seamType.Size = new System.Drawing.Size(203, 34);
            this.seamType.Sorted = false;
            this.seamType.TabIndex = 2;
            this.seamType.Tag = "z_seam_type";
            this.seamType.TransparentImage = null;
            this.seamType.UseFocusFrame = true;
            this.seamType.SelectedIndexChanged += new System.EventHandler(this.seamType_SelectedIndexChanged);
            // 
            // seamTypeLabel
            // 
            this.seamTypeLabel.AutoSize = true;
            this.seamTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.seamTypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamTypeLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamTypeLabel.Location = new System.Drawing.Point(12, 32);
            this.seamTypeLabel.Name = "seamTypeLabel";
            this.seamTypeLabel.Size = new System.Drawing.Size(50, 16);
            this.seamTypeLabel.TabIndex = 1;
            this.seamTypeLabel.Text = "Тип шва";
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.Image = global::PolygonX.Properties.Resources.SeamIcon;
            this.pictureBox9.Location = new System.Drawing.Point(15, 2);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(17, 17);
            this.pictureBox9.TabIndex = 75;
            this.pictureBox9.TabStop = false;
            // 
            // seamCaptionLabel
            // 
            this.seamCaptionLabel.AutoSize = true;
            this.seamCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.seamCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seamCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.seamCaptionLabel.Location = new System.Drawing.Point(41, 1);
            this.seamCaptionLabel.Name = "seamCaptionLabel";
            this.seamCaptionLabel.Size = new System.Drawing.Size(99, 18);
            this.seamCaptionLabel.TabIndex = 0;
            this.seamCaptionLabel.Text = "Настройки шва";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox3.Location = new System.Drawing.Point(0, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(233, 1);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 54;
            this.pictureBox3.TabStop = false;
            // 
            // background3
            // 
            this.background3.BackColor = System.Drawing.Color.Transparent;
            this.background3.Location = new System.Drawing.Point(240, 0);
            this.background3.Name = "background3";
            this.background3.Size = new System.Drawing.Size(345, 431);
            this.background3.TabIndex = 2;
            // 
            // background3.WorkingArea
            // 
            this.background3.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.background3.WorkingArea.Controls.Add(this.wallPrintingOrderLabel);
            this.background3.WorkingArea.Controls.Add(this.wallPrintingOrder);
            this.background3.WorkingArea.Controls.Add(this.bottomLayersNozzle);
            this.background3.WorkingArea.Controls.Add(this.topLayersNozzle);
            this.background3.WorkingArea.Controls.Add(this.perimNozzle);
            this.background3.WorkingArea.Controls.Add(this.firstPerimNozzle);
            this.background3.WorkingArea.Controls.Add(this.extPerimNozzle);
            this.background3.WorkingArea.Controls.Add(this.topBottomPattern);
            this.background3.WorkingArea.Controls.Add(this.topBottomWidth);
            this.background3.WorkingArea.Controls.Add(this.bottomLayersCount);
            this.background3.WorkingArea.Controls.Add(this.topLayersCount);
            this.background3.WorkingArea.Controls.Add(this.perimWidth);
            this.background3.WorkingArea.Controls.Add(this.firstPerimWidth);
            this.background3.WorkingArea.Controls.Add(this.extPerimWidth);
            this.background3.WorkingArea.Controls.Add(this.perimsCount);
            this.background3.WorkingArea.Controls.Add(this.bottomLayersNozzleLabel);
            this.background3.WorkingArea.Controls.Add(this.topLayersNozzleLabel);
            this.background3.WorkingArea.Controls.Add(this.topBottomPatternLabel);
            this.background3.WorkingArea.Controls.Add(this.bottomLayersCountLabel);
            this.background3.WorkingArea.Controls.Add(this.topLayersCountLabel);
            this.background3.WorkingArea.Controls.Add(this.topBottomWidthLabel);
            this.background3.WorkingArea.Controls.Add(this.pictureBox11);
            this.background3.WorkingArea.Controls.Add(this.perimNozzleLabel);
            this.background3.WorkingArea.Controls.Add(this.firstPerimNozzleLabel);
            this.background3.WorkingArea.Controls.Add(this.extPerimNozzleLabel);
            this.background3.WorkingArea.Controls.Add(this.perimWidthLabel);
            this.background3.WorkingArea.Controls.Add(this.firstPerimWidthLabel);
            this.background3.WorkingArea.Controls.Add(this.extPerimWidthLabel);
            this.background3.WorkingArea.Controls.Add(this.perimsCountLabel);
            this.background3.WorkingArea.Controls.Add(this.pictureBox8);
            this.background3.WorkingArea.Controls.Add(this.shellCaptionLabel);
            this.background3.WorkingArea.Controls.Add(this.pictureBox2);
            this.background3.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background3.WorkingArea.DoubleBuffer = true;
            this.background3.WorkingArea.IsMyBackgroundDraw = false;
            this.background3.WorkingArea.LeftBottomImage = null;
            this.background3.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background3.WorkingArea.Name = "WorkingArea";
            this.background3.WorkingArea.RightBottomImage = null;
            this.background3.WorkingArea.Size = new System.Drawing.Size(345, 421);
            this.background3.WorkingArea.TabIndex = 2;
            // 
            // wallPrintingOrderLabel
            // 
            this.wallPrintingOrderLabel.AutoSize = true;
            this.wallPrintingOrderLabel.BackColor = System.Drawing.Color.Transparent;
            this.wallPrintingOrderLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wallPrintingOrderLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.wallPrintingOrderLabel.Location = new System.Drawing.Point(124, 46);
            this.wallPrintingOrderLabel.Name = "wallPrintingOrderLabel";
            this.wallPrintingOrderLabel.Size = new System.Drawing.Size(153, 16);
            this.wallPrintingOrderLabel.TabIndex = 3;
            this.wallPrintingOrderLabel.Text = "Порядок печати параметров";
            // 
            // wallPrintingOrder
            // 
            this.wallPrintingOrder.BackColor = System.Drawing.Color.Transparent;
            this.wallPrintingOrder.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.wallPrintingOrder.DropDownHeight = 200;
            this.wallPrintingOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wallPrintingOrder.DropDownWidth = 203;
            this.wallPrintingOrder.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wallPrintingOrder.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.wallPrintingOrder.IsDroppedDown = false;
            this.wallPrintingOrder.IsMixedMode = false;
            this.wallPrintingOrder.ItemsArray = new string[0];
            this.wallPrintingOrder.Location = new System.Drawing.Point(127, 62);
            this.wallPrintingOrder.MaxDropDownItems = 8;
            this.wallPrintingOrder.MaxLength = 0;
            this.wallPrintingOrder.Name = "wallPrintingOrder";
            this.wallPrintingOrder.Padding = new System.Windows.Forms.Padding(5);
            this.wallPrintingOrder.SelectedIndex = -1;
            this.wallPrintingOrder.SelectedItem = null;
            this.wallPrintingOrder.Size = new System.Drawing.Size(203, 34);
            this.wallPrintingOrder.Sorted = false;
            this.wallPrintingOrder.TabIndex = 3;
            this.wallPrintingOrder.Tag = "z_seam_type";
            this.wallPrintingOrder.TransparentImage = null;
            this.wallPrintingOrder.UseFocusFrame = true;
            this.wallPrintingOrder.SelectedIndexChanged += new System.EventHandler(this.wallPrintingOrder_SelectedIndexChanged);
            // 
            // bottomLayersNozzle
            // 
            this.bottomLayersNozzle.BackColor = System.Drawing.Color.Transparent;
            this.bottomLayersNozzle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bottomLayersNozzle.BackgroundImage")));
            this.bottomLayersNozzle.IsMixedMode = false;
            this.bottomLayersNozzle.Location = new System.Drawing.Point(239, 373);
            this.bottomLayersNozzle.Name = "bottomLayersNozzle";
            this.bottomLayersNozzle.Size = new System.Drawing.Size(91, 34);
            this.bottomLayersNozzle.SwitchPosition = PolygonX.view.utils.SwitchPos.spLeft;
            this.bottomLayersNozzle.TabIndex = 27;
            this.bottomLayersNozzle.Tag = "surface_extruder_nr";
            this.bottomLayersNozzle.ValueChanged += new System.EventHandler(this.local_LCSValueChanged);
            // 
            // topLayersNozzle
            // 
            this.topLayersNozzle.BackColor = System.Drawing.Color.Transparent;
            this.topLayersNozzle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topLayersNozzle.BackgroundImage")));
            this.topLayersNozzle.IsMixedMode = false;
            this.topLayersNozzle.Location = new System.Drawing.Point(127, 373);
            this.topLayersNozzle.Name = "topLayersNozzle";
            this.topLayersNozzle.Size = new System.Drawing.Size(91, 34);
            this.topLayersNozzle.SwitchPosition = PolygonX.view.utils.SwitchPos.spLeft;
            this.topLayersNozzle.TabIndex = 26;
            this.topLayersNozzle.Tag = "roofing_extruder_nr";
            this.topLayersNozzle.ValueChanged += new System.EventHandler(this.local_LCSValueChanged);
            // 
            // perimNozzle
            // 
            this.perimNozzle.BackColor = System.Drawing.Color.Transparent;
            this.perimNozzle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("perimNozzle.BackgroundImage")));
            this.perimNozzle.IsMixedMode = false;
            this.perimNozzle.Location = new System.Drawing.Point(239, 210);
            this.perimNozzle.Name = "perimNozzle";
            this.perimNozzle.Size = new System.Drawing.Size(91, 34);
            this.perimNozzle.SwitchPosition = PolygonX.view.utils.SwitchPos.spLeft;
            this.perimNozzle.TabIndex = 15;
            this.perimNozzle.Tag = "wall_x_extruder_nr";
            this.perimNozzle.ValueChanged += new System.EventHandler(this.local_LCSValueChanged);
            // 
            // firstPerimNozzle
            // 
            this.firstPerimNozzle.BackColor = System.Drawing.Color.Transparent;
            this.firstPerimNozzle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("firstPerimNozzle.BackgroundImage")));
            this.firstPerimNozzle.IsMixedMode = false;
            this.firstPerimNozzle.Location = new System.Drawing.Point(127, 210);
            this.firstPerimNozzle.Name = "firstPerimNozzle";
            this.firstPerimNozzle.Size = new System.Drawing.Size(91, 34);
            this.firstPerimNozzle.SwitchPosition = PolygonX.view.utils.SwitchPos.spLeft;
            this.firstPerimNozzle.TabIndex = 14;
            this.firstPerimNozzle.Tag = "wall_1_extruder_nr";
            this.firstPerimNozzle.ValueChanged += new System.EventHandler(this.local_LCSValueChanged);
            // 
            // extPerimNozzle
            // 
            this.extPerimNozzle.BackColor = System.Drawing.Color.Transparent;
            this.extPerimNozzle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("extPerimNozzle.BackgroundImage")));
            this.extPerimNozzle.IsMixedMode = false;
            this.extPerimNozzle.Location = new System.Drawing.Point(15, 210);
            this.extPerimNozzle.Name = "extPerimNozzle";
            this.extPerimNozzle.Size = new System.Drawing.Size(91, 34);
            this.extPerimNozzle.SwitchPosition = PolygonX.view.utils.SwitchPos.spLeft;
            this.extPerimNozzle.TabIndex = 13;
            this.extPerimNozzle.Tag = "wall_0_extruder_nr";
            this.extPerimNozzle.ValueChanged += new System.EventHandler(this.local_LCSValueChanged);
            // 
            // topBottomPattern
            // 
            this.topBottomPattern.BackColor = System.Drawing.Color.Transparent;
            this.topBottomPattern.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.topBottomPattern.DropDownHeight = 200;
            this.topBottomPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.topBottomPattern.DropDownWidth = 91;
            this.topBottomPattern.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topBottomPattern.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.topBottomPattern.IsDroppedDown = false;
            this.topBottomPattern.IsMixedMode = false;
            this.topBottomPattern.ItemsArray = new string[0];
            this.topBottomPattern.Location = new System.Drawing.Point(15, 373);
            this.topBottomPattern.MaxDropDownItems = 8;
            this.topBottomPattern.MaxLength = 0;
            this.topBottomPattern.Name = "topBottomPattern";
            this.topBottomPattern.Padding = new System.Windows.Forms.Padding(5);
            this.topBottomPattern.SelectedIndex = -1;
            this.topBottomPattern.SelectedItem = null;
            this.topBottomPattern.Size = new System.Drawing.Size(91, 34);
            this.topBottomPattern.Sorted = false;
            this.topBottomPattern.TabIndex = 25;
            this.topBottomPattern.Tag = "surface_pattern";
            this.topBottomPattern.TransparentImage = null;
            this.topBottomPattern.UseFocusFrame = true;
            this.topBottomPattern.SelectedIndexChanged += new System.EventHandler(this.local_SelectedIndexChanged);
            // 
            // topBottomWidth
            // 
            this.topBottomWidth.BackColor = System.Drawing.Color.Transparent;
            this.topBottomWidth.DecimalPlaces = 2;
            this.topBottomWidth.ErrorState = false;
            this.topBottomWidth.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.topBottomWidth.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topBottomWidth.FixedText = "мм";
            this.topBottomWidth.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topBottomWidth.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.topBottomWidth.IsMixedMode = false;
            this.topBottomWidth.IsValueBox = true;
            this.topBottomWidth.Location = new System.Drawing.Point(15, 299);
            this.topBottomWidth.Mask = "";
            this.topBottomWidth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.topBottomWidth.MaximumSize = new System.Drawing.Size(0, 34);
            this.topBottomWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.topBottomWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.topBottomWidth.Name = "topBottomWidth";
            this.topBottomWidth.Size = new System.Drawing.Size(91, 34);
            this.topBottomWidth.TabIndex = 19;
            this.topBottomWidth.Tag = "surface_line_width";
            this.topBottomWidth.TextString = "0.50";
            this.topBottomWidth.UseFocusFrame = true;
            this.topBottomWidth.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            this.topBottomWidth.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // bottomLayersCount
            // 
            this.bottomLayersCount.BackColor = System.Drawing.Color.Transparent;
            this.bottomLayersCount.DecimalPlaces = 0;
            this.bottomLayersCount.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bottomLayersCount.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.bottomLayersCount.IsMixedMode = false;
            this.bottomLayersCount.Location = new System.Drawing.Point(239, 299);
            this.bottomLayersCount.Margin = new System.Windows.Forms.Padding(0);
            this.bottomLayersCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.bottomLayersCount.MaximumSize = new System.Drawing.Size(0, 34);
            this.bottomLayersCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.bottomLayersCount.MinimumSize = new System.Drawing.Size(0, 34);
            this.bottomLayersCount.Name = "bottomLayersCount";
            this.bottomLayersCount.Size = new System.Drawing.Size(91, 34);
            this.bottomLayersCount.TabIndex = 21;
            this.bottomLayersCount.Tag = "bottom_layers";
            this.bottomLayersCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.bottomLayersCount.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.bottomLayersCount.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // topLayersCount
            // 
            this.topLayersCount.BackColor = System.Drawing.Color.Transparent;
            this.topLayersCount.DecimalPlaces = 0;
            this.topLayersCount.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topLayersCount.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.topLayersCount.IsMixedMode = false;
            this.topLayersCount.Location = new System.Drawing.Point(127, 299);
            this.topLayersCount.Margin = new System.Windows.Forms.Padding(0);
            this.topLayersCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.topLayersCount.MaximumSize = new System.Drawing.Size(0, 34);
            this.topLayersCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.topLayersCount.MinimumSize = new System.Drawing.Size(0, 34);
            this.topLayersCount.Name = "topLayersCount";
            this.topLayersCount.Size = new System.Drawing.Size(91, 34);
            this.topLayersCount.TabIndex = 20;
            this.topLayersCount.Tag = "top_layers";
            this.topLayersCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.topLayersCount.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.topLayersCount.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // perimWidth
            // 
            this.perimWidth.BackColor = System.Drawing.Color.Transparent;
            this.perimWidth.DecimalPlaces = 2;
            this.perimWidth.ErrorState = false;
            this.perimWidth.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.perimWidth.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimWidth.FixedText = "мм";
            this.perimWidth.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimWidth.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.perimWidth.IsMixedMode = false;
            this.perimWidth.IsValueBox = true;
            this.perimWidth.Location = new System.Drawing.Point(239, 136);
            this.perimWidth.Mask = "";
            this.perimWidth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.perimWidth.MaximumSize = new System.Drawing.Size(0, 34);
            this.perimWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.perimWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.perimWidth.Name = "perimWidth";
            this.perimWidth.Size = new System.Drawing.Size(91, 34);
            this.perimWidth.TabIndex = 9;
            this.perimWidth.Tag = "wall_line_width_x";
            this.perimWidth.TextString = "0.36";
            this.perimWidth.UseFocusFrame = true;
            this.perimWidth.Value = new decimal(new int[] { 36, 0, 0, 131072 });
            this.perimWidth.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // firstPerimWidth
            // 
            this.firstPerimWidth.BackColor = System.Drawing.Color.Transparent;
            this.firstPerimWidth.DecimalPlaces = 2;
            this.firstPerimWidth.ErrorState = false;
            this.firstPerimWidth.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.firstPerimWidth.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstPerimWidth.FixedText = "мм";
            this.firstPerimWidth.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstPerimWidth.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.firstPerimWidth.IsMixedMode = false;
            this.firstPerimWidth.IsValueBox = true;
            this.firstPerimWidth.Location = new System.Drawing.Point(127, 136);
            this.firstPerimWidth.Mask = "";
            this.firstPerimWidth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.firstPerimWidth.MaximumSize = new System.Drawing.Size(0, 34);
            this.firstPerimWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.firstPerimWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.firstPerimWidth.Name = "firstPerimWidth";
            this.firstPerimWidth.Size = new System.Drawing.Size(91, 34);
            this.firstPerimWidth.TabIndex = 8;
            this.firstPerimWidth.Tag = "wall_line_width_1";
            this.firstPerimWidth.TextString = "0.45";
            this.firstPerimWidth.UseFocusFrame = true;
            this.firstPerimWidth.Value = new decimal(new int[] { 45, 0, 0, 131072 });
            this.firstPerimWidth.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // extPerimWidth
            // 
            this.extPerimWidth.BackColor = System.Drawing.Color.Transparent;
            this.extPerimWidth.DecimalPlaces = 2;
            this.extPerimWidth.ErrorState = false;
            this.extPerimWidth.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.extPerimWidth.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extPerimWidth.FixedText = "мм";
            this.extPerimWidth.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extPerimWidth.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.extPerimWidth.IsMixedMode = false;
            this.extPerimWidth.IsValueBox = true;
            this.extPerimWidth.Location = new System.Drawing.Point(15, 136);
            this.extPerimWidth.Mask = "";
            this.extPerimWidth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.extPerimWidth.MaximumSize = new System.Drawing.Size(0, 34);
            this.extPerimWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.extPerimWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.extPerimWidth.Name = "extPerimWidth";
            this.extPerimWidth.Size = new System.Drawing.Size(91, 34);
            this.extPerimWidth.TabIndex = 7;
            this.extPerimWidth.Tag = "wall_line_width_0";
            this.extPerimWidth.TextString = "0.36";
            this.extPerimWidth.UseFocusFrame = true;
            this.extPerimWidth.Value = new decimal(new int[] { 36, 0, 0, 131072 });
            this.extPerimWidth.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // perimsCount
            // 
            this.perimsCount.BackColor = System.Drawing.Color.Transparent;
            this.perimsCount.DecimalPlaces = 1;
            this.perimsCount.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimsCount.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.perimsCount.IsMixedMode = false;
            this.perimsCount.Location = new System.Drawing.Point(15, 62);
            this.perimsCount.Margin = new System.Windows.Forms.Padding(0);
            this.perimsCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.perimsCount.MaximumSize = new System.Drawing.Size(0, 34);
            this.perimsCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.perimsCount.MinimumSize = new System.Drawing.Size(0, 34);
            this.perimsCount.Name = "perimsCount";
            this.perimsCount.Size = new System.Drawing.Size(91, 34);
            this.perimsCount.TabIndex = 2;
            this.perimsCount.Tag = "wall_line_count";
            this.perimsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.perimsCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.perimsCount.ValueChanged += new System.EventHandler(this.perimsCount_ValueChanged);
            // 
            // bottomLayersNozzleLabel
            // 
            this.bottomLayersNozzleLabel.BackColor = System.Drawing.Color.Transparent;
            this.bottomLayersNozzleLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bottomLayersNozzleLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.bottomLayersNozzleLabel.Location = new System.Drawing.Point(236, 342);
            this.bottomLayersNozzleLabel.Name = "bottomLayersNozzleLabel";
            this.bottomLayersNozzleLabel.Size = new System.Drawing.Size(97, 32);
            this.bottomLayersNozzleLabel.TabIndex = 24;
            this.bottomLayersNozzleLabel.Text = "Сопло для нижних слоёв";
            // 
            // topLayersNozzleLabel
            // 
            this.topLayersNozzleLabel.BackColor = System.Drawing.Color.Transparent;
            this.topLayersNozzleLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topLayersNozzleLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.topLayersNozzleLabel.Location = new System.Drawing.Point(124, 342);
            this.topLayersNozzleLabel.Name = "topLayersNozzleLabel";
            this.topLayersNozzleLabel.Size = new System.Drawing.Size(97, 32);
            this.topLayersNozzleLabel.TabIndex = 23;
            this.topLayersNozzleLabel.Text = "Сопло для верхних слоёв";
            // 
            // topBottomPatternLabel
            // 
            this.topBottomPatternLabel.BackColor = System.Drawing.Color.Transparent;
            this.topBottomPatternLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topBottomPatternLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.topBottomPatternLabel.Location = new System.Drawing.Point(12, 342);
            this.topBottomPatternLabel.Name = "topBottomPatternLabel";
            this.topBottomPatternLabel.Size = new System.Drawing.Size(97, 32);
            this.topBottomPatternLabel.TabIndex = 22;
            this.topBottomPatternLabel.Text = "Рисунок заливки";
            // 
            // bottomLayersCountLabel
            // 
            this.bottomLayersCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.bottomLayersCountLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bottomLayersCountLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.bottomLayersCountLabel.Location = new System.Drawing.Point(236, 268);
            this.bottomLayersCountLabel.Name = "bottomLayersCountLabel";
            this.bottomLayersCountLabel.Size = new System.Drawing.Size(97, 32);
            this.bottomLayersCountLabel.TabIndex = 18;
            this.bottomLayersCountLabel.Text = "Количество нижних слоёв";
            // 
            // topLayersCountLabel
            // 
            this.topLayersCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.topLayersCountLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topLayersCountLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.topLayersCountLabel.Location = new System.Drawing.Point(124, 268);
            this.topLayersCountLabel.Name = "topLayersCountLabel";
            this.topLayersCountLabel.Size = new System.Drawing.Size(97, 32);
            this.topLayersCountLabel.TabIndex = 17;
            this.topLayersCountLabel.Text = "Количество верхних слоёв";
            // 
            // topBottomWidthLabel
            // 
            this.topBottomWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.topBottomWidthLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topBottomWidthLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.topBottomWidthLabel.Location = new System.Drawing.Point(12, 268);
            this.topBottomWidthLabel.Name = "topBottomWidthLabel";
            this.topBottomWidthLabel.Size = new System.Drawing.Size(97, 32);
            this.topBottomWidthLabel.TabIndex = 16;
            this.topBottomWidthLabel.Text = "Ширина линии верх/нижн слоёв";
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox11.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox11.Location = new System.Drawing.Point(0, 259);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(345, 1);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 85;
            this.pictureBox11.TabStop = false;
            // 
            // perimNozzleLabel
            // 
            this.perimNozzleLabel.BackColor = System.Drawing.Color.Transparent;
            this.perimNozzleLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimNozzleLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.perimNozzleLabel.Location = new System.Drawing.Point(236, 179);
            this.perimNozzleLabel.Name = "perimNozzleLabel";
            this.perimNozzleLabel.Size = new System.Drawing.Size(105, 32);
            this.perimNozzleLabel.TabIndex = 12;
            this.perimNozzleLabel.Text = "Сопло для остальных перим.";
            // 
            // firstPerimNozzleLabel
            // 
            this.firstPerimNozzleLabel.BackColor = System.Drawing.Color.Transparent;
            this.firstPerimNozzleLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstPerimNozzleLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.firstPerimNozzleLabel.Location = new System.Drawing.Point(124, 179);
            this.firstPerimNozzleLabel.Name = "firstPerimNozzleLabel";
            this.firstPerimNozzleLabel.Size = new System.Drawing.Size(97, 32);
            this.firstPerimNozzleLabel.TabIndex = 11;
            this.firstPerimNozzleLabel.Text = "Сопло для первого перим.";
            // 
            // extPerimNozzleLabel
            // 
            this.extPerimNozzleLabel.BackColor = System.Drawing.Color.Transparent;
            this.extPerimNozzleLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extPerimNozzleLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.extPerimNozzleLabel.Location = new System.Drawing.Point(12, 179);
            this.extPerimNozzleLabel.Name = "extPerimNozzleLabel";
            this.extPerimNozzleLabel.Size = new System.Drawing.Size(97, 32);
            this.extPerimNozzleLabel.TabIndex = 10;
            this.extPerimNozzleLabel.Text = "Сопло для внешнего перим.";
            // 
            // perimWidthLabel
            // 
            this.perimWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.perimWidthLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimWidthLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.perimWidthLabel.Location = new System.Drawing.Point(236, 105);
            this.perimWidthLabel.Name = "perimWidthLabel";
            this.perimWidthLabel.Size = new System.Drawing.Size(105, 32);
            this.perimWidthLabel.TabIndex = 6;
            this.perimWidthLabel.Text = "Ширина линии остальных перим.";
            // 
            // firstPerimWidthLabel
            // 
            this.firstPerimWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.firstPerimWidthLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstPerimWidthLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.firstPerimWidthLabel.Location = new System.Drawing.Point(124, 105);
            this.firstPerimWidthLabel.Name = "firstPerimWidthLabel";
            this.firstPerimWidthLabel.Size = new System.Drawing.Size(97, 32);
            this.firstPerimWidthLabel.TabIndex = 5;
            this.firstPerimWidthLabel.Text = "Ширина линии первого перим.";
            // 
            // extPerimWidthLabel
            // 
            this.extPerimWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.extPerimWidthLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extPerimWidthLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.extPerimWidthLabel.Location = new System.Drawing.Point(12, 105);
            this.extPerimWidthLabel.Name = "extPerimWidthLabel";
            this.extPerimWidthLabel.Size = new System.Drawing.Size(97, 32);
            this.extPerimWidthLabel.TabIndex = 4;
            this.extPerimWidthLabel.Text = "Ширина линии внешнего перим.";
            // 
            // perimsCountLabel
            // 
            this.perimsCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.perimsCountLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimsCountLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.perimsCountLabel.Location = new System.Drawing.Point(12, 31);
            this.perimsCountLabel.Name = "perimsCountLabel";
            this.perimsCountLabel.Size = new System.Drawing.Size(97, 32);
            this.perimsCountLabel.TabIndex = 1;
            this.perimsCountLabel.Text = "Количество периметров";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Image = global::PolygonX.Properties.Resources.ShellIcon;
            this.pictureBox8.Location = new System.Drawing.Point(15, 2);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(17, 17);
            this.pictureBox8.TabIndex = 75;
            this.pictureBox8.TabStop = false;
            // 
            // shellCaptionLabel
            // 
            this.shellCaptionLabel.AutoSize = true;
            this.shellCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.shellCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shellCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.shellCaptionLabel.Location = new System.Drawing.Point(41, 1);
            this.shellCaptionLabel.Name = "shellCaptionLabel";
            this.shellCaptionLabel.Size = new System.Drawing.Size(139, 18);
            this.shellCaptionLabel.TabIndex = 0;
            this.shellCaptionLabel.Text = "Внешняя поверхность";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox2.Location = new System.Drawing.Point(0, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(345, 1);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 54;
            this.pictureBox2.TabStop = false;
            // 
            // background2
            // 
            this.background2.BackColor = System.Drawing.Color.Transparent;
            this.background2.Location = new System.Drawing.Point(0, 110);
            this.background2.Name = "background2";
            this.background2.Size = new System.Drawing.Size(233, 360);
            this.background2.TabIndex = 1;
            // 
            // background2.WorkingArea
            // 
            this.background2.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.background2.WorkingArea.Controls.Add(this.zigzagInfillConnect);
            this.background2.WorkingArea.Controls.Add(this.infillNozzle);
            this.background2.WorkingArea.Controls.Add(this.infillPattern);
            this.background2.WorkingArea.Controls.Add(this.infillLayersFreq);
            this.background2.WorkingArea.Controls.Add(this.skinOverlap);
            this.background2.WorkingArea.Controls.Add(this.perimOverlap);
            this.background2.WorkingArea.Controls.Add(this.infillDensity);
            this.background2.WorkingArea.Controls.Add(this.infillWidth);
            this.background2.WorkingArea.Controls.Add(this.infillNozzleLabel);
            this.background2.WorkingArea.Controls.Add(this.infillLayersFreqLabel);
            this.background2.WorkingArea.Controls.Add(this.skinOverlapLabel);
            this.background2.WorkingArea.Controls.Add(this.perimOverlapLabel);
            this.background2.WorkingArea.Controls.Add(this.infillPatternLabel);
            this.background2.WorkingArea.Controls.Add(this.infillDensityLabel);
            this.background2.WorkingArea.Controls.Add(this.infillWidthLabel);
            this.background2.WorkingArea.Controls.Add(this.pictureBox6);
            this.background2.WorkingArea.Controls.Add(this.infillCaptionLabel);
            this.background2.WorkingArea.Controls.Add(this.pictureBox1);
            this.background2.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background2.WorkingArea.DoubleBuffer = true;
            this.background2.WorkingArea.IsMyBackgroundDraw = false;
            this.background2.WorkingArea.LeftBottomImage = null;
            this.background2.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background2.WorkingArea.Name = "WorkingArea";
            this.background2.WorkingArea.RightBottomImage = null;
            this.background2.WorkingArea.Size = new System.Drawing.Size(233, 350);
            this.background2.WorkingArea.TabIndex = 2;
            // 
            // zigzagInfillConnect
            // 
            this.zigzagInfillConnect.AutoSize = true;
            this.zigzagInfillConnect.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.zigzagInfillConnect.FlatAppearance.BorderSize = 0;
            this.zigzagInfillConnect.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zigzagInfillConnect.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.zigzagInfillConnect.IsMixedMode = false;
            this.zigzagInfillConnect.Location = new System.Drawing.Point(15, 300);
            this.zigzagInfillConnect.Name = "zigzagInfillConnect";
            this.zigzagInfillConnect.Size = new System.Drawing.Size(208, 22);
            this.zigzagInfillConnect.TabIndex = 15;
            this.zigzagInfillConnect.Tag = "zig_zaggify_infill";
            this.zigzagInfillConnect.Text = "Соединять линии заполнения";
            this.zigzagInfillConnect.UseVisualStyleBackColor = false;
            this.zigzagInfillConnect.CheckedChanged += new System.EventHandler(this.local_CheckedChanged);
            // 
            // infillNozzle
            // 
            this.infillNozzle.BackColor = System.Drawing.Color.Transparent;
            this.infillNozzle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infillNozzle.BackgroundImage")));
            this.infillNozzle.IsMixedMode = false;
            this.infillNozzle.Location = new System.Drawing.Point(127, 245);
            this.infillNozzle.Name = "infillNozzle";
            this.infillNozzle.Size = new System.Drawing.Size(91, 34);
            this.infillNozzle.SwitchPosition = PolygonX.view.utils.SwitchPos.spLeft;
            this.infillNozzle.TabIndex = 14;
            this.infillNozzle.Tag = "infill_extruder_nr";
            this.infillNozzle.ValueChanged += new System.EventHandler(this.local_LCSValueChanged);
            // 
            // infillPattern
            // 
            this.infillPattern.BackColor = System.Drawing.Color.Transparent;
            this.infillPattern.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.infillPattern.DropDownHeight = 200;
            this.infillPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.infillPattern.DropDownWidth = 203;
            this.infillPattern.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillPattern.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillPattern.IsDroppedDown = false;
            this.infillPattern.IsMixedMode = false;
            this.infillPattern.ItemsArray = new string[0];
            this.infillPattern.Location = new System.Drawing.Point(15, 110);
            this.infillPattern.MaxDropDownItems = 8;
            this.infillPattern.MaxLength = 0;
            this.infillPattern.Name = "infillPattern";
            this.infillPattern.Padding = new System.Windows.Forms.Padding(5);
            this.infillPattern.SelectedIndex = -1;
            this.infillPattern.SelectedItem = null;
            this.infillPattern.Size = new System.Drawing.Size(203, 34);
            this.infillPattern.Sorted = false;
            this.infillPattern.TabIndex = 6;
            this.infillPattern.Tag = "infill_pattern";
            this.infillPattern.TransparentImage = null;
            this.infillPattern.UseFocusFrame = true;
            this.infillPattern.SelectedIndexChanged += new System.EventHandler(this.infillPattern_SelectedIndexChanged);
            // 
            // infillLayersFreq
            // 
            this.infillLayersFreq.BackColor = System.Drawing.Color.Transparent;
            this.infillLayersFreq.DecimalPlaces = 0;
            this.infillLayersFreq.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillLayersFreq.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.infillLayersFreq.IsMixedMode = false;
            this.infillLayersFreq.Location = new System.Drawing.Point(15, 245);
            this.infillLayersFreq.Margin = new System.Windows.Forms.Padding(0);
            this.infillLayersFreq.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.infillLayersFreq.MaximumSize = new System.Drawing.Size(0, 34);
            this.infillLayersFreq.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.infillLayersFreq.MinimumSize = new System.Drawing.Size(0, 34);
            this.infillLayersFreq.Name = "infillLayersFreq";
            this.infillLayersFreq.Size = new System.Drawing.Size(91, 34);
            this.infillLayersFreq.TabIndex = 13;
            this.infillLayersFreq.Tag = "infill_sparse_thickness";
            this.infillLayersFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.infillLayersFreq.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.infillLayersFreq.ValueChanged += new System.EventHandler(this.infillLayersFreq_ValueChanged);
            // 
            // skinOverlap
            // 
            this.skinOverlap.BackColor = System.Drawing.Color.Transparent;
            this.skinOverlap.DecimalPlaces = 0;
            this.skinOverlap.ErrorState = false;
            this.skinOverlap.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.skinOverlap.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinOverlap.FixedText = "%";
            this.skinOverlap.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinOverlap.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.skinOverlap.IsMixedMode = false;
            this.skinOverlap.IsValueBox = true;
            this.skinOverlap.Location = new System.Drawing.Point(127, 184);
            this.skinOverlap.Mask = "";
            this.skinOverlap.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.skinOverlap.MaximumSize = new System.Drawing.Size(0, 34);
            this.skinOverlap.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.skinOverlap.MinimumSize = new System.Drawing.Size(0, 34);
            this.skinOverlap.Name = "skinOverlap";
            this.skinOverlap.Size = new System.Drawing.Size(91, 34);
            this.skinOverlap.TabIndex = 10;
            this.skinOverlap.Tag = "skin_overlap";
            this.skinOverlap.TextString = "0";
            this.skinOverlap.UseFocusFrame = true;
            this.skinOverlap.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.skinOverlap.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // perimOverlap
            // 
            this.perimOverlap.BackColor = System.Drawing.Color.Transparent;
            this.perimOverlap.DecimalPlaces = 0;
            this.perimOverlap.ErrorState = false;
            this.perimOverlap.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.perimOverlap.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimOverlap.FixedText = "%";
            this.perimOverlap.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimOverlap.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.perimOverlap.IsMixedMode = false;
            this.perimOverlap.IsValueBox = true;
            this.perimOverlap.Location = new System.Drawing.Point(15, 184);
            this.perimOverlap.Mask = "";
            this.perimOverlap.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.perimOverlap.MaximumSize = new System.Drawing.Size(0, 34);
            this.perimOverlap.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.perimOverlap.MinimumSize = new System.Drawing.Size(0, 34);
            this.perimOverlap.Name = "perimOverlap";
            this.perimOverlap.Size = new System.Drawing.Size(91, 34);
            this.perimOverlap.TabIndex = 9;
            this.perimOverlap.Tag = "infill_overlap";
            this.perimOverlap.TextString = "0";
            this.perimOverlap.UseFocusFrame = true;
            this.perimOverlap.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.perimOverlap.ValueChanged += new System.EventHandler(this.perimOverlap_ValueChanged);
            // 
            // infillDensity
            // 
            this.infillDensity.BackColor = System.Drawing.Color.Transparent;
            this.infillDensity.DecimalPlaces = 0;
            this.infillDensity.ErrorState = false;
            this.infillDensity.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.infillDensity.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillDensity.FixedText = "%";
            this.infillDensity.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillDensity.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.infillDensity.IsMixedMode = false;
            this.infillDensity.IsValueBox = true;
            this.infillDensity.Location = new System.Drawing.Point(127, 49);
            this.infillDensity.Mask = "";
            this.infillDensity.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.infillDensity.MaximumSize = new System.Drawing.Size(0, 34);
            this.infillDensity.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.infillDensity.MinimumSize = new System.Drawing.Size(0, 34);
            this.infillDensity.Name = "infillDensity";
            this.infillDensity.Size = new System.Drawing.Size(91, 34);
            this.infillDensity.TabIndex = 4;
            this.infillDensity.Tag = "infill_sparse_density";
            this.infillDensity.TextString = "20";
            this.infillDensity.UseFocusFrame = true;
            this.infillDensity.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.infillDensity.ValueChanged += new System.EventHandler(this.infillDensity_ValueChanged);
            // 
            // infillWidth
            // 
            this.infillWidth.BackColor = System.Drawing.Color.Transparent;
            this.infillWidth.DecimalPlaces = 2;
            this.infillWidth.ErrorState = false;
            this.infillWidth.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.infillWidth.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillWidth.FixedText = "мм";
            this.infillWidth.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillWidth.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.infillWidth.IsMixedMode = false;
            this.infillWidth.IsValueBox = true;
            this.infillWidth.Location = new System.Drawing.Point(15, 49);
            this.infillWidth.Mask = "";
            this.infillWidth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.infillWidth.MaximumSize = new System.Drawing.Size(0, 34);
            this.infillWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.infillWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.infillWidth.Name = "infillWidth";
            this.infillWidth.Size = new System.Drawing.Size(91, 34);
            this.infillWidth.TabIndex = 3;
            this.infillWidth.Tag = "infill_line_width";
            this.infillWidth.TextString = "0.45";
            this.infillWidth.UseFocusFrame = true;
            this.infillWidth.Value = new decimal(new int[] { 45, 0, 0, 131072 });
            this.infillWidth.ValueChanged += new System.EventHandler(this.local_ValueChanged);
            // 
            // infillNozzleLabel
            // 
            this.infillNozzleLabel.AutoSize = true;
            this.infillNozzleLabel.BackColor = System.Drawing.Color.Transparent;
            this.infillNozzleLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillNozzleLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillNozzleLabel.Location = new System.Drawing.Point(124, 229);
            this.infillNozzleLabel.Name = "infillNozzleLabel";
            this.infillNozzleLabel.Size = new System.Drawing.Size(72, 16);
            this.infillNozzleLabel.TabIndex = 12;
            this.infillNozzleLabel.Text = "Выбор сопла";
            // 
            // infillLayersFreqLabel
            // 
            this.infillLayersFreqLabel.AutoSize = true;
            this.infillLayersFreqLabel.BackColor = System.Drawing.Color.Transparent;
            this.infillLayersFreqLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillLayersFreqLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillLayersFreqLabel.Location = new System.Drawing.Point(12, 229);
            this.infillLayersFreqLabel.Name = "infillLayersFreqLabel";
            this.infillLayersFreqLabel.Size = new System.Drawing.Size(92, 16);
            this.infillLayersFreqLabel.TabIndex = 11;
            this.infillLayersFreqLabel.Text = "Кратность слоёв";
            // 
            // skinOverlapLabel
            // 
            this.skinOverlapLabel.BackColor = System.Drawing.Color.Transparent;
            this.skinOverlapLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinOverlapLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.skinOverlapLabel.Location = new System.Drawing.Point(124, 153);
            this.skinOverlapLabel.Name = "skinOverlapLabel";
            this.skinOverlapLabel.Size = new System.Drawing.Size(97, 32);
            this.skinOverlapLabel.TabIndex = 8;
            this.skinOverlapLabel.Text = "Пересечение с оболочкой";
            // 
            // perimOverlapLabel
            // 
            this.perimOverlapLabel.BackColor = System.Drawing.Color.Transparent;
            this.perimOverlapLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.perimOverlapLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.perimOverlapLabel.Location = new System.Drawing.Point(12, 153);
            this.perimOverlapLabel.Name = "perimOverlapLabel";
            this.perimOverlapLabel.Size = new System.Drawing.Size(97, 32);
            this.perimOverlapLabel.TabIndex = 7;
            this.perimOverlapLabel.Text = "Пересечение с периметрами";
            // 
            // infillPatternLabel
            // 
            this.infillPatternLabel.AutoSize = true;
            this.infillPatternLabel.BackColor = System.Drawing.Color.Transparent;
            this.infillPatternLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillPatternLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillPatternLabel.Location = new System.Drawing.Point(12, 94);
            this.infillPatternLabel.Name = "infillPatternLabel";
            this.infillPatternLabel.Size = new System.Drawing.Size(110, 16);
            this.infillPatternLabel.TabIndex = 5;
            this.infillPatternLabel.Text = "Рисунок заполнения";
            // 
            // infillDensityLabel
            // 
            this.infillDensityLabel.AutoSize = true;
            this.infillDensityLabel.BackColor = System.Drawing.Color.Transparent;
            this.infillDensityLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillDensityLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillDensityLabel.Location = new System.Drawing.Point(124, 33);
            this.infillDensityLabel.Name = "infillDensityLabel";
            this.infillDensityLabel.Size = new System.Drawing.Size(60, 16);
            this.infillDensityLabel.TabIndex = 2;
            this.infillDensityLabel.Text = "Плотность";
            // 
            // infillWidthLabel
            // 
            this.infillWidthLabel.AutoSize = true;
            this.infillWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.infillWidthLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillWidthLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillWidthLabel.Location = new System.Drawing.Point(12, 33);
            this.infillWidthLabel.Name = "infillWidthLabel";
            this.infillWidthLabel.Size = new System.Drawing.Size(81, 16);
            this.infillWidthLabel.TabIndex = 1;
            this.infillWidthLabel.Text = "Ширина линии";
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::PolygonX.Properties.Resources.InfillIcon;
            this.pictureBox6.Location = new System.Drawing.Point(15, 2);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(17, 17);
            this.pictureBox6.TabIndex = 73;
            this.pictureBox6.TabStop = false;
            // 
            // infillCaptionLabel
            // 
            this.infillCaptionLabel.AutoSize = true;
            this.infillCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.infillCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.infillCaptionLabel.Location = new System.Drawing.Point(41, 1);
            this.infillCaptionLabel.Name = "infillCaptionLabel";
            this.infillCaptionLabel.Size = new System.Drawing.Size(149, 18);
            this.infillCaptionLabel.TabIndex = 0;
            this.infillCaptionLabel.Text = "Внутреннее заполнение";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox1.Location = new System.Drawing.Point(0, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(233, 1);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // background1
            // 
            this.background1.BackColor = System.Drawing.Color.Transparent;
            this.background1.Location = new System.Drawing.Point(0, 0);
            this.background1.Name = "background1";
            this.background1.Size = new System.Drawing.Size(233, 103);
            this.background1.TabIndex = 0;
            // 
            // background1.WorkingArea
            // 
            this.background1.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.background1.WorkingArea.Controls.Add(this.pictureBox5);
            this.background1.WorkingArea.Controls.Add(this.resolutionCaptionLabel);
            this.background1.WorkingArea.Controls.Add(this.firstLayerHeightLabel);
            this.background1.WorkingArea.Controls.Add(this.layerHeightLabel);
            this.background1.WorkingArea.Controls.Add(this.firstLayerHeight);
            this.background1.WorkingArea.Controls.Add(this.layerHeight);
            this.background1.WorkingArea.Controls.Add(this.pictureBox7);
            this.background1.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background1.WorkingArea.DoubleBuffer = true;
            this.background1.WorkingArea.IsMyBackgroundDraw = false;
            this.background1.WorkingArea.LeftBottomImage = null;
            this.background1.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background1.WorkingArea.Name = "WorkingArea";
            this.background1.WorkingArea.RightBottomImage = null;
            this.background1.WorkingArea.Size = new System.Drawing.Size(233, 93);
            this.background1.WorkingArea.TabIndex = 2;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Image = global::PolygonX.Properties.Resources.ResolutionIcon;
            this.pictureBox5.Location = new System.Drawing.Point(15, 2);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(17, 17);
            this.pictureBox5.TabIndex = 71;
            this.pictureBox5.TabStop = false;
            // 
            // resolutionCaptionLabel
            // 
            this.resolutionCaptionLabel.AutoSize = true;
            this.resolutionCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.resolutionCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.resolutionCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.resolutionCaptionLabel.Location = new System.Drawing.Point(41, 1);
            this.resolutionCaptionLabel.Name = "resolutionCaptionLabel";
            this.resolutionCaptionLabel.Size = new System.Drawing.Size(125, 18);
            this.resolutionCaptionLabel.TabIndex = 0;
            this.resolutionCaptionLabel.Text = "Разрешение печати";
            // 
            // firstLayerHeightLabel
            // 
            this.firstLayerHeightLabel.AutoSize = true;
            this.firstLayerHeightLabel.BackColor = System.Drawing.Color.Transparent;
            this.firstLayerHeightLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstLayerHeightLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.firstLayerHeightLabel.Location = new System.Drawing.Point(124, 33);
            this.firstLayerHeightLabel.Name = "firstLayerHeightLabel";
            this.firstLayerHeightLabel.Size = new System.Drawing.Size(73, 16);
            this.firstLayerHeightLabel.TabIndex = 2;
            this.firstLayerHeightLabel.Text = "Первый слой";
            // 
            // layerHeightLabel
            // 
            this.layerHeightLabel.AutoSize = true;
            this.layerHeightLabel.BackColor = System.Drawing.Color.Transparent;
            this.layerHeightLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.layerHeightLabel.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.layerHeightLabel.Location = new System.Drawing.Point(12, 33);
            this.layerHeightLabel.Name = "layerHeightLabel";
            this.layerHeightLabel.Size = new System.Drawing.Size(70, 16);
            this.layerHeightLabel.TabIndex = 1;
            this.layerHeightLabel.Text = "Высота слоя";
            // 
            // firstLayerHeight
            // 
            this.firstLayerHeight.BackColor = System.Drawing.Color.Transparent;
            this.firstLayerHeight.DecimalPlaces = 2;
            this.firstLayerHeight.ErrorState = false;
            this.firstLayerHeight.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.firstLayerHeight.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstLayerHeight.FixedText = "мм";
            this.firstLayerHeight.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstLayerHeight.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.firstLayerHeight.IsMixedMode = false;
            this.firstLayerHeight.IsValueBox = true;
            this.firstLayerHeight.Location = new System.Drawing.Point(127, 49);
            this.firstLayerHeight.Mask = "";
            this.firstLayerHeight.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.firstLayerHeight.MaximumSize = new System.Drawing.Size(0, 34);
            this.firstLayerHeight.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.firstLayerHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.firstLayerHeight.Name = "firstLayerHeight";
            this.firstLayerHeight.Size = new System.Drawing.Size(91, 34);
            this.firstLayerHeight.TabIndex = 4;
            this.firstLayerHeight.Tag = "layer_height_0";
            this.firstLayerHeight.TextString = "0.20";
            this.firstLayerHeight.UseFocusFrame = true;
            this.firstLayerHeight.Value = new decimal(new int[] { 2, 0, 0, 65536 });
            this.firstLayerHeight.ValueChanged += new System.EventHandler(this.global_ValueChanged);
            // 
            // layerHeight
            // 
            this.layerHeight.BackColor = System.Drawing.Color.Transparent;
            this.layerHeight.DecimalPlaces = 2;
            this.layerHeight.ErrorState = false;
            this.layerHeight.FixedColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.layerHeight.FixedFont = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.layerHeight.FixedText = "мм";
            this.layerHeight.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.layerHeight.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.layerHeight.IsMixedMode = false;
            this.layerHeight.IsValueBox = true;
            this.layerHeight.Location = new System.Drawing.Point(15, 49);
            this.layerHeight.Mask = "";
            this.layerHeight.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.layerHeight.MaximumSize = new System.Drawing.Size(0, 34);
            this.layerHeight.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.layerHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.layerHeight.Name = "layerHeight";
            this.layerHeight.Size = new System.Drawing.Size(91, 34);
            this.layerHeight.TabIndex = 3;
            this.layerHeight.Tag = "layer_height";
            this.layerHeight.TextString = "0.20";
            this.layerHeight.UseFocusFrame = true;
            this.layerHeight.Value = new decimal(new int[] { 2, 0, 0, 65536 });
            this.layerHeight.ValueChanged += new System.EventHandler(this.global_ValueChanged);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox7.Location = new System.Drawing.Point(0, 26);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(233, 1);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 53;
            this.pictureBox7.TabStop = false;
            // 
            // VelraNixPrintResolutionTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.background4);
            this.Controls.Add(this.background3);
            this.Controls.Add(this.background2);
            this.Controls.Add(this.background1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VelraNixPrintResolutionTab";
            this.Size = new System.Drawing.Size(825, 470);
            this.background4.WorkingArea.ResumeLayout(false);
            this.background4.WorkingArea.PerformLayout();
            this.background4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.background3.WorkingArea.ResumeLayout(false);
            this.background3.WorkingArea.PerformLayout();
            this.background3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.background2.WorkingArea.ResumeLayout(false);
            this.background2.WorkingArea.PerformLayout();
            this.background2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.background1.WorkingArea.ResumeLayout(false);
            this.background1.WorkingArea.PerformLayout();
            this.background1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PolygonX.view.utils.Background background1;
        private PolygonX.view.utils.Background background2;
        private PolygonX.view.utils.Background background3;
        private PolygonX.view.utils.Background background4;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label firstLayerHeightLabel;
        private System.Windows.Forms.Label layerHeightLabel;
        private PolygonX.view.utils.MyTextBox firstLayerHeight;
        private PolygonX.view.utils.MyTextBox layerHeight;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label resolutionCaptionLabel;
        private PolygonX.view.utils.CustomComboBoxBN infillPattern;
        private PolygonX.view.utils.MyNumericUpDown infillLayersFreq;
        private PolygonX.view.utils.MyTextBox skinOverlap;
        private PolygonX.view.utils.MyTextBox perimOverlap;
        private PolygonX.view.utils.MyTextBox infillDensity;
        private PolygonX.view.utils.MyTextBox infillWidth;
        private System.Windows.Forms.Label infillNozzleLabel;
        private System.Windows.Forms.Label infillLayersFreqLabel;
        private System.Windows.Forms.Label skinOverlapLabel;
        private System.Windows.Forms.Label perimOverlapLabel;
        private System.Windows.Forms.Label infillPatternLabel;
        private System.Windows.Forms.Label infillDensityLabel;
        private System.Windows.Forms.Label infillWidthLabel;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label infillCaptionLabel;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label shellCaptionLabel;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label seamCaptionLabel;
        private PolygonX.view.utils.CustomComboBoxBN seamType;
        private System.Windows.Forms.Label seamTypeLabel;
        private System.Windows.Forms.Label bottomLayersNozzleLabel;
        private System.Windows.Forms.Label topLayersNozzleLabel;
        private System.Windows.Forms.Label topBottomPatternLabel;
        private System.Windows.Forms.Label bottomLayersCountLabel;
        private System.Windows.Forms.Label topLayersCountLabel;
        private System.Windows.Forms.Label topBottomWidthLabel;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label perimNozzleLabel;
        private System.Windows.Forms.Label firstPerimNozzleLabel;
        private System.Windows.Forms.Label extPerimNozzleLabel;
        private System.Windows.Forms.Label perimWidthLabel;
        private System.Windows.Forms.Label firstPerimWidthLabel;
        private System.Windows.Forms.Label extPerimWidthLabel;
        private System.Windows.Forms.Label perimsCountLabel;
        private System.Windows.Forms.Label seamAlignmentLabel;
        private PolygonX.view.utils.CustomComboBoxBN topBottomPattern;
        private PolygonX.view.utils.MyTextBox topBottomWidth;
        private PolygonX.view.utils.MyNumericUpDown bottomLayersCount;
        private PolygonX.view.utils.MyNumericUpDown topLayersCount;
        private PolygonX.view.utils.MyTextBox perimWidth;
        private PolygonX.view.utils.MyTextBox firstPerimWidth;
        private PolygonX.view.utils.MyTextBox extPerimWidth;
        private PolygonX.view.utils.MyNumericUpDown perimsCount;
        private PolygonX.view.utils.LargeCustomSwitch infillNozzle;
        private PolygonX.view.utils.LargeCustomSwitch bottomLayersNozzle;
        private PolygonX.view.utils.LargeCustomSwitch topLayersNozzle;
        private PolygonX.view.utils.LargeCustomSwitch perimNozzle;
        private PolygonX.view.utils.LargeCustomSwitch firstPerimNozzle;
        private PolygonX.view.utils.LargeCustomSwitch extPerimNozzle;
        private PolygonX.view.utils.RoundSwitchControl seamAlignment;
        private PolygonX.view.utils.CustomComboBoxBN seamUsingCorners;
        private System.Windows.Forms.Label wallPrintingOrderLabel;
        private PolygonX.view.utils.CustomComboBoxBN wallPrintingOrder;
        private System.Windows.Forms.ToolTip resolutionToolTip;
        private System.Windows.Forms.Label seamCrossLabel;
        private System.Windows.Forms.Label seamUsingCornersLabel;
        private PolygonX.view.utils.CustomComboBoxBN seamCross;
        private PolygonX.view.utils.CustomCheckBox zigzagInfillConnect;
        private System.Windows.Forms.Label seamHideValueLabel;
        private PolygonX.view.utils.MyTextBox seamHideValue;
    }
}
