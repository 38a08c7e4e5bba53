using PolygonX.utils;

namespace PolygonX.view.utils
{
    partial class MotionTypesControl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.motionColorsMode = new PolygonX.view.utils.CustomComboBoxBN();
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
            this.motionColorsLabel = new PolygonX.view.utils.TransparentLabel();
            this.SuspendLayout();
            // 
            // motionColorsMode
            // 
            this.motionColorsMode.BackColor = System.Drawing.Color.Transparent;
            this.motionColorsMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.motionColorsMode.DropDownHeight = 200;
            this.motionColorsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.motionColorsMode.DropDownWidth = 191;
            this.motionColorsMode.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.motionColorsMode.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.motionColorsMode.IsDroppedDown = false;
            this.motionColorsMode.IsMixedMode = false;
            this.motionColorsMode.ItemsArray = new string[] {
        "По материалам",
        "По типам движений"};
            this.motionColorsMode.Location = new System.Drawing.Point(21, 37);
            this.motionColorsMode.MaxDropDownItems = 8;
            this.motionColorsMode.MaxLength = 0;
            this.motionColorsMode.Name = "motionColorsMode";
            this.motionColorsMode.Padding = new System.Windows.Forms.Padding(5);
            this.motionColorsMode.SelectedIndex = 0;
            this.motionColorsMode.SelectedItem = "По материалам";
            this.motionColorsMode.Size = new System.Drawing.Size(191, 34);
            this.motionColorsMode.Sorted = false;
            this.motionColorsMode.TabIndex = 74;
            this.motionColorsMode.Text = "По материалам";
            this.motionColorsMode.TransparentImage = null;
            this.motionColorsMode.UseFocusFrame = true;
            this.motionColorsMode.SelectedIndexChanged += new System.EventHandler(this.motionColorsMode_SelectedIndexChanged);
            // 
            // firstNozzleColor
            // 
            this.firstNozzleColor.BackColor = System.Drawing.Color.Transparent;
            this.firstNozzleColor.Checked = true;
            this.firstNozzleColor.Color = System.Drawing.Color.Black;
            this.firstNozzleColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.firstNozzleColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.firstNozzleColor.Location = new System.Drawing.Point(21, 86);
            this.firstNozzleColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.firstNozzleColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.firstNozzleColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.firstNozzleColor.Text = "Сопло №1";
            this.firstNozzleColor.Name = "firstNozzleColor";
            this.firstNozzleColor.Size = new System.Drawing.Size(200, 20);
            this.firstNozzleColor.TabIndex = 72;
            this.firstNozzleColor.Tag = 100;
            // 
            // secondNozzleColor
            // 
            this.secondNozzleColor.BackColor = System.Drawing.Color.Transparent;
            this.secondNozzleColor.Checked = true;
            this.secondNozzleColor.Color = System.Drawing.Color.Black;
            this.secondNozzleColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.secondNozzleColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.secondNozzleColor.Location = new System.Drawing.Point(21, 116);
            this.secondNozzleColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.secondNozzleColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.secondNozzleColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.secondNozzleColor.Text = "Сопло №2";
            this.secondNozzleColor.Name = "secondNozzleColor";
            this.secondNozzleColor.Size = new System.Drawing.Size(200, 20);
            this.secondNozzleColor.TabIndex = 73;
            this.secondNozzleColor.Tag = 101;
            // 
            // extLoopsColor
            // 
            this.extLoopsColor.BackColor = System.Drawing.Color.Transparent;
            this.extLoopsColor.Checked = true;
            this.extLoopsColor.Color = System.Drawing.Color.Black;
            this.extLoopsColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extLoopsColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.extLoopsColor.Location = new System.Drawing.Point(21, 86);
            this.extLoopsColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.extLoopsColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.extLoopsColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.extLoopsColor.Text = "Периметры";
            this.extLoopsColor.Name = "extLoopsColor";
            this.extLoopsColor.Size = new System.Drawing.Size(200, 20);
            this.extLoopsColor.TabIndex = 63;
            this.extLoopsColor.Tag = 1;
            this.extLoopsColor.Visible = false;
            // 
            // intLoopsColor
            // 
            this.intLoopsColor.BackColor = System.Drawing.Color.Transparent;
            this.intLoopsColor.Checked = true;
            this.intLoopsColor.Color = System.Drawing.Color.Black;
            this.intLoopsColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.intLoopsColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.intLoopsColor.Location = new System.Drawing.Point(21, 116);
            this.intLoopsColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.intLoopsColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.intLoopsColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.intLoopsColor.Text = "Внутренние периметры";
            this.intLoopsColor.Name = "intLoopsColor";
            this.intLoopsColor.Size = new System.Drawing.Size(200, 20);
            this.intLoopsColor.TabIndex = 64;
            this.intLoopsColor.Tag = 2;
            this.intLoopsColor.Visible = false;
            // 
            // infillColor
            // 
            this.infillColor.BackColor = System.Drawing.Color.Transparent;
            this.infillColor.Checked = true;
            this.infillColor.Color = System.Drawing.Color.Black;
            this.infillColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infillColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.infillColor.Location = new System.Drawing.Point(21, 146);
            this.infillColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.infillColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.infillColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.infillColor.Text = "Заполнение";
            this.infillColor.Name = "infillColor";
            this.infillColor.Size = new System.Drawing.Size(200, 20);
            this.infillColor.TabIndex = 65;
            this.infillColor.Tag = 5;
            this.infillColor.Visible = false;
            // 
            // topBottomColor
            // 
            this.topBottomColor.BackColor = System.Drawing.Color.Transparent;
            this.topBottomColor.Checked = true;
            this.topBottomColor.Color = System.Drawing.Color.Black;
            this.topBottomColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.topBottomColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.topBottomColor.Location = new System.Drawing.Point(21, 176);
            this.topBottomColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.topBottomColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.topBottomColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.topBottomColor.Text = "Верхние и нижние слои";
            this.topBottomColor.Name = "topBottomColor";
            this.topBottomColor.Size = new System.Drawing.Size(200, 20);
            this.topBottomColor.TabIndex = 66;
            this.topBottomColor.Tag = 4;
            this.topBottomColor.Visible = false;
            // 
            // supportColor
            // 
            this.supportColor.BackColor = System.Drawing.Color.Transparent;
            this.supportColor.Checked = true;
            this.supportColor.Color = System.Drawing.Color.Black;
            this.supportColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.supportColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.supportColor.Location = new System.Drawing.Point(21, 206);
            this.supportColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.supportColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.supportColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.supportColor.Text = "Поддержка";
            this.supportColor.Name = "supportColor";
            this.supportColor.Size = new System.Drawing.Size(200, 20);
            this.supportColor.TabIndex = 67;
            this.supportColor.Tag = 8;
            this.supportColor.Visible = false;
            // 
            // supportISPColor
            // 
            this.supportISPColor.BackColor = System.Drawing.Color.Transparent;
            this.supportISPColor.Checked = true;
            this.supportISPColor.Color = System.Drawing.Color.Black;
            this.supportISPColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.supportISPColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.supportISPColor.Location = new System.Drawing.Point(21, 236);
            this.supportISPColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.supportISPColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.supportISPColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.supportISPColor.Text = "Интерфейсные слои";
            this.supportISPColor.Name = "supportISPColor";
            this.supportISPColor.Size = new System.Drawing.Size(200, 20);
            this.supportISPColor.TabIndex = 68;
            this.supportISPColor.Tag = 9;
            this.supportISPColor.Visible = false;
            // 
            // supportSISPColor
            // 
            this.supportSISPColor.BackColor = System.Drawing.Color.Transparent;
            this.supportSISPColor.Checked = true;
            this.supportSISPColor.Color = System.Drawing.Color.Black;
            this.supportSISPColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.supportSISPColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.supportSISPColor.Location = new System.Drawing.Point(21, 266);
            this.supportSISPColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.supportSISPColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.supportSISPColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.supportSISPColor.Text = "Субинтерфейсные слои";
            this.supportSISPColor.Name = "supportSISPColor";
            this.supportSISPColor.Size = new System.Drawing.Size(200, 20);
            this.supportSISPColor.TabIndex = 69;
            this.supportSISPColor.Tag = 10;
            this.supportSISPColor.Visible = false;
            // 
            // adhesionColor
            // 
            this.adhesionColor.BackColor = System.Drawing.Color.Transparent;
            this.adhesionColor.Checked = true;
            this.adhesionColor.Color = System.Drawing.Color.Black;
            this.adhesionColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.adhesionColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.adhesionColor.Location = new System.Drawing.Point(21, 296);
            this.adhesionColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.adhesionColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.adhesionColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.adhesionColor.Text = "Адгезия";
            this.adhesionColor.Name = "adhesionColor";
            this.adhesionColor.Size = new System.Drawing.Size(200, 20);
            this.adhesionColor.TabIndex = 70;
            this.adhesionColor.Tag = 7;
            this.adhesionColor.Visible = false;
            // 
            // bridgesColor
            // 
            this.bridgesColor.BackColor = System.Drawing.Color.Transparent;
            this.bridgesColor.Checked = true;
            this.bridgesColor.Color = System.Drawing.Color.Black;
            this.bridgesColor.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bridgesColor.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.bridgesColor.Location = new System.Drawing.Point(21, 326);
            this.bridgesColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bridgesColor.MaximumSize = new System.Drawing.Size(0, 20);
            this.bridgesColor.MinimumSize = new System.Drawing.Size(0, 20);
            this.bridgesColor.Text = "Мосты";
            this.bridgesColor.Name = "bridgesColor";
            this.bridgesColor.Size = new System.Drawing.Size(200, 20);
            this.bridgesColor.TabIndex = 71;
            this.bridgesColor.Tag = 3;
            this.bridgesColor.Visible = false;
            // 
            // motionColorsLabel
            // 
            this.motionColorsLabel.AutoSize = true;
            this.motionColorsLabel.BackColor = System.Drawing.Color.Transparent;
            this.motionColorsLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.motionColorsLabel.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.motionColorsLabel.Location = new System.Drawing.Point(21, 21);
            this.motionColorsLabel.Name = "motionColorsLabel";
            this.motionColorsLabel.Size = new System.Drawing.Size(99, 16);
            this.motionColorsLabel.TabIndex = 75;
            this.motionColorsLabel.Text = "Режим просмотра";
            this.motionColorsLabel.TransparentImage = null;
            // 
            // MotionTypesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.motionColorsMode);
            this.Controls.Add(this.motionColorsLabel);
            this.Controls.Add(this.firstNozzleColor);
            this.Controls.Add(this.secondNozzleColor);
            this.Controls.Add(this.extLoopsColor);
            this.Controls.Add(this.intLoopsColor);
            this.Controls.Add(this.infillColor);
            this.Controls.Add(this.topBottomColor);
            this.Controls.Add(this.supportColor);
            this.Controls.Add(this.supportISPColor);
            this.Controls.Add(this.supportSISPColor);
            this.Controls.Add(this.adhesionColor);
            this.Controls.Add(this.bridgesColor);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.Name = "MotionTypesControl";
            this.Size = new System.Drawing.Size(255, 375);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Variables Declaration

        private ColorCheckBox intLoopsColor;
        private ColorCheckBox extLoopsColor;
        private ColorCheckBox infillColor;
        private ColorCheckBox supportColor;
        private ColorCheckBox supportISPColor;
        private ColorCheckBox supportSISPColor;
        private ColorCheckBox adhesionColor;
        private ColorCheckBox topBottomColor;
        private ColorCheckBox bridgesColor;
        private ColorCheckBox firstNozzleColor;
        private ColorCheckBox secondNozzleColor;
        private CustomComboBoxBN motionColorsMode;
        private TransparentLabel motionColorsLabel;
        #endregion
    }
}
