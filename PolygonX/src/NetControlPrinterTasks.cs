/*
 * Hosts one swappable child control inside two nested, docked, double-buffered panels.
 * ChangePrintListPanel replaces whatever the inner panel holds with the given control.
 * ShowPrinterPanel hides or shows the outer panel, and with it everything inside.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using PolygonX.view.widgets;

namespace PolygonX.view
{
	/// <summary>
	/// Description of NetControlPrinterTasks.
	/// </summary>
	public class NetControlPrinterTasks : UserControl
	{
		private IContainer components;
		private PanelWithDoubleBuffer bottomPanel;
		private PanelWithDoubleBuffer netQueueTaskPanel;
		
		/// <summary>
		/// Reads and writes the outer panel's Visible flag directly, so hiding it also hides the
		/// inner panel and its child.
		/// </summary>
		public bool ShowPrinterPanel {
			get { return bottomPanel.Visible; }
			set { bottomPanel.Visible = value; }	
		}
		
		public NetControlPrinterTasks()
		{
			InitializeComponent();
		}

		public void ChangePrintListPanel(Control flowPanel)
		{
			// Layout is suspended around the clear and add so the panel lays out once, with the
			// new control already in place.
			netQueueTaskPanel.SuspendLayout();
			netQueueTaskPanel.Controls.Clear();
			
			netQueueTaskPanel.Controls.Add(flowPanel);
			netQueueTaskPanel.ResumeLayout();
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
			bottomPanel = new PanelWithDoubleBuffer();
			netQueueTaskPanel = new PanelWithDoubleBuffer();
			bottomPanel.SuspendLayout();
			SuspendLayout();
			// 
			// bottomPanel
			// 
			bottomPanel.Controls.Add(netQueueTaskPanel);
			bottomPanel.Dock = DockStyle.Fill;
			bottomPanel.DoubleBuffer = true;
			bottomPanel.IsMyBackgroundDraw = false;
			bottomPanel.LeftBottomImage = null;
			bottomPanel.Location = new  Point(0, 0);
			bottomPanel.Name = "bottomPanel";
			bottomPanel.RightBottomImage = null;
			bottomPanel.Size = new  Size(298, 695);
			bottomPanel.TabIndex = 1;
			// 
			// netQueueTaskPanel
			// 
			netQueueTaskPanel.Dock = DockStyle.Fill;
			netQueueTaskPanel.DoubleBuffer = true;
			netQueueTaskPanel.IsMyBackgroundDraw = false;
			netQueueTaskPanel.LeftBottomImage = null;
			netQueueTaskPanel.Location = new  Point(0, 0);
			netQueueTaskPanel.Name = "netQueueTaskPanel";
			netQueueTaskPanel.RightBottomImage = null;
			netQueueTaskPanel.Size = new  Size(298, 695);
			netQueueTaskPanel.TabIndex = 1;
			// 
			// NetControlPrinterTasks
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.FromArgb(235, 235, 235);
			Controls.Add(bottomPanel);
			Name = "NetControlPrinterTasks";
			Size = new  Size(298, 695);
			bottomPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
		
		#endregion
	}
}
