using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A framed block of a settings page; its children go into WorkingArea.
    /// </summary>
    public class Background : UserControl
    {
        public PanelWithDoubleBuffer WorkingArea { get; } = new PanelWithDoubleBuffer();

        public Background()
        {
            DoubleBuffered = true;
            WorkingArea.Dock = DockStyle.Fill;
            Controls.Add(WorkingArea);
        }
    }
}
