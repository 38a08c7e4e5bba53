namespace PolygonX.view.PersonalizationAndNetwork
{
    partial class PrintersSettingsUC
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
            this.printerSettingsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelTrickPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deAuthorizeLabel = new System.Windows.Forms.Label();
            this.settingsPanel = new PolygonX.view.utils.Background();
            this.speedOptimization = new PolygonX.view.utils.CustomCheckBox();
            this.shadersUse = new PolygonX.view.utils.CustomCheckBox();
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
            this.usingPrintersLabel = new System.Windows.Forms.Label();
            this.delimeter = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.labelTrickPanel.SuspendLayout();
            this.settingsPanel.WorkingArea.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.printersPanel.WorkingArea.SuspendLayout();
            this.printersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTrickPanel
            // 
            this.labelTrickPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTrickPanel.ColumnCount = 1;
            this.labelTrickPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.labelTrickPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.labelTrickPanel.Controls.Add(this.deAuthorizeLabel, 0, 0);
            this.labelTrickPanel.Location = new System.Drawing.Point(625, 350);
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
            this.deAuthorizeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(121)))), ((int)(((byte)(106)))));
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
            this.settingsPanel.Size = new System.Drawing.Size(523, 332);
            this.settingsPanel.TabIndex = 1;
            // 
            // settingsPanel.WorkingArea
            // 
            this.settingsPanel.WorkingArea.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.settingsPanel.WorkingArea.Controls.Add(this.speedOptimization);
            this.settingsPanel.WorkingArea.Controls.Add(this.shadersUse);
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
            this.settingsPanel.WorkingArea.Size = new System.Drawing.Size(523, 322);
            this.settingsPanel.WorkingArea.TabIndex = 2;
            // 
            // speedOptimization
            // 
            this.speedOptimization.AutoSize = true;
            this.speedOptimization.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.speedOptimization.IsMixedMode = false;
            this.speedOptimization.Location = new System.Drawing.Point(14, 296);
            this.speedOptimization.Name = "speedOptimization";
            this.speedOptimization.Size = new System.Drawing.Size(20, 14);
            this.speedOptimization.TabIndex = 9;
            this.speedOptimization.UseVisualStyleBackColor = true;
            // 
            // shadersUse
            // 
            this.shadersUse.AutoSize = true;
            this.shadersUse.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shadersUse.IsMixedMode = false;
            this.shadersUse.Location = new System.Drawing.Point(14, 264);
            this.shadersUse.Name = "shadersUse";
            this.shadersUse.Size = new System.Drawing.Size(20, 14);
            this.shadersUse.TabIndex = 8;
            this.shadersUse.UseVisualStyleBackColor = true;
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
            this.polygonSettingsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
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
            this.printersPanel.WorkingArea.Controls.Add(this.usingPrintersLabel);
            this.printersPanel.WorkingArea.Controls.Add(this.delimeter);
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
            // usingPrintersLabel
            // 
            this.usingPrintersLabel.AutoSize = true;
            this.usingPrintersLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.usingPrintersLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usingPrintersLabel.Location = new System.Drawing.Point(15, 3);
            this.usingPrintersLabel.Name = "usingPrintersLabel";
            this.usingPrintersLabel.Size = new System.Drawing.Size(156, 18);
            this.usingPrintersLabel.TabIndex = 0;
            this.usingPrintersLabel.Text = "Используемые принтеры";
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
            // PrintersSettingsUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelTrickPanel);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.printersPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private utils.Background printersPanel;
        private utils.PanelWithDoubleBuffer delimeter;
        private System.Windows.Forms.Label usingPrintersLabel;
        private utils.Background settingsPanel;
        private utils.CustomCheckBox aPosAfterRotateBox;
        private utils.CustomCheckBox infMessBox;
        private utils.CustomCheckBox cameraButtonBox;
        private System.Windows.Forms.Label polygonSettingsLabel;
        private utils.PanelWithDoubleBuffer panelWithDoubleBuffer1;
        private System.Windows.Forms.ToolTip printerSettingsToolTip;
        private utils.CustomCheckBox outOfTableBox;
        private utils.CustomCheckBox motionPathTypeBox;
        private utils.CustomCheckBox allowAdviceServiceBox;
        private System.Windows.Forms.TableLayoutPanel labelTrickPanel;
        private System.Windows.Forms.Label deAuthorizeLabel;
        private utils.CustomCheckBox opacityBox;
        private utils.CustomCheckBox shadersUse;
        private utils.CustomCheckBox speedOptimization;
    }
}
