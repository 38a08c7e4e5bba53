using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using Slicer.Engine.LibArcus;
using Slicer.Engine.Types;
using VelraNix.Proto;

namespace Slicer.Engine.Utils
{
    /// <summary>
    /// Runs one slice on the external engine program: listens on a free loopback port, starts the
    /// engine with "127.0.0.1:port" on its command line, sends the Slice once the engine connects
    /// and collects what it sends back into a SliceResult. SlicingFinished is raised exactly once:
    /// with ExitCode 0 when the engine reports SlicingFinished, otherwise (engine died, could not
    /// start, Kill) with a non-zero ExitCode. Both events are raised off the caller's thread.
    /// </summary>
    public class EngineRunner
    {
        /// <summary>
        /// Environment variable that names the engine program; without it the engine is looked for
        /// next to the program (rootAppPath).
        /// </summary>
        public const string EnginePathVariable = "POLYGONX_ENGINE";
        public const string EngineFileName = "VelraNixEngine.exe";

        /// <summary>
        /// How long a dead engine's last messages may still take to arrive before the run counts
        /// as failed.
        /// </summary>
        private const int ExitGraceMs = 2000;

        public event EventHandler<int> SlicingProgress;
        public event EventHandler<SlicingResult> SlicingFinished;

        private readonly string enginePath;
        private readonly ArcusSocket socket = new ArcusSocket();
        private readonly SliceResult result = new SliceResult();
        private readonly ManualResetEvent finished = new ManualResetEvent(false);
        private Slice request;
        private Process process;
        private int done;

        public EngineRunner(string rootAppPath)
        {
            enginePath = Environment.GetEnvironmentVariable(EnginePathVariable);
            if (string.IsNullOrEmpty(enginePath))
                enginePath = Path.Combine(rootAppPath ?? string.Empty, EngineFileName);
        }

        public void Slice(Slice slice)
        {
            request = slice;
            foreach (var type in VelraNixReflection.Descriptor.MessageTypes)
                socket.registerMessageType(type);
            socket.addListener(new ArcusTestListener { on_StateChanged = StateChanged, on_MessageReceived = MessageReceived });

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            socket.listen("127.0.0.1", port);

            // Under Mono a .exe is a managed program that the mono launcher runs.
            bool viaMono = Type.GetType("Mono.Runtime") != null && enginePath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase);
            string address = "127.0.0.1:" + port;
            process = new Process
            {
                StartInfo = new ProcessStartInfo(viaMono ? "mono" : enginePath, viaMono ? $"\"{enginePath}\" {address}" : address)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                },
                EnableRaisingEvents = true,
            };
            process.Exited += Process_Exited;
            try
            {
                process.Start();
            }
            catch (Exception)
            {
                Finish(-1);
            }
        }

        /// <summary>
        /// Ends the engine process; the run finishes with a failure result.
        /// </summary>
        public void Kill()
        {
            Finish(-1);
        }

        private void StateChanged(SocketState state)
        {
            if (state == SocketState.Connected)
                socket.sendMessage(request);
        }

        /// <summary>
        /// Runs on the socket thread, once per received message.
        /// </summary>
        private void MessageReceived()
        {
            IMessage message;
            while ((message = socket.takeNextMessage()) != null)
            {
                switch (message)
                {
                    case Progress progress:
                        SlicingProgress?.Invoke(this, (int)(progress.Amount * 100));
                        break;
                    case GCodeLayer layer:
                        result.GCodeLayers.Add(layer.Data.ToStringUtf8());
                        break;
                    case GCodePrefix prefix:
                        result.GCodePrefix = prefix.Data.ToStringUtf8();
                        break;
                    case PrintTimeMaterialEstimates e:
                        result.Estimates = new Estimates
                        {
                            TimeNone = e.TimeNone, TimeInset0 = e.TimeInset0, TimeInsetX = e.TimeInsetX, TimeSkin = e.TimeSkin,
                            TimeSupport = e.TimeSupport, TimeSkirt = e.TimeSkirt, TimeInfill = e.TimeInfill,
                            TimeSupportInfill = e.TimeSupportInfill, TimeTravel = e.TimeTravel, TimeRetract = e.TimeRetract,
                            TimeSupportInterface = e.TimeSupportInterface,
                        };
                        break;
                    case PrintTaskStats stats:
                        result.SliceTaskStats = new SliceTaskStats
                        {
                            TaskId = stats.TaskId, ExtruderUsedCount = stats.ExtruderUsedCount, ExtruderTotalCount = stats.ExtruderTotalCount,
                            ExtruderStart = stats.ExtruderStart, ZHoppCount = stats.ZhoppCount, RetractCount = stats.RetractCount,
                            LayerHeight = stats.LayerHeight, FirstLayerHeight = stats.FirstLayerHeight,
                            ExtruderStats = stats.Extruders.Select(x => new SliceExtruderStats
                            {
                                Extruder = x.Extruder, IsUsed = x.IsUsed, NozzleSize = x.NozzleSize, FilamentVolume = x.FilamentVolume,
                                DurationStats = x.ProfileDurations.Select(d => new SliceProfileDurationStats { Profile = d.Profile, DurationSec = d.DurationSec }).ToList(),
                            }).ToList(),
                        };
                        break;
                    case SlicingFinished _:
                        Finish(0);
                        break;
                }
            }
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            // Messages the engine sent just before it exited may still be on their way.
            if (finished.WaitOne(ExitGraceMs))
                return;
            int code = -1;
            try { code = process.ExitCode == 0 ? -1 : process.ExitCode; } catch { }
            Finish(code);
        }

        private void Finish(int exitCode)
        {
            if (Interlocked.Exchange(ref done, 1) != 0)
                return;
            finished.Set();
            new Thread(() =>
            {
                if (exitCode != 0)
                {
                    try { if (!process.HasExited) process.Kill(); } catch { }
                }
                SlicingFinished?.Invoke(this, new SlicingResult { ExitCode = exitCode, SliceResult = result });
                // close() ignores a socket whose thread has not started listening yet.
                while (socket.getState() == SocketState.Initial || socket.getState() == SocketState.Opening)
                    Thread.Sleep(10);
                socket.close();
            }) { IsBackground = true, Name = "EngineRunner.Finish" }.Start();
        }
    }
}
