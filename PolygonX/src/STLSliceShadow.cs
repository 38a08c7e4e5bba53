/*
 * A borderless, zero-size, manually positioned form with no icon or taskbar entry that stretches
 * its background image, so any size, position and visibility it gets come from outside this class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view
{
	/// <summary>
	/// Description of STLSliceShadow.
	/// </summary>
	public class STLSliceShadow : Form
	{
		private IContainer components;

		public STLSliceShadow()
		{			
            InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Designer generated code
		
		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// STLSliceShadow
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackgroundImageLayout = ImageLayout.Stretch;
			ClientSize = new Size(0, 0);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.None;
			Name = "STLSliceShadow";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "STLSliceShadow";
			ResumeLayout(false);
		}
		#endregion
	}
}
