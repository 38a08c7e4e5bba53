using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PolygonX.view;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;
using Slicer.Engine.Abstract;
using Slicer.Engine.Request;
using Slicer.Engine.Settings;
using Slicer.Engine.TimeEstimate;
using Slicer.Engine.TimeEstimate.Types;
using Slicer.Engine.Types;
using Slicer.Engine.Utils;
using Xunit;

namespace PolygonX.Tests
{
    public class TaskFileTests
    {
        /// <summary>
        /// A three-layer Series-2 task written by the program's own task writer, SliceResult.GetFileData.
        /// </summary>
        internal static string MakeTask()
        {
            var result = new SliceResult { GCodePrefix = ";POLYGON.VER 1\n;TASK_TIME_POLYGON_0=600\nG28\n" };
            for (int layer = 0; layer < 3; layer++)
                result.GCodeLayers.Add($"M532 L{layer}\nG0 X10 Y10 Z{0.2 * (layer + 1):0.0}\nG1 X30 Y10 E{layer + 1}\n");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".plgx");
            // The header's POLYGON_BUILD=20105 is what Read later returns as PolygonBuild.
            File.WriteAllBytes(file, result.GetFileData(Guid.NewGuid(), "", ";POLYGON_S2_X\n;POLYGON_BUILD=20105\n;POLYGON_END_PARAMS\n", "M104 S0\n", true, true));
            return file;
        }

        /// <summary>
        /// A 10 mm cube sliced on the engine stand-in (stubs/VelraNixEngine) for a Series-2 printer,
        /// written as a task file by SliceResult.GetFileData.
        /// </summary>
        private static string EngineTask()
        {
            var registry = new SettingRegistry();
            registry.Load(Path.Combine(Main.polygonPath, "Config"));
            // The same nozzle profile name is passed twice. center_object False keeps the cube
            // where the vertices put it.
            var context = registry.CreateSettingContext("renvera_s2_x.def.json", new[] { "renvera_xpro_aa0.4.inst.cfg", "renvera_xpro_aa0.4.inst.cfg" },
                "pxpro_global_Normal_Quality.inst.cfg", new Dictionary<string, string> { { "center_object", "False" } });
            // Each corner is moved 50 mm in X and Y, so (10, 10, 10) becomes (60, 60, 10).
            var v = new[] { (0, 0, 0), (10, 0, 0), (10, 10, 0), (0, 10, 0), (0, 0, 10), (10, 0, 10), (10, 10, 10), (0, 10, 10) }.Select(p => new FPoint3(50 + p.Item1, 50 + p.Item2, p.Item3)).ToArray();
            // Triangle f uses the indices 3f, 3f+1 and 3f+2. For example, f = 1 gives corners 0, 3
            // and 2.
            int[] faces = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            var mesh = new MeshWithConfig { MeshName = "cube", Mesh = Enumerable.Range(0, 12).Select(f => new[] { v[faces[3 * f]], v[faces[3 * f + 1]], v[faces[3 * f + 2]] }).ToList(), MeshSettings = new Dictionary<string, string> { { "extruder_nr", "0" } } };
            var request = new RequestBuilder { RequestSettings = new Dictionary<string, string>(), ExtruderSettings = new Dictionary<int, Dictionary<string, string>>(), Groups = new List<MeshGroup> { new MeshGroup { Meshes = new List<MeshWithConfig> { mesh } } } };

            var finished = new BlockingCollection<SlicingResult>();
            var runner = new EngineRunner(AppDomain.CurrentDomain.BaseDirectory);
            runner.SlicingFinished += (s, e) => finished.Add(e);
            runner.Slice(request.Build(context));
            // The engine gets up to 60 s, and a non-zero exit code fails the test.
            Assert.True(finished.TryTake(out var result, 60000));
            Assert.Equal(0, result.ExitCode);
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".plgx");
            File.WriteAllBytes(file, result.SliceResult.GetFileData(Guid.NewGuid(), "", ";POLYGON_S2_X\n;POLYGON_END_PARAMS\n", "M2\n", true, true));
            return file;
        }

        [Fact]
        public void TimeEstimateOfAnEngineTaskGivesPositiveTotalsForEachPrintMode()
        {
            var thread = new TimeEstimateThread(PrinterType.DesignerX2, EngineTask());
            Dictionary<RenveraPrintMode, TimeEstimateResult> result = null;
            string error = null;
            var done = new ManualResetEventSlim();
            thread.ErrorReport += (s, e) => error = e;
            thread.ProcessComplete += (s, e) => { result = e; done.Set(); };
            thread.Start();

            Assert.True(done.Wait(60000));
            Assert.Null(error);
            // Each mode's total is the sum of its durations.
            var totals = result.ToDictionary(x => x.Key, x => new TimeEstimateSeries2(x.Value).Durations.Sum(d => d.Value));
            // The estimate must cover exactly these three modes, in this order.
            Assert.Equal(new[] { RenveraPrintMode.Speed, RenveraPrintMode.Normal, RenveraPrintMode.Warp }, totals.Keys.ToArray());
            Assert.All(totals.Values, t => Assert.True(t > 0));
            // Speed prints at 20 mm/s, Warp at 80 mm/s.
            Assert.True(totals[RenveraPrintMode.Speed] > totals[RenveraPrintMode.Warp]);
        }

        [Fact]
        public void WrittenTaskReadsBackWithLayersPausesAndParameters()
        {
            // The second nozzle's filament length is 0.
            var time = new PathTimeElapsedClass { TaskTime = new[] { 700, 600, 500, 400 }, FilamentLength = new[] { 1234f, 0 } };
            time.TaskParams.TimeEstimate = new Dictionary<RenveraPrintMode, TimeEstimateSeries2>();
            foreach (var (mode, seconds) in new[] { (RenveraPrintMode.Speed, 900), (RenveraPrintMode.Normal, 600), (RenveraPrintMode.Warp, 400) })
            {
                var estimate = new TimeEstimateSeries2();
                estimate.Durations[0] = seconds;
                estimate.Retracts[0] = 10;
                estimate.ZHops[0] = 5;
                time.TaskParams.TimeEstimate[mode] = estimate;
            }
            var rec = new RecTaskParams { Guid = Guid.NewGuid(), UseRecParams = true, RecSpeed = 2, RecFil1 = new Filament { Name = "PLA" } };
            string source = MakeTask(), target = Path.ChangeExtension(source, ".copy.plgx");

            var writer = new FileWriteAsyncClass(target, source, true, time, rec, new List<uint> { 2, 1 }, false, "cube");
            var codes = new List<int>();
            var written = new ManualResetEventSlim();
            // The wait ends only on a code above 100. The last code must be Success and the one
            // before it 100.
            writer.FileSaveAsyncProgress += (s, e) => { codes.Add(e); if (e > 100) written.Set(); };
            writer.StartFileWriteAsync();
            Assert.True(written.Wait(30000));
            Assert.Equal(FileWriteAsyncClass.Success, codes.Last());
            Assert.Equal(100, codes[codes.Count - 2]);
            // Deleting the source after the write removes only the source, and the target is read
            // below.
            writer.DeleteSourceFile();
            Assert.False(File.Exists(source));

            var (lines, pauses, readTime, readRec) = Read(target);
            Assert.Equal(new[] { 0, 1, 2 }, lines.Where(l => l.hasLayer).Select(l => l.layer));
            Assert.Equal(2, lines.Last().layer);
            // The pauses come back in the order they were written, 2 and then 1.
            Assert.Equal(new uint[] { 2, 1 }, pauses);
            Assert.Equal(time.TaskTime, readTime.TaskTime);
            Assert.Equal(1234f, readTime.FilamentLength[0]);
            Assert.Equal(PrinterType.DesignerX2, readTime.TaskParams.PrinterType);
            Assert.Equal(20105, readTime.TaskParams.PolygonBuild);
            Assert.Equal(600, readTime.TaskParams.TimeEstimate[RenveraPrintMode.Normal].Durations[0]);
            Assert.Equal(10u, readTime.TaskParams.TimeEstimate[RenveraPrintMode.Warp].Retracts[0]);
            Assert.Equal(rec.Guid, readRec.Guid);
            Assert.True(readRec.UseRecParams);
            Assert.Equal(2, readRec.RecSpeed);
            Assert.Equal("PLA", readRec.RecFil1.Name);
        }

        [Fact]
        public void EstimateShowsInPanelAndPerNozzleModeInTimeForm()
        {
            var taskParams = new TaskParamsClass { PrinterType = PrinterType.DesignerXPro2, TimeEstimate = new Dictionary<RenveraPrintMode, TimeEstimateSeries2>() };
            foreach (var (mode, seconds) in new[] { (RenveraPrintMode.Speed, 7200), (RenveraPrintMode.Normal, 3600), (RenveraPrintMode.Warp, 1800) })
            {
                taskParams.TimeEstimate[mode] = new TimeEstimateSeries2();
                taskParams.TimeEstimate[mode].Durations[0] = seconds;
                // The second nozzle takes 60 s in every mode.
                taskParams.TimeEstimate[mode].Durations[1] = 60;
            }
            var panel = new TimeEstimatedControl();
            panel.PrepareEstimatedTimeFrame(taskParams.TimeEstimate);
            // The panel shows the Normal total: 3600 + 60 = 3660 s, which is 1 h 1 min.
            Assert.Contains(panel.Controls.Cast<Control>(), c => c.Text == "1 ч 1 м");

            var form = new PolygonX.view.TransformationForms.TimeCalculateControl();
            form.SetTimeInfo(taskParams);
            var result = form.Controls.Find("resultLabel", true).Single();
            Assert.Equal("1 ч 1 м", result.Text);
            // For the total to become 7200 + 60 = 7260 s (2 h 1 min), index 0 must select the 7200
            // s mode for the first nozzle.
            form.speedProfileType_1.SelectedIndex = 0;
            Assert.Equal("2 ч 1 м", result.Text);
            // The second nozzle takes 60 s in every mode, so changing its profile leaves 7260 s.
            form.speedProfileType_2.SelectedIndex = 2;
            Assert.Equal("2 ч 1 м", result.Text);
        }

        [Fact]
        public void GCodeShortFindsLayerCommandsOnly()
        {
            var lines = new[] { "G28", "M532 L1", "M532 L12 ;top", "G1 X1 ;M532 L9", "M5320 L7" }
                .Select(l => new GCodeShort(GCodeCompressed.enc.GetBytes(l))).ToList();
            // A layer command must be M532 itself, not M5320, and it must not sit inside a
            // comment. A comment after the command, as in "M532 L12 ;top", is allowed.
            Assert.Equal(new[] { false, true, true, false, false }, lines.Select(l => l.hasLayer));
            Assert.Equal(new[] { 1, 12 }, lines.Where(l => l.hasLayer).Select(l => l.layer));
        }

        /// <summary>
        /// Reads a task through SetContentThread on a worker thread, as the program does: it hands
        /// its result to the main window's thread, here the test's, which pumps messages.
        /// </summary>
        private static (List<GCodeShort>, List<uint>, PathTimeElapsedClass, RecTaskParams) Read(string file)
        {
            AppHome.Init();
            Main.main = new Main();
            // Reading Handle creates the main window's handle, which the reader needs to hand its
            // result back to this thread.
            IntPtr handle = Main.main.Handle;
            object[] got = null;
            // Keeps the first four arguments and the last one, which is at index 4 below. The
            // fifth is dropped.
            SetContentThreadCallback callback = (l, p, t, r, w, k) => got = new object[] { l, p, t, r, k };
            SetProgressInfoDelegate progress = (m, v, id, uuid) => { };
            // SetContentThread is found by name through reflection. Its constructor takes the
            // file, both callbacks and Guid.Empty.
            Type readerType = typeof(Main).Assembly.GetType("PolygonX.view.utils.SetContentThread");
            object reader = Activator.CreateInstance(readerType, file, callback, progress, Guid.Empty);
            new Thread(() => readerType.GetMethod("ThreadProc").Invoke(reader, null)).Start();
            // Pumps messages every 10 ms for up to 30 s, so the reader's posted callback can run
            // here.
            for (var until = DateTime.Now.AddSeconds(30); got == null && DateTime.Now < until; Thread.Sleep(10))
                Application.DoEvents();
            // Main is disposed and cleared before the asserts, so a failed read does not leave a
            // live window.
            Main.main.Dispose();
            Main.main = null;
            Assert.NotNull(got);
            Assert.True((bool)got[4]);
            return ((List<GCodeShort>)got[0], (List<uint>)got[1], (PathTimeElapsedClass)got[2], (RecTaskParams)got[3]);
        }
    }
}
