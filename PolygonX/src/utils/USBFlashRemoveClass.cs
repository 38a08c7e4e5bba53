/*
 * Ejects a removable volume on Windows by opening it as a device, then sending lock, dismount and
 * eject requests to it in that order through DeviceIoControl. RemoveDrive returns true only when
 * all three requests succeed. A non-Windows platform, a volume that cannot be opened or any failed
 * request gives false. Once the volume is open, its handle is closed on every path out.
 */
using System;
using System.Runtime.InteropServices;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Ejects a removable drive ("X:") so it can be pulled out safely: locks and dismounts the
    /// volume, then asks the device to eject its medium. Windows only; elsewhere it reports failure.
    /// </summary>
    public static class USBFlashRemoveClass
    {
        private const uint GENERIC_READ = 0x80000000, GENERIC_WRITE = 0x40000000, FILE_SHARE_READ_WRITE = 3, OPEN_EXISTING = 3;
        private const uint FSCTL_LOCK_VOLUME = 0x00090018, FSCTL_DISMOUNT_VOLUME = 0x00090020, IOCTL_STORAGE_EJECT_MEDIA = 0x002D4808;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(IntPtr device, uint code, IntPtr inBuffer, uint inSize, IntPtr outBuffer, uint outSize, out uint returned, IntPtr overlapped);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        public static bool RemoveDrive(string drive)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            // The drive string is used as given, so "E:" becomes \\.\E:, which names the volume
            // device rather than a folder on it.
            IntPtr volume = CreateFile(@"\\.\" + drive, GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            // CreateFile reports failure with INVALID_HANDLE_VALUE, which is -1 as a pointer, not
            // with a zero handle.
            if (volume == new IntPtr(-1))
                return false;
            try
            {
                // && short-circuits, so the dismount runs only after the lock succeeded and the
                // eject only after the dismount; the first failure ends the chain with false.
                return DeviceIoControl(volume, FSCTL_LOCK_VOLUME, IntPtr.Zero, 0, IntPtr.Zero, 0, out _, IntPtr.Zero)
                    && DeviceIoControl(volume, FSCTL_DISMOUNT_VOLUME, IntPtr.Zero, 0, IntPtr.Zero, 0, out _, IntPtr.Zero)
                    && DeviceIoControl(volume, IOCTL_STORAGE_EJECT_MEDIA, IntPtr.Zero, 0, IntPtr.Zero, 0, out _, IntPtr.Zero);
            }
            finally
            {
                // Runs whether the requests succeeded, failed or threw, so the opened handle is
                // always released.
                CloseHandle(volume);
            }
        }
    }
}
