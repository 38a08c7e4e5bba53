/*
 * A first sign-up step that collects an email, a name and a phone number and passes them on
 * through events. The continue button starts disabled and is re-enabled or disabled on each key
 * release in a field, depending on whether all three fields have text. A click, or Return while
 * the button is enabled, checks the email and then the phone through Utils, marks the first
 * failing field and stops, or raises ContinueClick. Entering a marked field or typing in any field
 * clears the marks. A click on the login label raises LoginClick instead.
 */
namespace PolygonX.view.RenveraAccountManagement
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using PolygonX.Properties;
    using PolygonX.view.utils;

    /// <summary>
    /// This is the first sign-up step. The entered values are read back through UserEmail, UserName
    /// and UserPhone after ContinueClick.
    /// </summary>
    public class OnlineRegStep1Control : UserControl
    {
        #region Public Событие LoginClick
        /// <summary>
        /// Raised with this control as sender on any click of the login label, whatever the fields
        /// contain.
        /// </summary>
        public event EventHandler LoginClick;
        #endregion
        #region Public Событие ContinueClick
        /// <summary>
        /// Raised only from continueButton_Click, with this control as sender and empty event
        /// arguments.
        /// </summary>
        public event EventHandler ContinueClick;
        #endregion

        #region Приватный HasEmptyFields
        /// <summary>
        /// IsNullOrEmpty treats whitespace-only text as filled, so such input still enables
        /// continue.
        /// </summary>
        private bool HasEmptyFields { get => string.IsNullOrEmpty(this.emailTB.TextString) || string.IsNullOrEmpty(this.phoneTB.TextString) || string.IsNullOrEmpty(this.nameTB.TextString); }
        #endregion

        #region Публичный UserEmail
        /// <summary>
        /// Returns the raw text, untrimmed, so surrounding spaces reach whoever reads it.
        /// </summary>
        public string UserEmail { get => this.emailTB.TextString; }
        #endregion
        #region Публичный UserName
        public string UserName { get => this.nameTB.TextString; }
        #endregion
        #region Публичный UserPhone
        public string UserPhone { get => this.phoneTB.TextString; }
        #endregion
        #region Публичный translate
        /// <summary>
        /// Sets every visible caption from Trans and re-centres three labels. The labels are
        /// AutoSize, so each is centred only after its Text is assigned, which makes the centring
        /// use the width of the translated text.
        /// </summary>
        public void translate()
        {
            this.SuspendLayout();
            this.regLabel.Text = Trans.T("L_REG");
            // Centres the label horizontally. A control width of 351 and a label width of 191 give
            // X = 80.
            this.regLabel.Location = new System.Drawing.Point((this.Width - this.regLabel.Width) / 2, this.regLabel.Location.Y);
            this.step1Label.Text = Trans.T("L_REG_STEP1");
            // Integer division rounds down: with a width of 192, (351 - 192) / 2 = 79, the
            // designer's own X.
            this.step1Label.Location = new System.Drawing.Point((this.Width - this.step1Label.Width) / 2, this.step1Label.Location.Y);
            this.emailLabel.Text = Trans.T("L_REG_MAIL_V2");
            this.emailErrorLabel.Text = Trans.T("L_REG_MAIL_V2_ERROR");
            this.nameLabel.Text = Trans.T("L_REG_NAME_V2");
            this.phoneLabel.Text = Trans.T("L_REG_PHONE_V2");
            this.phoneErrorLabel.Text = Trans.T("L_REG_PHONE_V2_ERROR");
            this.continueButton.Text = Trans.T("B_REG_CONTINUE");
            this.loginLabel.Text = Trans.T("L_REG_ENTER_BY_LOGIN");
            // With a width of 124, (351 - 124) / 2 = 113.5, which truncates to 113.
            this.loginLabel.Location = new System.Drawing.Point((this.Width - this.loginLabel.Width) / 2, this.loginLabel.Location.Y);
            this.ResumeLayout();
        }
        #endregion

        #region Конструктор OnlineRegStep1Control
        public OnlineRegStep1Control()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because it writes to the controls created
            // there.
            this.translate();
        }
        #endregion

        #region Обработчики событий controls
        /// <summary>
        /// The hover image swaps with the On image on leave and never with Off, so EnabledChanged
        /// is what decides Off.
        /// </summary>
        private void continueButton_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.ButtonEnterHovered;
        }

        private void continueButton_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.ButtonEnterOn;
        }

        /// <summary>
        /// The button's image follows its enabled state, because the button starts disabled with
        /// the Off image.
        /// </summary>
        private void continueButton_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = Resources.ButtonEnterOn;
            else
                (sender as Button).BackgroundImage = Resources.ButtonEnterOff;
        }

        private void loginLabel_Click(object sender, EventArgs e)
        {
            // No field validation or error clearing happens on this path.
            this.LoginClick?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// ContinueClick is raised only after both format checks pass.
        /// </summary>
        private void continueButton_Click(object sender, EventArgs e)
        {
            // Email is checked first and the method returns on failure, so at most one error is
            // shown at a time and the phone is checked only once the email passes.
            if (!Utils.IsValidEmail(this.UserEmail))
            {
                // The mark and the label stay until the field is entered again or a non-Return key
                // is released in any field.
                this.emailTB.ErrorState = true;
                this.emailErrorLabel.Visible = true;
                return;
            }

            // The name is never format-checked; it only has to be non-empty.
            if (!Utils.IsValidPhone(this.UserPhone))
            {
                this.phoneTB.ErrorState = true;
                this.phoneErrorLabel.Visible = true;
                return;
            }

            this.ContinueClick?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The flag check leaves an unmarked field untouched. Clicking back into the marked field
        /// clears the error even if its text is unchanged.
        /// </summary>
        private void emailTB_Enter(object sender, EventArgs e)
        {
            // Снять ошибку с поля по которому кликнули.
            if (this.emailTB.ErrorState)
            {
                this.emailTB.ErrorState = false;
                this.emailErrorLabel.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as emailTB_Enter. The name field has no such handler because it is never
        /// marked.
        /// </summary>
        private void phoneTB_Enter(object sender, EventArgs e)
        {
            // Снять ошибку с поля по которому кликнули.
            if (this.phoneTB.ErrorState)
            {
                this.phoneTB.ErrorState = false;
                this.phoneErrorLabel.Visible = false;
            }
        }

        /// <summary>
        /// Any other key recomputes whether continue is allowed and clears both errors, so they
        /// disappear as soon as the user edits a field.
        /// </summary>
        private void fields_KeyUp(object sender, KeyEventArgs e)
        {
            // Return is skipped because its KeyUp arrives after ProcessCmdKey has already clicked
            // continue, and clearing here would hide the error that click just showed.
            if (e.KeyCode != Keys.Return)
            {
                this.SuspendLayout();
                // Outside the designer, this is the only place the button is enabled or disabled.
                // So it changes only when a key is released in one of the three fields.
                this.continueButton.Enabled = !this.HasEmptyFields;
                this.emailTB.ErrorState = false;
                this.phoneTB.ErrorState = false;
                this.emailErrorLabel.Visible = false;
                this.phoneErrorLabel.Visible = false;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Return presses continue from any field, but only while the button is enabled, so the
        /// validation rules are the same as for a mouse click.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true stops further handling, so the focused text box does not also receive
            // the Return. When the button is disabled, the key goes to the base handling.
            if (keyData == Keys.Return)
                if (this.continueButton.Enabled)
                {
                    this.continueButton.PerformClick();
                    return true;
                }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void phoneTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only single typed characters are filtered. For example, "+12 (34) 56-78" can be
            // typed in full, while a letter is swallowed because Handled is set. The full format
            // is still checked later by IsValidPhone.
            char[] allowedChars = new[] { '+', ' ', '-', '(', ')' };
            // Control characters pass so that Backspace and Ctrl shortcuts keep working in the
            // phone field.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !allowedChars.Contains(e.KeyChar)) { e.Handled = true; }
        }
        #endregion

        #region Protected Dispose
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose. The base call then disposes
            // the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Приватный InitializeComponent
        /// <summary>
        /// Builds the child controls and wires their handlers. The continue button starts disabled
        /// with the Off image, both error labels start hidden, and the progress panel starts with
        /// zero width inside a 351-pixel base. The Russian Text values set here are overwritten by
        /// translate in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.regLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.loginLabel = new System.Windows.Forms.Label();
            this.step1Label = new System.Windows.Forms.Label();
            this.emailErrorLabel = new System.Windows.Forms.Label();
            this.phoneErrorLabel = new System.Windows.Forms.Label();
            this.progressBase = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.progress = new PolygonX.view.utils.PanelWithDoubleBuffer();
            this.phoneTB = new PolygonX.view.utils.MyTextBox();
            this.nameTB = new PolygonX.view.utils.MyTextBox();
            this.continueButton = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.emailTB = new PolygonX.view.utils.MyTextBox();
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
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailLabel.Location = new System.Drawing.Point(71, 155);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(105, 16);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Электронная почта";
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameLabel.Location = new System.Drawing.Point(71, 226);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(31, 16);
            this.nameLabel.TabIndex = 4;
            this.nameLabel.Text = "ФИО";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.phoneLabel.Location = new System.Drawing.Point(71, 297);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(54, 16);
            this.phoneLabel.TabIndex = 6;
            this.phoneLabel.Text = "Телефон";
            this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loginLabel
            // 
            this.loginLabel.AutoSize = true;
            this.loginLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loginLabel.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.loginLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(147)))), ((int)(((byte)(202)))));
            this.loginLabel.Location = new System.Drawing.Point(113, 441);
            this.loginLabel.Margin = new System.Windows.Forms.Padding(0);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(124, 20);
            this.loginLabel.TabIndex = 9;
            this.loginLabel.Text = "Войти по логину";
            this.loginLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.loginLabel.Click += new System.EventHandler(this.loginLabel_Click);
            // 
            // step1Label
            // 
            this.step1Label.AutoSize = true;
            this.step1Label.Font = new System.Drawing.Font("Trebuchet MS", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.step1Label.ForeColor = System.Drawing.Color.Black;
            this.step1Label.Location = new System.Drawing.Point(79, 107);
            this.step1Label.Name = "step1Label";
            this.step1Label.Size = new System.Drawing.Size(192, 23);
            this.step1Label.TabIndex = 1;
            this.step1Label.Text = "Шаг 1. Личные данные";
            this.step1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // emailErrorLabel
            // 
            this.emailErrorLabel.AutoSize = true;
            this.emailErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(143)))), ((int)(((byte)(131)))));
            this.emailErrorLabel.Location = new System.Drawing.Point(74, 208);
            this.emailErrorLabel.Margin = new System.Windows.Forms.Padding(0);
            this.emailErrorLabel.Name = "emailErrorLabel";
            this.emailErrorLabel.Size = new System.Drawing.Size(187, 15);
            this.emailErrorLabel.TabIndex = 41;
            this.emailErrorLabel.Text = "Некорректный формат электронной почты";
            this.emailErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emailErrorLabel.Visible = false;
            // 
            // phoneErrorLabel
            // 
            this.phoneErrorLabel.AutoSize = true;
            this.phoneErrorLabel.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.phoneErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(143)))), ((int)(((byte)(131)))));
            this.phoneErrorLabel.Location = new System.Drawing.Point(74, 350);
            this.phoneErrorLabel.Margin = new System.Windows.Forms.Padding(0);
            this.phoneErrorLabel.Name = "phoneErrorLabel";
            this.phoneErrorLabel.Size = new System.Drawing.Size(147, 15);
            this.phoneErrorLabel.TabIndex = 42;
            this.phoneErrorLabel.Text = "Некорректный формат телефона";
            this.phoneErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.phoneErrorLabel.Visible = false;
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
            this.progressBase.TabIndex = 40;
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
            this.progress.Size = new System.Drawing.Size(0, 3);
            this.progress.TabIndex = 0;
            // 
            // phoneTB
            // 
            this.phoneTB.BackColor = System.Drawing.Color.Transparent;
            this.phoneTB.DecimalPlaces = 0;
            this.phoneTB.ErrorState = false;
            this.phoneTB.FixedColor = System.Drawing.SystemColors.WindowText;
            this.phoneTB.FixedFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.phoneTB.FixedText = "";
            this.phoneTB.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.phoneTB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phoneTB.IsMixedMode = false;
            this.phoneTB.IsValueBox = false;
            this.phoneTB.Location = new System.Drawing.Point(74, 313);
            this.phoneTB.Mask = "";
            this.phoneTB.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.phoneTB.MaximumSize = new System.Drawing.Size(0, 34);
            this.phoneTB.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.phoneTB.MinimumSize = new System.Drawing.Size(0, 34);
            this.phoneTB.Name = "phoneTB";
            this.phoneTB.Size = new System.Drawing.Size(203, 34);
            this.phoneTB.TabIndex = 7;
            this.phoneTB.TextString = "";
            this.phoneTB.UseFocusFrame = false;
            this.phoneTB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.phoneTB.Enter += new System.EventHandler(this.phoneTB_Enter);
            this.phoneTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.phoneTB_KeyPress);
            this.phoneTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fields_KeyUp);
            // 
            // nameTB
            // 
            this.nameTB.BackColor = System.Drawing.Color.Transparent;
            this.nameTB.DecimalPlaces = 0;
            this.nameTB.ErrorState = false;
            this.nameTB.FixedColor = System.Drawing.SystemColors.WindowText;
            this.nameTB.FixedFont = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTB.FixedText = "";
            this.nameTB.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nameTB.IsMixedMode = false;
            this.nameTB.IsValueBox = false;
            this.nameTB.Location = new System.Drawing.Point(74, 242);
            this.nameTB.Mask = "";
            this.nameTB.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nameTB.MaximumSize = new System.Drawing.Size(0, 34);
            this.nameTB.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nameTB.MinimumSize = new System.Drawing.Size(0, 34);
            this.nameTB.Name = "nameTB";
            this.nameTB.Size = new System.Drawing.Size(203, 34);
            this.nameTB.TabIndex = 5;
            this.nameTB.TextString = "";
            this.nameTB.UseFocusFrame = false;
            this.nameTB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nameTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fields_KeyUp);
            // 
            // continueButton
            // 
            this.continueButton.Active = false;
            this.continueButton.BackColor = System.Drawing.Color.Transparent;
            this.continueButton.BackgroundImage = global::PolygonX.Properties.Resources.ButtonEnterOff;
            this.continueButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.continueButton.Enabled = false;
            this.continueButton.FlatAppearance.BorderSize = 0;
            this.continueButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.continueButton.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.continueButton.ForeColor = System.Drawing.Color.White;
            this.continueButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.continueButton.Location = new System.Drawing.Point(74, 368);
            this.continueButton.Margin = new System.Windows.Forms.Padding(0);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(203, 52);
            this.continueButton.TabIndex = 8;
            this.continueButton.Text = "Продолжить";
            this.continueButton.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.continueButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.continueButton.TransparentImage = null;
            this.continueButton.UseVisualStyleBackColor = false;
            this.continueButton.EnabledChanged += new System.EventHandler(this.continueButton_EnabledChanged);
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            this.continueButton.MouseEnter += new System.EventHandler(this.continueButton_MouseEnter);
            this.continueButton.MouseLeave += new System.EventHandler(this.continueButton_MouseLeave);
            // 
            // emailTB
            // 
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
            this.emailTB.Location = new System.Drawing.Point(74, 171);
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
            // OnlineRegStep1Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.phoneErrorLabel);
            this.Controls.Add(this.emailErrorLabel);
            this.Controls.Add(this.progressBase);
            this.Controls.Add(this.step1Label);
            this.Controls.Add(this.loginLabel);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.phoneTB);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTB);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.emailTB);
            this.Controls.Add(this.regLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Name = "OnlineRegStep1Control";
            this.Size = new System.Drawing.Size(351, 485);
            this.progressBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Приватный компоненты контрола
        /// <summary>
        /// Disposed in Dispose when it is not null. InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label regLabel;
        private PolygonX.view.utils.ButtonWithCustomAlignmentClass continueButton;
        private System.Windows.Forms.Label emailLabel;
        private PolygonX.view.utils.MyTextBox emailTB;
        private System.Windows.Forms.Label nameLabel;
        private PolygonX.view.utils.MyTextBox nameTB;
        private System.Windows.Forms.Label phoneLabel;
        private PolygonX.view.utils.MyTextBox phoneTB;
        private System.Windows.Forms.Label loginLabel;
        private System.Windows.Forms.Label step1Label;
        private utils.PanelWithDoubleBuffer progressBase;
        /// <summary>
        /// Sits at 0,0 inside progressBase. Nothing in this class changes its width from 0.
        /// </summary>
        private utils.PanelWithDoubleBuffer progress;
        private Label emailErrorLabel;
        private Label phoneErrorLabel;
        #endregion
    }
}
