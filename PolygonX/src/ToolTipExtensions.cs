/*
 * Assigns the same tooltip text to a control and then, recursively and depth first, to every
 * control nested beneath it.
 */
using System.Windows.Forms;

namespace PolygonX.view
{
    public static class ToolTipExtensions
    {
        public static void SetToolTipAll(this ToolTip tooltip, Control control, string text)
        {
            tooltip.SetToolTip(control, text);

            foreach (Control child in control.Controls)
            {
                SetToolTipAll(tooltip, child, text);
            }
        }
    }
}
