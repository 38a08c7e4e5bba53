using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A label that paints TransparentImage (the picture behind it) as its background when given.
    /// </summary>
    public class TransparentLabel : Label
    {
        public Image TransparentImage { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (TransparentImage != null)
                e.Graphics.DrawImage(TransparentImage, 0, 0);
            else
                base.OnPaintBackground(e);
        }
    }
}
