// Stand-in for OpenTK's GLControl (not served by NuGet for OpenTK 2.0.0). It is not OpenTK's
// code: a plain WinForms control that creates an OpenTK GraphicsContext on its own window handle,
// on Mono's X11 driver (display, screen and root window read from System.Windows.Forms.XplatUIX11)
// and on Windows. Whoever draws handles Paint, calls MakeCurrent, draws with GL and SwapBuffers.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace GLHost
{
    public class GLControl : UserControl
    {
        private IGraphicsContext context;
        private IWindowInfo windowInfo;

        public GLControl()
        {
            // GL paints every pixel, so WinForms neither clears nor double-buffers the window.
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        /// <summary>
        /// True once the window and its GL context exist.
        /// </summary>
        public bool HasContext
        {
            get { return context != null; }
        }

        public void MakeCurrent()
        {
            context.MakeCurrent(windowInfo);
        }

        public void SwapBuffers()
        {
            context.SwapBuffers();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Type.GetType("Mono.Runtime") != null && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Type xplatui = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
                IntPtr display = (IntPtr)StaticField(xplatui, "DisplayHandle");
                IntPtr root = (IntPtr)StaticField(xplatui, "RootWindow");
                int screen = (int)StaticField(xplatui, "ScreenNo");
                windowInfo = Utilities.CreateX11WindowInfo(display, screen, Handle, root, IntPtr.Zero);
            }
            else
            {
                windowInfo = Utilities.CreateWindowsWindowInfo(Handle);
            }
            context = new GraphicsContext(GraphicsMode.Default, windowInfo);
            context.MakeCurrent(windowInfo);
            ((IGraphicsContextInternal)context).LoadAll();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
            {
                context.Dispose();
                context = null;
            }
            if (windowInfo != null)
            {
                windowInfo.Dispose();
                windowInfo = null;
            }
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (context != null)
                context.Update(windowInfo);
            base.OnResize(e);
        }

        private static object StaticField(Type type, string name)
        {
            return type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }
    }
}
