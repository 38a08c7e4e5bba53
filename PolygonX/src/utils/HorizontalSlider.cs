/*
 * Keeps a clamped decimal value and maps it to and from a horizontal track. Mouse down, move and
 * wheel all go through SetValue, which clamps to Low..High, repaints and raises the events. MoveTo
 * turns a pointer x into a value snapped to Increment. The dragging flag and valueAtDragStart
 * carry state from mouse down to mouse up, where a deferred ValueChanged may be raised. Track is
 * recomputed on each use, so painting and hit-testing share one geometry.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A slider for a decimal value in steps of Increment (WheelIncrement for the mouse wheel).
    /// The value stays within EnabledMinimum..EnabledMaximum where that range is set (the minimum
    /// below the maximum; the designers leave both 0) and a valid part of Minimum..Maximum. BeforeValueChanged comes on every change; ValueChanged too, except while
    /// dragging with SkipValueChangeOnScroll, where it comes once on release. The value and its
    /// unit (EdIzm) are drawn at the right end.
    /// </summary>
    public class HorizontalSlider : Control
    {
        /// <summary>
        /// Defaults give a 0..100 range stepped by 1 for both drag and wheel.
        /// </summary>
        private decimal value, minimum, maximum = 100, increment = 1, wheelIncrement = 1;
        private decimal enabledMinimum, enabledMaximum;
        private bool activated = true, selected, dragging;
        /// <summary>
        /// Value when the current drag began; OnMouseUp compares against it to decide whether a
        /// deferred ValueChanged is due.
        /// </summary>
        private decimal valueAtDragStart;
        private readonly ToolTip toolTip = new ToolTip();

        public event EventHandler BeforeValueChanged;
        public event EventHandler ValueChanged;

        public HorizontalSlider()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
        }

        public decimal Value
        {
            get { return value; }
            set { SetValue(value, true); }
        }

        /// <summary>
        /// Changing a bound re-clamps the current value, so these setters can raise
        /// BeforeValueChanged and ValueChanged.
        /// </summary>
        public decimal Minimum { get { return minimum; } set { minimum = value; SetValue(this.value, true); } }
        public decimal Maximum { get { return maximum; } set { maximum = value; SetValue(this.value, true); } }
        public decimal EnabledMinimum { get { return enabledMinimum; } set { enabledMinimum = value; SetValue(this.value, true); } }
        public decimal EnabledMaximum { get { return enabledMaximum; } set { enabledMaximum = value; SetValue(this.value, true); } }
        /// <summary>
        /// Step sizes affect only later drags and wheel turns; the current value is not re-snapped.
        /// </summary>
        public decimal Increment { get { return increment; } set { increment = value; } }
        public decimal WheelIncrement { get { return wheelIncrement; } set { wheelIncrement = value; } }
        public int DecimalPlaces { get; set; }
        public bool SkipValueChangeOnScroll { get; set; }
        public string EdIzm { get; set; } = "";
        public bool EdIzmVisible { get; set; }
        public Image TransparentImage { get; set; }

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

        /// <summary>
        /// When false the slider is drawn grey and ignores the mouse.
        /// </summary>
        public bool Activated
        {
            get { return activated; }
            set { activated = value; Invalidate(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        /// <summary>
        /// The enabled range applies only when enabledMinimum &lt; enabledMaximum, and is then
        /// intersected with minimum..maximum. Example: bounds 0..100 with enabled 20..50 give Low
        /// 20 and High 50, while both enabled values at 0 give 0..100.
        /// </summary>
        private decimal Low => enabledMinimum < enabledMaximum ? Math.Max(minimum, enabledMinimum) : minimum;
        private decimal High => enabledMinimum < enabledMaximum ? Math.Min(maximum, enabledMaximum) : maximum;

        /// <summary>
        /// An unchanged value after clamping returns early, with no repaint or event; otherwise
        /// BeforeValueChanged always fires and ValueChanged only when notify is true.
        /// </summary>
        private void SetValue(decimal v, bool notify)
        {
            v = Math.Max(Low, Math.Min(High, v));
            if (v == value)
                return;
            value = v;
            Invalidate();
            BeforeValueChanged?.Invoke(this, EventArgs.Empty);
            if (notify)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private Rectangle Track
        {
            get
            {
                // The text space is measured on the maximum's text plus 4 pixels, so the track
                // length stays fixed as the shown value changes.
                int textWidth = TextRenderer.MeasureText(Text(maximum), Font).Width + 4;
                // A one-pixel-high strip at mid-height, inset by half the height on the left; the
                // width is kept at least 1 so MoveTo never divides by zero. Example: Width 200,
                // Height 20 and text width 40 give left 10 and width 140.
                return new Rectangle(Height / 2, Height / 2, Math.Max(1, Width - Height - textWidth), 1);
            }
        }

        private string Text(decimal v)
        {
            // Invariant culture keeps a dot as the decimal separator; the unit follows after a
            // space only when EdIzmVisible.
            return v.ToString("F" + DecimalPlaces, CultureInfo.InvariantCulture) + (EdIzmVisible ? " " + EdIzm : "");
        }

        private void MoveTo(int x)
        {
            Rectangle track = Track;
            // Pointer position as a fraction of the track, clamped to 0..1 so points beyond either
            // end give the end values.
            decimal ratio = Math.Max(0, Math.Min(1, (decimal)(x - track.Left) / track.Width));
            decimal v = minimum + (maximum - minimum) * ratio;
            // Snaps to the nearest multiple of increment counted from minimum, with halves rounded
            // to even. Example: range 0..100 on a track from 10 to 150 with x 80 gives 50, and
            // increment 3 makes it 17 × 3 = 51. SetValue then clamps any snapped value that lands
            // past the bounds.
            if (increment > 0)
                v = minimum + Math.Round((v - minimum) / increment) * increment;
            // While dragging with SkipValueChangeOnScroll, only BeforeValueChanged fires here.
            SetValue(v, !(dragging && SkipValueChangeOnScroll));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!activated || e.Button != MouseButtons.Left)
                return;
            Focus();
            dragging = true;
            valueAtDragStart = value;
            // The knob jumps to the click point at once, before any move.
            MoveTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                MoveTo(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging)
                return;
            dragging = false;
            // A drag that ends at its start value raises no ValueChanged, even if
            // BeforeValueChanged fired along the way.
            if (SkipValueChangeOnScroll && value != valueAtDragStart)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (activated)
                SetValue(value + Math.Sign(e.Delta) * wheelIncrement, true);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TransparentImage != null)
                e.Graphics.DrawImage(TransparentImage, 0, 0);
            Rectangle track = Track;
            Color color = activated && Enabled ? Color.FromArgb(131, 147, 202) : Color.FromArgb(205, 205, 205);
            using (Pen pen = new Pen(color, 2))
                e.Graphics.DrawLine(pen, track.Left, track.Top, track.Right, track.Top);
            // The knob is placed on the full minimum..maximum range, not the enabled one. The
            // guard avoids dividing by zero. Example: value 25 in 0..100 on a 140-pixel track at
            // 10 puts the knob at x 45.
            int x = track.Left + (maximum > minimum ? (int)((value - minimum) * track.Width / (maximum - minimum)) : 0);
            // The radius leaves 2 pixels above and below the knob.
            int r = Height / 2 - 2;
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillEllipse(brush, x - r, track.Top - r, 2 * r, 2 * r);
            if (selected || Focused)
                using (Pen pen = new Pen(Color.FromArgb(162, 175, 222)))
                    e.Graphics.DrawEllipse(pen, x - r - 1, track.Top - r - 1, 2 * r + 2, 2 * r + 2);
            // The value text starts just past the track's right end, in the space Track reserves.
            TextRenderer.DrawText(e.Graphics, Text(value), Font, new Point(track.Right + Height / 2 + 2, 0), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            // The owned tooltip is released only on explicit disposal.
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
