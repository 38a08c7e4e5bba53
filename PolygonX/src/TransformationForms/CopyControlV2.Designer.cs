namespace PolygonX.view.TransformationForms
{
    partial class CopyControlV2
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

        private void InitializeComponent()
        {
            this.formCaptionLabel = new System.Windows.Forms.Label();
            this.closeBtn = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.background3 = new PolygonX.view.utils.Background();
            this.checkAutoposition = new PolygonX.view.utils.CustomCheckBox();
            this.copyNumbersLabel = new System.Windows.Forms.Label();
            this.numericCopies = new PolygonX.view.utils.MyNumericUpDown();
            this.acceptBtn = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.background3.WorkingArea.SuspendLayout();
            this.background3.SuspendLayout();
            this.SuspendLayout();
            // 
            // formCaptionLabel
            // 
            this.formCaptionLabel.AutoSize = true;
            this.formCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formCaptionLabel.ForeColor = System.Drawing.Color.Black;
            this.formCaptionLabel.Location = new System.Drawing.Point(21, 40);
            this.formCaptionLabel.Name = "formCaptionLabel";
            this.formCaptionLabel.Size = new System.Drawing.Size(206, 27);
            this.formCaptionLabel.TabIndex = 20;
            this.formCaptionLabel.Text = "Копировать объект";
            // 
            // closeBtn
            // 
            this.closeBtn.Active = false;
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImage = global::PolygonX.Properties.Resources.FormCloseButton;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.closeBtn.ForeColor = System.Drawing.Color.White;
            this.closeBtn.Location = new System.Drawing.Point(310, 40);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(27, 26);
            this.closeBtn.TabIndex = 24;
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.closeBtn.TransparentImage = null;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            this.closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
            this.closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
            // 
            // background3
            // 
            this.background3.BackColor = System.Drawing.Color.Transparent;
            this.background3.Location = new System.Drawing.Point(9, 87);
            this.background3.Name = "background3";
            this.background3.Size = new System.Drawing.Size(337, 122);
            this.background3.TabIndex = 23;
            // 
            // background3.WorkingArea
            // 
            this.background3.WorkingArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.background3.WorkingArea.Controls.Add(this.checkAutoposition);
            this.background3.WorkingArea.Controls.Add(this.copyNumbersLabel);
            this.background3.WorkingArea.Controls.Add(this.numericCopies);
            this.background3.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background3.WorkingArea.DoubleBuffer = true;
            this.background3.WorkingArea.IsMyBackgroundDraw = false;
            this.background3.WorkingArea.LeftBottomImage = null;
            this.background3.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background3.WorkingArea.Name = "WorkingArea";
            this.background3.WorkingArea.RightBottomImage = null;
            this.background3.WorkingArea.Size = new System.Drawing.Size(337, 112);
            this.background3.WorkingArea.TabIndex = 5;
            // 
            // checkAutoposition
            // 
            this.checkAutoposition.AutoSize = true;
            this.checkAutoposition.Checked = true;
            this.checkAutoposition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAutoposition.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkAutoposition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.checkAutoposition.IsMixedMode = false;
            this.checkAutoposition.Location = new System.Drawing.Point(15, 83);
            this.checkAutoposition.Name = "checkAutoposition";
            this.checkAutoposition.Size = new System.Drawing.Size(134, 22);
            this.checkAutoposition.TabIndex = 78;
            this.checkAutoposition.Text = "Авторазмещение";
            this.checkAutoposition.UseVisualStyleBackColor = false;
            // 
            // copyNumbersLabel
            // 
            this.copyNumbersLabel.AutoSize = true;
            this.copyNumbersLabel.BackColor = System.Drawing.Color.Transparent;
            this.copyNumbersLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.copyNumbersLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.copyNumbersLabel.Location = new System.Drawing.Point(12, 16);
            this.copyNumbersLabel.Name = "copyNumbersLabel";
            this.copyNumbersLabel.Size = new System.Drawing.Size(104, 16);
            this.copyNumbersLabel.TabIndex = 77;
            this.copyNumbersLabel.Text = "Количество копий:";
            // 
            // numericCopies
            // 
            this.numericCopies.BackColor = System.Drawing.Color.Transparent;
            this.numericCopies.DecimalPlaces = 0;
            this.numericCopies.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numericCopies.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericCopies.Location = new System.Drawing.Point(15, 32);
            this.numericCopies.Margin = new System.Windows.Forms.Padding(0);
            this.numericCopies.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericCopies.Name = "numericCopies";
            this.numericCopies.Size = new System.Drawing.Size(91, 34);
            this.numericCopies.TabIndex = 76;
            this.numericCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numericCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // acceptBtn
            // 
            this.acceptBtn.Active = false;
            this.acceptBtn.BackColor = System.Drawing.Color.Transparent;
            this.acceptBtn.BackgroundImage = global::PolygonX.Properties.Resources.Call_To_Action__active_;
            this.acceptBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.acceptBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            this.acceptBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.acceptBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.acceptBtn.Location = new System.Drawing.Point(55, 230);
            this.acceptBtn.Margin = new System.Windows.Forms.Padding(0);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.acceptBtn.Size = new System.Drawing.Size(233, 52);
            this.acceptBtn.TabIndex = 21;
            this.acceptBtn.Text = "Применить";
            this.acceptBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.acceptBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.acceptBtn.TransparentImage = null;
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);
            this.acceptBtn.MouseEnter += new System.EventHandler(this.acceptBtn_MouseEnter);
            this.acceptBtn.MouseLeave += new System.EventHandler(this.acceptBtn_MouseLeave);
            // 
            // CopyControlV2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.background3);
            this.Controls.Add(this.formCaptionLabel);
            this.Controls.Add(this.acceptBtn);
            this.Name = "CopyControlV2";
            this.Size = new System.Drawing.Size(353, 420);
            this.background3.WorkingArea.ResumeLayout(false);
            this.background3.WorkingArea.PerformLayout();
            this.background3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PolygonX.view.utils.Background background3;
        private PolygonX.view.utils.MyNumericUpDown numericCopies;
        private System.Windows.Forms.Label formCaptionLabel;
        private PolygonX.view.utils.ButtonWithCustomAlignmentClass acceptBtn;
        private System.Windows.Forms.Label copyNumbersLabel;
        public PolygonX.view.utils.CustomCheckBox checkAutoposition;
        private PolygonX.view.utils.ButtonWithCustomAlignmentClass closeBtn;
    }
}
