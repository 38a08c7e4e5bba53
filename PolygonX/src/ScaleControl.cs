/*
 * Lets the user rescale one STL model, either by per-axis factors or by target bounding-box sizes
 * in millimetres, with an optional lock that keeps all three factors equal. The constructor
 * captures the model's matrix, rotation, scale, position and minimum corner, and every rebuild
 * starts from that captured state. A field edit goes through UpdateScale_AND_Dimensions, which
 * keeps the factor fields, the size fields and the model's Scale in step; the calling handler then
 * rebuilds the transform and writes it to the model. After each rebuild the model is landed, may
 * be centred or autopositioned, the composer and 3D view are refreshed and ValueChanged reports
 * the factors. The apply and close buttons only raise ControlClosing and Closing.
 */
using OpenTK;
using PolygonX.model;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view
{
    /// <summary>
    /// Panel that rescales _stl in place: every edit is written to the model at once.
    /// ControlClosing is raised with OK by the apply button and Cancel by the close button; nothing
    /// in this control reverts the model on Cancel.
    /// </summary>
    public class ScaleControl : UserControl
    {
        /// <summary>
        /// State of the model at construction and the base of every rebuild. Only _initialTrans is
        /// overwritten later, as the scratch matrix for the rebuilt transform.
        /// </summary>
        private Matrix4 _initialTrans;
        /// <summary>
        /// Minimum corner of the bounding box at construction. Each rebuild scales about this
        /// point, so it stays where it was.
        /// </summary>
        private Vector3 _initialPoint;
        /// <summary>
        /// Scale taken from the captured matrix. The rebuild divides the current factors by it, so
        /// an unchanged factor becomes a ratio of 1.
        /// </summary>
        private Vector3 _initialScale;
        /// <summary>
        /// Captured position. It is copied into a separate Vector3, so the rebuild's later writes
        /// to _stl.Position do not change it.
        /// </summary>
        private Vector3 _initialPosition;
        /// <summary>
        /// Rotation taken from the captured matrix. It is reapplied unchanged on every rebuild, so
        /// scaling never alters orientation.
        /// </summary>
        private Quaternion _initialRotation;
        /// <summary>
        /// Model edited in place. Its Scale, Position and trans are overwritten on every applied
        /// edit.
        /// </summary>
        private STL _stl;
        /// <summary>
        /// Number of models when the control was built; it is not refreshed afterwards. A value of
        /// 1 makes the rebuild centre the model instead of calling the composer's Autoposition.
        /// </summary>
        private int _count;
        /// <summary>
        /// Current per-axis factors; each edit writes them to _stl.Scale and they feed the rebuilt
        /// matrix.
        /// </summary>
        private float XScale;
        private float YScale;
        private float ZScale;
        /// <summary>
        /// Current bounding-box extents in millimetres, shown in widthBox, depthBox and heightBox;
        /// they start as max minus min of the model.
        /// </summary>
        private float XSize;
        private float YSize;
        private float ZSize;

        /// <summary>
        /// Captures everything the rebuild needs before InitializeComponent runs. The designer sets
        /// each field's Value and the checkbox's Checked before attaching their handlers, so
        /// building the UI fires no update. The fields keep the designer values 1 and 100 until
        /// SetScaleValues or SetInitialTransformation loads real ones.
        /// </summary>
        public ScaleControl(STL stl, int count)
        {
            this._stl = stl;
            // Первоначальное состояме
            this._count = count;
            // Matrix4 is a struct, so this is a copy. Later overwrites of _initialTrans reach the
            // model only through the explicit assignment to _stl.trans.
            this._initialTrans = stl.trans;
            // Read before any edit, so every later rebuild pivots about the same corner.
            this._initialPoint = new Vector3(stl.xMin, stl.yMin, stl.zMin);
            this._initialPosition = new Vector3(stl.Position.x, stl.Position.y, stl.Position.z);
            // The true argument normalises the rows first, so the scale does not leak into the
            // quaternion.
            this._initialRotation = stl.trans.ExtractRotation(true);
            // The length of each matrix row gives the scale per axis.
            this._initialScale = stl.trans.ExtractScale();
            // The factors are read from _stl.Scale, not from the matrix. The rebuild's ratio
            // XScale / _initialScale.X is 1 only when the two agree; e.g. Scale.x 2 with an
            // extracted X scale of 2 leaves X unchanged.
            this.XScale = _stl.Scale.x;
            this.YScale = _stl.Scale.y;
            this.ZScale = _stl.Scale.z;
            // These extents are current, already scaled sizes. Later updates divide them by the
            // factor to recover the unscaled size.
            this.XSize = _stl.xMax - _stl.xMin;
            this.YSize = _stl.yMax - _stl.yMin;
            this.ZSize = _stl.zMax - _stl.zMin;
            // Runs after the capture. The designer values it sets do not reach the model, because
            // no ValueChanged handler is attached yet.
            InitializeComponent();
            // The highlight starts on all axes, matching the checked proportional box from the
            // designer.
            Main.Transformation = TransformationAxis.AllAxis;
            // Redraws the 3D view with the new highlight axis.
            Main.main.threedview.UpdateChanges();
            // Replaces the designer's fixed texts with the translated ones.
            translate();
        }
        
        /// <summary>
        /// The form InitialFormContainer hosts: the panel for the model list's selected model,
        /// which also reports through Closing and ValueChanged.
        /// </summary>
        public ScaleControl() : this(Main.main.stlComposer1.SelectedSTL, Main.main.stlComposer1.scene.models.Count)
        {
        }

        [Category("Action")]
        public event EventHandler<DialogResult> ControlClosing;
        /// <summary>
        /// Raised directly after ControlClosing with the same result, so both kinds of host get the
        /// same notification.
        /// </summary>
        public event EventHandler<DialogResult> Closing;
        public event EventHandler<TransformationAxis> AxisChanged;
        /// <summary>
        /// Carries the three factors, not the sizes, after every rebuild.
        /// </summary>
        public event EventHandler<Coord3D> ValueChanged;
        public event EventHandler TransformationReset;

        /// <summary>
        /// Shows the given factors and sizes (mm) in place of the model's own.
        /// </summary>
        public void SetInitialTransformation(Coord3D scale, Coord3D dimension)
        {
            // Only the control's fields and displayed values change here. The model and the
            // captured state stay as they were, so the next edit's rebuild uses these factors
            // against the original _initialScale.
            XScale = scale.x;
            YScale = scale.y;
            ZScale = scale.z;
            XSize = dimension.x;
            YSize = dimension.y;
            ZSize = dimension.z;
            // The proportional box is derived from _stl.Scale, not from the scale passed in, so
            // the two can disagree.
            SetScaleValues();
        }
        private void proporCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When locking, all three factors take the X factor. These writes keep ValueChanged
            // attached, so a field whose value changes goes through the normal update path and
            // rebuilds the model. Unlocking shows each axis's own factor again.
            if (proporCheckBox.Checked)
            {
                // The chained assignment writes x_val first, then z_val. Each write raises
                // ValueChanged only when the value actually changes. With factors (1,2,3), x_val
                // stays 1 and fires nothing. z_val goes from 3 to 1, and because Checked is
                // already true that update copies 1 to every axis. By the time y_val is written it
                // already shows 1, so that write fires nothing either.
                this.z_val.Value = this.x_val.Value = (decimal)_stl.Scale.x;
                this.y_val.Value = (decimal)_stl.Scale.x;
                Main.Transformation = TransformationAxis.AllAxis;
                Main.main.threedview.UpdateChanges();
            }
            else
            {
                // Scale changed from proporionally mode back to multiaxis mode
                x_val.Value = (decimal)_stl.Scale.x;
                y_val.Value = (decimal)_stl.Scale.y;
                z_val.Value = (decimal)_stl.Scale.z;
                // None removes the axis highlight, since the axes are edited separately again.
                Main.Transformation = TransformationAxis.None;
                Main.main.threedview.UpdateChanges();
            }
        }
        /// <summary>
        /// Called once from the constructor. It covers only the caption, group labels, checkbox and
        /// buttons; the X:, Y: and Z: labels keep their designer text.
        /// </summary>
        private void translate()
        {
            {
                this.formCaptionLabel.Text = Trans.T("L_SCALE_CAPTION");
                this.usingDimLabel.Text = Trans.T("L_SCALE_DIM");
                this.usingKLabel.Text = Trans.T("L_SCALE_K");
                this.proporCheckBox.Text = Trans.T("CHBX_SCALE_PROPOR");
                this.widthLabel.Text = Trans.T("L_SCALE_WIDTH");
                this.deepLabel.Text = Trans.T("L_SCALE_DEEP");
                this.heightLabel.Text = Trans.T("L_SCALE_HEIGHT");
                this.closeBtn.Text = Trans.T("B_CLOSE");
                this.acceptBtn.Text = Trans.T("B_ACCEPT");
            }
        }
        /// <summary>
        /// Loads the stored factors and sizes into all six fields without raising their change
        /// handlers. Checked is set first; its CheckedChanged handler may write the factor fields,
        /// and the silent writes below then put back XScale, YScale and ZScale.
        /// </summary>
        public void SetScaleValues()
        {
            //boolean
            this.proporCheckBox.Checked = _stl.Scale.x == _stl.Scale.y && _stl.Scale.x == _stl.Scale.z;
            // k
            this.x_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
            this.x_val.Value = (decimal)XScale;
            this.x_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);

            // y_val and z_val are also wired to x_val_ValueChanged, so that handler is the one
            // detached here.
            this.y_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
            this.y_val.Value = (decimal)YScale;
            this.y_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);

            this.z_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
            this.z_val.Value = (decimal)ZScale;
            this.z_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
            // dims
            this.heightBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
            // The designer limits the size fields to 0–1000 mm and the factor fields to 0–100.
            this.heightBox.Value = (decimal)ZSize;
            this.heightBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);

            this.widthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
            this.widthBox.Value = (decimal)XSize;
            this.widthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);

            this.depthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
            this.depthBox.Value = (decimal)YSize;
            this.depthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
        }
        #region WidhtChange
        private void x_val_Enter(object sender, EventArgs e)
        {
            // In proportional mode entering an X field leaves the highlight on all axes; the Y and
            // Z handlers switch it regardless. These handlers also serve the size fields widthBox,
            // depthBox and heightBox.
            if (!proporCheckBox.Checked)
            {
                // Redraws the view with only the X axis highlighted.
                Main.Transformation = TransformationAxis.XAxis;
                Main.main.threedview.UpdateChanges();
            }
        }
        private void y_val_Enter(object sender, EventArgs e)
        {
            // Switches the highlight even while proportional mode is on.
            Main.Transformation = TransformationAxis.YAxis;
            Main.main.threedview.UpdateChanges();
        }
        private void z_val_Enter(object sender, EventArgs e)
        {
            // Fired when either z_val or heightBox gains focus.
            Main.Transformation = TransformationAxis.ZAxis;
            Main.main.threedview.UpdateChanges();
        }
        // Изменения в K
        private void x_val_ValueChanged(object sender, EventArgs e)
        {
            // Изменилась ширина
            if ((sender as MyNumericUpDown).Name == "x_val")
            {
                // x_val, y_val and z_val share this handler and are told apart by control Name, so
                // renaming one in the designer stops its edits from being applied. A sender that
                // is not a MyNumericUpDown fails on the Name access.
                UpdateScale_AND_Dimensions(false, proporCheckBox.Checked, 0);
            }
            // Изменилась глубина
            if ((sender as MyNumericUpDown).Name == "y_val")
            {
                // Plain ifs rather than else-if are enough here, because the three Names differ
                // and only one branch can match.
                UpdateScale_AND_Dimensions(false, proporCheckBox.Checked, 1);
            }
            // Изменилась высота
            if ((sender as MyNumericUpDown).Name == "z_val")
            {
                UpdateScale_AND_Dimensions(false, proporCheckBox.Checked, 2);
            }
            // The matrix is rebuilt from the state captured in the constructor on every edit, so
            // successive edits replace each other instead of compounding. OpenTK multiplies row
            // vectors, so the steps apply left to right: original scale, rotation, original
            // position, then the new factors relative to the original scale about _initialPoint.
            _initialTrans = Matrix4.Identity;
            // Scale, then rotation, then translation rebuilds the captured transform itself,
            // before the new scaling step is added.
            _initialTrans *= Matrix4.CreateScale(_initialScale);
            _initialTrans *= Matrix4.CreateFromQuaternion(_initialRotation);
            _initialTrans *= Matrix4.CreateTranslation(_initialPosition);
            // Shifting by -_initialPoint before scaling and back after keeps the captured minimum
            // corner fixed; e.g. a corner at (10,20,0) with factor 2 stays at (10,20,0) while the
            // far sides move outward.
            _initialTrans *= Matrix4.CreateTranslation(-_initialPoint);
            // For each axis the ratio of the current factor to the original one is applied; e.g.
            // XScale 1.5 over an original 1 scales X by 1.5, and an untouched axis gets 1.
            _initialTrans *= Matrix4.CreateScale(XScale / _initialScale.X, YScale / _initialScale.Y, ZScale / _initialScale.Z);
            _initialTrans *= Matrix4.CreateTranslation(_initialPoint);

            // Position is read back from the translation part so it matches the matrix before Land
            // moves the model onto the bed.
            Vector3 positionFromTrans = _initialTrans.ExtractTranslation();
            _stl.Position.x = positionFromTrans.X;
            _stl.Position.y = positionFromTrans.Y;
            _stl.Position.z = positionFromTrans.Z;
            // The translation is written to Position and the whole matrix to trans before Land, so
            // Land works on the rescaled geometry.
            _stl.trans = _initialTrans;
            // Landing happens before centring or autoposition, so placement works with the
            // rescaled model already on the bed.
            _stl.Land();
            // This is the same global setting used after rotation. When it is off, the model stays
            // wherever Land left it.
            if (GlobalAccountManager.Instance.UseAutopositionAfterRotate)
            {
                // Если не влеазет, то оставить там
                if (_count == 1 || Main.main.stlComposer1.autosizeFailed)
                {
                    // With _count of 1, or after the composer's autosize failed, the model is
                    // centred on the print area; e.g. BedLeft 0 and PrintAreaWidth 200 give an X
                    // centre of 100. Otherwise the composer rearranges all models.
                    _stl.Center(Main.printerSettings.BedLeft + Main.printerSettings.PrintAreaWidth / 2.0f, Main.printerSettings.BedFront + Main.printerSettings.PrintAreaDepth / 2.0f);
                }
                else
                {
                    // Used when more than one model existed at construction and the composer's
                    // last autosize did not fail.
                    Main.main.stlComposer1.Autoposition();
                }
            }
            // The composer is updated, then the view is redrawn, then the dimensions are
            // refreshed, so the displayed sizes come from the state just written.
            Main.main.stlComposer1.updateSTLState(_stl);
            Main.main.threedview.UpdateChanges();
            Main.main.stlComposer1.UpdateSTLDimensions();
            // Raised last, so listeners see the model already rebuilt and placed.
            ValueChanged?.Invoke(this, new Coord3D(XScale, YScale, ZScale));
        }
        /// <summary>
        /// Wired to acceptBtn's Click in the designer, despite its name.
        /// </summary>
        private void startSliceBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(DialogResult.OK);
        }
        /// <summary>
        /// Keeps the size and factor fields of one axis in step. size_change true means a
        /// millimetre field (widthBox, depthBox, heightBox) was edited, false a factor field (x_val,
        /// y_val, z_val); axis_type 0, 1, 2 is X, Y, Z. all_axis copies the edited factor to the
        /// other two axes.
        /// </summary>
        private void UpdateScale_AND_Dimensions(bool size_change, bool all_axis, byte axis_type)
        {
            // An axis_type outside 0–2 changes nothing here, but the caller still rebuilds and
            // raises ValueChanged.
            switch (axis_type)
            {
                // changed x
                case 0:
                    {
                        // Изменили размер
                        if (size_change)
                        {
                            // Устанавливают 0
                            if (this.widthBox.Value == 0)
                            {
                                // A zero size or factor is refused by restoring the previous
                                // value, since it would become a divisor in the next
                                // recalculation. The return only leaves this method; the caller
                                // still rebuilds the model with the unchanged factors.
                                this.widthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                                this.widthBox.Value = (decimal)XSize;
                                this.widthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                                return;
                            }
                            // Пересчитывают масштаб
                            XScale = (float)this.widthBox.Value * XScale / XSize;
                            // The factor was just scaled by new size over old size; e.g. 50 mm at
                            // factor 1 typed as 100 mm gives factor 2. XSize is overwritten only
                            // now because that formula reads the old size.
                            XSize = (float)this.widthBox.Value;
                            // Handlers are detached around each programmatic write so that setting
                            // the linked field does not re-enter this update and rebuild the model
                            // a second time.
                            this.x_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.x_val.Value = (decimal)XScale;
                            this.x_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                        }
                        else
                        {
                            // Устанавливают 0
                            if (this.x_val.Value == 0)
                            {
                                // A zero factor is refused the same way as a zero size; the field
                                // gets back the stored XScale.
                                this.x_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                                this.x_val.Value = (decimal)XScale;
                                this.x_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                                return;
                            }
                            // Пересчитывают размер
                            XSize = (float)this.x_val.Value * (XSize / XScale);
                            // XSize / XScale is the unscaled width, so it had to be read before
                            // XScale is replaced here; e.g. 50 mm at factor 1 set to 1.5 gives 75
                            // mm.
                            XScale = (float)this.x_val.Value;
                            // The size field is written silently, so it does not trigger the size
                            // path for the same edit.
                            this.widthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.widthBox.Value = (decimal)XSize;
                            this.widthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                        }
                        // Присваивают X коэффициент
                        this._stl.Scale.x = XScale;
                        // Если выбран режим единственного масштабирования
                        if (all_axis)
                        {
                            // The other sizes are divided by their old factors before the next
                            // line overwrites those factors; e.g. Y at 40 mm with factor 0.5, when
                            // X is set to 2, becomes 160 mm.
                            YSize = (YSize / this._stl.Scale.y) * this._stl.Scale.x;
                            // Same rule as for Y, e.g. Z at 30 mm with factor 1 becomes 60 mm when
                            // X goes to 2.
                            ZSize = (ZSize / this._stl.Scale.z) * this._stl.Scale.x;
                            // The chained assignment runs right to left, so Scale.z, Scale.y,
                            // ZScale and YScale all end up equal to the new X factor.
                            YScale = ZScale = this._stl.Scale.y = this._stl.Scale.z = this._stl.Scale.x;
                            // All four linked fields are written silently, so this propagation
                            // causes no further updates.
                            this.depthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.depthBox.Value = (decimal)YSize;
                            this.depthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                            this.heightBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.heightBox.Value = (decimal)ZSize;
                            this.heightBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                            this.y_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.y_val.Value = (decimal)YScale;
                            this.y_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                            this.z_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.z_val.Value = (decimal)ZScale;
                            this.z_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                        }
                        // The model's Scale and all six stored values now agree for this edit. The
                        // caller performs the single rebuild.
                        break;
                    }
                // changed y
                case 1:
                    {
                        // Mirrors the X case, using depthBox and y_val.
                        if (size_change)
                        {
                            if (this.depthBox.Value == 0)
                            {
                                this.depthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                                this.depthBox.Value = (decimal)YSize;
                                this.depthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                                return;
                            }
                            // E.g. 40 mm at factor 0.5 typed as 80 mm gives factor 1.
                            YScale = (float)this.depthBox.Value * YScale / YSize;
                            YSize = (float)this.depthBox.Value;
                            this.y_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.y_val.Value = (decimal)YScale;
                            this.y_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                        }
                        else
                        {
                            if (this.y_val.Value == 0)
                            {
                                this.y_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                                this.y_val.Value = (decimal)YScale;
                                this.y_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                                return;
                            }
                            // E.g. 40 mm at factor 0.5 set to 1 gives 80 mm.
                            YSize = (float)this.y_val.Value * (YSize / YScale);
                            YScale = (float)this.y_val.Value;
                            this.depthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.depthBox.Value = (decimal)YSize;
                            this.depthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                        }
                        // Written before the proportional step, which reads it as the factor to
                        // copy.
                        this._stl.Scale.y = YScale;
                        // Если выбран режим единственного масштабирования
                        if (all_axis)
                        {
                            // As in the X case, the old X and Z factors are read before being
                            // replaced.
                            XSize = (XSize / this._stl.Scale.x) * this._stl.Scale.y;
                            ZSize = (ZSize / this._stl.Scale.z) * this._stl.Scale.y;
                            // Scale.z, Scale.x, ZScale and XScale all take the new Y factor.
                            XScale = ZScale = this._stl.Scale.x = this._stl.Scale.z = this._stl.Scale.y;
                            this.widthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.widthBox.Value = (decimal)XSize;
                            this.widthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                            this.heightBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.heightBox.Value = (decimal)ZSize;
                            this.heightBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                            this.x_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.x_val.Value = (decimal)XScale;
                            this.x_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                            this.z_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.z_val.Value = (decimal)ZScale;
                            this.z_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                        }
                        break;
                    }
                // changed z
                case 2:
                    {
                        // Mirrors the X case, using heightBox and z_val.
                        if (size_change)
                        {
                            if (this.heightBox.Value == 0)
                            {
                                this.heightBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                                this.heightBox.Value = (decimal)ZSize;
                                this.heightBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                                return;
                            }
                            // E.g. 30 mm at factor 1 typed as 15 mm gives factor 0.5.
                            ZScale = (float)this.heightBox.Value * ZScale / ZSize;
                            ZSize = (float)this.heightBox.Value;
                            this.z_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.z_val.Value = (decimal)ZScale;
                            this.z_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                        }
                        else
                        {
                            if (this.z_val.Value == 0)
                            {
                                this.z_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                                this.z_val.Value = (decimal)ZScale;
                                this.z_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                                return;
                            }
                            // E.g. 30 mm at factor 2 set to 3 gives 45 mm.
                            ZSize = (float)this.z_val.Value * (ZSize / ZScale);
                            ZScale = (float)this.z_val.Value;
                            this.heightBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.heightBox.Value = (decimal)ZSize;
                            this.heightBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                        }
                        // Written first, because the proportional step below reads Scale.z as the
                        // factor to copy.
                        this._stl.Scale.z = ZScale;
                        // Если выбран режим единственного масштабирования
                        if (all_axis)
                        {
                            // As in the X case, the old Y and X factors are read before being
                            // replaced.
                            YSize = (YSize / this._stl.Scale.y) * this._stl.Scale.z;
                            XSize = (XSize / this._stl.Scale.x) * this._stl.Scale.z;
                            // Scale.x, Scale.y, XScale and YScale all take the new Z factor.
                            YScale = XScale = this._stl.Scale.y = this._stl.Scale.x = this._stl.Scale.z;
                            this.depthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.depthBox.Value = (decimal)YSize;
                            this.depthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                            this.widthBox.ValueChanged -= new System.EventHandler(sizeBox_ValueChanged);
                            this.widthBox.Value = (decimal)XSize;
                            this.widthBox.ValueChanged += new System.EventHandler(sizeBox_ValueChanged);
                            this.y_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.y_val.Value = (decimal)YScale;
                            this.y_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                            this.x_val.ValueChanged -= new System.EventHandler(x_val_ValueChanged);
                            this.x_val.Value = (decimal)XScale;
                            this.x_val.ValueChanged += new System.EventHandler(x_val_ValueChanged);
                        }
                        break;
                    }
            }
        }
        // Изменения в dimеnling
        private void sizeBox_ValueChanged(object sender, EventArgs e)
        {
            // Изменилась ширина
            if ((sender as MyNumericUpDown).Name == "widthBox")
            {
                // widthBox is X, depthBox Y and heightBox Z; like the factor handler, dispatch
                // depends on these exact Names.
                UpdateScale_AND_Dimensions(true, proporCheckBox.Checked, 0);
            }
            // Изменилась глубина
            if ((sender as MyNumericUpDown).Name == "depthBox")
            {
                // The size path passes true, so the millimetre field is the source and the factor
                // is derived from it.
                UpdateScale_AND_Dimensions(true, proporCheckBox.Checked, 1);
            }
            // Изменилась высота
            if ((sender as MyNumericUpDown).Name == "heightBox")
            {
                UpdateScale_AND_Dimensions(true, proporCheckBox.Checked, 2);
            }
            // Same rebuild as in x_val_ValueChanged; both must stay identical so factor edits and
            // size edits place the model the same way.
            _initialTrans = Matrix4.Identity;
            _initialTrans *= Matrix4.CreateScale(_initialScale);
            _initialTrans *= Matrix4.CreateFromQuaternion(_initialRotation);
            _initialTrans *= Matrix4.CreateTranslation(_initialPosition);
            _initialTrans *= Matrix4.CreateTranslation(-_initialPoint);
            _initialTrans *= Matrix4.CreateScale(XScale / _initialScale.X, YScale / _initialScale.Y, ZScale / _initialScale.Z);
            _initialTrans *= Matrix4.CreateTranslation(_initialPoint);

            // The position comes from the rebuilt matrix, as in the factor handler.
            Vector3 positionFromTrans = _initialTrans.ExtractTranslation();
            _stl.Position.x = positionFromTrans.X;
            _stl.Position.y = positionFromTrans.Y;
            _stl.Position.z = positionFromTrans.Z;
            _stl.trans = _initialTrans;
            // The model is landed before placement, the same order as in the factor handler.
            _stl.Land();
            // Если не влеазет
            if (GlobalAccountManager.Instance.UseAutopositionAfterRotate)
            {
                // The condition is the same as in the factor handler: a single model, or a failed
                // autosize, means the model is centred on the print area.
                if (_count == 1 || Main.main.stlComposer1.autosizeFailed)
                {
                    _stl.Center(Main.printerSettings.BedLeft + Main.printerSettings.PrintAreaWidth / 2.0f, Main.printerSettings.BedFront + Main.printerSettings.PrintAreaDepth / 2.0f);
                }
                else
                {
                    Main.main.stlComposer1.Autoposition();
                }
            }
            Main.main.stlComposer1.updateSTLState(_stl);
            Main.main.threedview.UpdateChanges();
            Main.main.stlComposer1.UpdateSTLDimensions();
            // Size edits also report the factors, not the millimetre values.
            ValueChanged?.Invoke(this, new Coord3D(XScale, YScale, ZScale));
        }
        #endregion
        /// <summary>
        /// Both events always get the same result, with ControlClosing raised first.
        /// </summary>
        protected virtual void OnControlClosing(DialogResult e)
        {
            ControlClosing?.Invoke(this, e);
            Closing?.Invoke(this, e);
        }
        #region Buttons
        /// <summary>
        /// Cancel only signals the host. Edits already written to the model stay.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(DialogResult.Cancel);
        }
        /// <summary>
        /// Swaps in the hover image while the pointer is over the close button.
        /// </summary>
        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = PolygonX.Properties.Resources._12_knopka_zakrit_navedenie;
        }

        /// <summary>
        /// Restores the normal close image.
        /// </summary>
        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = PolygonX.Properties.Resources._11_knopka_zakrit;
        }
        /// <summary>
        /// Hover image for acceptBtn; the handler names still carry the old button name.
        /// </summary>
        private void startSliceBtn_MouseEnter(object sender, EventArgs e)
        {
            acceptBtn.BackgroundImage = PolygonX.Properties.Resources._24_knopka_podgotovit__navedenie;
        }

        /// <summary>
        /// Restores the normal accept image.
        /// </summary>
        private void startSliceBtn_MouseLeave(object sender, EventArgs e)
        {
            acceptBtn.BackgroundImage = PolygonX.Properties.Resources._24_knopka_podgotovit_;
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Control.Dispose also disposes the child controls added by InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.formCaptionLabel = new System.Windows.Forms.Label();
            this.closeBtn = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.acceptBtn = new PolygonX.view.utils.ButtonWithCustomAlignmentClass();
            this.background3 = new PolygonX.view.utils.Background();
            this.heightBox = new PolygonX.view.utils.MyNumericUpDown();
            this.heightLabel = new System.Windows.Forms.Label();
            this.depthBox = new PolygonX.view.utils.MyNumericUpDown();
            this.deepLabel = new System.Windows.Forms.Label();
            this.widthBox = new PolygonX.view.utils.MyNumericUpDown();
            this.widthLabel = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.usingDimLabel = new System.Windows.Forms.Label();
            this.background1 = new PolygonX.view.utils.Background();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.z_val = new PolygonX.view.utils.MyNumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.y_val = new PolygonX.view.utils.MyNumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.x_val = new PolygonX.view.utils.MyNumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.usingKLabel = new System.Windows.Forms.Label();
            this.background2 = new PolygonX.view.utils.Background();
            this.proporCheckBox = new PolygonX.view.utils.CustomCheckBox();
            this.background3.WorkingArea.SuspendLayout();
            this.background3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.background1.WorkingArea.SuspendLayout();
            this.background1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.background2.WorkingArea.SuspendLayout();
            this.background2.SuspendLayout();
            this.SuspendLayout();
            // 
            // formCaptionLabel
            // 
            this.formCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.formCaptionLabel.AutoSize = true;
            this.formCaptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.formCaptionLabel.Location = new System.Drawing.Point(76, 48);
            this.formCaptionLabel.Name = "formCaptionLabel";
            this.formCaptionLabel.Size = new System.Drawing.Size(344, 37);
            this.formCaptionLabel.TabIndex = 10;
            this.formCaptionLabel.Text = "Масштабировать объект";
            // 
            // closeBtn
            // 
            this.closeBtn.Active = false;
            this.closeBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImage = global::PolygonX.Properties.Resources._11_knopka_zakrit;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.closeBtn.ForeColor = System.Drawing.Color.White;
            this.closeBtn.Location = new System.Drawing.Point(1076, 48);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(79, 23);
            this.closeBtn.TabIndex = 12;
            this.closeBtn.Text = "Закрыть";
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.closeBtn.TransparentImage = null;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            this.closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
            this.closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
            // 
            // acceptBtn
            // 
            this.acceptBtn.Active = false;
            this.acceptBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.acceptBtn.BackColor = System.Drawing.Color.Transparent;
            this.acceptBtn.BackgroundImage = global::PolygonX.Properties.Resources._24_knopka_podgotovit_;
            this.acceptBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.acceptBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            this.acceptBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.acceptBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.acceptBtn.Location = new System.Drawing.Point(871, 300);
            this.acceptBtn.Margin = new System.Windows.Forms.Padding(0);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.acceptBtn.Size = new System.Drawing.Size(226, 51);
            this.acceptBtn.TabIndex = 11;
            this.acceptBtn.Text = "Применить";
            this.acceptBtn.TextAndImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.acceptBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.acceptBtn.TransparentImage = null;
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.startSliceBtn_Click);
            this.acceptBtn.MouseEnter += new System.EventHandler(this.startSliceBtn_MouseEnter);
            this.acceptBtn.MouseLeave += new System.EventHandler(this.startSliceBtn_MouseLeave);
            // 
            // background3
            // 
            this.background3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.background3.BackColor = System.Drawing.Color.Transparent;
            this.background3.Location = new System.Drawing.Point(83, 121);
            this.background3.Name = "background3";
            this.background3.Size = new System.Drawing.Size(504, 126);
            this.background3.TabIndex = 13;
            // 
            // background3.WorkingArea
            // 
            this.background3.WorkingArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.background3.WorkingArea.Controls.Add(this.heightBox);
            this.background3.WorkingArea.Controls.Add(this.heightLabel);
            this.background3.WorkingArea.Controls.Add(this.depthBox);
            this.background3.WorkingArea.Controls.Add(this.deepLabel);
            this.background3.WorkingArea.Controls.Add(this.widthBox);
            this.background3.WorkingArea.Controls.Add(this.widthLabel);
            this.background3.WorkingArea.Controls.Add(this.pictureBox6);
            this.background3.WorkingArea.Controls.Add(this.usingDimLabel);
            this.background3.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background3.WorkingArea.DoubleBuffer = true;
            this.background3.WorkingArea.IsMyBackgroundDraw = false;
            this.background3.WorkingArea.LeftBottomImage = null;
            this.background3.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background3.WorkingArea.Name = "WorkingArea";
            this.background3.WorkingArea.RightBottomImage = null;
            this.background3.WorkingArea.Size = new System.Drawing.Size(504, 116);
            this.background3.WorkingArea.TabIndex = 5;
            // 
            // heightBox
            // 
            this.heightBox.BackColor = System.Drawing.Color.Transparent;
            this.heightBox.DecimalPlaces = 4;
            this.heightBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.heightBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.heightBox.Location = new System.Drawing.Point(352, 72);
            this.heightBox.Margin = new System.Windows.Forms.Padding(0);
            this.heightBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.heightBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.heightBox.Name = "heightBox";
            this.heightBox.Size = new System.Drawing.Size(114, 34);
            this.heightBox.TabIndex = 80;
            this.heightBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.heightBox.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.heightBox.ValueChanged += new System.EventHandler(this.sizeBox_ValueChanged);
            this.heightBox.Enter += new System.EventHandler(this.z_val_Enter);
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.BackColor = System.Drawing.Color.Transparent;
            this.heightLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.heightLabel.ForeColor = System.Drawing.Color.Gray;
            this.heightLabel.Location = new System.Drawing.Point(352, 54);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(87, 18);
            this.heightLabel.TabIndex = 79;
            this.heightLabel.Text = "Высота (мм):";
            // 
            // depthBox
            // 
            this.depthBox.BackColor = System.Drawing.Color.Transparent;
            this.depthBox.DecimalPlaces = 4;
            this.depthBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.depthBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.depthBox.Location = new System.Drawing.Point(195, 72);
            this.depthBox.Margin = new System.Windows.Forms.Padding(0);
            this.depthBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.depthBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.depthBox.Name = "depthBox";
            this.depthBox.Size = new System.Drawing.Size(114, 34);
            this.depthBox.TabIndex = 78;
            this.depthBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.depthBox.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.depthBox.ValueChanged += new System.EventHandler(this.sizeBox_ValueChanged);
            this.depthBox.Enter += new System.EventHandler(this.y_val_Enter);
            // 
            // deepLabel
            // 
            this.deepLabel.AutoSize = true;
            this.deepLabel.BackColor = System.Drawing.Color.Transparent;
            this.deepLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.deepLabel.ForeColor = System.Drawing.Color.Gray;
            this.deepLabel.Location = new System.Drawing.Point(195, 54);
            this.deepLabel.Name = "deepLabel";
            this.deepLabel.Size = new System.Drawing.Size(93, 18);
            this.deepLabel.TabIndex = 77;
            this.deepLabel.Text = "Глубина (мм):";
            // 
            // widthBox
            // 
            this.widthBox.BackColor = System.Drawing.Color.Transparent;
            this.widthBox.DecimalPlaces = 4;
            this.widthBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.widthBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.widthBox.Location = new System.Drawing.Point(38, 72);
            this.widthBox.Margin = new System.Windows.Forms.Padding(0);
            this.widthBox.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.widthBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.widthBox.Name = "widthBox";
            this.widthBox.Size = new System.Drawing.Size(114, 34);
            this.widthBox.TabIndex = 76;
            this.widthBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.widthBox.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.widthBox.ValueChanged += new System.EventHandler(this.sizeBox_ValueChanged);
            this.widthBox.Enter += new System.EventHandler(this.x_val_Enter);
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.BackColor = System.Drawing.Color.Transparent;
            this.widthLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.widthLabel.ForeColor = System.Drawing.Color.Gray;
            this.widthLabel.Location = new System.Drawing.Point(38, 54);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(92, 18);
            this.widthLabel.TabIndex = 75;
            this.widthLabel.Text = "Ширина (мм):";
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox6.Location = new System.Drawing.Point(0, 40);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(504, 1);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 56;
            this.pictureBox6.TabStop = false;
            // 
            // usingDimLabel
            // 
            this.usingDimLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.usingDimLabel.AutoSize = true;
            this.usingDimLabel.BackColor = System.Drawing.Color.Transparent;
            this.usingDimLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.usingDimLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usingDimLabel.Location = new System.Drawing.Point(12, 9);
            this.usingDimLabel.Name = "usingDimLabel";
            this.usingDimLabel.Size = new System.Drawing.Size(188, 18);
            this.usingDimLabel.TabIndex = 34;
            this.usingDimLabel.Text = "С использованием габаритов:";
            // 
            // background1
            // 
            this.background1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.background1.BackColor = System.Drawing.Color.Transparent;
            this.background1.Location = new System.Drawing.Point(593, 121);
            this.background1.Name = "background1";
            this.background1.Size = new System.Drawing.Size(504, 126);
            this.background1.TabIndex = 14;
            // 
            // background1.WorkingArea
            // 
            this.background1.WorkingArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.background1.WorkingArea.Controls.Add(this.pictureBox1);
            this.background1.WorkingArea.Controls.Add(this.z_val);
            this.background1.WorkingArea.Controls.Add(this.label6);
            this.background1.WorkingArea.Controls.Add(this.y_val);
            this.background1.WorkingArea.Controls.Add(this.label7);
            this.background1.WorkingArea.Controls.Add(this.x_val);
            this.background1.WorkingArea.Controls.Add(this.label8);
            this.background1.WorkingArea.Controls.Add(this.usingKLabel);
            this.background1.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background1.WorkingArea.DoubleBuffer = true;
            this.background1.WorkingArea.IsMyBackgroundDraw = false;
            this.background1.WorkingArea.LeftBottomImage = null;
            this.background1.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background1.WorkingArea.Name = "WorkingArea";
            this.background1.WorkingArea.RightBottomImage = null;
            this.background1.WorkingArea.Size = new System.Drawing.Size(504, 116);
            this.background1.WorkingArea.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox1.Location = new System.Drawing.Point(0, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(504, 1);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 87;
            this.pictureBox1.TabStop = false;
            // 
            // z_val
            // 
            this.z_val.BackColor = System.Drawing.Color.Transparent;
            this.z_val.DecimalPlaces = 4;
            this.z_val.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.z_val.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.z_val.Location = new System.Drawing.Point(352, 72);
            this.z_val.Margin = new System.Windows.Forms.Padding(0);
            this.z_val.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.z_val.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.z_val.Name = "z_val";
            this.z_val.Size = new System.Drawing.Size(114, 34);
            this.z_val.TabIndex = 86;
            this.z_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.z_val.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.z_val.ValueChanged += new System.EventHandler(this.x_val_ValueChanged);
            this.z_val.Enter += new System.EventHandler(this.z_val_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(352, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 18);
            this.label6.TabIndex = 85;
            this.label6.Text = "Z:";
            // 
            // y_val
            // 
            this.y_val.BackColor = System.Drawing.Color.Transparent;
            this.y_val.DecimalPlaces = 4;
            this.y_val.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.y_val.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.y_val.Location = new System.Drawing.Point(195, 72);
            this.y_val.Margin = new System.Windows.Forms.Padding(0);
            this.y_val.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.y_val.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.y_val.Name = "y_val";
            this.y_val.Size = new System.Drawing.Size(114, 34);
            this.y_val.TabIndex = 84;
            this.y_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.y_val.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.y_val.ValueChanged += new System.EventHandler(this.x_val_ValueChanged);
            this.y_val.Enter += new System.EventHandler(this.y_val_Enter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(195, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 18);
            this.label7.TabIndex = 83;
            this.label7.Text = "Y:";
            // 
            // x_val
            // 
            this.x_val.BackColor = System.Drawing.Color.Transparent;
            this.x_val.DecimalPlaces = 4;
            this.x_val.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.x_val.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.x_val.Location = new System.Drawing.Point(38, 72);
            this.x_val.Margin = new System.Windows.Forms.Padding(0);
            this.x_val.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.x_val.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.x_val.Name = "x_val";
            this.x_val.Size = new System.Drawing.Size(114, 34);
            this.x_val.TabIndex = 82;
            this.x_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.x_val.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.x_val.ValueChanged += new System.EventHandler(this.x_val_ValueChanged);
            this.x_val.Enter += new System.EventHandler(this.x_val_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(38, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 18);
            this.label8.TabIndex = 81;
            this.label8.Text = "X:";
            // 
            // usingKLabel
            // 
            this.usingKLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.usingKLabel.AutoSize = true;
            this.usingKLabel.BackColor = System.Drawing.Color.Transparent;
            this.usingKLabel.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.usingKLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usingKLabel.Location = new System.Drawing.Point(13, 9);
            this.usingKLabel.Name = "usingKLabel";
            this.usingKLabel.Size = new System.Drawing.Size(222, 18);
            this.usingKLabel.TabIndex = 34;
            this.usingKLabel.Text = "С использованием коэффициентов:";
            // 
            // background2
            // 
            this.background2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.background2.BackColor = System.Drawing.Color.Transparent;
            this.background2.Location = new System.Drawing.Point(83, 253);
            this.background2.Name = "background2";
            this.background2.Size = new System.Drawing.Size(504, 45);
            this.background2.TabIndex = 15;
            // 
            // background2.WorkingArea
            // 
            this.background2.WorkingArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.background2.WorkingArea.Controls.Add(this.proporCheckBox);
            this.background2.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.background2.WorkingArea.DoubleBuffer = true;
            this.background2.WorkingArea.IsMyBackgroundDraw = false;
            this.background2.WorkingArea.LeftBottomImage = null;
            this.background2.WorkingArea.Location = new System.Drawing.Point(0, 5);
            this.background2.WorkingArea.Name = "WorkingArea";
            this.background2.WorkingArea.RightBottomImage = null;
            this.background2.WorkingArea.Size = new System.Drawing.Size(504, 35);
            this.background2.WorkingArea.TabIndex = 5;
            // 
            // proporCheckBox
            // 
            this.proporCheckBox.AutoSize = true;
            this.proporCheckBox.Checked = true;
            this.proporCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.proporCheckBox.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.proporCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.proporCheckBox.IsMixedMode = false;
            this.proporCheckBox.Location = new System.Drawing.Point(12, 7);
            this.proporCheckBox.Name = "proporCheckBox";
            this.proporCheckBox.Size = new System.Drawing.Size(133, 22);
            this.proporCheckBox.TabIndex = 0;
            this.proporCheckBox.Text = "Пропорционально";
            this.proporCheckBox.UseVisualStyleBackColor = true;
            this.proporCheckBox.CheckedChanged += new System.EventHandler(this.proporCheckBox_CheckedChanged);
            // 
            // ScaleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.background2);
            this.Controls.Add(this.background1);
            this.Controls.Add(this.background3);
            this.Controls.Add(this.formCaptionLabel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.acceptBtn);
            this.Name = "ScaleControl";
            this.Size = new System.Drawing.Size(1180, 420);
            this.background3.WorkingArea.ResumeLayout(false);
            this.background3.WorkingArea.PerformLayout();
            this.background3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.background1.WorkingArea.ResumeLayout(false);
            this.background1.WorkingArea.PerformLayout();
            this.background1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.background2.WorkingArea.ResumeLayout(false);
            this.background2.WorkingArea.PerformLayout();
            this.background2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private utils.ButtonWithCustomAlignmentClass acceptBtn;
        private utils.ButtonWithCustomAlignmentClass closeBtn;
        private utils.Background background3;
        private Label usingDimLabel;
        private utils.Background background1;
        private Label usingKLabel;
        private utils.Background background2;
        private PictureBox pictureBox6;
        /// <summary>
        /// Every update reads Checked to decide whether one axis's factor is copied to the other
        /// two.
        /// </summary>
        private utils.CustomCheckBox proporCheckBox;
        private IContainer components;
        private Label formCaptionLabel;
        /// <summary>
        /// Height in mm (Z). The size handler recognises it by its Name "heightBox".
        /// </summary>
        private utils.MyNumericUpDown heightBox;
        private Label heightLabel;
        /// <summary>
        /// Depth in mm (Y). It is recognised by its Name "depthBox".
        /// </summary>
        private utils.MyNumericUpDown depthBox;
        private Label deepLabel;
        /// <summary>
        /// Width in mm (X). It is recognised by its Name "widthBox".
        /// </summary>
        private utils.MyNumericUpDown widthBox;
        private Label widthLabel;
        private PictureBox pictureBox1;
        /// <summary>
        /// Z factor, shown with four decimals and stepped by 0.01.
        /// </summary>
        private utils.MyNumericUpDown z_val;
        private Label label6;
        /// <summary>
        /// Y factor, sharing the X handler for value changes.
        /// </summary>
        private utils.MyNumericUpDown y_val;
        private Label label7;
        /// <summary>
        /// X factor. Its Name "x_val" selects axis 0 in the shared handler.
        /// </summary>
        private utils.MyNumericUpDown x_val;
        private Label label8;
    }
}
