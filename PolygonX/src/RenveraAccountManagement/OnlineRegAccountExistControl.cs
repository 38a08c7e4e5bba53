/*
 * Shown when a registration e-mail is already taken, it offers three ways on: the button raises
 * LoginClick and the two underlined labels raise PasswordResetClick or ChangeRegEMailClick. Which
 * screen comes next is left to the host. The constructor builds the controls before translating
 * them, so centring uses the control's final width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.RenveraAccountManagement
{
	public class OnlineRegAccountExistControl : UserControl
	{
		private IContainer components;

		private Label regLabel;

		private PanelWithDoubleBuffer progressBase;

		private PanelWithDoubleBuffer progress;

		private Label passwordResetLabel;

		private Label changeRegEMailLabel;

		private Label infoLabel;

		private ButtonWithCustomAlignmentClass loginButton;

		public event EventHandler LoginClick;

		public event EventHandler PasswordResetClick;

		public event EventHandler ChangeRegEMailClick;

		public void translate()
		{
			SuspendLayout();
			regLabel.Text = Trans.T("L_REG");
			// Each label is centred after its new text is set; for a label 191 wide in a 351-wide
			// control, X = (351 - 191) / 2 = 80. infoLabel is not AutoSize, so it keeps width 247
			// and lands at (351 - 247) / 2 = 52 however long its text is.
			regLabel.Location = new Point((Width - regLabel.Width) / 2, regLabel.Location.Y);
			infoLabel.Text = Trans.T("L_REG_ACCOUNT_EXIST");
			infoLabel.Location = new Point((Width - infoLabel.Width) / 2, infoLabel.Location.Y);
			passwordResetLabel.Text = Trans.T("L_REG_GOTO_PASSWORD_RESET");
			passwordResetLabel.Location = new Point((Width - passwordResetLabel.Width) / 2, passwordResetLabel.Location.Y);
			changeRegEMailLabel.Text = Trans.T("L_REG_GOTO_CHANGE_EMAIL");
			changeRegEMailLabel.Location = new Point((Width - changeRegEMailLabel.Width) / 2, changeRegEMailLabel.Location.Y);
			ResumeLayout();
		}

		public OnlineRegAccountExistControl()
		{
			InitializeComponent();
			translate();
		}

		/// <summary>
		/// Hover swaps the image with no state check because this button is never disabled in this
		/// control.
		/// </summary>
		private void loginButton_MouseEnter(object sender, EventArgs e)
		{
			((Button)sender).BackgroundImage = Resources.ButtonEnterHovered;
		}

		private void loginButton_MouseLeave(object sender, EventArgs e)
		{
			((Button)sender).BackgroundImage = Resources.ButtonEnterOn;
		}

		private void loginButton_Click(object sender, EventArgs e)
		{
			this.LoginClick?.Invoke(this, new EventArgs());
		}

		private void changeRegEMailLabel_Click(object sender, EventArgs e)
		{
			this.ChangeRegEMailClick?.Invoke(this, new EventArgs());
		}

		private void passwordResetLabel_Click(object sender, EventArgs e)
		{
			this.PasswordResetClick?.Invoke(this, new EventArgs());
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
			regLabel = new Label();
			passwordResetLabel = new Label();
			changeRegEMailLabel = new Label();
			infoLabel = new Label();
			loginButton = new ButtonWithCustomAlignmentClass();
			progressBase = new PanelWithDoubleBuffer();
			progress = new PanelWithDoubleBuffer();
			progressBase.SuspendLayout();
			SuspendLayout();
			// 
			// regLabel
			// 
			regLabel.AutoSize = true;
			regLabel.Font = new Font("Trebuchet MS", 30f, FontStyle.Regular, GraphicsUnit.Pixel, 204);
			regLabel.ForeColor = Color.Black;
			regLabel.Location = new Point(72, 35);
			regLabel.Name = "regLabel";
			regLabel.Size = new Size(191, 38);
			regLabel.TabIndex = 0;
			regLabel.Text = "Регистрация";
			// 
			// passwordResetLabel
			// 
			passwordResetLabel.AutoSize = true;
			passwordResetLabel.Cursor = Cursors.Hand;
			passwordResetLabel.Font = new Font("Trebuchet MS", 15f, FontStyle.Underline, GraphicsUnit.Pixel);
			passwordResetLabel.ForeColor = Color.FromArgb(131, 147, 202);
			passwordResetLabel.Location = new Point(112, 300);
			passwordResetLabel.Margin = new Padding(0);
			passwordResetLabel.Name = "passwordResetLabel";
			passwordResetLabel.Size = new Size(126, 20);
			passwordResetLabel.TabIndex = 46;
			passwordResetLabel.Text = "Сбросить пароль";
			passwordResetLabel.TextAlign = ContentAlignment.TopCenter;
			passwordResetLabel.Click += new EventHandler(passwordResetLabel_Click);
			// 
			// changeRegEMailLabel
			// 
			changeRegEMailLabel.AutoSize = true;
			changeRegEMailLabel.Cursor = Cursors.Hand;
			changeRegEMailLabel.Font = new Font("Trebuchet MS", 15f, FontStyle.Underline, GraphicsUnit.Pixel);
			changeRegEMailLabel.ForeColor = Color.FromArgb(131, 147, 202);
			changeRegEMailLabel.Location = new Point(72, 334);
			changeRegEMailLabel.Margin = new Padding(0);
			changeRegEMailLabel.Name = "changeRegEMailLabel";
			changeRegEMailLabel.Size = new Size(207, 20);
			changeRegEMailLabel.TabIndex = 47;
			changeRegEMailLabel.Text = "Регистрация с другой почты";
			changeRegEMailLabel.TextAlign = ContentAlignment.TopCenter;
			changeRegEMailLabel.Click += new EventHandler(changeRegEMailLabel_Click);
			// 
			// infoLabel
			// 
			infoLabel.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			infoLabel.ForeColor = Color.Black;
			infoLabel.Location = new Point(52, 132);
			infoLabel.Name = "infoLabel";
			infoLabel.Size = new Size(247, 36);
			infoLabel.TabIndex = 45;
			infoLabel.Text = "Такой адрес электронной почты уже зарегистрирован";
			// 
			// loginButton
			// 
			loginButton.Active = false;
			loginButton.BackColor = Color.Transparent;
			loginButton.BackgroundImage = Resources.ButtonEnterOn;
			loginButton.BackgroundImageLayout = ImageLayout.None;
			loginButton.FlatAppearance.BorderSize = 0;
			loginButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			loginButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
			loginButton.FlatStyle = FlatStyle.Flat;
			loginButton.Font = new Font("Trebuchet MS", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
			loginButton.ForeColor = Color.White;
			loginButton.ImageAlign = ContentAlignment.MiddleLeft;
			loginButton.Location = new Point(74, 368);
			loginButton.Margin = new Padding(0);
			loginButton.Name = "loginButton";
			loginButton.Size = new Size(203, 52);
			loginButton.TabIndex = 48;
			loginButton.Text = "Войти";
			loginButton.TextAndImageAlign = ContentAlignment.MiddleCenter;
			loginButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			loginButton.TransparentImage = null;
			loginButton.UseVisualStyleBackColor = false;
			loginButton.Click += new EventHandler(loginButton_Click);
			loginButton.MouseEnter += new EventHandler(loginButton_MouseEnter);
			loginButton.MouseLeave += new EventHandler(loginButton_MouseLeave);
			// 
			// progressBase
			// 
			progressBase.BackColor = Color.FromArgb(196, 196, 196);
			progressBase.Controls.Add(progress);
			progressBase.DoubleBuffer = true;
			progressBase.IsMyBackgroundDraw = false;
			progressBase.LeftBottomImage = null;
			progressBase.Location = new Point(0, 85);
			progressBase.Name = "progressBase";
			progressBase.RightBottomImage = null;
			progressBase.Size = new Size(351, 3);
			progressBase.TabIndex = 43;
			// 
			// progress
			// 
			progress.BackColor = Color.FromArgb(158, 170, 213);
			progress.DoubleBuffer = true;
			progress.IsMyBackgroundDraw = false;
			progress.LeftBottomImage = null;
			progress.Location = new Point(0, 0);
			progress.Name = "progress";
			progress.RightBottomImage = null;
			progress.Size = new Size(351, 3);
			progress.TabIndex = 0;
			// 
			// OnlineRegAccountExistControl
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			Controls.Add(loginButton);
			Controls.Add(changeRegEMailLabel);
			Controls.Add(passwordResetLabel);
			Controls.Add(infoLabel);
			Controls.Add(progressBase);
			Controls.Add(regLabel);
			DoubleBuffered = true;
			Font = new Font("Trebuchet MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			ForeColor = Color.FromArgb(48, 48, 48);
			Name = "OnlineRegAccountExistControl";
			Size = new Size(351, 485);
			progressBase.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
