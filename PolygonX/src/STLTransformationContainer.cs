/*
 * Shows one transformation editor at a time (scale, rotate or copy) in a borderless form, and
 * places a companion shadow form directly below it inside the main window. Each Set*Mode method
 * swaps the hosted control, sets this form's height, then moves and sizes the shadow form to fill
 * the rest of the main window's left column. Every hosted control's closing event goes to one
 * handler, which copies the control's result into DialogResult and closes the form. GetCopies and
 * GetAutoposition read values back from the copy control only.
 */
using System.Drawing;
using System.Windows.Forms;
using PolygonX.model;
using PolygonX.view.TransformationForms;

namespace PolygonX.view
{
    public partial class STLTransformationContainer : Form
    {
        /// <summary>
        /// Companion form passed in by the caller; every mode switch repositions and resizes it to
        /// sit beneath this form.
        /// </summary>
        private Form ShadowForm;
        /// <summary>
        /// Records the current mode: 2 for scale, 1 for rotate, 0 for copy.
        /// </summary>
        public int Style;
        public STLTransformationContainer(Form shadowForm) 
        {
            ShadowForm = shadowForm;
            InitializeComponent();
        }
        public void SetScaleMode(STL stl, int count)
        {
            Style = 2;
            // Both forms' layouts stay suspended until the end, so the height change, control swap
            // and shadow move are laid out together.
            SuspendLayout();
            ShadowForm.SuspendLayout();
            Height = 383;
            // The panel is hidden while its content is replaced and shown again once the new
            // control is docked.
            containerPanel.Visible = false;
            containerPanel.Controls.Clear();
            var scaleControl = new ScaleControl(stl, count);
            scaleControl.SetScaleValues();
            scaleControl.ControlClosing += ScaleControl_ControlClosing;
            scaleControl.Dock = DockStyle.Fill;
            containerPanel.Controls.Add(scaleControl);
            containerPanel.Height = Height;
            containerPanel.Visible = true;
            // The shadow form starts where this form ends, e.g. main Y 100, left_panel Y 50 and
            // Height 383 give Y 533; its height takes the rest, e.g. 700 - 50 - 383 = 267.
            ShadowForm.Location = new Point(Main.main.Location.X + Main.main.Padding.Left, Main.main.Location.Y + Main.main.left_panel.Location.Y + Height);
            ShadowForm.Height = Main.main.DisplayRectangle.Height - Main.main.left_panel.Location.Y - Height;
            ShadowForm.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Same sequence as SetScaleMode but with a 300-pixel height and RotateControl.
        /// </summary>
        public void SetRotateMode(STL stl, int count)
        {
            Style = 1;
            SuspendLayout();
            ShadowForm.SuspendLayout();
            Height = 300;
            containerPanel.Visible = false;
            containerPanel.Controls.Clear();
            var rotateControl = new RotateControl(stl, count);
            rotateControl.SetRotateValues();
            rotateControl.ControlClosing += ScaleControl_ControlClosing;
            rotateControl.Dock = DockStyle.Fill;
            containerPanel.Controls.Add(rotateControl);
            containerPanel.Height = Height;
            containerPanel.Visible = true;
            ShadowForm.Location = new Point(Main.main.Location.X + Main.main.Padding.Left, Main.main.Location.Y + Main.main.left_panel.Location.Y + Height);
            ShadowForm.Height = Main.main.DisplayRectangle.Height - Main.main.left_panel.Location.Y - Height;
            ShadowForm.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// The copy editor takes no model; its results are read later through GetCopies and
        /// GetAutoposition.
        /// </summary>
        public void SetCopyMode()
        {
            Style = 0;
            SuspendLayout();
            ShadowForm.SuspendLayout();
            Height = 250;
            containerPanel.Visible = false;
            containerPanel.Controls.Clear();
            var copyControl = new CopyControlV2();
            copyControl.Closing += ScaleControl_ControlClosing;
            copyControl.Dock = DockStyle.Fill;
            containerPanel.Controls.Add(copyControl);
            containerPanel.Height = Height;
            containerPanel.Visible = true;
            ShadowForm.Location = new Point(Main.main.Location.X + Main.main.Padding.Left, Main.main.Location.Y + Main.main.left_panel.Location.Y + Height);
            ShadowForm.Height = Main.main.DisplayRectangle.Height - Main.main.left_panel.Location.Y - Height;
            ShadowForm.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Returns -1 when the panel holds no CopyControlV2, for example in scale or rotate mode.
        /// </summary>
        public int GetCopies()
        {
            var res = -1;
            foreach (Control control in containerPanel.Controls)
            {
                if (control is CopyControlV2)
                {
                    res = ((CopyControlV2) control).GetCopies();
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns null rather than false when no copy control is hosted, so callers can tell "not
        /// in copy mode" apart from "unchecked".
        /// </summary>
        public bool? GetAutoposition()
        {
            bool? res = null;
            foreach (Control control in containerPanel.Controls)
            {
                if (control is CopyControlV2)
                {
                    res = ((CopyControlV2) control).GetAutoposition();
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Shared by all three editors: the editor's OK or Cancel becomes this form's DialogResult
        /// before the form closes.
        /// </summary>
        private void ScaleControl_ControlClosing(object sender, DialogResult e)
        {
            DialogResult = e;
            Close();
        }

        protected override CreateParams CreateParams 
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The composited style makes Windows double-buffer painting of the form and its
                // child controls together, which reduces flicker during mode switches.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }
    }
}
