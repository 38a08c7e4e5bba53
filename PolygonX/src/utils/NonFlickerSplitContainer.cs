using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A split container that paints double-buffered.
    /// </summary>
    public class NonFlickerSplitContainer : SplitContainer
    {
        public NonFlickerSplitContainer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
