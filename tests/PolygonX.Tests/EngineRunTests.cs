/*
 * Slices a 20 mm cube with the engine that sits next to the test binaries, and checks the result
 * and the failure paths. The cube is built as 12 triangles at a known place, and CubeRequest turns
 * it into a Slice request from the shipped Config definitions. Run starts the slice and waits up
 * to 60 seconds for SlicingFinished. One test checks the layer count, that every move stays inside
 * the cube's outline, and the task file header. Two others check that killing the engine or
 * running without one still finishes with a nonzero exit code.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Slicer.Engine.Abstract;
using Slicer.Engine.Request;
using Slicer.Engine.Settings;
using Slicer.Engine.Types;
using Slicer.Engine.Utils;
using VelraNix.Proto;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// Slicing on the engine stand-in (stubs/VelraNixEngine), which the build puts next to the
    /// tests, where EngineRunner's default path finds it.
    /// </summary>
    public class EngineRunTests
    {
        /// <summary>
        /// The cube spans x 10 to 30, y -5 to 15 and z 0 to 20.
        /// </summary>
        private const float X0 = 10, Y0 = -5, Size = 20;

        private static List<FPoint3[]> Cube()
        {
            // Bottom corners 0 to 3, then top corners 4 to 7, in the same order around the square.
            var v = new[] { new FPoint3(X0, Y0, 0), new FPoint3(X0 + Size, Y0, 0), new FPoint3(X0 + Size, Y0 + Size, 0), new FPoint3(X0, Y0 + Size, 0) }
                .Concat(new[] { new FPoint3(X0, Y0, Size), new FPoint3(X0 + Size, Y0, Size), new FPoint3(X0 + Size, Y0 + Size, Size), new FPoint3(X0, Y0 + Size, Size) }).ToArray();
            // Triples of corner indexes, two triangles per face: bottom, top, then the four sides.
            int[] faces = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            // Triangle f takes the corners at faces[3f], faces[3f+1] and faces[3f+2], so 36
            // indexes give 12 triangles.
            return Enumerable.Range(0, 12).Select(f => new[] { v[faces[f * 3]], v[faces[f * 3 + 1]], v[faces[f * 3 + 2]] }).ToList();
        }

        /// <summary>
        /// The request as the program builds it (STLSlicerSettings.SliceStart, STLSliceClass).
        /// </summary>
        private static Slice CubeRequest()
        {
            var registry = new SettingRegistry();
            // Definitions and profiles are read from the Config folder next to the test binaries.
            registry.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
            // The same nozzle profile twice, one per extruder of the machine definition.
            var context = registry.CreateSettingContext("renvera_s2_xpro.def.json",
                new[] { "renvera_xpro_aa0.4.inst.cfg", "renvera_xpro_aa0.4.inst.cfg" }, "pxpro_global_Normal_Quality.inst.cfg",
                new Dictionary<string, string> { { "machine_center_is_zero", "True" }, { "center_object", "False" } });
            var request = new RequestBuilder
            {
                RequestSettings = new Dictionary<string, string>(),
                ExtruderSettings = new Dictionary<int, Dictionary<string, string>>(),
                Groups = new List<MeshGroup>
                {
                    new MeshGroup { Meshes = new List<MeshWithConfig> { new MeshWithConfig { MeshName = "cube", Mesh = Cube(), MeshSettings = new Dictionary<string, string> { { "extruder_nr", "0" } } } } }
                }
            };
            return request.Build(context);
        }

        private static SlicingResult Run(EngineRunner runner, Slice slice)
        {
            var finished = new BlockingCollection<SlicingResult>();
            // Subscribed before the slice starts, so a fast finish is not missed.
            runner.SlicingFinished += (s, e) => finished.Add(e);
            runner.Slice(slice);
            // Waits up to 60 seconds; the failure tests rely on the event being raised on failure
            // too.
            Assert.True(finished.TryTake(out var result, TimeSpan.FromSeconds(60)), "SlicingFinished was not raised");
            return result;
        }

        private static double Value(string line, char axis)
        {
            // The first space-separated word that starts with the axis letter and has digits after
            // it.
            var word = line.Split(' ').FirstOrDefault(w => w.Length > 1 && w[0] == axis);
            // NaN when the line has no such word, which makes the range check fail.
            return word == null ? double.NaN : double.Parse(word.Substring(1), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void CubeSlicesIntoLayersInsideItsOutlineAndATaskFile()
        {
            var slice = CubeRequest();
            // The setting value is stored as bytes, so it is decoded before parsing.
            double layerHeight = double.Parse(slice.GlobalSettings.Settings.First(s => s.Name == "layer_height").Value.ToString(Encoding.ASCII), CultureInfo.InvariantCulture);
            var progress = new List<int>();
            var runner = new EngineRunner(AppDomain.CurrentDomain.BaseDirectory);
            runner.SlicingProgress += (s, p) => progress.Add(p);

            var result = Run(runner, slice);

            Assert.Equal(0, result.ExitCode);
            Assert.NotEmpty(progress);
            var layers = result.SliceResult.GCodeLayers;
            // With a 0.2 mm layer height, 20 / 0.2 = 100, so 98 to 101 layers pass.
            Assert.InRange(layers.Count, Size / layerHeight - 2, Size / layerHeight + 1);
            foreach (var layer in layers)
            {
                // Only moves with an X coordinate are checked against the outline.
                var moves = layer.Split('\n').Where(l => l.StartsWith("G0 X") || l.StartsWith("G1 X")).ToList();
                // Each layer must hold at least one extruding G1 move.
                Assert.Contains(moves, m => m.StartsWith("G1") && m.Contains(" E"));
                foreach (var move in moves)
                {
                    // A tolerance of 0.001 mm on each side allows for rounding in the G-code.
                    Assert.InRange(Value(move, 'X'), X0 - 0.001, X0 + Size + 0.001);
                    Assert.InRange(Value(move, 'Y'), Y0 - 0.001, Y0 + Size + 0.001);
                }
            }

            // The header text and the M2 end are given, and the last flag is off, unlike in
            // EnginePostProcessorTests.
            var text = Encoding.UTF8.GetString(result.SliceResult.GetFileData(Guid.NewGuid(), "", ";POLYGON_BUILD=1\n", "M2", true, false));
            var lines = text.Split('\n');
            // The file begins with the line count line, before the header.
            Assert.StartsWith(";LINES_COUNT_SERVICE=", lines[0]);
            // The cube prints for about five minutes, so its time in whole minutes is above 0.
            Assert.True(int.Parse(lines.First(l => l.StartsWith(";TASK_TIME_POLYGON_0=")).Split('=')[1]) > 0);
            Assert.True(int.Parse(lines.First(l => l.StartsWith(";FIL_LENGTH_POLYGON_0=")).Split('=')[1]) > 0);
            Assert.Contains(";POLYGON_BUILD=1", lines);
            Assert.Contains(";POLYGON_END_PARAMS", lines);
            // The marker of the second layer is written as its own line.
            Assert.Contains("M532 L1", lines);
        }

        [Fact]
        public void KillDuringASliceEndsWithAFailure()
        {
            var runner = new EngineRunner(AppDomain.CurrentDomain.BaseDirectory);
            // Killed from the first progress report, so the engine cannot have finished.
            int reports = 0;
            // Interlocked makes sure only the first report calls Kill, even if reports come in on
            // several threads.
            runner.SlicingProgress += (s, p) => { if (Interlocked.Increment(ref reports) == 1) runner.Kill(); };

            Assert.NotEqual(0, Run(runner, CubeRequest()).ExitCode);
        }

        [Fact]
        public void MissingEngineEndsWithAFailure()
        {
            // An empty folder, so the runner finds no engine to start.
            var empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            var result = Run(new EngineRunner(empty), CubeRequest());

            // A missing engine still raises SlicingFinished, with a nonzero exit code.
            Assert.NotEqual(0, result.ExitCode);
        }
    }
}
