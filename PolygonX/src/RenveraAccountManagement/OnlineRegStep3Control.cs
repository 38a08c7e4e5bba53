/*
 * Third registration step, where the user ticks which of five printer models they use. Each check
 * box change re-evaluates whether the register button is enabled, and the current check states are
 * read on demand through Config and ConfigBool. Clicking the button or pressing Return raises
 * RegisterClick for the host. translate() applies localized text, recenters the labels and
 * rebuilds the info text's link ranges. SetControlState lets the host lock or unlock the control.
 */
#region Using directives

using PolygonX.Properties;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

#endregion Using directives

namespace PolygonX.view.RenveraAccountManagement
{
	public partial class OnlineRegStep3Control : UserControl, IActiveStateChangeable
	{
		#region Public properties

		/// <summary>
		/// Builds a new DTO from the current check states on every read; nothing is cached.
		/// </summary>
		public PeldaVia.WebApi.WebApi.Registration.DataContracts.PolygonXConfigDto Config
		{
			get
			{
				return new PeldaVia.WebApi.WebApi.Registration.DataContracts.PolygonXConfigDto()
				{
					VP_X = desX.Checked,
					VP_X_PRO = desXPro.Checked,
					VP_XL = desXL.Checked,
					VP_XL_PRO = desXLPro.Checked,
					VP_Classic = desClassic.Checked
				};
			}
		}

		/// <summary>
		/// Same five states in the order X, X PRO, XL, XL PRO, Classic; printers_CheckedChanged
		/// uses it to test for any selection.
		/// </summary>
		public bool[] ConfigBool
		{
			get
			{
				return new bool[]
				{
					desX.Checked,
					desXPro.Checked,
					desXL.Checked,
					desXLPro.Checked,
					desClassic.Checked
				};
			}
		}

		#endregion Public properties

		#region Public events

		public event EventHandler RegisterClick;

		#endregion Public events

		public void translate()
		{
			this.SuspendLayout();

			regLabel.Text = Trans.T("L_REG");
			// Centers horizontally, e.g. control width 351 and label width 191 give x = (351 -
			// 191) / 2 = 80.
			regLabel.Location = new System.Drawing.Point((this.Width - regLabel.Width) / 2, regLabel.Location.Y);

			step3Label.Text = Trans.T("L_REG_STEP3");
			step3Label.Location = new System.Drawing.Point((this.Width - step3Label.Width) / 2, step3Label.Location.Y);

			selectModelsLabel.Text = Trans.T("L_REG_PRINTERS_SELECT");
			selectModelsLabel.Location = new System.Drawing.Point((this.Width - selectModelsLabel.Width) / 2, selectModelsLabel.Location.Y);

			registerButton.Text = Trans.T("B_REG_REGISTER");

			info.Text = Trans.T("L_REG_INFO");
			// Old ranges are cleared so a repeated translate() keeps no offsets from the previous
			// text; a link is added only where its phrase occurs in the new text, carrying the
			// matching _DATA string as its link data.
			info.Links.Clear();
			if (info.Text.IndexOf(Trans.T("L_REG_INFO_LINK1")) >= 0)
			{
				info.Links.Add(info.Text.IndexOf(Trans.T("L_REG_INFO_LINK1")), Trans.T("L_REG_INFO_LINK1").Length, Trans.T("L_REG_INFO_LINK1_DATA"));
			}
			if (info.Text.IndexOf(Trans.T("L_REG_INFO_LINK2")) >= 0)
			{
				info.Links.Add(info.Text.IndexOf(Trans.T("L_REG_INFO_LINK2")), Trans.T("L_REG_INFO_LINK2").Length, Trans.T("L_REG_INFO_LINK2_DATA"));
			}

			this.ResumeLayout();
		}

		private bool IsActiveState = true;

		public OnlineRegStep3Control()
		{
			InitializeComponent();
			this.translate();
		}

		#region Control's event handlers

		#region Printers

		private void registerButton_EnabledChanged(object sender, EventArgs e)
		{
			// Keeps the background image in step with the enabled state; the cast assumes the
			// sender is a Button.
			if ((sender as Button).Enabled)
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterOn;
			}
			else
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterOff;
			}
		}

		private void registerButton_MouseEnter(object sender, EventArgs e)
		{
			// Hover images change only while active, so a locked control keeps its current image.
			if (IsActiveState)
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterHovered;
			}
		}

		private void registerButton_MouseLeave(object sender, EventArgs e)
		{
			if (IsActiveState)
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterOn;
			}
		}

		private void registerButton_Click(object sender, EventArgs e)
		{
			RegisterClick?.Invoke(this, new EventArgs());
		}

		#endregion Printers

		#region Info

		private void info_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Starts a process with the link's data string; links without string data do nothing.
			string link = e.Link.LinkData as string;
			if (link != null)
			{
				Process.Start(link);
			}
		}

		#endregion Info

		private void printers_CheckedChanged(object sender, EventArgs e)
		{
			if (IsActiveState)
			{
				// Enabled when any box is checked; skipped while inactive so a locked button stays
				// disabled.
				this.registerButton.Enabled = ConfigBool.Contains(true);
			}
		}

		#endregion Control's event handlers

		#region Keyboard control

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Return triggers the button only when it is enabled; base key processing still runs
			// afterwards.
			if (keyData == Keys.Return && registerButton.Enabled)
			{
				registerButton.PerformClick();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion Keyboard control

		#region IActiveStateChangeable

		/// <summary>
		/// Re-enabling turns the button on even when no printer is checked.
		/// </summary>
		public void SetControlState(bool state)
		{
			this.IsActiveState = state;
			this.registerButton.Enabled = state;
		}

		public void SetErrorState(WebApiConnectionResult result)
		{
			// No special logic needed
		}

		#endregion IActiveStateChangeable
	}
}
