using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Holds back a control's layout and painting while many of its children change.
    /// </summary>
    public static class ControlHelper
    {
        public static void SuspendDrawing(Control control)
        {
            control.SuspendLayout();
        }

        public static void ResumeDrawing(Control control)
        {
            control.ResumeLayout();
            control.Refresh();
        }
    }
}
