namespace PolygonX
{
    partial class Main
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

        #region Windows Form Designer generated code

        /// <summary>
        /// The window: menu, header and the mode buttons on top; on the left the side panel of the
        /// mode (model list, task editor or task base); on the right the 3D view with the layer
        /// slider and the toolpath colours, or the printer tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EduMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HeaderPanel = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.printerTypeCombo = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.activationLabel = new PolygonX.view.utils.ActivationLabel();
            this.left_panel = new System.Windows.Forms.Panel();
            this.tabModel = new System.Windows.Forms.Panel();
            this.navigationPanel = new PolygonX.view.utils.NavigationPanel();
            this.tabPage3DView = new System.Windows.Forms.Panel();
            this.slider = new PolygonX.view.utils.VerticalSlider();
            this.colorsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.firstNozzleColor = new PolygonX.utils.ColorCheckBox();
            this.secondNozzleColor = new PolygonX.utils.ColorCheckBox();
            this.extLoopsColor = new PolygonX.utils.ColorCheckBox();
            this.intLoopsColor = new PolygonX.utils.ColorCheckBox();
            this.infillColor = new PolygonX.utils.ColorCheckBox();
            this.topBottomColor = new PolygonX.utils.ColorCheckBox();
            this.supportColor = new PolygonX.utils.ColorCheckBox();
            this.supportISPColor = new PolygonX.utils.ColorCheckBox();
            this.supportSISPColor = new PolygonX.utils.ColorCheckBox();
            this.adhesionColor = new PolygonX.utils.ColorCheckBox();
            this.bridgesColor = new PolygonX.utils.ColorCheckBox();
            this.seamColorCheckBox = new PolygonX.utils.ColorCheckBox();
            this.netLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.saveJobDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.UDPServerTimer = new System.Windows.Forms.Timer(this.components);
            this.StateTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menu.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            this.left_panel.SuspendLayout();
            this.tabPage3DView.SuspendLayout();
            this.colorsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.EduMenuItem});
            this.menu.Name = "menu";
            this.menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.menu.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.recentFilesToolStripMenuItem,
            this.saveToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&Файл";
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.recentFilesToolStripMenuItem_DropDownOpening);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveButton_Click);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Правка";
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printersToolStripMenuItem,
            this.accountToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "&Настройки";
            this.printersToolStripMenuItem.Name = "printersToolStripMenuItem";
            this.printersToolStripMenuItem.Click += new System.EventHandler(this.printersToolStripMenuItem_Click);
            this.accountToolStripMenuItem.Name = "accountToolStripMenuItem";
            this.accountToolStripMenuItem.Click += new System.EventHandler(this.accountToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Text = "&Язык";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.feedbackToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Справка";
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.EduMenuItem.Name = "EduMenuItem";
            this.EduMenuItem.Text = "Edu";
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.HeaderPanel.Controls.Add(this.activationLabel);
            this.HeaderPanel.Controls.Add(this.panel2);
            this.HeaderPanel.Controls.Add(this.saveButton);
            this.HeaderPanel.Controls.Add(this.printerTypeCombo);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.DoubleBuffer = true;
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Padding = new System.Windows.Forms.Padding(8);
            this.HeaderPanel.Size = new System.Drawing.Size(1200, 48);
            this.HeaderPanel.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 32);
            // 
            // activationLabel
            // 
            this.activationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activationLabel.ForeColor = System.Drawing.Color.White;
            this.activationLabel.Name = "activationLabel";
            this.activationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.activationLabel.Click += new System.EventHandler(this.accountToolStripMenuItem_Click);
            // 
            // saveButton
            // 
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.saveButton.Enabled = false;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(120, 32);
            this.saveButton.TabIndex = 2;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // printerTypeCombo
            // 
            this.printerTypeCombo.Dock = System.Windows.Forms.DockStyle.Right;
            this.printerTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerTypeCombo.Name = "printerTypeCombo";
            this.printerTypeCombo.Size = new System.Drawing.Size(220, 24);
            this.printerTypeCombo.TabIndex = 1;
            this.printerTypeCombo.SelectedIndexChanged += new System.EventHandler(this.printerTypeCombo_SelectedIndexChanged);
            // 
            // left_panel
            // 
            this.left_panel.Controls.Add(this.tabModel);
            this.left_panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.left_panel.Name = "left_panel";
            this.left_panel.Size = new System.Drawing.Size(330, 700);
            this.left_panel.TabIndex = 2;
            // 
            // navigationPanel
            // 
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.SelectedModeChanged += new System.EventHandler<PolygonX.view.utils.NavigationMode>(this.navigationPanel_SelectedModeChanged);
            // 
            // tabModel
            // 
            this.tabModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabModel.Name = "tabModel";
            // 
            // tabPage3DView
            // 
            this.tabPage3DView.Controls.Add(this.slider);
            this.tabPage3DView.Controls.Add(this.colorsPanel);
            this.tabPage3DView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage3DView.Name = "tabPage3DView";
            // 
            // slider
            // 
            this.slider.Dock = System.Windows.Forms.DockStyle.Right;
            this.slider.Name = "slider";
            this.slider.Visible = false;
            this.slider.Scroll += new System.EventHandler(this.slider_Scroll);
            // 
            // colorsPanel
            // 
            this.colorsPanel.AutoSize = true;
            this.colorsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.firstNozzleColor, this.secondNozzleColor, this.extLoopsColor, this.intLoopsColor,
            this.infillColor, this.topBottomColor, this.supportColor, this.supportISPColor,
            this.supportSISPColor, this.adhesionColor, this.bridgesColor, this.seamColorCheckBox});
            this.colorsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.colorsPanel.Name = "colorsPanel";
            this.colorsPanel.Visible = false;
            foreach (System.Windows.Forms.CheckBox box in this.colorsPanel.Controls)
            {
                box.AutoSize = true;
                box.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
                box.CheckedChanged += new System.EventHandler(this.colorCheckBox_CheckedChanged);
            }
            // 
            // netLayoutPanel
            // 
            this.netLayoutPanel.AutoScroll = true;
            this.netLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.netLayoutPanel.Name = "netLayoutPanel";
            this.netLayoutPanel.Visible = false;
            this.netLayoutPanel.Click += new System.EventHandler(this.netLayoutPanel_Click);
            // 
            // saveJobDialog
            // 
            this.saveJobDialog.Filter = "PolygonX (*.plgx)|*.plgx|G-code (*.gcode)|*.gcode";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "STL, PolygonX, G-code|*.stl;*.plgx;*.plg;*.gcode";
            // 
            // UDPServerTimer
            // 
            this.UDPServerTimer.Interval = 1000;
            this.UDPServerTimer.Tick += new System.EventHandler(this.UDPServerTimer_Tick);
            // 
            // StateTimer
            // 
            this.StateTimer.Interval = 1000;
            this.StateTimer.Tick += new System.EventHandler(this.StateTimer_Tick);
            // 
            // Main
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 780);
            this.Controls.Add(this.tabPage3DView);
            this.Controls.Add(this.netLayoutPanel);
            this.Controls.Add(this.left_panel);
            this.Controls.Add(this.navigationPanel);
            this.Controls.Add(this.HeaderPanel);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "Main";
            this.Text = "PolygonX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Main_DragEnter);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Main_DragDrop);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.HeaderPanel.ResumeLayout(false);
            this.left_panel.ResumeLayout(false);
            this.tabPage3DView.ResumeLayout(false);
            this.tabPage3DView.PerformLayout();
            this.colorsPanel.ResumeLayout(false);
            this.colorsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem feedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EduMenuItem;
        private PolygonX.view.utils.PanelWithDoubleBuffer HeaderPanel;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.ComboBox printerTypeCombo;
        public System.Windows.Forms.Button saveButton;
        public PolygonX.view.utils.ActivationLabel activationLabel;
        public System.Windows.Forms.Panel tabModel;
        public PolygonX.view.utils.NavigationPanel navigationPanel;
        public System.Windows.Forms.Panel tabPage3DView;
        public PolygonX.view.utils.VerticalSlider slider;
        private System.Windows.Forms.FlowLayoutPanel colorsPanel;
        private PolygonX.utils.ColorCheckBox firstNozzleColor;
        private PolygonX.utils.ColorCheckBox secondNozzleColor;
        private PolygonX.utils.ColorCheckBox extLoopsColor;
        private PolygonX.utils.ColorCheckBox intLoopsColor;
        private PolygonX.utils.ColorCheckBox infillColor;
        private PolygonX.utils.ColorCheckBox topBottomColor;
        private PolygonX.utils.ColorCheckBox supportColor;
        private PolygonX.utils.ColorCheckBox supportISPColor;
        private PolygonX.utils.ColorCheckBox supportSISPColor;
        private PolygonX.utils.ColorCheckBox adhesionColor;
        private PolygonX.utils.ColorCheckBox bridgesColor;
        private PolygonX.utils.ColorCheckBox seamColorCheckBox;
        public System.Windows.Forms.FlowLayoutPanel netLayoutPanel;
        public System.Windows.Forms.SaveFileDialog saveJobDialog;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.Timer UDPServerTimer;
        public System.Windows.Forms.Timer StateTimer;
        public System.Windows.Forms.ToolTip toolTip;
    }
}
