using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using PolygonX.view.utils;

namespace PolygonX
{
    /// <summary>
    /// Main's members for the task files: the task's pauses, the background task writes and the
    /// registry key the task editor keeps its choices under.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Layers after which the loaded task pauses, in the task file's order.
        /// </summary>
        public List<uint> pauseList;

        /// <summary>
        /// The program's key (RootKeyName under HKEY_CURRENT_USER), opened by the constructor.
        /// </summary>
        public RegistryKey polygonRootKey;

        /// <summary>
        /// Task writes still running; each may have to delete its source file when done.
        /// </summary>
        public List<FileWriteAsyncClass> DelayedDeleteTaskList;

        /// <summary>
        /// Free bytes on the drive with this root (Path.GetPathRoot of a file on it).
        /// </summary>
        public static long GetTotalFreeSpace(string driveName)
        {
            return new DriveInfo(driveName).AvailableFreeSpace;
        }
    }
}
