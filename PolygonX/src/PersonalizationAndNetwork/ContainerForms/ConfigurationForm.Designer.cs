using PolygonX.view.utils;

namespace PolygonX.view.PersonalizationAndNetwork.ContainerForms {
    partial class ConfigurationForm {
        private System.ComponentModel.IContainer components = null;
        private PanelWithDoubleBuffer scrollPanel;
        private PanelWithDoubleBuffer headerPanel;
        private ButtonWithCustomAlignmentClass networkTabButton;
        private ButtonWithCustomAlignmentClass printersTabButton;
        private ButtonWithCustomAlignmentClass closeBtn;
        private System.Windows.Forms.Label formCaptionLabel;
        private PanelWithDoubleBuffer controlsPanel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.scrollPanel = new PanelWithDoubleBuffer();
            this.headerPanel = new PanelWithDoubleBuffer();
            networkTabButton = new ButtonWithCustomAlignmentClass();
            printersTabButton = new ButtonWithCustomAlignmentClass();
            closeBtn = new ButtonWithCustomAlignmentClass();
            formCaptionLabel = new System.Windows.Forms.Label();
            controlsPanel = new PanelWithDoubleBuffer();
            this.scrollPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.AutoSize = true;
            this.scrollPanel.Controls.Add(this.headerPanel);
            this.scrollPanel.Controls.Add(this.controlsPanel);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.DoubleBuffer = false;
            this.scrollPanel.IsMyBackgroundDraw = false;
            this.scrollPanel.LeftBottomImage = null;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.RightBottomImage = null;
            this.scrollPanel.Size = new System.Drawing.Size(1183, 630);
            this.scrollPanel.TabIndex = 1;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(networkTabButton);
            this.headerPanel.Controls.Add(printersTabButton);
            this.headerPanel.Controls.Add(closeBtn);
            this.headerPanel.Controls.Add(this.formCaptionLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.DoubleBuffer = true;
            this.headerPanel.IsMyBackgroundDraw = false;
            this.headerPanel.LeftBottomImage = null;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.RightBottomImage = null;
            this.headerPanel.Size = new System.Drawing.Size(1183, 107);
            this.headerPanel.TabIndex = 0;
            // 
            // networkTabButton
            // 
            networkTabButton.Active = false;
            networkTabButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            networkTabButton.BackColor = System.Drawing.Color.Transparent;
            networkTabButton.BackgroundImage = Properties.Resources.Tab_Inactive;
            networkTabButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            networkTabButton.FlatAppearance.BorderSize = 0;
            networkTabButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            networkTabButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            networkTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            networkTabButton.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            networkTabButton.ForeColor = System.Drawing.Color.White;
            networkTabButton.Location = new System.Drawing.Point(245, 72);
            networkTabButton.Margin = new System.Windows.Forms.Padding(0);
            networkTabButton.Name = "networkTabButton";
            networkTabButton.Size = new System.Drawing.Size(197, 22);
            networkTabButton.TabIndex = 2;
            networkTabButton.Tag = "1";
            networkTabButton.Text = "Сетевое подключение";
            networkTabButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            networkTabButton.TransparentImage = null;
            networkTabButton.UseVisualStyleBackColor = false;
            networkTabButton.Click += new System.EventHandler(this.networkTabButton_Click);
            networkTabButton.MouseEnter += new System.EventHandler(this.tabs_MouseEnter);
            networkTabButton.MouseLeave += new System.EventHandler(this.tabs_MouseLeave);
            // 
            // printersTabButton
            // 
            printersTabButton.Active = false;
            printersTabButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            printersTabButton.BackColor = System.Drawing.Color.Transparent;
            printersTabButton.BackgroundImage = Properties.Resources.Tab_Active;
            printersTabButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            printersTabButton.FlatAppearance.BorderSize = 0;
            printersTabButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            printersTabButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            printersTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            printersTabButton.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            printersTabButton.ForeColor = System.Drawing.Color.White;
            printersTabButton.Location = new System.Drawing.Point(35, 72);
            printersTabButton.Margin = new System.Windows.Forms.Padding(0);
            printersTabButton.Name = "printersTabButton";
            printersTabButton.Size = new System.Drawing.Size(197, 22);
            printersTabButton.TabIndex = 1;
            printersTabButton.Tag = "0";
            printersTabButton.Text = "Принтеры";
            printersTabButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            printersTabButton.TransparentImage = null;
            printersTabButton.UseVisualStyleBackColor = false;
            printersTabButton.Click += new System.EventHandler(this.printersTabButton_Click);
            printersTabButton.MouseEnter += new System.EventHandler(this.tabs_MouseEnter);
            printersTabButton.MouseLeave += new System.EventHandler(this.tabs_MouseLeave);
            // 
            // closeBtn
            // 
            closeBtn.Active = false;
            closeBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            closeBtn.BackColor = System.Drawing.Color.Transparent;
            closeBtn.BackgroundImage = Properties.Resources.FormCloseButton;
            closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            closeBtn.FlatAppearance.BorderSize = 0;
            closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            closeBtn.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            closeBtn.ForeColor = System.Drawing.Color.White;
            closeBtn.Location = new System.Drawing.Point(1117, 25);
            closeBtn.Margin = new System.Windows.Forms.Padding(0);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new System.Drawing.Size(27, 26);
            closeBtn.TabIndex = 3;
            closeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            closeBtn.TransparentImage = null;
            closeBtn.UseVisualStyleBackColor = false;
            closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
            closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
            // 
            // formCaptionLabel
            // 
            this.formCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.formCaptionLabel.AutoSize = true;
            this.formCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formCaptionLabel.ForeColor = System.Drawing.Color.Black;
            this.formCaptionLabel.Location = new System.Drawing.Point(35, 20);
            this.formCaptionLabel.Name = "formCaptionLabel";
            this.formCaptionLabel.Size = new System.Drawing.Size(299, 38);
            this.formCaptionLabel.TabIndex = 0;
            this.formCaptionLabel.Text = "Настройка Polygon X";
            // 
            // controlsPanel
            // 
            this.controlsPanel.BackColor = System.Drawing.Color.White;
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlsPanel.DoubleBuffer = true;
            this.controlsPanel.IsMyBackgroundDraw = false;
            this.controlsPanel.LeftBottomImage = null;
            this.controlsPanel.Location = new System.Drawing.Point(0, 107);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.RightBottomImage = null;
            this.controlsPanel.Size = new System.Drawing.Size(1183, 523);
            this.controlsPanel.TabIndex = 1;
            this.controlsPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.controlsPanel_Layout);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1183, 630);
            this.Controls.Add(this.scrollPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ConfigurationForm";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ConfigurationForm_KeyUp);
            this.scrollPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
