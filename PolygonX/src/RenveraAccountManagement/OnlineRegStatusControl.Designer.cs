namespace PolygonX.view.RenveraAccountManagement
{
    partial class OnlineRegStatusControl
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
            this.regLabel = new System.Windows.Forms.Label();
            this.progressBase = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.progress = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.XLogoPanel = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.infoLabel = new System.Windows.Forms.Label();
            this.retryRegisterLabel = new System.Windows.Forms.Label();
            this.offlineRegisterLabel = new System.Windows.Forms.Label();
            this.infoErrorLabel = new System.Windows.Forms.Label();
            this.progressBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // regLabel
            // 
            this.regLabel.AutoSize = true;
            this.regLabel.Font = new System.Drawing.Font("Trebuchet MS", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.regLabel.ForeColor = System.Drawing.Color.Black;
            this.regLabel.Location = new System.Drawing.Point(72, 35);
            this.regLabel.Name = "regLabel";
            this.regLabel.Size = new System.Drawing.Size(191, 38);
            this.regLabel.TabIndex = 0;
            this.regLabel.Text = "Регистрация";
            // 
            // progressBase
            // 
            this.progressBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
            this.progressBase.Controls.Add(this.progress);
            this.progressBase.DoubleBuffer = true;
            this.progressBase.IsMyBackgroundDraw = false;
            this.progressBase.LeftBottomImage = null;
            this.progressBase.Location = new System.Drawing.Point(0, 85);
            this.progressBase.Name = "progressBase";
            this.progressBase.RightBottomImage = null;
            this.progressBase.Size = new System.Drawing.Size(351, 3);
            this.progressBase.TabIndex = 43;
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(170)))), ((int)(((byte)(213)))));
            this.progress.DoubleBuffer = true;
            this.progress.IsMyBackgroundDraw = false;
            this.progress.LeftBottomImage = null;
            this.progress.Location = new System.Drawing.Point(0, 0);
            this.progress.Name = "progress";
            this.progress.RightBottomImage = null;
            this.progress.Size = new System.Drawing.Size(351, 3);
            this.progress.TabIndex = 0;
            // 
            // XLogoPanel
            // 
            this.XLogoPanel.BackgroundImage = global::PolygonX.Properties.Resources.XLogo;
            this.XLogoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.XLogoPanel.DoubleBuffer = true;
            this.XLogoPanel.IsMyBackgroundDraw = false;
            this.XLogoPanel.LeftBottomImage = null;
            this.XLogoPanel.Location = new System.Drawing.Point(156, 221);
            this.XLogoPanel.Name = "XLogoPanel";
            this.XLogoPanel.RightBottomImage = null;
            this.XLogoPanel.Size = new System.Drawing.Size(39, 42);
            this.XLogoPanel.TabIndex = 44;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infoLabel.Location = new System.Drawing.Point(130, 279);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(90, 15);
            this.infoLabel.TabIndex = 45;
            this.infoLabel.Text = "Ожидание ответа...";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // retryRegisterLabel
            // 
            this.retryRegisterLabel.AutoSize = true;
            this.retryRegisterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.retryRegisterLabel.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.retryRegisterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(147)))), ((int)(((byte)(202)))));
            this.retryRegisterLabel.Location = new System.Drawing.Point(73, 304);
            this.retryRegisterLabel.Margin = new System.Windows.Forms.Padding(0);
            this.retryRegisterLabel.Name = "retryRegisterLabel";
            this.retryRegisterLabel.Size = new System.Drawing.Size(205, 20);
            this.retryRegisterLabel.TabIndex = 46;
            this.retryRegisterLabel.Text = "Повторить отправку данных";
            this.retryRegisterLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.retryRegisterLabel.Visible = false;
            this.retryRegisterLabel.Click += new System.EventHandler(retryRegisterLabel_Click);
            // 
            // offlineRegisterLabel
            // 
            this.offlineRegisterLabel.AutoSize = true;
            this.offlineRegisterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.offlineRegisterLabel.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.offlineRegisterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(147)))), ((int)(((byte)(202)))));
            this.offlineRegisterLabel.Location = new System.Drawing.Point(75, 339);
            this.offlineRegisterLabel.Margin = new System.Windows.Forms.Padding(0);
            this.offlineRegisterLabel.Name = "offlineRegisterLabel";
            this.offlineRegisterLabel.Size = new System.Drawing.Size(200, 20);
            this.offlineRegisterLabel.TabIndex = 47;
            this.offlineRegisterLabel.Text = "Регистрация без интернета";
            this.offlineRegisterLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.offlineRegisterLabel.Visible = false;
            this.offlineRegisterLabel.Click += new System.EventHandler(this.offlineRegisterLabel_Click);
            // 
            // infoErrorLabel
            // 
            this.infoErrorLabel.AutoSize = true;
            this.infoErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infoErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(143)))), ((int)(((byte)(131)))));
            this.infoErrorLabel.Location = new System.Drawing.Point(130, 279);
            this.infoErrorLabel.Name = "infoErrorLabel";
            this.infoErrorLabel.Size = new System.Drawing.Size(90, 15);
            this.infoErrorLabel.TabIndex = 48;
            this.infoErrorLabel.Text = "Ожидание ответа...";
            this.infoErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.infoErrorLabel.Visible = false;
            // 
            // OnlineRegStatusControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.infoErrorLabel);
            this.Controls.Add(this.offlineRegisterLabel);
            this.Controls.Add(this.retryRegisterLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.XLogoPanel);
            this.Controls.Add(this.progressBase);
            this.Controls.Add(this.regLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Name = "OnlineRegStatusControl";
            this.Size = new System.Drawing.Size(351, 485);
            this.progressBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label regLabel;
        private view.utils.PanelWithDoubleBuffer progressBase;
        private view.utils.PanelWithDoubleBuffer progress;
        private view.utils.PanelWithDoubleBuffer XLogoPanel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label retryRegisterLabel;
        private System.Windows.Forms.Label offlineRegisterLabel;
        private System.Windows.Forms.Label infoErrorLabel;
    }
}
