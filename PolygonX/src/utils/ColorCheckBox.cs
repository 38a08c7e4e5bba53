using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.utils
{
    /// <summary>
    /// A check box with a colour swatch after its text: the colour of one kind of toolpath in the
    /// job preview. MidSectionShow draws a second colour across the swatch's middle.
    /// </summary>
    public class ColorCheckBox : CheckBox
    {
        private Color color = Color.Black;
        private Color midSectionColor = Color.Black;
        private bool midSectionShow;

        public Color Color
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        public Color MidSectionColor
        {
            get { return midSectionColor; }
            set { midSectionColor = value; Invalidate(); }
        }

        public bool MidSectionShow
        {
            get { return midSectionShow; }
            set { midSectionShow = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int size = Height - 6;
            Rectangle swatch = new Rectangle(Width - size - 3, 3, size, size);
            using (SolidBrush brush = new SolidBrush(color))
                pevent.Graphics.FillRectangle(brush, swatch);
            if (midSectionShow)
                using (SolidBrush brush = new SolidBrush(midSectionColor))
                    pevent.Graphics.FillRectangle(brush, swatch.X, swatch.Y + size / 3, size, size / 3);
        }
    }
}
