// Stand-in for Microsoft.WindowsAPICodePack (Windows shell API wrappers that no package registry
// serves). Only the members PolygonX calls, written from those callers.
using System;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    /// <summary>
    /// The Windows 7+ taskbar. It exists only on Windows NT 6.1 or later; elsewhere (Mono on
    /// Linux) IsPlatformSupported is false and the settings are only kept.
    /// </summary>
    public class TaskbarManager
    {
        private static readonly Lazy<TaskbarManager> instance = new Lazy<TaskbarManager>(() => new TaskbarManager());

        private TaskbarManager() { }

        public static bool IsPlatformSupported =>
            Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 1)
            && Type.GetType("Mono.Runtime") == null;

        public static TaskbarManager Instance => instance.Value;

        /// <summary>The application user model id that groups the program's windows.</summary>
        public string ApplicationId { get; set; }
    }
}

// A namespace the callers import without using a type from it.
namespace Microsoft.WindowsAPICodePack.Dialogs { internal static class NamespacePlaceholder { } }
