namespace PolygonX.view
{
    partial class STLTransformationContainer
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
            this.containerPanel = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.SuspendLayout();
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.Color.White;
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel.DoubleBuffer = false;
            this.containerPanel.IsMyBackgroundDraw = false;
            this.containerPanel.LeftBottomImage = null;
            this.containerPanel.Location = new System.Drawing.Point(0, 0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.RightBottomImage = null;
            this.containerPanel.Size = new System.Drawing.Size(967, 561);
            this.containerPanel.TabIndex = 1;
            // 
            // STLTransformationContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(967, 561);
            this.Controls.Add(this.containerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "STLTransformationContainer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "STLTransformationContainer";
            this.ResumeLayout(false);
        }

        private PolygonX.view.utils.PanelWithDoubleBuffer containerPanel;
    }
}
