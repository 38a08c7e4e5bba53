using PolygonX.Properties;
using PolygonX.view.utils;
namespace PolygonX.view.ServiceForms
{
    partial class FeedbackControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.feedbackCaptionLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailErrorLabel = new System.Windows.Forms.Label();
            this.knowledgeBaseLabel = new System.Windows.Forms.LinkLabel();
            this.feedbackInfoLabel = new System.Windows.Forms.Label();
            this.closeBtn = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.textBoxContainer = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.messageTB = new System.Windows.Forms.RichTextBox();
            this.emailTB = new PolygonX.view.utils.MyTextBox();
            this.sendButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.textBoxContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // feedbackCaptionLabel
            // 
            this.feedbackCaptionLabel.AutoSize = true;
            this.feedbackCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.feedbackCaptionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.feedbackCaptionLabel.Location = new System.Drawing.Point(31, 34);
            this.feedbackCaptionLabel.Name = "feedbackCaptionLabel";
            this.feedbackCaptionLabel.Size = new System.Drawing.Size(169, 27);
            this.feedbackCaptionLabel.TabIndex = 0;
            this.feedbackCaptionLabel.Text = "Обратная связь";
            this.feedbackCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // emailLabel
            // 
            this.emailLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.emailLabel.AutoSize = true;
            this.emailLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.emailLabel.Location = new System.Drawing.Point(178, 360);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(132, 16);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Получить ответ на почту";
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // emailErrorLabel
            // 
            this.emailErrorLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.emailErrorLabel.AutoSize = true;
            this.emailErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(143)))), ((int)(((byte)(131)))));
            this.emailErrorLabel.Location = new System.Drawing.Point(178, 413);
            this.emailErrorLabel.Margin = new System.Windows.Forms.Padding(0);
            this.emailErrorLabel.Name = "emailErrorLabel";
            this.emailErrorLabel.Size = new System.Drawing.Size(187, 15);
            this.emailErrorLabel.TabIndex = 4;
            this.emailErrorLabel.Text = "Некорректный формат электронной почты";
            this.emailErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emailErrorLabel.Visible = false;
            // 
            // knowledgeBaseLabel
            // 
            this.knowledgeBaseLabel.AutoSize = true;
            this.knowledgeBaseLabel.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.knowledgeBaseLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.knowledgeBaseLabel.Location = new System.Drawing.Point(33, 129);
            this.knowledgeBaseLabel.Name = "knowledgeBaseLabel";
            this.knowledgeBaseLabel.Size = new System.Drawing.Size(319, 18);
            this.knowledgeBaseLabel.TabIndex = 8;
            this.knowledgeBaseLabel.TabStop = true;
            this.knowledgeBaseLabel.Text = "Ответы на частые вопросы ищите в нашей Базе знаний";
            this.knowledgeBaseLabel.LinkColor = System.Drawing.Color.FromArgb(131, 147, 202);
            this.knowledgeBaseLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(131, 147, 202);
            this.knowledgeBaseLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(100, 108, 138);
            this.knowledgeBaseLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.knowledgeBaseLabel_LinkClicked);
            // 
            // feedbackInfoLabel
            // 
            this.feedbackInfoLabel.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.feedbackInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.feedbackInfoLabel.Location = new System.Drawing.Point(33, 68);
            this.feedbackInfoLabel.Name = "feedbackInfoLabel";
            this.feedbackInfoLabel.Size = new System.Drawing.Size(400, 55);
            this.feedbackInfoLabel.TabIndex = 1;
            this.feedbackInfoLabel.Text = "Отсюда можно отправить вопрос или предложение по улучшению программы в техническую поддержку RENVERA 3D. \r\nОтвечаем по будням, быстро как можем.";
            // 
            // closeBtn
            // 
            this.closeBtn.Active = false;
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImage = global::PolygonX.Properties.Resources.FormCloseButton;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.closeBtn.ForeColor = System.Drawing.Color.White;
            this.closeBtn.Location = new System.Drawing.Point(498, 35);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(27, 26);
            this.closeBtn.TabIndex = 6;
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.closeBtn.TransparentImage = null;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            this.closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
            this.closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
            // 
            // textBoxContainer
            // 
            this.textBoxContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(170)))), ((int)(((byte)(213)))));
            this.textBoxContainer.Controls.Add(this.messageTB);
            this.textBoxContainer.DoubleBuffer = false;
            this.textBoxContainer.IsMyBackgroundDraw = false;
            this.textBoxContainer.LeftBottomImage = null;
            this.textBoxContainer.Location = new System.Drawing.Point(35, 153);
            this.textBoxContainer.Name = "textBoxContainer";
            this.textBoxContainer.Padding = new System.Windows.Forms.Padding(1);
            this.textBoxContainer.RightBottomImage = null;
            this.textBoxContainer.Size = new System.Drawing.Size(489, 187);
            this.textBoxContainer.TabIndex = 2;
            // 
            // messageTB
            // 
            this.messageTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.messageTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageTB.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.messageTB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.messageTB.Location = new System.Drawing.Point(1, 1);
            this.messageTB.Name = "messageTB";
            this.messageTB.Size = new System.Drawing.Size(487, 185);
            this.messageTB.TabIndex = 0;
            this.messageTB.Text = "";
            this.messageTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fields_KeyUp);
            // 
            // emailTB
            // 
            this.emailTB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.emailTB.BackColor = System.Drawing.Color.Transparent;
            this.emailTB.DecimalPlaces = 0;
            this.emailTB.ErrorState = false;
            this.emailTB.FixedColor = System.Drawing.SystemColors.WindowText;
            this.emailTB.FixedFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailTB.FixedText = "";
            this.emailTB.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailTB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.emailTB.IsMixedMode = false;
            this.emailTB.IsValueBox = false;
            this.emailTB.Location = new System.Drawing.Point(178, 376);
            this.emailTB.Mask = "";
            this.emailTB.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.emailTB.MaximumSize = new System.Drawing.Size(0, 34);
            this.emailTB.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.emailTB.MinimumSize = new System.Drawing.Size(0, 34);
            this.emailTB.Name = "emailTB";
            this.emailTB.Size = new System.Drawing.Size(203, 34);
            this.emailTB.TabIndex = 3;
            this.emailTB.TextString = "";
            this.emailTB.UseFocusFrame = false;
            this.emailTB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.emailTB.Enter += new System.EventHandler(this.emailTB_Enter);
            this.emailTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fields_KeyUp);
            // 
            // sendButton
            // 
            this.sendButton.Active = false;
            this.sendButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sendButton.BackColor = System.Drawing.Color.Transparent;
            this.sendButton.BackgroundImage = global::PolygonX.Properties.Resources.ButtonEnterOff;
            this.sendButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sendButton.Enabled = false;
            this.sendButton.FlatAppearance.BorderSize = 0;
            this.sendButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sendButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sendButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendButton.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sendButton.ForeColor = System.Drawing.Color.White;
            this.sendButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sendButton.Location = new System.Drawing.Point(178, 433);
            this.sendButton.Margin = new System.Windows.Forms.Padding(0);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(203, 52);
            this.sendButton.TabIndex = 5;
            this.sendButton.Text = "Отправить";
            this.sendButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sendButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sendButton.TransparentImage = null;
            this.sendButton.UseVisualStyleBackColor = false;
            this.sendButton.EnabledChanged += new System.EventHandler(this.sendButton_EnabledChanged);
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            this.sendButton.MouseEnter += new System.EventHandler(this.sendButton_MouseEnter);
            this.sendButton.MouseLeave += new System.EventHandler(this.sendButton_MouseLeave);
            // 
            // FeedbackControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.knowledgeBaseLabel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.emailErrorLabel);
            this.Controls.Add(this.textBoxContainer);
            this.Controls.Add(this.emailTB);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.feedbackInfoLabel);
            this.Controls.Add(this.feedbackCaptionLabel);
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Name = "FeedbackControl";
            this.Size = new System.Drawing.Size(559, 525);
            this.textBoxContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label feedbackCaptionLabel;
        private System.Windows.Forms.Label emailLabel;
        private ButtonWithCustomAlignmentClass sendButton;
        private MyTextBox emailTB;
        private PanelWithDoubleBuffer textBoxContainer;
        private System.Windows.Forms.RichTextBox messageTB;
        private System.Windows.Forms.Label emailErrorLabel;
        private ButtonWithCustomAlignmentClass closeBtn;
        private System.Windows.Forms.LinkLabel knowledgeBaseLabel;
        private System.Windows.Forms.Label feedbackInfoLabel;
    }
}
