/*
 * Paints its own face instead of relying on a button's look. It first fills the whole client area
 * when the button is selected (darker blue) or hovered (lighter blue), then draws the text on one
 * line, vertically centred and cut with an ellipsis. Hover comes from the mouse enter and leave
 * overrides through the public SetMouse methods, which can also be called from outside to show or
 * clear hover. Each visual property setter invalidates, so a change is repainted at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A flat button drawn by hand: its text in TextFont/TextColor, a coloured background when
    /// selected or under the mouse (SetMouseEnterParams / SetMouseLeaveParams).
    /// </summary>
    public class ComplexButtonControl : UserControl
    {
        private bool selected, hovered;
        private Color textColor = Color.Black;
        private Font textFont;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;

        public ComplexButtonControl()
        {
            DoubleBuffered = true;
        }

        public bool SmallButton { get; set; }
        public ComplexButtonState Style { get; set; }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; Invalidate(); }
        }

        public Font TextFont
        {
            // With no font set, the control's own Font is used, so assigning null restores the
            // default.
            get { return textFont ?? Font; }
            set { textFont = value; Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        public void SetMouseEnterParams()
        {
            hovered = true;
            Invalidate();
        }

        public void SetMouseLeaveParams()
        {
            hovered = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetMouseEnterParams(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetMouseLeaveParams(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Selected wins over hovered: a selected button keeps the darker fill even under the
            // mouse.
            if (selected || hovered)
                using (SolidBrush brush = new SolidBrush(selected ? Color.FromArgb(131, 147, 202) : Color.FromArgb(158, 170, 213)))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            // Only the horizontal part of the alignment is used: the Center values centre, the
            // Right values right-align and the Left values keep the default left edge. Vertical
            // placement is always centred.
            if (textAlign == ContentAlignment.MiddleCenter || textAlign == ContentAlignment.TopCenter || textAlign == ContentAlignment.BottomCenter)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (textAlign == ContentAlignment.MiddleRight || textAlign == ContentAlignment.TopRight || textAlign == ContentAlignment.BottomRight)
                flags |= TextFormatFlags.Right;
            // A disabled button draws its text in light grey whatever TextColor holds.
            TextRenderer.DrawText(e.Graphics, Text, TextFont, ClientRectangle, Enabled ? textColor : Color.FromArgb(205, 205, 205), flags);
        }
    }
}
