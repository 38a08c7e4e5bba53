using System;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Shows the wait cursor for the life of the object (using (new HourGlass()) { ... }).
    /// </summary>
    public class HourGlass : IDisposable
    {
        private static int count;

        public HourGlass()
        {
            count++;
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (--count > 0)
                return;
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}
