using System;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The operating system, as the account manager reports it to the cloud service.
    /// </summary>
    public static class OSVersionInfo
    {
        public static string Name => Environment.OSVersion.Platform.ToString();
        public static string Edition => Environment.OSVersion.ServicePack;
        public static int OSBits => Environment.Is64BitOperatingSystem ? 64 : 32;
        public static string VersionString => Environment.OSVersion.VersionString;
    }
}
