/*
 * A round WinForms control that holds an angle in whole degrees. A mouse click turns the clicked
 * point into an angle around the centre and stores it through Value, which wraps it into 0..359
 * and repaints and raises ValueChanged only when the angle changes. Painting draws one dot on the
 * rim at that angle, or nothing in mixed mode, and every set of Value leaves mixed mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A dial for an angle in degrees (0..359): a click sets Value to the direction of the
    /// clicked point seen from Position (the dial's centre; the control's centre when empty).
    /// </summary>
    public class RoundSwitchControl : UserControl
    {
        private int value;
        private bool isMixedMode, selected;
        private readonly ToolTip toolTip = new ToolTip();

        public event EventHandler ValueChanged;

        public RoundSwitchControl()
        {
            DoubleBuffered = true;
        }

        public int Value
        {
            get { return value; }
            set
            {
                // Wraps any int into 0..359, negatives included: -90 gives ((-90 % 360) + 360) %
                // 360 = 270, and 450 gives 90.
                int v = ((value % 360) + 360) % 360;
                isMixedMode = false;
                // An unchanged angle returns here, after mixed mode was cleared but before
                // Invalidate and ValueChanged.
                if (v == this.value)
                    return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public PointF Position { get; set; }

        public bool IsMixedMode
        {
            get { return isMixedMode; }
            set { isMixedMode = value; Invalidate(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        public bool ShowToolTip
        {
            get { return toolTip.Active; }
            set { toolTip.Active = value; }
        }

        public string ToolTipHint
        {
            get { return toolTip.GetToolTip(this); }
            set { toolTip.SetToolTip(this, value); }
        }

        private PointF Centre => Position.IsEmpty ? new PointF(Width / 2f, Height / 2f) : Position;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            PointF c = Centre;
            // Screen Y grows downward, so c.Y - e.Y makes up positive and angles run
            // counter-clockwise from the right: straight above the centre gives 90, straight below
            // gives -90, stored as 270.
            Value = (int)Math.Round(Math.Atan2(c.Y - e.Y, e.X - c.X) * 180 / Math.PI);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isMixedMode)
                return;
            PointF c = Centre;
            // The 3 px margin keeps the 6 px dot inside the control.
            float r = Math.Min(Width, Height) / 2f - 3;
            double a = value * Math.PI / 180;
            PointF p = new PointF(c.X + (float)(r * Math.Cos(a)), c.Y - (float)(r * Math.Sin(a)));
            using (SolidBrush brush = new SolidBrush(Enabled ? Color.FromArgb(131, 147, 202) : Color.FromArgb(205, 205, 205)))
                e.Graphics.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
