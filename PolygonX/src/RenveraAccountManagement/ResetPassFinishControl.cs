/*
 * The final page of the reset flow, showing a completion message and a login button that raises
 * LoginClick. Unlike the confirmation step, the button has no enabled or active gating, so hover
 * images swap on every enter and leave. translate runs once in the constructor, after
 * InitializeComponent has created the labels it sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.RenveraAccountManagement
{
	public class ResetPassFinishControl : UserControl
	{
		private IContainer components;

		private ButtonWithCustomAlignmentClass loginButton;

		private Label infoLabel;

		private Label resetPassLabel;

		public event EventHandler LoginClick;

		public void translate()
		{
			SuspendLayout();
			resetPassLabel.Text = Trans.T("L_RESET_PASS");
			// Centres the title from the current widths, e.g. (351 - 206) / 2 = 72.
			resetPassLabel.Location = new Point((base.Width - resetPassLabel.Width) / 2, resetPassLabel.Location.Y);
			infoLabel.Text = Trans.T("L_RESET_PASS_FINISHED_INFO");
			loginButton.Text = Trans.T("B_LOGIN");
			ResumeLayout();
		}

		public ResetPassFinishControl()
		{
			InitializeComponent();
			translate();
		}

		private void loginButton_MouseEnter(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.ButtonEnterHovered;
		}

		private void loginButton_MouseLeave(object sender, EventArgs e)
		{
			(sender as Button).BackgroundImage = Resources.ButtonEnterOn;
		}

		private void loginButton_Click(object sender, EventArgs e)
		{
			// Raised with this control as sender so the host can tell which page asked to log in.
			this.LoginClick?.Invoke(this, new EventArgs());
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
			resetPassLabel = new System.Windows.Forms.Label();
			loginButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
			SuspendLayout();
			infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			infoLabel.ForeColor = System.Drawing.Color.Black;
			infoLabel.Location = new System.Drawing.Point(52, 103);
			infoLabel.Margin = new System.Windows.Forms.Padding(0);
			infoLabel.Name = "infoLabel";
			infoLabel.Size = new System.Drawing.Size(247, 108);
			infoLabel.TabIndex = 1;
			infoLabel.Text = "Пароль обновлён!\r\n\r\nМы сгенерировали новый пароль для вашего аккаунта и отправили его на электронную почту, указанную при регистрации.";
			resetPassLabel.AutoSize = true;
			resetPassLabel.Font = new System.Drawing.Font("Trebuchet MS", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 204);
			resetPassLabel.ForeColor = System.Drawing.Color.Black;
			resetPassLabel.Location = new System.Drawing.Point(72, 35);
			resetPassLabel.Name = "resetPassLabel";
			resetPassLabel.Size = new System.Drawing.Size(206, 38);
			resetPassLabel.TabIndex = 0;
			resetPassLabel.Text = "Сброс пароля";
			loginButton.Active = false;
			loginButton.BackColor = System.Drawing.Color.Transparent;
			loginButton.BackgroundImage = Properties.Resources.ButtonEnterOn;
			loginButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			loginButton.FlatAppearance.BorderSize = 0;
			loginButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			loginButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			loginButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			loginButton.Font = new System.Drawing.Font("Trebuchet MS", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			loginButton.ForeColor = System.Drawing.Color.White;
			loginButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			loginButton.Location = new System.Drawing.Point(74, 236);
			loginButton.Margin = new System.Windows.Forms.Padding(0);
			loginButton.Name = "loginButton";
			loginButton.Size = new System.Drawing.Size(203, 52);
			loginButton.TabIndex = 2;
			loginButton.Text = "Войти";
			loginButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			loginButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			loginButton.TransparentImage = null;
			loginButton.UseVisualStyleBackColor = false;
			loginButton.Click += new System.EventHandler(loginButton_Click);
			loginButton.MouseEnter += new System.EventHandler(loginButton_MouseEnter);
			loginButton.MouseLeave += new System.EventHandler(loginButton_MouseLeave);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			Controls.Add(loginButton);
			Controls.Add(infoLabel);
			Controls.Add(resetPassLabel);
			DoubleBuffered = true;
			Font = new System.Drawing.Font("Trebuchet MS", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
			base.Name = "ResetPassFinishControl";
			base.Padding = new System.Windows.Forms.Padding(0, 35, 0, 40);
			base.Size = new System.Drawing.Size(351, 353);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
