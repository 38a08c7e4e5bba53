/*
 * Holds one of two positions and paints a filled block over the matching half. A click flips the
 * position through the SwitchPosition setter, which clears mixed mode and, only on a real change,
 * repaints and raises ValueChanged. In mixed mode no block is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A two-position switch (first or second nozzle); a click moves it to the other side.
    /// </summary>
    public class LargeCustomSwitch : UserControl
    {
        private SwitchPos switchPosition = SwitchPos.spLeft;
        private bool isMixedMode;

        public event EventHandler ValueChanged;

        public LargeCustomSwitch()
        {
            DoubleBuffered = true;
        }

        public SwitchPos SwitchPosition
        {
            get { return switchPosition; }
            set
            {
                // Any assignment, even of the current position, ends mixed mode.
                isMixedMode = false;
                if (switchPosition == value)
                    return;
                switchPosition = value;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsMixedMode
        {
            get { return isMixedMode; }
            set { isMixedMode = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SwitchPosition = switchPosition == SwitchPos.spLeft ? SwitchPos.spRight : SwitchPos.spLeft;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isMixedMode)
                return;
            // Left fills the left half and right fills the right half, each one pixel short so the
            // fill stays inside the control.
            Rectangle knob = new Rectangle(switchPosition == SwitchPos.spLeft ? 0 : Width / 2, 0, Width / 2 - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(Enabled ? Color.FromArgb(131, 147, 202) : Color.FromArgb(205, 205, 205)))
                e.Graphics.FillRectangle(brush, knob);
        }
    }
}
