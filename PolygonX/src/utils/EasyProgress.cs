using System.Drawing;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A flat progress bar: Progress of Maximum filled from the left, in the colour of the state
    /// it shows (Status).
    /// </summary>
    public class EasyProgress : Control
    {
        private int progress;

        public int Maximum { get; set; } = 100;
        public NetPrinterStatus Status { get; set; }

        public int Progress
        {
            get => progress;
            set
            {
                progress = value;
                Invalidate();
            }
        }

        public EasyProgress()
        {
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = Maximum > 0 ? Width * System.Math.Min(progress, Maximum) / Maximum : 0;
            using (var brush = new SolidBrush(Status == NetPrinterStatus.npsUpdateDownload ? Color.FromArgb(131, 147, 202) : Color.FromArgb(48, 48, 48)))
                e.Graphics.FillRectangle(brush, 0, 0, width, Height);
        }
    }
}
