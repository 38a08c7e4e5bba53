using System;
using System.Windows.Forms;
using PolygonX.view.utils;

namespace PolygonX.view.RenveraAccountManagement
{
    partial class OnlineRegConfirmControl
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.regLabel = new System.Windows.Forms.Label();
            this.confirmationInfoLabel = new System.Windows.Forms.Label();
            this.confirmationCodeLabel = new System.Windows.Forms.Label();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.progressBase = new PanelWithDoubleBuffer();
            this.progress = new PanelWithDoubleBuffer();
            this.confirmationCodeTB = new PolygonX.view.utils.MyTextBox();
            this.confirmButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.loginFormErrorLabel = new System.Windows.Forms.Label();
            this.progressBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // regLabel
            // 
            this.regLabel.AutoSize = true;
            this.regLabel.Font = new System.Drawing.Font("Trebuchet MS", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.regLabel.ForeColor = System.Drawing.Color.Black;
            this.regLabel.Location = new System.Drawing.Point(72, 35);
            this.regLabel.Name = "regLabel";
            this.regLabel.Size = new System.Drawing.Size(191, 38);
            this.regLabel.TabIndex = 0;
            this.regLabel.Text = "Регистрация";
            // 
            // confirmationInfoLabel
            // 
            this.confirmationInfoLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.confirmationInfoLabel.Location = new System.Drawing.Point(74, 130);
            this.confirmationInfoLabel.Name = "confirmationInfoLabel";
            this.confirmationInfoLabel.Size = new System.Drawing.Size(203, 30);
            this.confirmationInfoLabel.TabIndex = 2;
            this.confirmationInfoLabel.Text = "На указанную почту был отправлен 6-значный код подтверждения регистрации Polygon" +
    " X.\r\n";
            this.confirmationInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // confirmationCodeLabel
            // 
            this.confirmationCodeLabel.AutoSize = true;
            this.confirmationCodeLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.confirmationCodeLabel.Location = new System.Drawing.Point(71, 196);
            this.confirmationCodeLabel.Name = "confirmationCodeLabel";
            this.confirmationCodeLabel.Size = new System.Drawing.Size(109, 16);
            this.confirmationCodeLabel.TabIndex = 3;
            this.confirmationCodeLabel.Text = "Код подтверждения";
            this.confirmationCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // confirmationLabel
            // 
            this.confirmationLabel.AutoSize = true;
            this.confirmationLabel.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.confirmationLabel.ForeColor = System.Drawing.Color.Black;
            this.confirmationLabel.Location = new System.Drawing.Point(107, 107);
            this.confirmationLabel.Name = "confirmationLabel";
            this.confirmationLabel.Size = new System.Drawing.Size(136, 23);
            this.confirmationLabel.TabIndex = 1;
            this.confirmationLabel.Text = "Подтверждение";
            this.confirmationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBase
            // 
            this.progressBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
            this.progressBase.Controls.Add(this.progress);
            this.progressBase.DoubleBuffer = true;
            this.progressBase.IsMyBackgroundDraw = false;
            this.progressBase.LeftBottomImage = null;
            this.progressBase.Location = new System.Drawing.Point(0, 85);
            this.progressBase.Name = "progressBase";
            this.progressBase.RightBottomImage = null;
            this.progressBase.Size = new System.Drawing.Size(351, 3);
            this.progressBase.TabIndex = 43;
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(170)))), ((int)(((byte)(213)))));
            this.progress.DoubleBuffer = true;
            this.progress.IsMyBackgroundDraw = false;
            this.progress.LeftBottomImage = null;
            this.progress.Location = new System.Drawing.Point(0, 0);
            this.progress.Name = "progress";
            this.progress.RightBottomImage = null;
            this.progress.Size = new System.Drawing.Size(351, 3);
            this.progress.TabIndex = 0;
            // 
            // confirmationCodeTB
            // 
            this.confirmationCodeTB.BackColor = System.Drawing.Color.Transparent;
            this.confirmationCodeTB.DecimalPlaces = 0;
            this.confirmationCodeTB.ErrorState = false;
            this.confirmationCodeTB.FixedColor = System.Drawing.SystemColors.WindowText;
            this.confirmationCodeTB.FixedFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.confirmationCodeTB.FixedText = "";
            this.confirmationCodeTB.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.confirmationCodeTB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.confirmationCodeTB.IsMixedMode = false;
            this.confirmationCodeTB.IsValueBox = false;
            this.confirmationCodeTB.Location = new System.Drawing.Point(74, 212);
            this.confirmationCodeTB.Mask = "";
            this.confirmationCodeTB.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.confirmationCodeTB.MaximumSize = new System.Drawing.Size(0, 34);
            this.confirmationCodeTB.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.confirmationCodeTB.MinimumSize = new System.Drawing.Size(0, 34);
            this.confirmationCodeTB.Name = "confirmationCodeTB";
            this.confirmationCodeTB.Size = new System.Drawing.Size(203, 34);
            this.confirmationCodeTB.TabIndex = 4;
            this.confirmationCodeTB.TextString = "";
            this.confirmationCodeTB.UseFocusFrame = false;
            this.confirmationCodeTB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.confirmationCodeTB.Enter += new System.EventHandler(this.confirmationCodeTB_Enter);
            this.confirmationCodeTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.confCodeTB_KeyUp);
            // 
            // confirmButton
            // 
            this.confirmButton.Active = false;
            this.confirmButton.BackColor = System.Drawing.Color.Transparent;
            this.confirmButton.BackgroundImage = global::PolygonX.Properties.Resources.ButtonEnterOff;
            this.confirmButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.confirmButton.Enabled = false;
            this.confirmButton.FlatAppearance.BorderSize = 0;
            this.confirmButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.confirmButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.confirmButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.confirmButton.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.confirmButton.ForeColor = System.Drawing.Color.White;
            this.confirmButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.confirmButton.Location = new System.Drawing.Point(74, 368);
            this.confirmButton.Margin = new System.Windows.Forms.Padding(0);
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new System.Drawing.Size(203, 52);
            this.confirmButton.TabIndex = 5;
            this.confirmButton.Text = "Подтвердить";
            this.confirmButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.confirmButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.confirmButton.TransparentImage = null;
            this.confirmButton.UseVisualStyleBackColor = false;
            this.confirmButton.EnabledChanged += new System.EventHandler(this.confirmButton_EnabledChanged);
            this.confirmButton.Click += new System.EventHandler(this.confirmButton_Click);
            this.confirmButton.MouseEnter += new System.EventHandler(this.confirmButton_MouseEnter);
            this.confirmButton.MouseLeave += new System.EventHandler(this.confirmButton_MouseLeave);
            // 
            // loginFormErrorLabel
            // 
            this.loginFormErrorLabel.AutoSize = true;
            this.loginFormErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loginFormErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(143)))), ((int)(((byte)(131)))));
            this.loginFormErrorLabel.Location = new System.Drawing.Point(74, 249);
            this.loginFormErrorLabel.Margin = new System.Windows.Forms.Padding(0);
            this.loginFormErrorLabel.Name = "loginFormErrorLabel";
            this.loginFormErrorLabel.Size = new System.Drawing.Size(187, 15);
            this.loginFormErrorLabel.TabIndex = 46;
            this.loginFormErrorLabel.Text = "Некорректный формат электронной почты";
            this.loginFormErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loginFormErrorLabel.Visible = false;
            // 
            // OnlineRegConfirmControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.loginFormErrorLabel);
            this.Controls.Add(this.progressBase);
            this.Controls.Add(this.confirmationLabel);
            this.Controls.Add(this.confirmationCodeLabel);
            this.Controls.Add(this.confirmationCodeTB);
            this.Controls.Add(this.confirmationInfoLabel);
            this.Controls.Add(this.confirmButton);
            this.Controls.Add(this.regLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Name = "OnlineRegConfirmControl";
            this.Size = new System.Drawing.Size(351, 485);
            this.progressBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label regLabel;
        private ButtonWithCustomAlignmentClass confirmButton;
        private Label confirmationInfoLabel;
        private Label confirmationCodeLabel;
        private MyTextBox confirmationCodeTB;
        private Label confirmationLabel;
        private PanelWithDoubleBuffer progressBase;
        private PanelWithDoubleBuffer progress;
        private Label loginFormErrorLabel;
    }
}
