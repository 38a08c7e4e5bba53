using System;
using System.IO;
using System.Windows.Forms;
using PolygonX.view.utils;

namespace PolygonX
{
    /// <summary>
    /// The static members of the main form that other classes reach as Main.X; Main.cs holds the rest.
    /// </summary>
    public partial class Main : Form
    {
        public static Main main;

        /// <summary>
        /// The user data root: Tasks, Temp and data/{materials,primitives,translations,presets}.
        /// </summary>
        public static string renveraPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Renvera");

        /// <summary>
        /// The program's own folder, holding the slicing engine and its Config folder.
        /// </summary>
        public static string polygonPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The program's key under HKEY_CURRENT_USER; callers append subkey names to it.
        /// </summary>
        public const string RootKeyName = @"Software\Renvera\PolygonX\";

        public static PrinterSettings printerSettings = new PrinterSettings();
        public static PrinterSettings stlSettings = new PrinterSettings();
        public static PrinterSettings gcodeSettings = new PrinterSettings();
        public static ThreeDSettings threeDSettings;

        public static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        public static NLog.Logger logger = NLog.LogManager.GetLogger("PolygonX");

        /// <summary>
        /// How long a printer search listens for answers, in ms.
        /// </summary>
        public static int LookingTimeout = 3000;

        /// <summary>
        /// The feedrate at which a task's path times are given; the editor scales them to a speed preset.
        /// </summary>
        public static int BasicFeedrate = 150;
    }
}
