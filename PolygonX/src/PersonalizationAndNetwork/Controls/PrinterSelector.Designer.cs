namespace PolygonX.view.PersonalizationAndNetwork.Controls {
    partial class PrinterSelector {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.printerLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.printerLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // printerLogo
            // 
            this.printerLogo.Image = global::PolygonX.Properties.Resources.DesClassic;
            this.printerLogo.Location = new System.Drawing.Point(5, 11);
            this.printerLogo.Name = "printerLogo";
            this.printerLogo.Size = new System.Drawing.Size(91, 111);
            this.printerLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.printerLogo.TabIndex = 0;
            this.printerLogo.TabStop = false;
            this.printerLogo.Click += new System.EventHandler(this.item_Click);
            this.printerLogo.MouseEnter += new System.EventHandler(this.item_MouseEnter);
            this.printerLogo.MouseLeave += new System.EventHandler(this.item_MouseLeave);
            // 
            // PrinterSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::PolygonX.Properties.Resources.printerCard;
            this.Controls.Add(this.printerLogo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.Name = "PrinterSelector";
            this.Size = new System.Drawing.Size(101, 133);
            this.Click += new System.EventHandler(this.item_Click);
            this.MouseEnter += new System.EventHandler(this.item_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.item_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.printerLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox printerLogo;
    }
}
