/*
 * Exposes the protected DoubleBuffered flag as a settable property and, when IsMyBackgroundDraw is
 * on, paints two corner images after the normal panel painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A panel that can paint double-buffered and, with IsMyBackgroundDraw, draws two images in
    /// its bottom corners.
    /// </summary>
    public class PanelWithDoubleBuffer : Panel
    {
        public bool DoubleBuffer
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }

        public bool IsMyBackgroundDraw { get; set; }
        public Image LeftBottomImage { get; set; }
        public Image RightBottomImage { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsMyBackgroundDraw)
                return;
            // Each image is placed by its own size so its bottom edge meets the panel's, and a
            // null image is skipped.
            if (LeftBottomImage != null)
                e.Graphics.DrawImage(LeftBottomImage, 0, Height - LeftBottomImage.Height);
            if (RightBottomImage != null)
                e.Graphics.DrawImage(RightBottomImage, Width - RightBottomImage.Width, Height - RightBottomImage.Height);
        }
    }
}
