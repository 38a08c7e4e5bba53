using System;
using System.Windows.Forms;

namespace PolygonX
{
    static class Program
    {
        /// <summary>
        /// Three dotted numeric parts; AccountManager builds its integer version from them.
        /// </summary>
        public const string PX_VERSION = "2.4.0";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
