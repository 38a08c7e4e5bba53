/*
 * Extends ListView with double-buffered painting, a Scroll event and a VisibleScrollbarsChanged
 * event. WndProc intercepts the non-client size calculation and clears the horizontal scrollbar
 * style bit before default handling. It also raises Scroll after each horizontal or vertical
 * scroll message. On every resize, the window style is read back through Win32.GetWindowLong and
 * mapped to a ScrollBars value. That value is stored in VisibleScrollbars, whose setter raises
 * VisibleScrollbarsChanged only when it differs from the stored one.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PolygonX.view
{
    public class ListViewNF : ListView
    {
        #region champs
        
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;
        private const int GWL_STYLE = -16;
        private const long WS_HSCROLL = 0x100000L;
        #endregion

        #region Constructeur

        #region WindowLong

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern System.IntPtr GetWindowLong32(
        System.IntPtr hWnd, int nIndex);

       [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern System.IntPtr GetWindowLongPtr64(
        System.IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern System.IntPtr SetWindowLongPtr32(
        System.IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern System.IntPtr SetWindowLongPtr64(
        System.IntPtr hWnd, int nIndex, int dwNewLong);

        #endregion

        public ListViewNF()
            : base()
        {

            // Together these two styles make painting go through an off-screen buffer inside the
            // paint message, which reduces flicker when the list updates.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

            // Without EnableNotifyMessage, the OnNotifyMessage override below is never called.
            this.SetStyle(System.Windows.Forms.ControlStyles.EnableNotifyMessage, true);
        }
        #endregion

        #region méthodes

        protected void OnScroll()
        {
            if (Scroll != null)
                Scroll(this, System.EventArgs.Empty);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0083://WM_NCCALCSIZE
                    {
                        // Mono's user32 emulation has no GetWindowLongPtr/SetWindowLongPtr.
                        if (Main.IsMono)
                        {
                            base.WndProc(ref m);
                            break;
                        }
                        // Clearing WS_HSCROLL before the base handler computes the client area
                        // keeps space from being reserved for a horizontal bar. Because the bit is
                        // checked on every WM_NCCALCSIZE, it is cleared again whenever it
                        // reappears.
                        int style = GetWindowLong(this.Handle, GWL_STYLE);
                        if ((style & WS_HSCROLL) == WS_HSCROLL)
                            SetWindowLong(this.Handle, GWL_STYLE, style & ~(int)WS_HSCROLL);
                        base.WndProc(ref m);
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }

            // This check runs after the switch, so Scroll fires only once the base handler has
            // already processed the scroll message.
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
                OnScroll();
        }


        /// <summary>
        /// Chooses the entry point by pointer size. A size of 4 means a 32-bit process, which uses
        /// GetWindowLong. Otherwise the 64-bit result of GetWindowLongPtr is truncated to its low
        /// 32 bits, which hold the style flags.
        /// </summary>
        public static int GetWindowLong(System.IntPtr hWnd, int nIndex)
        {
            if (IntPtr.Size == 4)
                return (int)GetWindowLong32(hWnd, nIndex);
            return (int)(long)GetWindowLongPtr64(hWnd, nIndex);
        }

        /// <summary>
        /// Uses the same pointer-size dispatch as GetWindowLong, and truncates the returned
        /// previous value the same way.
        /// </summary>
        public static int SetWindowLong(System.IntPtr hWnd, int nIndex, int dwNewLong)
        {
            if (IntPtr.Size == 4)
                return (int)SetWindowLongPtr32(hWnd, nIndex, dwNewLong);
            return (int)(long)SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
        }

        protected override void OnNotifyMessage(Message m)
        {
            // Every notify message except code 0x0014 is passed on to the base handler.
            if (m.Msg != 0x0014)
            {
                base.OnNotifyMessage(m);
            }
        }

        /// <summary>
        /// Reads the style through the separate Win32 import. For example, a style with only
        /// WS_VSCROLL set yields ScrollBars.Vertical, and one with both bits set yields Both.
        /// </summary>
        protected static ScrollBars GetVisibleScrollbars(Control ctl)
        {
            Int32 wndStyle = Win32.GetWindowLong(ctl.Handle, Win32.GWL_STYLE);
            bool hBarVis = ((wndStyle & Win32.WS_HSCROLL) != 0);
            bool vBarVis = ((wndStyle & Win32.WS_VSCROLL) != 0);
            if (hBarVis)
                if (vBarVis)
                    return ScrollBars.Both;
                else
                    return ScrollBars.Horizontal;
            else
                if (vBarVis)
                return ScrollBars.Vertical;
            else
                return ScrollBars.None;
        }

        protected virtual void OnVisibleScrollbarsChanged(EventArgs e)
        {
            if (VisibleScrollbarsChanged != null)
                VisibleScrollbarsChanged(this, e);
        }
        #endregion

        #region Events

        public event System.EventHandler Scroll;
        public event System.EventHandler VisibleScrollbarsChanged;

        #endregion

        #region Properties

        ScrollBars _visibleScrollbars;
        public ScrollBars VisibleScrollbars
        {
            get { return _visibleScrollbars; }
            // The setter is private, so only OnResize updates the value. The equality check keeps
            // resizes that leave the bars unchanged from raising the event.
            private set
            {
                if (_visibleScrollbars != value)
                {
                    _visibleScrollbars = value;
                    OnVisibleScrollbarsChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        /// <summary>
        /// Base resize handling runs first, so the style read afterwards reflects the new size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            VisibleScrollbars = GetVisibleScrollbars(this);
        }

    }
}
