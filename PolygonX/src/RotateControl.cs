/*
 * Builds a panel that rotates one STL model about a chosen axis and writes the result back to the
 * model and the shared scene. The user picks X, Y or Z with the radio buttons, then sets an angle
 * in the field or with a preset button. Each change to the field composes a rotation about the
 * model's min corner into a matrix that started as the model's transform. That matrix is copied
 * into the model's position and transform, the model is landed and maybe repositioned, and the
 * composer and 3D view are refreshed before ValueChanged reports the angles. The close and accept
 * buttons report Cancel or OK through Closing and then ControlClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using PolygonX.Properties;
using PolygonX.model;

namespace PolygonX.view
{
    public class RotateControl : UserControl
    {
        /// <summary>
        /// Accumulates every rotation made in this panel, starting from the model's transform when
        /// the panel opened.
        /// </summary>
        private Matrix4 _initialTrans;
        /// <summary>
        /// Captured once in the constructor and not refreshed here, so every rotation in this panel
        /// pivots about this same point, even after the model has moved.
        /// </summary>
        private Vector3 _initialPoint;
        /// <summary>
        /// The model being edited. Its Rotation holds one angle per axis in degrees, kept in
        /// 0..360, and the handler measures each change against it.
        /// </summary>
        private STL _stl;
        /// <summary>
        /// Count of scene models when the panel opened. It decides between centring this model and
        /// autopositioning all of them.
        /// </summary>
        private int _count;
        /// <summary>
        /// One field serves all three axes. It has a 0.1 step and a -180..180 range, set in
        /// InitializeComponent.
        /// </summary>
        private MyNumericUpDown axis_val;
        private IContainer components;
        private CustomRadioButton YAxis;
        private CustomRadioButton XAxis;
        private Background background3;
        private ButtonWithCustomAlignmentClass closeBtn;
        private ButtonWithCustomAlignmentClass acceptBtn;
        private Label formCaptionLabel;
        private CustomRadioButton ZAxis;
        private ButtonWithCustomAlignmentClass b315;
        private ButtonWithCustomAlignmentClass b270;
        private ButtonWithCustomAlignmentClass b180;
        private ButtonWithCustomAlignmentClass b90;
        private ButtonWithCustomAlignmentClass b45;
        private ButtonWithCustomAlignmentClass b0;
        public event EventHandler<DialogResult> ControlClosing;
        public event EventHandler<DialogResult> Closing;
        public event EventHandler<TransformationAxis> AxisChanged;
        public event EventHandler<Coord3D> ValueChanged;
        public event EventHandler TransformationReset;

        /// <summary>
        /// The form InitialFormContainer hosts: the panel for the model list's selected model,
        /// which also reports through Closing and ValueChanged.
        /// </summary>
        public RotateControl() : this(Main.main.stlComposer1.SelectedSTL, Main.main.stlComposer1.scene.models.Count)
        {
        }

        /// <summary>
        /// Shows the given angles (degrees) in place of the model's own.
        /// </summary>
        public void SetInitialTransformation(Coord3D rotation)
        {
            // Only the stored angles change, not trans. Later field changes therefore measure
            // their delta from these angles.
            _stl.Rotation = new Coord3D(rotation.x, rotation.y, rotation.z);
            SetRotateValues();
        }

        public RotateControl(STL stl, int count)
        {
            _stl = stl;
            _count = count;
            // Matrix4 is a struct, so this is a copy. The model's transform changes only when the
            // handler assigns the matrix back.
            _initialTrans = stl.trans;
            _initialPoint = new Vector3(stl.xMin, stl.yMin, stl.zMin);
            // Defaults such as XAxis checked and a field value of 0 are set before the handlers
            // are attached, so building the form rotates nothing.
            this.InitializeComponent();
            // Matches XAxis being checked by default.
            Main.Transformation = TransformationAxis.XAxis;
            Main.main.threedview.UpdateChanges();
            // Replaces the fixed designer captions with localized text.
            this.translate();
        }

        /// <summary>
        /// The preset buttons keep their degree labels; only the caption, axis names and the two
        /// action buttons are looked up.
        /// </summary>
        private void translate()
        {
            this.formCaptionLabel.Text = Trans.T("L_ROTATE_CAPTION");
            this.XAxis.Text = Trans.T("RB_ROTATE_X");
            this.YAxis.Text = Trans.T("RB_ROTATE_Y");
            this.ZAxis.Text = Trans.T("RB_ROTATE_Z");
            this.closeBtn.Text = Trans.T("B_CLOSE");
            this.acceptBtn.Text = Trans.T("B_ACCEPT");
        }

        /// <summary>
        /// The field only accepts -180..180, so stored angles above 180 are shown as negative. For
        /// example, 270 is shown as -90.
        /// </summary>
        public void SetRotateValues()
        {
            if (this.XAxis.Checked)
            {
                // Assigning Value raises ValueChanged when it differs from the field. The handler
                // wraps the value back to the same stored angle, so the rotation step is zero,
                // though landing and the refreshes still run.
                this.axis_val.Value = (decimal)( _stl.Rotation.x <= 180f ? _stl.Rotation.x : _stl.Rotation.x - 360f);
            }
            if (this.YAxis.Checked)
            {
                this.axis_val.Value = (decimal)(_stl.Rotation.y <= 180f ? _stl.Rotation.y : _stl.Rotation.y - 360f);
            }
            if (!this.ZAxis.Checked)
            {
                return;
            }
            this.axis_val.Value = (decimal)(_stl.Rotation.z <= 180f ? _stl.Rotation.z : _stl.Rotation.z - 360f);
        }

        private void axis_val_ValueChanged(object sender, EventArgs e)
        {
            // Rotates about the model's min corner captured at construction: shift that point to
            // the origin, rotate, shift back. With OpenTK's row-vector matrices each "*=" step
            // applies after the transform already held, so the model's existing placement comes
            // first.
            this._initialTrans *= OpenTK.Matrix4.CreateTranslation(-this._initialPoint);
            // Stored angles live in 0..360, so negative field values are wrapped. For example, -90
            // becomes 270, and from a stored 0 that rotates by 270°, which is the same turn as
            // -90°.
            decimal num = this.axis_val.Value >= Decimal.Zero ? this.axis_val.Value : new Decimal(360) + this.axis_val.Value;
            if (this.XAxis.Checked)
            {
                // Applies only the change from the stored angle, in radians. For example, going
                // from 45 to 90 rotates by a further 45°, not 90°.
                this._initialTrans *= OpenTK.Matrix4.CreateRotationX((float)((double)((float)num - this._stl.Rotation.x) * Math.PI / 180.0));
                // The angle is stored in its wrapped 0..360 form, for example 270 rather than -90,
                // so the next change is a delta from here.
                this._stl.Rotation.x = (float)num;
            }
            if (this.YAxis.Checked)
            {
                this._initialTrans *= OpenTK.Matrix4.CreateRotationY((float)((double)((float)num - this._stl.Rotation.y) * Math.PI / 180.0));
                this._stl.Rotation.y = (float)num;
            }
            if (this.ZAxis.Checked)
            {
                this._initialTrans *= OpenTK.Matrix4.CreateRotationZ((float)((double)((float)num - this._stl.Rotation.z) * Math.PI / 180.0));
                this._stl.Rotation.z = (float)num;
            }
            // Leaves the pivot corner where it was before the rotation, so the turn happens in
            // place rather than about the world origin.
            this._initialTrans *= OpenTK.Matrix4.CreateTranslation(this._initialPoint);
            // The translation part of the accumulated matrix becomes the model's position, so both
            // always describe the same placement.
            Vector3 vector3 = this._initialTrans.ExtractTranslation();
            this._stl.Position.x = vector3.X;
            this._stl.Position.y = vector3.Y;
            this._stl.Position.z = vector3.Z;
            // _initialTrans is not reset, so the next change composes onto this result.
            this._stl.trans = this._initialTrans;
            // Land runs before any re-centring, so the model sits on the bed first.
            this._stl.Land();

            if (GlobalAccountManager.Instance.UseAutopositionAfterRotate)
            {
                // A single model, or a failed autosize, is centred on the middle of the print
                // area. For example, BedLeft 0 and width 200 give x = 100. Otherwise all models
                // are rearranged.
                if (this._count == 1 || Main.main.stlComposer1.autosizeFailed)
                    this._stl.Center(Main.printerSettings.BedLeft + Main.printerSettings.PrintAreaWidth / 2f, Main.printerSettings.BedFront + Main.printerSettings.PrintAreaDepth / 2f);
                else
                    Main.main.stlComposer1.Autoposition();
            }
            // These refreshes run after landing and any repositioning, so the composer, view and
            // dimensions see the final placement.
            Main.main.stlComposer1.updateSTLState(this._stl);
            Main.main.threedview.UpdateChanges();
            Main.main.stlComposer1.UpdateSTLDimensions();
            // Listeners get a new Coord3D holding all three stored angles in degrees, each in
            // 0..360.
            ValueChanged?.Invoke(this, new Coord3D(_stl.Rotation.x, _stl.Rotation.y, _stl.Rotation.z));
        }

        private void XAxis_CheckedChanged(object sender, EventArgs e)
        {
            // The stored angle is zeroed before the field, so when the field's reset raises
            // ValueChanged it sees no change on this axis and the model keeps its orientation.
            this._stl.Rotation.x = 0.0f;
            this.axis_val.Value = (decimal)this._stl.Rotation.x;
            // Records the chosen axis in shared state before the view is redrawn.
            Main.Transformation = TransformationAxis.XAxis;
            Main.main.threedview.UpdateChanges();
        }

        private void YAxis_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as for X: zero the stored angle, reset the field, record the axis, then
            // redraw.
            this._stl.Rotation.y = 0.0f;
            this.axis_val.Value = (decimal)this._stl.Rotation.y;
            Main.Transformation = TransformationAxis.YAxis;
            Main.main.threedview.UpdateChanges();
        }

        private void ZAxis_CheckedChanged(object sender, EventArgs e)
        {
            this._stl.Rotation.z = 0.0f;
            this.axis_val.Value = (decimal)this._stl.Rotation.z;
            Main.Transformation = TransformationAxis.ZAxis;
            Main.main.threedview.UpdateChanges();
        }

        /// <summary>
        /// The presets only write the field. The rotation itself happens in axis_val_ValueChanged.
        /// </summary>
        private void b0_Click(object sender, EventArgs e)
        {
            // The empty catch also swallows any exception raised by the rotation handler that this
            // assignment triggers.
            try
            {
                this.axis_val.Value = new Decimal(0);
            }
            catch
            {
            }
        }

        private void b45_Click(object sender, EventArgs e)
        {
            try
            {
                this.axis_val.Value = new Decimal(45);
            }
            catch
            {
            }
        }

        private void b90_Click(object sender, EventArgs e)
        {
            try
            {
                this.axis_val.Value = new Decimal(90);
            }
            catch
            {
            }
        }

        private void b180_Click(object sender, EventArgs e)
        {
            try
            {
                // 180 is the field's maximum. It is not negative, so it is stored as 180 without
                // wrapping.
                this.axis_val.Value = new Decimal(180);
            }
            catch
            {
            }
        }

        private void b270_Click(object sender, EventArgs e)
        {
            try
            {
                // -90 rather than 270 because the field stops at ±180. Both are the same turn once
                // wrapped.
                this.axis_val.Value = new Decimal(-90);
            }
            catch
            {
            }
        }

        private void b315_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler wraps -45 to 315.
                this.axis_val.Value = new Decimal(-45);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both events get the same result, with Closing raised first.
        /// </summary>
        protected virtual void OnControlClosing(DialogResult e)
        {
            this.Closing?.Invoke(this, e);
            this.ControlClosing?.Invoke(this, e);
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Every field change has already been applied to the model. This only reports Cancel
            // to listeners and does not restore the earlier transform.
            this.OnControlClosing(DialogResult.Cancel);
        }

        private void startSliceBtn_Click(object sender, EventArgs e)
        {
            // Reports OK. The rotation is already on the model, so accepting changes nothing
            // further here.
            this.OnControlClosing(DialogResult.OK);
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            // Swaps to the hover image. MouseLeave restores the normal one.
            this.closeBtn.BackgroundImage = Resources._12_knopka_zakrit_navedenie;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            this.closeBtn.BackgroundImage = Resources._11_knopka_zakrit;
        }

        private void startSliceBtn_MouseEnter(object sender, EventArgs e)
        {
            this.acceptBtn.BackgroundImage = Resources._24_knopka_podgotovit__navedenie;
        }

        private void startSliceBtn_MouseLeave(object sender, EventArgs e)
        {
            this.acceptBtn.BackgroundImage = Resources._24_knopka_podgotovit_;
        }

        /// <summary>
        /// Shared by every preset button, so it acts on the sender rather than on b0.
        /// </summary>
        private void b0_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.knopka2;
        }

        private void b0_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Resources.knopka1;
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the caption, the preset buttons, the axis buttons, the angle field and the
        /// close and accept buttons. The field's decimal bit arrays give a step of 0.1 (scale 1), a
        /// range of 180 with and without the sign bit, and a value of 0. All six presets share the
        /// same hover handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.formCaptionLabel = new Label();
            this.background3 = new Background();
            this.b0 = new ButtonWithCustomAlignmentClass();
            this.b315 = new ButtonWithCustomAlignmentClass();
            this.b270 = new ButtonWithCustomAlignmentClass();
            this.b180 = new ButtonWithCustomAlignmentClass();
            this.b90 = new ButtonWithCustomAlignmentClass();
            this.b45 = new ButtonWithCustomAlignmentClass();
            this.ZAxis = new CustomRadioButton();
            this.YAxis = new CustomRadioButton();
            this.XAxis = new CustomRadioButton();
            this.axis_val = new MyNumericUpDown();
            this.closeBtn = new ButtonWithCustomAlignmentClass();
            this.acceptBtn = new ButtonWithCustomAlignmentClass();
            this.background3.WorkingArea.SuspendLayout();
            this.background3.SuspendLayout();
            this.SuspendLayout();
            this.formCaptionLabel.Anchor = AnchorStyles.None;
            this.formCaptionLabel.AutoSize = true;
            this.formCaptionLabel.Font = new Font("Trebuchet MS", 21.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.formCaptionLabel.Location = new Point(169, 92);
            this.formCaptionLabel.Name = "formCaptionLabel";
            this.formCaptionLabel.Size = new Size(232, 37);
            this.formCaptionLabel.TabIndex = 16;
            this.formCaptionLabel.Text = "Вращать объект";
            this.background3.Anchor = AnchorStyles.None;
            this.background3.BackColor = Color.Transparent;
            this.background3.Location = new Point(176, 145);
            this.background3.Name = "background3";
            this.background3.Size = new Size(574, 134);
            this.background3.TabIndex = 19;
            this.background3.WorkingArea.BackColor = Color.FromArgb(235, 235, 235);
            this.background3.WorkingArea.Controls.Add(this.b0);
            this.background3.WorkingArea.Controls.Add(this.b315);
            this.background3.WorkingArea.Controls.Add(this.b270);
            this.background3.WorkingArea.Controls.Add(this.b180);
            this.background3.WorkingArea.Controls.Add(this.b90);
            this.background3.WorkingArea.Controls.Add(this.b45);
            this.background3.WorkingArea.Controls.Add(this.ZAxis);
            this.background3.WorkingArea.Controls.Add(this.YAxis);
            this.background3.WorkingArea.Controls.Add(this.XAxis);
            this.background3.WorkingArea.Controls.Add(this.axis_val);
            this.background3.WorkingArea.Dock = DockStyle.Fill;
            this.background3.WorkingArea.DoubleBuffer = true;
            this.background3.WorkingArea.IsMyBackgroundDraw = false;
            this.background3.WorkingArea.LeftBottomImage = null;
            this.background3.WorkingArea.Location = new Point(0, 5);
            this.background3.WorkingArea.Name = "WorkingArea";
            this.background3.WorkingArea.RightBottomImage = null;
            this.background3.WorkingArea.Size = new Size(574, 124);
            this.background3.WorkingArea.TabIndex = 5;
            this.b0.Active = false;
            this.b0.BackColor = Color.Transparent;
            this.b0.BackgroundImage = Resources.knopka1;
            this.b0.BackgroundImageLayout = ImageLayout.None;
            this.b0.FlatAppearance.BorderSize = 0;
            this.b0.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.b0.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.b0.FlatStyle = FlatStyle.Flat;
            this.b0.Font = new Font("Trebuchet MS", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)204);
            this.b0.ForeColor = Color.White;
            this.b0.ImageAlign = ContentAlignment.MiddleLeft;
            this.b0.Location = new Point(489, 20);
            this.b0.Margin = new Padding(0);
            this.b0.Name = "b0";
            this.b0.Padding = new Padding(3, 0, 0, 0);
            this.b0.Size = new Size(60, 34);
            this.b0.TabIndex = 90;
            this.b0.Text = "0°";
            this.b0.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.b0.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b0.TransparentImage = null;
            this.b0.UseVisualStyleBackColor = false;
            this.b0.Click += new EventHandler(this.b0_Click);
            this.b0.MouseEnter += new EventHandler(this.b0_MouseEnter);
            this.b0.MouseLeave += new EventHandler(this.b0_MouseLeave);
            this.b315.Active = false;
            this.b315.BackColor = Color.Transparent;
            this.b315.BackgroundImage = Resources.knopka1;
            this.b315.BackgroundImageLayout = ImageLayout.None;
            this.b315.FlatAppearance.BorderSize = 0;
            this.b315.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.b315.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.b315.FlatStyle = FlatStyle.Flat;
            this.b315.Font = new Font("Trebuchet MS", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)204);
            this.b315.ForeColor = Color.White;
            this.b315.ImageAlign = ContentAlignment.MiddleLeft;
            this.b315.Location = new Point(419, 20);
            this.b315.Margin = new Padding(0);
            this.b315.Name = "b315";
            this.b315.Padding = new Padding(3, 0, 0, 0);
            this.b315.Size = new Size(60, 34);
            this.b315.TabIndex = 89;
            this.b315.Text = "-45°";
            this.b315.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.b315.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b315.TransparentImage = null;
            this.b315.UseVisualStyleBackColor = false;
            this.b315.Click += new EventHandler(this.b315_Click);
            this.b315.MouseEnter += new EventHandler(this.b0_MouseEnter);
            this.b315.MouseLeave += new EventHandler(this.b0_MouseLeave);
            this.b270.Active = false;
            this.b270.BackColor = Color.Transparent;
            this.b270.BackgroundImage = Resources.knopka1;
            this.b270.BackgroundImageLayout = ImageLayout.None;
            this.b270.FlatAppearance.BorderSize = 0;
            this.b270.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.b270.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.b270.FlatStyle = FlatStyle.Flat;
            this.b270.Font = new Font("Trebuchet MS", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)204);
            this.b270.ForeColor = Color.White;
            this.b270.ImageAlign = ContentAlignment.MiddleLeft;
            this.b270.Location = new Point(349, 20);
            this.b270.Margin = new Padding(0);
            this.b270.Name = "b270";
            this.b270.Padding = new Padding(3, 0, 0, 0);
            this.b270.Size = new Size(60, 34);
            this.b270.TabIndex = 88;
            this.b270.Text = "-90°";
            this.b270.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.b270.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b270.TransparentImage = null;
            this.b270.UseVisualStyleBackColor = false;
            this.b270.Click += new EventHandler(this.b270_Click);
            this.b270.MouseEnter += new EventHandler(this.b0_MouseEnter);
            this.b270.MouseLeave += new EventHandler(this.b0_MouseLeave);
            this.b180.Active = false;
            this.b180.BackColor = Color.Transparent;
            this.b180.BackgroundImage = Resources.knopka1;
            this.b180.BackgroundImageLayout = ImageLayout.None;
            this.b180.FlatAppearance.BorderSize = 0;
            this.b180.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.b180.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.b180.FlatStyle = FlatStyle.Flat;
            this.b180.Font = new Font("Trebuchet MS", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)204);
            this.b180.ForeColor = Color.White;
            this.b180.ImageAlign = ContentAlignment.MiddleLeft;
            this.b180.Location = new Point(279, 20);
            this.b180.Margin = new Padding(0);
            this.b180.Name = "b180";
            this.b180.Padding = new Padding(3, 0, 0, 0);
            this.b180.Size = new Size(60, 34);
            this.b180.TabIndex = 87;
            this.b180.Text = "180°";
            this.b180.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.b180.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b180.TransparentImage = null;
            this.b180.UseVisualStyleBackColor = false;
            this.b180.Click += new EventHandler(this.b180_Click);
            this.b180.MouseEnter += new EventHandler(this.b0_MouseEnter);
            this.b180.MouseLeave += new EventHandler(this.b0_MouseLeave);
            this.b90.Active = false;
            this.b90.BackColor = Color.Transparent;
            this.b90.BackgroundImage = Resources.knopka1;
            this.b90.BackgroundImageLayout = ImageLayout.None;
            this.b90.FlatAppearance.BorderSize = 0;
            this.b90.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.b90.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.b90.FlatStyle = FlatStyle.Flat;
            this.b90.Font = new Font("Trebuchet MS", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)204);
            this.b90.ForeColor = Color.White;
            this.b90.ImageAlign = ContentAlignment.MiddleLeft;
            this.b90.Location = new Point(209, 20);
            this.b90.Margin = new Padding(0);
            this.b90.Name = "b90";
            this.b90.Padding = new Padding(3, 0, 0, 0);
            this.b90.Size = new Size(60, 34);
            this.b90.TabIndex = 86;
            this.b90.Text = "90°";
            this.b90.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.b90.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b90.TransparentImage = null;
            this.b90.UseVisualStyleBackColor = false;
            this.b90.Click += new EventHandler(this.b90_Click);
            this.b90.MouseEnter += new EventHandler(this.b0_MouseEnter);
            this.b90.MouseLeave += new EventHandler(this.b0_MouseLeave);
            this.b45.Active = false;
            this.b45.BackColor = Color.Transparent;
            this.b45.BackgroundImage = Resources.knopka1;
            this.b45.BackgroundImageLayout = ImageLayout.None;
            this.b45.FlatAppearance.BorderSize = 0;
            this.b45.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.b45.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.b45.FlatStyle = FlatStyle.Flat;
            this.b45.Font = new Font("Trebuchet MS", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)204);
            this.b45.ForeColor = Color.White;
            this.b45.ImageAlign = ContentAlignment.MiddleLeft;
            this.b45.Location = new Point(139, 20);
            this.b45.Margin = new Padding(0);
            this.b45.Name = "b45";
            this.b45.Padding = new Padding(3, 0, 0, 0);
            this.b45.Size = new Size(60, 34);
            this.b45.TabIndex = 85;
            this.b45.Text = "45°";
            this.b45.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.b45.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b45.TransparentImage = null;
            this.b45.UseVisualStyleBackColor = false;
            this.b45.Click += new EventHandler(this.b45_Click);
            this.b45.MouseEnter += new EventHandler(this.b0_MouseEnter);
            this.b45.MouseLeave += new EventHandler(this.b0_MouseLeave);
            this.ZAxis.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ZAxis.Location = new Point(230, 76);
            this.ZAxis.Name = "ZAxis";
            this.ZAxis.Size = new Size(57, 19);
            this.ZAxis.TabIndex = 84;
            this.ZAxis.Text = "Ось Z";
            this.ZAxis.UseVisualStyleBackColor = true;
            this.ZAxis.CheckedChanged += new EventHandler(this.ZAxis_CheckedChanged);
            this.YAxis.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.YAxis.Location = new Point(127, 76);
            this.YAxis.Name = "YAxis";
            this.YAxis.Size = new Size(58, 19);
            this.YAxis.TabIndex = 83;
            this.YAxis.Text = "Ось Y";
            this.YAxis.UseVisualStyleBackColor = true;
            this.YAxis.CheckedChanged += new EventHandler(this.YAxis_CheckedChanged);
            this.XAxis.Checked = true;
            this.XAxis.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.XAxis.Location = new Point(25, 76);
            this.XAxis.Name = "XAxis";
            this.XAxis.Size = new Size(57, 19);
            this.XAxis.TabIndex = 82;
            this.XAxis.TabStop = true;
            this.XAxis.Text = "Ось X";
            this.XAxis.UseVisualStyleBackColor = true;
            this.XAxis.CheckedChanged += new EventHandler(this.XAxis_CheckedChanged);
            this.axis_val.BackColor = Color.Transparent;
            this.axis_val.DecimalPlaces = 1;
            this.axis_val.Font = new Font("Trebuchet MS", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.axis_val.Increment = new Decimal(new int[4]
            {
        1,
        0,
        0,
        65536
            });
            this.axis_val.Location = new Point(26, 20);
            this.axis_val.Margin = new Padding(0);
            this.axis_val.Maximum = new Decimal(new int[4]
            {
        180,
        0,
        0,
        0
            });
            this.axis_val.Minimum = new Decimal(new int[4]
            {
        180,
        0,
        0,
        -2147483648
            });
            this.axis_val.Name = "axis_val";
            this.axis_val.Size = new Size(103, 34);
            this.axis_val.TabIndex = 76;
            this.axis_val.TextAlign = HorizontalAlignment.Left;
            this.axis_val.Value = new Decimal(new int[4]);
            this.axis_val.ValueChanged += new EventHandler(this.axis_val_ValueChanged);
            this.closeBtn.Active = false;
            this.closeBtn.Anchor = AnchorStyles.None;
            this.closeBtn.BackColor = Color.Transparent;
            this.closeBtn.BackgroundImage = Resources._11_knopka_zakrit;
            this.closeBtn.BackgroundImageLayout = ImageLayout.None;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.closeBtn.FlatStyle = FlatStyle.Flat;
            this.closeBtn.Font = new Font("Trebuchet MS", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.closeBtn.ForeColor = Color.White;
            this.closeBtn.Location = new Point(1051, 92);
            this.closeBtn.Margin = new Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(79, 23);
            this.closeBtn.TabIndex = 18;
            this.closeBtn.Text = "Закрыть";
            this.closeBtn.TextAlign = ContentAlignment.MiddleLeft;
            this.closeBtn.TextAndImageAlign = ContentAlignment.MiddleLeft;
            this.closeBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.closeBtn.TransparentImage = null;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            this.closeBtn.MouseEnter += new EventHandler(this.closeBtn_MouseEnter);
            this.closeBtn.MouseLeave += new EventHandler(this.closeBtn_MouseLeave);
            this.acceptBtn.Active = false;
            this.acceptBtn.Anchor = AnchorStyles.None;
            this.acceptBtn.BackColor = Color.Transparent;
            this.acceptBtn.BackgroundImage = Resources._24_knopka_podgotovit_;
            this.acceptBtn.BackgroundImageLayout = ImageLayout.None;
            this.acceptBtn.DialogResult = DialogResult.OK;
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            this.acceptBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.acceptBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.acceptBtn.FlatStyle = FlatStyle.Flat;
            this.acceptBtn.Font = new Font("Trebuchet MS", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.acceptBtn.ForeColor = Color.White;
            this.acceptBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.acceptBtn.Location = new Point(778, 145);
            this.acceptBtn.Margin = new Padding(0);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Padding = new Padding(3, 0, 0, 0);
            this.acceptBtn.Size = new Size(226, 51);
            this.acceptBtn.TabIndex = 17;
            this.acceptBtn.Text = "Применить";
            this.acceptBtn.TextAndImageAlign = ContentAlignment.MiddleCenter;
            this.acceptBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.acceptBtn.TransparentImage = null;
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new EventHandler(this.startSliceBtn_Click);
            this.acceptBtn.MouseEnter += new EventHandler(this.startSliceBtn_MouseEnter);
            this.acceptBtn.MouseLeave += new EventHandler(this.startSliceBtn_MouseLeave);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.background3);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.formCaptionLabel);
            this.Name = "RotateControl";
            this.Size = new Size(1180, 420);
            this.background3.WorkingArea.ResumeLayout(false);
            this.background3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
