using PolygonX.view.utils;
using System;
using System.Windows.Forms;

namespace PolygonX.view.RenveraAccountManagement
{
    partial class ResetPassLoginControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.passExistLabel = new System.Windows.Forms.Label();
            this.regLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.loginLabel = new System.Windows.Forms.Label();
            this.resetPassLabel = new System.Windows.Forms.Label();
            this.loginFormErrorLabel = new System.Windows.Forms.Label();
            this.resetButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.loginTB = new PolygonX.view.utils.MyTextBox();
            this.SuspendLayout();
            // 
            // passExistLabel
            // 
            this.passExistLabel.AutoSize = true;
            this.passExistLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.passExistLabel.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.passExistLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(147)))), ((int)(((byte)(202)))));
            this.passExistLabel.Location = new System.Drawing.Point(116, 258);
            this.passExistLabel.Margin = new System.Windows.Forms.Padding(0);
            this.passExistLabel.Name = "passExistLabel";
            this.passExistLabel.Size = new System.Drawing.Size(121, 20);
            this.passExistLabel.TabIndex = 5;
            this.passExistLabel.Text = "Я помню пароль";
            this.passExistLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.passExistLabel.Click += new System.EventHandler(this.passExistLabel_Click);
            // 
            // regLabel
            // 
            this.regLabel.AutoSize = true;
            this.regLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.regLabel.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.regLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(147)))), ((int)(((byte)(202)))));
            this.regLabel.Location = new System.Drawing.Point(127, 293);
            this.regLabel.Margin = new System.Windows.Forms.Padding(0);
            this.regLabel.Name = "regLabel";
            this.regLabel.Size = new System.Drawing.Size(96, 20);
            this.regLabel.TabIndex = 6;
            this.regLabel.Text = "Регистрация";
            this.regLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.regLabel.Click += new System.EventHandler(this.regLabel_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infoLabel.Location = new System.Drawing.Point(74, 159);
            this.infoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(203, 30);
            this.infoLabel.TabIndex = 3;
            this.infoLabel.Text = "На указанную почту будет отправлен новый пароль для входа в аккаунт Polygon X";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loginLabel
            // 
            this.loginLabel.AutoSize = true;
            this.loginLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loginLabel.Location = new System.Drawing.Point(71, 105);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(38, 16);
            this.loginLabel.TabIndex = 1;
            this.loginLabel.Text = "Логин";
            this.loginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // resetPassLabel
            // 
            this.resetPassLabel.AutoSize = true;
            this.resetPassLabel.Font = new System.Drawing.Font("Trebuchet MS", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.resetPassLabel.ForeColor = System.Drawing.Color.Black;
            this.resetPassLabel.Location = new System.Drawing.Point(72, 35);
            this.resetPassLabel.Name = "resetPassLabel";
            this.resetPassLabel.Size = new System.Drawing.Size(206, 38);
            this.resetPassLabel.TabIndex = 0;
            this.resetPassLabel.Text = "Сброс пароля";
            // 
            // loginFormErrorLabel
            // 
            this.loginFormErrorLabel.AutoSize = true;
            this.loginFormErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loginFormErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(143)))), ((int)(((byte)(131)))));
            this.loginFormErrorLabel.Location = new System.Drawing.Point(82, 80);
            this.loginFormErrorLabel.Margin = new System.Windows.Forms.Padding(0);
            this.loginFormErrorLabel.Name = "loginFormErrorLabel";
            this.loginFormErrorLabel.Size = new System.Drawing.Size(187, 15);
            this.loginFormErrorLabel.TabIndex = 44;
            this.loginFormErrorLabel.Text = "Некорректный формат электронной почты";
            this.loginFormErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loginFormErrorLabel.Visible = false;
            // 
            // resetButton
            // 
            this.resetButton.Active = false;
            this.resetButton.BackColor = System.Drawing.Color.Transparent;
            this.resetButton.BackgroundImage = global::PolygonX.Properties.Resources.ButtonEnterOff;
            this.resetButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.resetButton.Enabled = false;
            this.resetButton.FlatAppearance.BorderSize = 0;
            this.resetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.resetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetButton.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.resetButton.ForeColor = System.Drawing.Color.White;
            this.resetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetButton.Location = new System.Drawing.Point(74, 193);
            this.resetButton.Margin = new System.Windows.Forms.Padding(0);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(203, 52);
            this.resetButton.TabIndex = 4;
            this.resetButton.Text = "Сбросить пароль";
            this.resetButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.resetButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.resetButton.TransparentImage = null;
            this.resetButton.UseVisualStyleBackColor = false;
            this.resetButton.EnabledChanged += new System.EventHandler(this.resetButton_EnabledChanged);
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            this.resetButton.MouseEnter += new System.EventHandler(this.resetButton_MouseEnter);
            this.resetButton.MouseLeave += new System.EventHandler(this.resetButton_MouseLeave);
            // 
            // loginTB
            // 
            this.loginTB.BackColor = System.Drawing.Color.Transparent;
            this.loginTB.DecimalPlaces = 0;
            this.loginTB.ErrorState = false;
            this.loginTB.FixedColor = System.Drawing.SystemColors.WindowText;
            this.loginTB.FixedFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loginTB.FixedText = "";
            this.loginTB.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loginTB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.loginTB.IsMixedMode = false;
            this.loginTB.IsValueBox = false;
            this.loginTB.Location = new System.Drawing.Point(74, 121);
            this.loginTB.Mask = "";
            this.loginTB.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.loginTB.MaximumSize = new System.Drawing.Size(0, 34);
            this.loginTB.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.loginTB.MinimumSize = new System.Drawing.Size(0, 34);
            this.loginTB.Name = "loginTB";
            this.loginTB.Size = new System.Drawing.Size(203, 34);
            this.loginTB.TabIndex = 2;
            this.loginTB.TextString = "";
            this.loginTB.UseFocusFrame = false;
            this.loginTB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.loginTB.Enter += new System.EventHandler(this.loginTB_Enter);
            this.loginTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.loginTB_KeyUp);
            // 
            // ResetPassLoginControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.loginFormErrorLabel);
            this.Controls.Add(this.passExistLabel);
            this.Controls.Add(this.regLabel);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.loginLabel);
            this.Controls.Add(this.loginTB);
            this.Controls.Add(this.resetPassLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Name = "ResetPassLoginControl";
            this.Padding = new System.Windows.Forms.Padding(0, 35, 0, 40);
            this.Size = new System.Drawing.Size(351, 353);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label passExistLabel;
        private Label regLabel;
        private ButtonWithCustomAlignmentClass resetButton;
        private Label infoLabel;
        private Label loginLabel;
        private MyTextBox loginTB;
        private Label resetPassLabel;
        private Label loginFormErrorLabel;
    }
}
