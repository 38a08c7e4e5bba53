using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace PolygonX.Tests
{
    /// <summary>
    /// Starts stubs/PrinterStandIn for a test (printer k on 127.0.0.(k+1)), points discovery at
    /// loopback (POLYGONX_PRINTER_NET) and gives a fresh registry key for the printers.
    /// </summary>
    public sealed class NetworkStandIn : IDisposable
    {
        private readonly Process process;
        public readonly ConcurrentQueue<string> Output = new ConcurrentQueue<string>();
        public readonly string KeyName = @"Software\PolygonX.Tests\NetPrintersList" + Guid.NewGuid().ToString("N");
        public readonly RegistryKey Key;

        public NetworkStandIn(params string[] names)
        {
            Environment.SetEnvironmentVariable("POLYGONX_PRINTER_NET", "127.0.0.1");
            Key = Registry.CurrentUser.CreateSubKey(KeyName);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --seconds 120 " + string.Join(" ", names))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The first line says the sockets are bound.
            process.StandardOutput.ReadLine();
            process.OutputDataReceived += (s, e) => { if (e.Data != null) Output.Enqueue(e.Data); };
            process.BeginOutputReadLine();
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Key.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
        }
    }
}
