using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PolygonX.Tests
{
    /// <summary>
    /// Starts stubs/PrinterStandIn for a test on a loopback net of its own (127.X.Y.1, so that
    /// runs side by side do not share the fixed ports; printer k on 127.X.Y.(k+1)), points discovery
    /// there (POLYGONX_PRINTER_NET) and gives a fresh registry key for the printers.
    /// </summary>
    public sealed class NetworkStandIn : IDisposable
    {
        private readonly Process process;
        public readonly ConcurrentQueue<string> Output = new ConcurrentQueue<string>();
        public readonly string KeyName = @"Software\PolygonX.Tests\NetPrintersList" + Guid.NewGuid().ToString("N");
        public readonly RegistryKey Key;

        private static readonly Random random = new Random();
        private readonly string net = $"127.{random.Next(1, 255)}.{random.Next(1, 255)}.";

        /// <summary>The address of printer k (from 1), or of nothing for a k past the printers.</summary>
        public string PrinterIP(int k) => net + (k + 1);

        public NetworkStandIn(params string[] names)
        {
            Environment.SetEnvironmentVariable("POLYGONX_PRINTER_NET", net + "1");
            Key = Registry.CurrentUser.CreateSubKey(KeyName);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --seconds 120 --net {net}1 " + string.Join(" ", names))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The first line says the sockets are bound.
            process.StandardOutput.ReadLine();
            new Thread(() => { for (string line; (line = process.StandardOutput.ReadLine()) != null;) Output.Enqueue(line); }) { IsBackground = true }.Start();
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

    /// <summary>
    /// The test thread as the program's UI thread: what the controls post after an await runs here
    /// while RunUntil waits. (Mono ties its WinForms context to the first UI thread of the process,
    /// which in a test run is some other test's thread.)
    /// </summary>
    public sealed class TestLoop : SynchronizationContext, IDisposable
    {
        private readonly BlockingCollection<KeyValuePair<SendOrPostCallback, object>> posted = new BlockingCollection<KeyValuePair<SendOrPostCallback, object>>();
        private readonly SynchronizationContext previous = Current;

        public TestLoop() => SetSynchronizationContext(this);

        public void Dispose() => SetSynchronizationContext(previous);

        public override void Post(SendOrPostCallback d, object state) => posted.Add(new KeyValuePair<SendOrPostCallback, object>(d, state));

        public bool RunUntil(Func<bool> done, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                if (posted.TryTake(out var work, 20))
                    work.Key(work.Value);
                Application.DoEvents();
            }
            return done();
        }
    }
}
