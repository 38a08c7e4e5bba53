using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Values kept under the program's registry key (Main.RootKeyName in HKEY_CURRENT_USER).
    /// </summary>
    public static class RegMemory
    {
        private static RegistryKey rootKey;

        /// <summary>
        /// The program's key, opened once and kept open: under Mono closing a key closes every
        /// open handle of the same path, Main.polygonRootKey among them.
        /// </summary>
        private static RegistryKey RootKey
        {
            get { return rootKey ?? (rootKey = Registry.CurrentUser.CreateSubKey(Main.RootKeyName)); }
        }

        private static RegistryKey OpenKey(string subKey)
        {
            return Registry.CurrentUser.CreateSubKey(Main.RootKeyName + subKey);
        }

        public static string GetString(string name, string defaultValue)
        {
            return Convert.ToString(RootKey.GetValue(name, defaultValue));
        }

        public static void SetString(string name, string value)
        {
            RootKey.SetValue(name, value);
        }

        public static int GetInt(string name, int defaultValue)
        {
            return Convert.ToInt32(RootKey.GetValue(name, defaultValue));
        }

        public static void SetInt(string name, int value)
        {
            RootKey.SetValue(name, value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Saves the form's normal bounds and whether it is maximized under the subkey name.
        /// </summary>
        public static void StoreWindowPos(string name, Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            using (RegistryKey key = OpenKey(name))
            {
                key.SetValue("Left", bounds.Left);
                key.SetValue("Top", bounds.Top);
                key.SetValue("Width", bounds.Width);
                key.SetValue("Height", bounds.Height);
                key.SetValue("Maximized", form.WindowState == FormWindowState.Maximized ? 1 : 0);
            }
        }

        /// <summary>
        /// Puts the form at its saved bounds; returns true when it was closed maximized.
        /// </summary>
        public static bool RestoreWindowPos(string name, Form form)
        {
            using (RegistryKey key = OpenKey(name))
            {
                if (key.GetValue("Width") == null)
                    return false;
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle((int)key.GetValue("Left"), (int)key.GetValue("Top"),
                    (int)key.GetValue("Width"), (int)key.GetValue("Height"));
                return (int)key.GetValue("Maximized", 0) == 1;
            }
        }

        /// <summary>
        /// A recent-files list, newest first, holding at most maxCount entries.
        /// </summary>
        public class FilesHistory
        {
            private readonly string name;
            private readonly int maxCount;

            public FilesHistory(string name, int maxCount)
            {
                this.name = name;
                this.maxCount = maxCount;
            }

            public List<string> Files
            {
                get
                {
                    return ((string[])RootKey.GetValue(name, new string[0])).ToList();
                }
            }

            public void Add(string file)
            {
                List<string> files = Files;
                files.RemoveAll(f => string.Equals(f, file, StringComparison.OrdinalIgnoreCase));
                files.Insert(0, file);
                if (files.Count > maxCount)
                    files.RemoveRange(maxCount, files.Count - maxCount);
                RootKey.SetValue(name, files.ToArray(), RegistryValueKind.MultiString);
            }
        }
    }
}
