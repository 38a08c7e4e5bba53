/*
 * Collects an e-mail and password and checks the e-mail format on submit, then raises LoginClick
 * so the host can read Login and Password. The login button starts disabled and is enabled on key
 * release once both fields hold text, and Return presses it through ProcessCmdKey. After the
 * request, the host reports the outcome through SetErrorState(WebApiConnectionResult). It can also
 * lock the form with SetControlState, and the shared IsActiveState flag then stops hover images
 * and key release from undoing the lock.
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
	public class LoginFormControl : UserControl, IActiveStateChangeable
	{
		private IContainer components;

		private ButtonWithCustomAlignmentClass loginButton;

		private Label passLabel;

		private Label loginLabel;

		private MyTextBox passTB;

		private MyTextBox loginTB;

		private Label lostPassLabel;

		private Label regLabel;

		private Label loginCaptionLabel;

		private Label loginErrorLabel;

		private Label loginFormErrorLabel;

		public event EventHandler PasswordLostClick;

		public event EventHandler RegistrationClick;

		public event EventHandler LoginClick;

		private bool HasEmptyFields => string.IsNullOrEmpty(loginTB.TextString) || string.IsNullOrEmpty(passTB.TextString);

		public string Login => loginTB.TextString;

		public string Password => passTB.TextString;

		/// <summary>
		/// False while the host has locked the form through SetControlState.
		/// </summary>
		private bool IsActiveState = true;

		public LoginFormControl()
		{
			InitializeComponent();
			translate();
		}

		public void translate()
		{
			SuspendLayout();
			loginCaptionLabel.Text = Trans.T("L_LOGIN");
			// Centres the caption from the current Width after its text is replaced; with Width
			// 351 and a label 82 wide, X = (351 - 82) / 2 = 134.
			loginCaptionLabel.Location = new Point((Width - loginCaptionLabel.Width) / 2, loginCaptionLabel.Location.Y);
			loginLabel.Text = Trans.T("L_LOGIN_LOGIN");
			loginErrorLabel.Text = Trans.T("L_LOGIN_ERROR");
			passLabel.Text = Trans.T("L_LOGIN_PASS");
			loginButton.Text = Trans.T("B_LOGIN");
			lostPassLabel.Text = Trans.T("L_LOGIN_LOST_PASS");
			lostPassLabel.Location = new Point((Width - lostPassLabel.Width) / 2, lostPassLabel.Location.Y);
			regLabel.Text = Trans.T("L_LOGIN_REG");
			regLabel.Location = new Point((Width - regLabel.Width) / 2, regLabel.Location.Y);
			ResumeLayout();
		}

		private void loginButton_EnabledChanged(object sender, EventArgs e)
		{
			// Swaps between the On and Off images whenever Enabled changes, whether the change
			// comes from key release or from SetControlState.
			if (((Button)sender).Enabled)
				((Button)sender).BackgroundImage = Resources.ButtonEnterOn;
			else
				((Button)sender).BackgroundImage = Resources.ButtonEnterOff;
		}

		private void loginButton_MouseEnter(object sender, EventArgs e)
		{
			if (IsActiveState)
			{
				((Button)sender).BackgroundImage = Resources.ButtonEnterHovered;
			}
		}

		private void loginButton_MouseLeave(object sender, EventArgs e)
		{
			if (IsActiveState)
			{
				((Button)sender).BackgroundImage = Resources.ButtonEnterOn;
			}
		}

		private void loginButton_Click(object sender, EventArgs e)
		{
			// An invalid e-mail marks only the login box and its inline message and raises no
			// event; a valid one clears every error mark before LoginClick is raised.
			if (!Utils.IsValidEmail(Login))
			{
				loginTB.ErrorState = true;
				loginErrorLabel.Visible = true;
				return;
			}
			SetErrorState(state: false);
			this.LoginClick?.Invoke(this, new EventArgs());
		}

		private void lostPassLabel_Click(object sender, EventArgs e)
		{
			this.PasswordLostClick?.Invoke(this, new EventArgs());
		}

		private void regLabel_Click(object sender, EventArgs e)
		{
			this.RegistrationClick?.Invoke(this, new EventArgs());
		}

		private void loginTB_Enter(object sender, EventArgs e)
		{
			SetErrorState(state: false);
		}

		private void passTB_Enter(object sender, EventArgs e)
		{
			SetErrorState(state: false);
		}

		private void fields_KeyUp(object sender, KeyEventArgs e)
		{
			// Return is skipped so that releasing the key that just submitted does not clear the
			// errors that submit showed; any other key recomputes the button state and clears
			// errors.
			if (IsActiveState && e.KeyCode != Keys.Return)
			{
				SuspendLayout();
				loginButton.Enabled = !HasEmptyFields;
				SetErrorState(state: false);
				ResumeLayout();
			}
		}

		private void SetErrorState(bool state)
		{
			// True only centres and shows the form-wide label with whatever text it already holds;
			// false clears both field marks and both error labels.
			if (state)
			{
				loginFormErrorLabel.Location = new Point((Width - loginFormErrorLabel.Width) / 2, loginFormErrorLabel.Location.Y);
				loginFormErrorLabel.Visible = true;
				return;
			}
			passTB.ErrorState = false;
			loginTB.ErrorState = false;
			loginErrorLabel.Visible = false;
			loginFormErrorLabel.Visible = false;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Return && loginButton.Enabled)
			{
				loginButton.PerformClick();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public void SetControlState(bool state)
		{
			// Disabling here also switches the button to its Off image through EnabledChanged.
			IsActiveState = state;
			loginButton.Enabled = state;
		}

		public void SetErrorState(WebApiConnectionResult result)
		{
			// The text is set before SetErrorState(true) so the label is centred on its new width;
			// only WrongCredentials also marks both text boxes.
			switch (result)
			{
				case WebApiConnectionResult.WrongCredentials:
					loginTB.ErrorState = true;
					passTB.ErrorState = true;
					loginFormErrorLabel.Text = Trans.T("L_LOGIN_WRONG_CREDENTIALS");
					break;
				case WebApiConnectionResult.Timeout:
					loginFormErrorLabel.Text = Trans.T("L_TIMEOUT_ERROR");
					break;
				case WebApiConnectionResult.Offline:
					loginFormErrorLabel.Text = Trans.T("L_OFFLINE_ERROR");
					break;
				default:
					loginFormErrorLabel.Text = Trans.T("L_UNKNOWN_ERROR");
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
			passLabel = new Label();
			loginLabel = new Label();
			lostPassLabel = new Label();
			regLabel = new Label();
			loginCaptionLabel = new Label();
			loginErrorLabel = new Label();
			loginFormErrorLabel = new Label();
			loginButton = new ButtonWithCustomAlignmentClass();
			passTB = new MyTextBox();
			loginTB = new MyTextBox();
			SuspendLayout();
			// 
			// passLabel
			// 
			passLabel.AutoSize = true;
			passLabel.Font = new Font("Trebuchet MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			passLabel.Location = new Point(71, 176);
			passLabel.Name = "passLabel";
			passLabel.Size = new Size(45, 16);
			passLabel.TabIndex = 3;
			passLabel.Text = "Пароль";
			passLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// loginLabel
			// 
			loginLabel.AutoSize = true;
			loginLabel.Font = new Font("Trebuchet MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginLabel.Location = new Point(71, 105);
			loginLabel.Name = "loginLabel";
			loginLabel.Size = new Size(38, 16);
			loginLabel.TabIndex = 1;
			loginLabel.Text = "Логин";
			loginLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lostPassLabel
			// 
			lostPassLabel.AutoSize = true;
			lostPassLabel.Cursor = Cursors.Hand;
			lostPassLabel.Font = new Font("Trebuchet MS", 15f, FontStyle.Underline, GraphicsUnit.Pixel);
			lostPassLabel.ForeColor = Color.FromArgb(131, 147, 202);
			lostPassLabel.Location = new Point(116, 317);
			lostPassLabel.Margin = new Padding(0);
			lostPassLabel.Name = "lostPassLabel";
			lostPassLabel.Size = new Size(119, 20);
			lostPassLabel.TabIndex = 6;
			lostPassLabel.Text = "Забыли пароль?";
			lostPassLabel.TextAlign = ContentAlignment.TopCenter;
			lostPassLabel.Click += new EventHandler(lostPassLabel_Click);
			// 
			// regLabel
			// 
			regLabel.AutoSize = true;
			regLabel.Cursor = Cursors.Hand;
			regLabel.Font = new Font("Trebuchet MS", 15f, FontStyle.Underline, GraphicsUnit.Pixel);
			regLabel.ForeColor = Color.FromArgb(131, 147, 202);
			regLabel.Location = new Point(127, 352);
			regLabel.Margin = new Padding(0);
			regLabel.Name = "regLabel";
			regLabel.Size = new Size(96, 20);
			regLabel.TabIndex = 7;
			regLabel.Text = "Регистрация";
			regLabel.TextAlign = ContentAlignment.TopCenter;
			regLabel.Click += new EventHandler(regLabel_Click);
			// 
			// loginCaptionLabel
			// 
			loginCaptionLabel.AutoSize = true;
			loginCaptionLabel.Font = new Font("Trebuchet MS", 30f, FontStyle.Regular, GraphicsUnit.Pixel, 204);
			loginCaptionLabel.ForeColor = Color.Black;
			loginCaptionLabel.Location = new Point(134, 35);
			loginCaptionLabel.Name = "loginCaptionLabel";
			loginCaptionLabel.Size = new Size(82, 38);
			loginCaptionLabel.TabIndex = 0;
			loginCaptionLabel.Text = "Вход";
			// 
			// loginErrorLabel
			// 
			loginErrorLabel.AutoSize = true;
			loginErrorLabel.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginErrorLabel.ForeColor = Color.FromArgb(202, 143, 131);
			loginErrorLabel.Location = new Point(74, 158);
			loginErrorLabel.Margin = new Padding(0);
			loginErrorLabel.Name = "loginErrorLabel";
			loginErrorLabel.Size = new Size(187, 15);
			loginErrorLabel.TabIndex = 42;
			loginErrorLabel.Text = "Некорректный формат электронной почты";
			loginErrorLabel.TextAlign = ContentAlignment.MiddleLeft;
			loginErrorLabel.Visible = false;
			// 
			// loginFormErrorLabel
			// 
			loginFormErrorLabel.AutoSize = true;
			loginFormErrorLabel.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginFormErrorLabel.ForeColor = Color.FromArgb(202, 143, 131);
			loginFormErrorLabel.Location = new Point(82, 80);
			loginFormErrorLabel.Margin = new Padding(0);
			loginFormErrorLabel.Name = "loginFormErrorLabel";
			loginFormErrorLabel.Size = new Size(187, 15);
			loginFormErrorLabel.TabIndex = 43;
			loginFormErrorLabel.Text = "Некорректный формат электронной почты";
			loginFormErrorLabel.TextAlign = ContentAlignment.MiddleLeft;
			loginFormErrorLabel.Visible = false;
			// 
			// loginButton
			// 
			loginButton.Active = false;
			loginButton.BackColor = Color.Transparent;
			loginButton.BackgroundImage = Resources.ButtonEnterOff;
			loginButton.BackgroundImageLayout = ImageLayout.None;
			loginButton.Enabled = false;
			loginButton.FlatAppearance.BorderSize = 0;
			loginButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			loginButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
			loginButton.FlatStyle = FlatStyle.Flat;
			loginButton.Font = new Font("Trebuchet MS", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginButton.ForeColor = Color.White;
			loginButton.ImageAlign = ContentAlignment.MiddleLeft;
			loginButton.Location = new Point(74, 247);
			loginButton.Margin = new Padding(0);
			loginButton.Name = "loginButton";
			loginButton.Size = new Size(203, 52);
			loginButton.TabIndex = 5;
			loginButton.Text = "Войти";
			loginButton.TextAndImageAlign = ContentAlignment.MiddleCenter;
			loginButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			loginButton.TransparentImage = null;
			loginButton.UseVisualStyleBackColor = false;
			loginButton.EnabledChanged += new EventHandler(loginButton_EnabledChanged);
			loginButton.Click += new EventHandler(loginButton_Click);
			loginButton.MouseEnter += new EventHandler(loginButton_MouseEnter);
			loginButton.MouseLeave += new EventHandler(loginButton_MouseLeave);
			// 
			// passTB
			// 
			passTB.BackColor = Color.Transparent;
			passTB.DecimalPlaces = 0;
			passTB.ErrorState = false;
			passTB.FixedColor = SystemColors.WindowText;
			passTB.FixedFont = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			passTB.FixedText = "";
			passTB.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			passTB.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			passTB.IsMixedMode = false;
			passTB.IsValueBox = false;
			passTB.Location = new Point(74, 192);
			passTB.Mask = "";
			passTB.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			passTB.MaximumSize = new Size(0, 34);
			passTB.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			passTB.MinimumSize = new Size(0, 34);
			passTB.Name = "passTB";
			passTB.Size = new Size(203, 34);
			passTB.TabIndex = 4;
			passTB.TextString = "";
			passTB.UseFocusFrame = false;
			passTB.Value = new decimal(new int[] { 0, 0, 0, 0 });
			passTB.Enter += new EventHandler(passTB_Enter);
			passTB.KeyUp += new KeyEventHandler(fields_KeyUp);
			// 
			// loginTB
			// 
			loginTB.BackColor = Color.Transparent;
			loginTB.DecimalPlaces = 0;
			loginTB.ErrorState = false;
			loginTB.FixedColor = SystemColors.WindowText;
			loginTB.FixedFont = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginTB.FixedText = "";
			loginTB.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginTB.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			loginTB.IsMixedMode = false;
			loginTB.IsValueBox = false;
			loginTB.Location = new Point(74, 121);
			loginTB.Mask = "";
			loginTB.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			loginTB.MaximumSize = new Size(0, 34);
			loginTB.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			loginTB.MinimumSize = new Size(0, 34);
			loginTB.Name = "loginTB";
			loginTB.Size = new Size(203, 34);
			loginTB.TabIndex = 2;
			loginTB.TextString = "";
			loginTB.UseFocusFrame = false;
			loginTB.Value = new decimal(new int[] { 0, 0, 0, 0 });
			loginTB.Enter += new EventHandler(loginTB_Enter);
			loginTB.KeyUp += new KeyEventHandler(fields_KeyUp);
			// 
			// LoginFormControl
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			Controls.Add(loginFormErrorLabel);
			Controls.Add(loginErrorLabel);
			Controls.Add(loginButton);
			Controls.Add(passLabel);
			Controls.Add(loginLabel);
			Controls.Add(passTB);
			Controls.Add(loginTB);
			Controls.Add(lostPassLabel);
			Controls.Add(regLabel);
			Controls.Add(loginCaptionLabel);
			Font = new Font("Trebuchet MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			ForeColor = Color.FromArgb(48, 48, 48);
			Name = "LoginFormControl";
			Size = new Size(351, 412);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
