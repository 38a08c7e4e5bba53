/*
 * A borderless form that shows slicing settings for a list of STL models, with a companion shadow
 * form placed under it. The closing and key handlers use the settings control that SetSliceMode
 * creates, so SetSliceMode needs to run first. The settings control's close event hides both
 * forms. Its slice-start event raises StartSlicing, passes the arguments to the global slicing
 * manager and closes this form. Every close saves the slicing settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.model;
using PolygonX.view.Presets;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;

namespace PolygonX.view
{
	/// <summary>
	/// Description of STLSlicerParent.
	/// </summary>
	public class STLSlicerParent: Form
	{
		private IContainer components;
		private PanelWithDoubleBuffer infoPanel;
		private PanelWithDoubleBuffer containerPanel;

		private STLInfo stlInfo;
		private PresetsStorage presetsStorage;
		private STLSlicerSettings slicerSettingsControl;
		private List<STL> stlList;
		/// <summary>
		/// Not owned here: this form only moves, resizes and shows or hides it.
		/// </summary>
		private Form ShadowForm;
		private PrinterType printerType;
		
		public event EventHandler StartSlicing;
		private ToolTip toolTip1;
		private PanelWithDoubleBuffer WorkingArea;
		
		public STLSlicerParent(Form shadowForm, PrinterType printerType, List<STL> list, STLInfo stlInfo, PresetsStorage presetsStorage) 
		{
			ShadowForm = shadowForm;
			this.printerType = printerType;
			this.stlList = list;
			this.presetsStorage = presetsStorage;
			this.stlInfo = stlInfo;
			
			InitializeComponent();
		}
		
		/// <summary>
		/// Each call builds a fresh settings control, and TasksSlicingEnabled is read at that
		/// moment.
		/// </summary>
		public void SetSliceMode()
		{
			SuspendLayout();
			ShadowForm.SuspendLayout();
			
			// The height is capped at 672 or at 70 less than the main window, whichever is
			// smaller. For example, a main height of 800 gives 730, capped to 672, while 600 gives
			// 530.
			int heightRestricted = Main.main.Height - 70;
			Height = heightRestricted > 672 ? 672 : heightRestricted;			
			
			containerPanel.Visible = false;
			containerPanel.Controls.Clear();		

			this.slicerSettingsControl = new STLSlicerSettings(this.printerType, this.stlList, this.stlInfo, this.presetsStorage, GlobalAccountManager.Instance.TasksSlicingEnabled);
			this.slicerSettingsControl.Dock = DockStyle.Top;			
			this.slicerSettingsControl.ControlClosing += new EventHandler(Control_ControlClosing);			
			
			this.slicerSettingsControl.SliceStarting += new EventHandler<SliceEventArgs>(Control_SliceStarting);
			
			containerPanel.Controls.Add(this.slicerSettingsControl);

			containerPanel.Height = Height;

			infoPanel.Visible = false;
			containerPanel.Visible = true;
			containerPanel.Select();

			// The shadow's top is the main window's top plus left_panel's offset plus this form's
			// height.
			ShadowForm.Location = new Point(Main.main.Location.X + Main.main.Padding.Left, Main.main.Location.Y + Main.main.left_panel.Location.Y + Height);
			// The shadow fills the rest of the main display height. For example, 900 − 60 − 672
			// leaves 168. At 2 pixels or less it is hidden instead.
			ShadowForm.Height = Main.main.DisplayRectangle.Height - Main.main.left_panel.Location.Y - Height;
			if (ShadowForm.Height <= 2) ShadowForm.Visible = false; else  ShadowForm.Visible = true;

			ShadowForm.ResumeLayout();
			ResumeLayout();
		}
		
		void Control_ControlClosing(object sender, EventArgs e)
		{
			ShadowForm.Visible = false;			
			Visible = false;
			// Close raises FormClosing, which saves the settings.
			Close();
		}
		
		void Control_SliceStarting(object sender, SliceEventArgs e)
		{
			// Listeners are notified before the slicing manager starts work.
			if (StartSlicing != null) StartSlicing(this, EventArgs.Empty);
			view.VelraNixCommon.GlobalSlicingManager.Instance.StartSlicing(e);
			Close();
		}
		
		void STLSlicerParent_FormClosing(object sender, FormClosingEventArgs e)
		{
			slicerSettingsControl.SaveSlicingSettings();
		}
		
		protected override CreateParams CreateParams
		{
		    get
		    {
		        CreateParams handleparam = base.CreateParams;
		        // This makes Windows paint the form and its children bottom-up with double
		        // buffering, which reduces flicker.
		        handleparam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
		        return handleparam;
		    }
		}
		
		void STLSlicerParent_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape also goes through FormClosing, so settings are saved.
			if (e.KeyData == Keys.Escape)
			{
				Close();
			}
		}	
		
		void STLSlicerParent_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The check matches only when Ctrl is the sole modifier held, so Ctrl+Shift+Enter does
			// not start slicing.
			if (Control.ModifierKeys == Keys.Control)
		    {
		        // Ctrl+Enter or Ctrl+Return was pressed 
		        if (e.KeyChar == (char)10 || e.KeyChar == (char)13)
		        {
		        	slicerSettingsControl.SliceStart();
		   		}
			}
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
			components = new Container();
			toolTip1 = new ToolTip(components);
			infoPanel = new PanelWithDoubleBuffer();
			containerPanel = new PanelWithDoubleBuffer();
			WorkingArea = new PanelWithDoubleBuffer();
			SuspendLayout();
			// 
			// infoPanel
			// 
			infoPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			infoPanel.BackColor = Color.Gainsboro;
			infoPanel.DoubleBuffer = false;
			infoPanel.IsMyBackgroundDraw = false;
			infoPanel.LeftBottomImage = null;
			infoPanel.Location = new Point(0, 532);
			infoPanel.Name = "infoPanel";
			infoPanel.RightBottomImage = null;
			infoPanel.Size = new Size(967, 29);
			infoPanel.TabIndex = 1;
			// 
			// containerPanel
			// 
			containerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			containerPanel.AutoScroll = true;
			containerPanel.BackColor = Color.White;
			containerPanel.DoubleBuffer = false;
			containerPanel.IsMyBackgroundDraw = false;
			containerPanel.LeftBottomImage = null;
			containerPanel.Location = new Point(0, 0);
			containerPanel.Name = "containerPanel";
			containerPanel.RightBottomImage = null;
			containerPanel.Size = new Size(967, 532);
			containerPanel.TabIndex = 0;
			// 
			// WorkingArea
			// 
			WorkingArea.BackgroundImage = Properties.Resources._4_Fon1_centr;
			WorkingArea.Dock = DockStyle.Fill;
			WorkingArea.DoubleBuffer = true;
			WorkingArea.IsMyBackgroundDraw = false;
			WorkingArea.LeftBottomImage = null;
			WorkingArea.Location = new Point(0, 5);
			WorkingArea.Name = "WorkingArea";
			WorkingArea.RightBottomImage = null;
			WorkingArea.Size = new Size(370, 85);
			WorkingArea.TabIndex = 2;
			// 
			// STLSlicerParent
			// 
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(967, 561);
			Controls.Add(infoPanel);
			Controls.Add(containerPanel);
			FormBorderStyle = FormBorderStyle.None;
			KeyPreview = true;
			Name = "STLSlicerParent";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "STLSlicerParent";
			FormClosing += new FormClosingEventHandler(STLSlicerParent_FormClosing);
			KeyPress += new KeyPressEventHandler(STLSlicerParent_KeyPress);
			KeyUp += new KeyEventHandler(STLSlicerParent_KeyUp);
			ResumeLayout(false);
		}
		#endregion


	}
}
