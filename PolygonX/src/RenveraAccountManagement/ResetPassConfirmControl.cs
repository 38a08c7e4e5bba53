/*
 * A user control for the confirmation-code step of a password reset. The host reads
 * ConfirmationCode when ResetPasswordConfirmClick fires, either from a click or from Return while
 * the button is enabled. The host then reports the outcome through
 * SetErrorState(WebApiConnectionResult). The confirm button starts disabled and is enabled on
 * KeyUp once the text box is non-empty. Its background image follows its enabled and hover state.
 * SetControlState sets IsActiveState, which gates hover images and KeyUp enabling; entering the
 * box, typing or clicking hides any shown error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;

namespace PolygonX.view.RenveraAccountManagement
{
	public class ResetPassConfirmControl : UserControl, IActiveStateChangeable
	{
		private IContainer components;

		private ButtonWithCustomAlignmentClass confirmButton;

		private Label infoLabel;

		private Label confCodeLabel;

		private MyTextBox confirmationCodeTB;

		private Label resetPassLabel;

		private Label loginFormErrorLabel;

		/// <summary>
		/// Set only by SetControlState; while false, hover images and KeyUp re-enabling are
		/// skipped.
		/// </summary>
		private bool IsActiveState = true;

		public string ConfirmationCode => confirmationCodeTB.TextString;

		public event EventHandler ResetPasswordConfirmClick;

		public void translate()
		{
			SuspendLayout();
			resetPassLabel.Text = Trans.T("L_RESET_PASS");
			// Centres the title horizontally; a 351-wide control and a 206-wide label give x = 72.
			resetPassLabel.Location = new Point((base.Width - resetPassLabel.Width) / 2, resetPassLabel.Location.Y);
			confCodeLabel.Text = Trans.T("L_CONFIRMATION_CODE");
			infoLabel.Text = Trans.T("L_RESET_PASS_CONF_INFO");
			confirmButton.Text = Trans.T("B_CONFIRMATION");
			ResumeLayout();
		}

		public ResetPassConfirmControl()
		{
			InitializeComponent();
			translate();
		}

		private void confirmButton_EnabledChanged(object sender, EventArgs e)
		{
			// Runs on every Enabled change, including those made by SetControlState and KeyUp.
			if ((sender as Button).Enabled)
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterOn;
			}
			else
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterOff;
			}
		}

		private void confirmButton_MouseEnter(object sender, EventArgs e)
		{
			if (IsActiveState)
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterHovered;
			}
		}

		private void confirmButton_MouseLeave(object sender, EventArgs e)
		{
			if (IsActiveState)
			{
				(sender as Button).BackgroundImage = Resources.ButtonEnterOn;
			}
		}

		private void confirmButton_Click(object sender, EventArgs e)
		{
			SetErrorState(state: false);
			// The error is hidden before raising, so a result the handler reports is shown fresh.
			this.ResetPasswordConfirmClick?.Invoke(this, new EventArgs());
		}

		private void confirmationCodeTB_KeyUp(object sender, KeyEventArgs e)
		{
			if (IsActiveState)
			{
				// Rechecked on each key release; clearing the text disables the button again.
				confirmButton.Enabled = !string.IsNullOrEmpty(confirmationCodeTB.TextString);
				SetErrorState(state: false);
			}
		}

		private void confirmationCodeTB_Enter(object sender, EventArgs e)
		{
			SetErrorState(state: false);
		}

		private void SetErrorState(bool state)
		{
			if (state)
			{
				// The error label is centred before being shown; the text box highlight is left as
				// the caller set it.
				loginFormErrorLabel.Location = new Point((base.Width - loginFormErrorLabel.Width) / 2, loginFormErrorLabel.Location.Y);
				loginFormErrorLabel.Visible = true;
			}
			else
			{
				confirmationCodeTB.ErrorState = false;
				loginFormErrorLabel.Visible = false;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The base call still runs, so Return continues normal processing after the click.
			if (keyData == Keys.Return && confirmButton.Enabled)
			{
				confirmButton.PerformClick();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public void SetControlState(bool state)
		{
			IsActiveState = state;
			// Reactivating enables the button even if the code box is empty.
			confirmButton.Enabled = state;
		}

		public void SetErrorState(WebApiConnectionResult result)
		{
			switch (result)
			{
			case WebApiConnectionResult.Timeout:
				loginFormErrorLabel.Text = Trans.T("L_TIMEOUT_ERROR");
				break;
			case WebApiConnectionResult.Offline:
				loginFormErrorLabel.Text = Trans.T("L_OFFLINE_ERROR");
				break;
			default:
				// Only WrongCode marks the text box; any other unlisted result gets the generic
				// message before the label is shown.
				if (result == WebApiConnectionResult.WrongCode)
				{
					confirmationCodeTB.ErrorState = true;
					loginFormErrorLabel.Text = Trans.T("L_RESET_PASS_WRONG_CODE");
				}
				else
				{
					loginFormErrorLabel.Text = Trans.T("L_UNKNOWN_ERROR");
				}
				break;
			}
			SetErrorState(state: true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			infoLabel = new System.Windows.Forms.Label();
			confCodeLabel = new System.Windows.Forms.Label();
			resetPassLabel = new System.Windows.Forms.Label();
			loginFormErrorLabel = new System.Windows.Forms.Label();
			confirmButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			confirmationCodeTB = new PolygonX.view.utils.MyTextBox();
			SuspendLayout();
			infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			infoLabel.Location = new System.Drawing.Point(74, 159);
			infoLabel.Margin = new System.Windows.Forms.Padding(0);
			infoLabel.Name = "infoLabel";
			infoLabel.Size = new System.Drawing.Size(203, 30);
			infoLabel.TabIndex = 3;
			infoLabel.Text = "На указанную почту был отправлен 6-значный код подтверждения.";
			infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			confCodeLabel.AutoSize = true;
			confCodeLabel.Font = new System.Drawing.Font("Trebuchet MS", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			confCodeLabel.Location = new System.Drawing.Point(71, 105);
			confCodeLabel.Name = "confCodeLabel";
			confCodeLabel.Size = new System.Drawing.Size(109, 16);
			confCodeLabel.TabIndex = 1;
			confCodeLabel.Text = "Код подтверждения";
			confCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			resetPassLabel.AutoSize = true;
			resetPassLabel.Font = new System.Drawing.Font("Trebuchet MS", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 204);
			resetPassLabel.ForeColor = System.Drawing.Color.Black;
			resetPassLabel.Location = new System.Drawing.Point(72, 35);
			resetPassLabel.Name = "resetPassLabel";
			resetPassLabel.Size = new System.Drawing.Size(206, 38);
			resetPassLabel.TabIndex = 0;
			resetPassLabel.Text = "Сброс пароля";
			loginFormErrorLabel.AutoSize = true;
			loginFormErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			loginFormErrorLabel.ForeColor = System.Drawing.Color.FromArgb(202, 143, 131);
			loginFormErrorLabel.Location = new System.Drawing.Point(82, 80);
			loginFormErrorLabel.Margin = new System.Windows.Forms.Padding(0);
			loginFormErrorLabel.Name = "loginFormErrorLabel";
			loginFormErrorLabel.Size = new System.Drawing.Size(187, 15);
			loginFormErrorLabel.TabIndex = 45;
			loginFormErrorLabel.Text = "Некорректный формат электронной почты";
			loginFormErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			loginFormErrorLabel.Visible = false;
			confirmButton.Active = false;
			confirmButton.BackColor = System.Drawing.Color.Transparent;
			confirmButton.BackgroundImage = Properties.Resources.ButtonEnterOff;
			confirmButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			confirmButton.Enabled = false;
			confirmButton.FlatAppearance.BorderSize = 0;
			confirmButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			confirmButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			confirmButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			confirmButton.Font = new System.Drawing.Font("Trebuchet MS", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			confirmButton.ForeColor = System.Drawing.Color.White;
			confirmButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			confirmButton.Location = new System.Drawing.Point(74, 236);
			confirmButton.Margin = new System.Windows.Forms.Padding(0);
			confirmButton.Name = "confirmButton";
			confirmButton.Size = new System.Drawing.Size(203, 52);
			confirmButton.TabIndex = 4;
			confirmButton.Text = "Подтвердить";
			confirmButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			confirmButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			confirmButton.TransparentImage = null;
			confirmButton.UseVisualStyleBackColor = false;
			confirmButton.EnabledChanged += new System.EventHandler(confirmButton_EnabledChanged);
			confirmButton.Click += new System.EventHandler(confirmButton_Click);
			confirmButton.MouseEnter += new System.EventHandler(confirmButton_MouseEnter);
			confirmButton.MouseLeave += new System.EventHandler(confirmButton_MouseLeave);
			confirmationCodeTB.BackColor = System.Drawing.Color.Transparent;
			confirmationCodeTB.DecimalPlaces = 0;
			confirmationCodeTB.ErrorState = false;
			confirmationCodeTB.FixedColor = System.Drawing.SystemColors.WindowText;
			confirmationCodeTB.FixedFont = new System.Drawing.Font("Trebuchet MS", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			confirmationCodeTB.FixedText = "";
			confirmationCodeTB.Font = new System.Drawing.Font("Trebuchet MS", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			confirmationCodeTB.Increment = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			confirmationCodeTB.IsMixedMode = false;
			confirmationCodeTB.IsValueBox = false;
			confirmationCodeTB.Location = new System.Drawing.Point(74, 121);
			confirmationCodeTB.Mask = "";
			confirmationCodeTB.Maximum = new decimal(new int[4]
			{
				100,
				0,
				0,
				0
			});
			confirmationCodeTB.MaximumSize = new System.Drawing.Size(0, 34);
			confirmationCodeTB.Minimum = new decimal(new int[4]);
			confirmationCodeTB.MinimumSize = new System.Drawing.Size(0, 34);
			confirmationCodeTB.Name = "confirmationCodeTB";
			confirmationCodeTB.Size = new System.Drawing.Size(203, 34);
			confirmationCodeTB.TabIndex = 2;
			confirmationCodeTB.TextString = "";
			confirmationCodeTB.UseFocusFrame = false;
			confirmationCodeTB.Value = new decimal(new int[4]);
			confirmationCodeTB.Enter += new System.EventHandler(confirmationCodeTB_Enter);
			confirmationCodeTB.KeyUp += new System.Windows.Forms.KeyEventHandler(confirmationCodeTB_KeyUp);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			Controls.Add(loginFormErrorLabel);
			Controls.Add(confirmButton);
			Controls.Add(infoLabel);
			Controls.Add(confCodeLabel);
			Controls.Add(confirmationCodeTB);
			Controls.Add(resetPassLabel);
			DoubleBuffered = true;
			Font = new System.Drawing.Font("Trebuchet MS", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			base.Name = "ResetPassConfirmControl";
			base.Padding = new System.Windows.Forms.Padding(0, 35, 0, 40);
			base.Size = new System.Drawing.Size(351, 353);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
