namespace PolygonX.view.RenveraAccountManagement.ContainerForms
{
	partial class InitialFormContainer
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// InitialFormContainer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.ControlBox = false;
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "InitialFormContainer";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "LoginForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InitialFormContainer_FormClosing);
			this.Click += new System.EventHandler(this.InitialFormContainer_Click);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InitialFormContainer_KeyUp);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
