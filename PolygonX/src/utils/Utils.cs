using System;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Shared helpers. Partial: each area of the program adds its own members in its own file.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Runs action on the control's UI thread.
        /// </summary>
        public static void InvokeIfRequired(Control control, Action<Control> action)
        {
            if (control.InvokeRequired)
                control.Invoke(action, control);
            else
                action(control);
        }
    }
}
