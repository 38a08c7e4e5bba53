/*
 * Exposes the user32 GetWindowLong import together with style constants, which ListViewNF uses to
 * tell which scrollbars are currently visible.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PolygonX.view
{
    public class Win32
    {
        public const Int32 GWL_STYLE = -16;
        public const Int32 WS_HSCROLL = 1048576;
        public const Int32 WS_VSCROLL = 2097152;

        [DllImport("user32.dll", SetLastError = true)]
        public static extern Int32 GetWindowLong(IntPtr hWnd, Int32 nIndex);
    }
}
