// STAND-IN for the external slicing engine, which is not to be had. PolygonX starts it through
// Slicer.Engine.Utils.EngineRunner (the program is found through POLYGONX_ENGINE or next to
// PolygonX). It connects to the address on its command line ("127.0.0.1:port") over the Arcus
// protocol (004 LibArcus), receives one Slice, cuts every mesh at the middle of each layer
// (layer_height_0, layer_height), chains the cut edges into closed outlines and writes them as
// extruding G1 moves with the markers the program reads (;POLYGON.VER, ;TASK_TIME_POLYGON_i=
// in minutes, ;EXTRUDER_i_FILLAMENT=, layer M532 L<n>, feature M1105 S<n>). It sends Progress/ProgressStage
// while working, a GCodeLayer per layer, then GCodePrefix, PrintTimeMaterialEstimates,
// PrintTaskStats and SlicingFinished. No infill, skin, supports, retraction or line-width inset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Google.Protobuf;
using Slicer.Engine.LibArcus;
using VelraNix.Proto;

namespace VelraNixEngine
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int colon = args.Length > 0 ? args[0].LastIndexOf(':') : -1;
            if (colon < 0)
            {
                Console.Error.WriteLine("usage: VelraNixEngine <address>:<port>");
                return 1;
            }
            Slice slice = null;
            var received = new ManualResetEvent(false);
            var ended = new ManualResetEvent(false);
            var socket = new ArcusSocket();
            foreach (var type in VelraNixReflection.Descriptor.MessageTypes)
                socket.registerMessageType(type);
            socket.addListener(new ArcusTestListener
            {
                on_MessageReceived = () =>
                {
                    IMessage message;
                    while ((message = socket.takeNextMessage()) != null)
                    {
                        if (message is Slice s)
                        {
                            slice = s;
                            received.Set();
                        }
                    }
                },
                on_StateChanged = state =>
                {
                    if (state == SocketState.Closed || state == SocketState.Error)
                    {
                        ended.Set();
                        received.Set();
                    }
                },
            });
            socket.connect(args[0].Substring(0, colon), int.Parse(args[0].Substring(colon + 1)));
            received.WaitOne();
            if (slice == null)
            {
                Console.Error.WriteLine("VelraNixEngine: connection ended before a Slice arrived");
                return 2;
            }
            new LayerSlicer(slice, socket.sendMessage).Run();
            // The program closes the connection once it has SlicingFinished; closing from here
            // first could drop messages still queued.
            ended.WaitOne(60000);
            socket.close();
            return 0;
        }
    }

    /// <summary>
    /// Slices the meshes of one request and hands every message it produces to send.
    /// </summary>
    internal class LayerSlicer
    {
        private class Mesh
        {
            public List<float[]> Triangles = new List<float[]>();
            public Dictionary<string, string> Settings;
            public int Extruder;
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly Action<IMessage> send;
        private readonly Dictionary<string, string> global;
        private readonly SortedDictionary<int, Dictionary<string, string>> extruders = new SortedDictionary<int, Dictionary<string, string>>();
        private readonly List<Mesh> meshes = new List<Mesh>();

        public LayerSlicer(Slice slice, Action<IMessage> send)
        {
            this.send = send;
            global = ToDictionary(slice.GlobalSettings?.Settings);
            foreach (var extruder in slice.Extruders)
                extruders[extruder.Id] = ToDictionary(extruder.Settings?.Settings);
            if (extruders.Count == 0)
                extruders[0] = new Dictionary<string, string>();
            foreach (var obj in slice.ObjectLists.SelectMany(list => list.Objects))
            {
                var mesh = new Mesh { Settings = ToDictionary(obj.Settings) };
                int nr;
                int.TryParse(Setting("extruder_nr", mesh.Settings, -1) ?? "0", out nr);
                mesh.Extruder = extruders.ContainsKey(nr) ? nr : extruders.Keys.First();
                var bytes = obj.Vertices.ToByteArray();
                for (int i = 0; i + 36 <= bytes.Length; i += 36)
                {
                    var t = new float[9];
                    for (int k = 0; k < 9; k++)
                        t[k] = BitConverter.ToSingle(bytes, i + k * 4);
                    mesh.Triangles.Add(t);
                }
                meshes.Add(mesh);
            }
        }

        private static Dictionary<string, string> ToDictionary(IEnumerable<VelraNix.Proto.Setting> settings)
        {
            var result = new Dictionary<string, string>();
            foreach (var setting in settings ?? Enumerable.Empty<VelraNix.Proto.Setting>())
                result[setting.Name] = setting.Value.ToString(Encoding.ASCII);
            return result;
        }

        /// <summary>
        /// A setting of the mesh, else of the extruder, else the global one; null when none has it.
        /// </summary>
        private string Setting(string name, Dictionary<string, string> mesh, int extruder)
        {
            string value;
            if (mesh != null && mesh.TryGetValue(name, out value))
                return value;
            if (extruders.ContainsKey(extruder) && extruders[extruder].TryGetValue(name, out value))
                return value;
            return global.TryGetValue(name, out value) ? value : null;
        }

        private double Number(string name, double fallback, Dictionary<string, string> mesh = null, int extruder = -1)
        {
            double value;
            return double.TryParse(Setting(name, mesh, extruder), NumberStyles.Float, Inv, out value) && value > 0 ? value : fallback;
        }

        private static string F(double value) => value.ToString("0.###", Inv);

        public void Run()
        {
            send(new ProgressStage { Stage = ProgressStage.Types.ProgressStageType.Start });
            send(new Progress { Amount = 0 });

            double layerHeight = Number("layer_height", 0.2);
            double firstHeight = Number("layer_height_0", layerHeight);
            double travelSpeed = Number("speed_travel", 150);
            var all = meshes.SelectMany(m => m.Triangles).ToList();
            double bottom = all.Count > 0 ? all.Min(t => Math.Min(t[2], Math.Min(t[5], t[8]))) : 0;
            double top = all.Count > 0 ? all.Max(t => Math.Max(t[2], Math.Max(t[5], t[8]))) : 0;

            // Per extruder: extruded volume (mm³), absolute E, time spent extruding (s).
            var volume = extruders.Keys.ToDictionary(k => k, k => 0.0);
            var e = extruders.Keys.ToDictionary(k => k, k => 0.0);
            var printTime = extruders.Keys.ToDictionary(k => k, k => 0.0);
            double travelTime = 0, x = 0, y = 0;
            int tool = -1;

            send(new ProgressStage { Stage = ProgressStage.Types.ProgressStageType.Slicing });
            for (int n = 0; ; n++)
            {
                double z = firstHeight + n * layerHeight;
                double thickness = n == 0 ? firstHeight : layerHeight;
                double cut = z - thickness / 2;
                if (cut >= top - bottom)
                    break;
                var layer = new StringBuilder();
                layer.Append($"M532 L{n + 1}\n");
                layer.Append($"G0 Z{F(z)} F{F(travelSpeed * 60)}\n");
                foreach (var mesh in meshes)
                {
                    var outlines = Cut(mesh.Triangles, cut + bottom);
                    if (outlines.Count == 0)
                        continue;
                    int ext = mesh.Extruder;
                    if (ext != tool)
                    {
                        layer.Append($"T{ext}\nG92 E{F(e[ext])}\n");
                        tool = ext;
                    }
                    double width = Number("wall_line_width_0", Number("line_width", Number("machine_nozzle_size", 0.4, mesh.Settings, ext), mesh.Settings, ext), mesh.Settings, ext);
                    double diameter = Number("material_diameter", 1.75, mesh.Settings, ext);
                    double speed = Number("speed_wall_0", Number("speed_print", 30, mesh.Settings, ext), mesh.Settings, ext);
                    double ePerMm = width * thickness / (Math.PI * diameter * diameter / 4);
                    // Feature Inset0 (outer wall) of the time estimator's PathConfigFeature.
                    layer.Append("M1105 S0\n");
                    foreach (var outline in outlines)
                    {
                        travelTime += Distance(x, y, outline[0][0], outline[0][1]) / travelSpeed;
                        x = outline[0][0];
                        y = outline[0][1];
                        layer.Append($"G0 X{F(x)} Y{F(y)} F{F(travelSpeed * 60)}\n");
                        foreach (var p in outline.Skip(1))
                        {
                            double length = Distance(x, y, p[0], p[1]);
                            e[ext] += length * ePerMm;
                            volume[ext] += length * width * thickness;
                            printTime[ext] += length / speed;
                            x = p[0];
                            y = p[1];
                            layer.Append($"G1 X{F(x)} Y{F(y)} E{e[ext].ToString("0.#####", Inv)} F{F(speed * 60)}\n");
                        }
                    }
                }
                send(new GCodeLayer { Data = ByteString.CopyFromUtf8(layer.ToString()) });
                send(new Progress { Amount = (float)(0.9 * Math.Min(1, cut / (top - bottom))) });
            }

            send(new ProgressStage { Stage = ProgressStage.Types.ProgressStageType.Export });
            int minutes = (int)Math.Round((printTime.Values.Sum() + travelTime) / 60);
            var prefix = new StringBuilder();
            // The model line opens the task's parameter block; machine_comment_0 names the printer.
            string model = Setting("machine_comment_0", null, -1);
            if (!string.IsNullOrEmpty(model))
                prefix.Append(model.StartsWith(";") ? model : ";" + model).Append('\n');
            prefix.Append(";POLYGONX2\n");
            prefix.Append(";POLYGON.VER=VelraNixEngine stand-in\n");
            prefix.Append($";POLYGON_LAYER_HEIGHT={F(layerHeight)}\n");
            prefix.Append($";POLYGON_FIRST_LAYER_HEIGHT={F(firstHeight)}\n");
            prefix.Append(";POLYGON_END_PARAMS\n");
            // One speed set only, so every print-mode slot carries the same estimate in minutes.
            for (int i = 0; i < 4; i++)
                prefix.Append($";TASK_TIME_POLYGON_{i}={minutes}\n");
            foreach (var ext in extruders.Keys)
                prefix.Append($";EXTRUDER_{ext}_FILLAMENT={(int)Math.Round(volume[ext])}\n");
            prefix.Append("G90\nM82\nG92 E0\n");
            send(new GCodePrefix { Data = ByteString.CopyFromUtf8(prefix.ToString()) });

            var estimates = new PrintTimeMaterialEstimates { TimeInset0 = (float)printTime.Values.Sum(), TimeTravel = (float)travelTime };
            foreach (var ext in extruders.Keys)
                estimates.MaterialEstimates.Add(new MaterialEstimates { Id = ext, MaterialAmount = (float)volume[ext] });
            send(estimates);

            var used = extruders.Keys.Where(k => volume[k] > 0).ToList();
            var stats = new PrintTaskStats
            {
                ExtruderUsedCount = used.Count,
                ExtruderTotalCount = extruders.Count,
                ExtruderStart = used.Count > 0 ? used[0] : 0,
                LayerHeight = (float)layerHeight,
                FirstLayerHeight = (float)firstHeight,
            };
            foreach (var ext in extruders.Keys)
            {
                var s = new ExtruderStats { Extruder = ext, IsUsed = volume[ext] > 0, NozzleSize = (float)Number("machine_nozzle_size", 0.4, null, ext), FilamentVolume = (float)volume[ext] };
                // Speed profiles 1 (perimeter) and 6 (travel) of the time estimator.
                s.ProfileDurations.Add(new ProfileDurationStats { Profile = 1, DurationSec = (int)Math.Round(printTime[ext]) });
                s.ProfileDurations.Add(new ProfileDurationStats { Profile = 6, DurationSec = ext == tool ? (int)Math.Round(travelTime) : 0 });
                stats.Extruders.Add(s);
            }
            send(stats);
            send(new Progress { Amount = 1 });
            send(new ProgressStage { Stage = ProgressStage.Types.ProgressStageType.Finish });
            send(new SlicingFinished());
        }

        private static double Distance(double x0, double y0, double x1, double y1) => Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));

        private static (long, long) Key(double[] p) => ((long)Math.Round(p[0] * 1000), (long)Math.Round(p[1] * 1000));

        /// <summary>
        /// The outlines of the meshes' cross-section at height z: each triangle that spans z gives
        /// one segment; segments that share an end are chained. A closed outline ends on its first
        /// point.
        /// </summary>
        private static List<List<double[]>> Cut(List<float[]> triangles, double z)
        {
            var segments = new List<double[][]>();
            foreach (var t in triangles)
            {
                var points = new List<double[]>(2);
                for (int i = 0; i < 3; i++)
                {
                    int j = (i + 1) % 3;
                    bool above = t[i * 3 + 2] > z;
                    if (above == t[j * 3 + 2] > z)
                        continue;
                    // From the lower to the upper end, so an edge two triangles share gives the
                    // same point in both.
                    int lo = above ? j : i, hi = above ? i : j;
                    double f = (z - t[lo * 3 + 2]) / (t[hi * 3 + 2] - t[lo * 3 + 2]);
                    points.Add(new[] { t[lo * 3] + f * (t[hi * 3] - t[lo * 3]), t[lo * 3 + 1] + f * (t[hi * 3 + 1] - t[lo * 3 + 1]) });
                }
                if (points.Count == 2 && Key(points[0]) != Key(points[1]))
                    segments.Add(points.ToArray());
            }

            var byPoint = new Dictionary<(long, long), List<int>>();
            for (int s = 0; s < segments.Count; s++)
            {
                foreach (var p in segments[s])
                {
                    if (!byPoint.ContainsKey(Key(p)))
                        byPoint[Key(p)] = new List<int>();
                    byPoint[Key(p)].Add(s);
                }
            }

            var used = new bool[segments.Count];
            var outlines = new List<List<double[]>>();
            for (int s = 0; s < segments.Count; s++)
            {
                if (used[s])
                    continue;
                used[s] = true;
                var outline = new List<double[]> { segments[s][0], segments[s][1] };
                var start = Key(segments[s][0]);
                var current = Key(segments[s][1]);
                while (current != start)
                {
                    int next = byPoint[current].Where(k => !used[k]).DefaultIfEmpty(-1).First();
                    if (next < 0)
                        break;
                    used[next] = true;
                    var other = Key(segments[next][0]) == current ? segments[next][1] : segments[next][0];
                    var a = outline[outline.Count - 2];
                    var b = outline[outline.Count - 1];
                    // A point on the straight line between its neighbours is dropped.
                    double cross = (b[0] - a[0]) * (other[1] - b[1]) - (b[1] - a[1]) * (other[0] - b[0]);
                    double dot = (b[0] - a[0]) * (other[0] - b[0]) + (b[1] - a[1]) * (other[1] - b[1]);
                    if (Math.Abs(cross) < 1e-9 && dot > 0)
                        outline.RemoveAt(outline.Count - 1);
                    outline.Add(other);
                    current = Key(other);
                }
                outlines.Add(outline);
            }
            return outlines;
        }
    }
}
