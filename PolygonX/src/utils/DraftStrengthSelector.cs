/*
 * Splits its width into two halves and tracks one selected and one hovered half, each possibly
 * NonSelected. A mouse move sets the hovered half, leaving clears it, and a click toggles the
 * selection through the Selected setter. That setter raises SelectorChanged only on a real change.
 * Painting fills each half by its state and then frames it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Two halves, draft (left) and strength (right); a click selects a half, a click on the
    /// selected half turns both off (NonSelected).
    /// </summary>
    public class DraftStrengthSelector : UserControl
    {
        private DraftStrengthSelectorState selected = DraftStrengthSelectorState.NonSelected;
        private DraftStrengthSelectorState hovered = DraftStrengthSelectorState.NonSelected;

        public event EventHandler SelectorChanged;

        public DraftStrengthSelector()
        {
            DoubleBuffered = true;
        }

        public DraftStrengthSelectorState Selected
        {
            get { return selected; }
            set
            {
                // Setting the current value again does nothing, so SelectorChanged fires only on a
                // real change.
                if (selected == value)
                    return;
                selected = value;
                Invalidate();
                SelectorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DraftStrengthSelectorState Hovered
        {
            get { return hovered; }
            set { hovered = value; Invalidate(); }
        }

        private DraftStrengthSelectorState HalfAt(Point p)
        {
            // The split is at Width / 2 by integer division; at width 101 the left half is X 0 to
            // 49 and the right starts at 50.
            return p.X < Width / 2 ? DraftStrengthSelectorState.LeftSelected : DraftStrengthSelectorState.RightSelected;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hovered is set only when the half under the mouse changes, so moving within one half
            // does not repaint.
            if (HalfAt(e.Location) != hovered)
                Hovered = HalfAt(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Hovered = DraftStrengthSelectorState.NonSelected;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DraftStrengthSelectorState half = HalfAt(e.Location);
            // Clicking the already selected half sets NonSelected; clicking the other half selects
            // it.
            Selected = half == selected ? DraftStrengthSelectorState.NonSelected : half;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintHalf(e.Graphics, DraftStrengthSelectorState.LeftSelected, new Rectangle(0, 0, Width / 2, Height - 1));
            // The right rectangle starts where the left one ends, so their borders share one line.
            // The -1 on width and height keeps DrawRectangle's right and bottom edges inside the
            // control.
            PaintHalf(e.Graphics, DraftStrengthSelectorState.RightSelected, new Rectangle(Width / 2, 0, Width - Width / 2 - 1, Height - 1));
        }

        private void PaintHalf(Graphics g, DraftStrengthSelectorState half, Rectangle r)
        {
            if (selected == half || hovered == half)
                using (SolidBrush brush = new SolidBrush(selected == half ? Color.FromArgb(131, 147, 202) : Color.FromArgb(158, 170, 213)))
                    g.FillRectangle(brush, r);
            using (Pen pen = new Pen(Color.FromArgb(205, 205, 205)))
                g.DrawRectangle(pen, r);
        }
    }
}
