/*
 * Checks the slicing engine's settings against the Config folder copied next to the test assembly.
 * A registry loads that folder, a context is made for one printer with one nozzle file per
 * extruder, and request settings are evaluated into general, per-extruder and limit-to-extruder
 * values. The tests also call the expression parser directly and build a slice request from mesh
 * groups, reading back vertex bytes and per-mesh settings. Context is also used by the
 * time-estimate tests, so its fixed quality file and override apply there as well.
 */
using Slicer.Engine.Abstract;
using Slicer.Engine.Request;
using Slicer.Engine.Settings;
using Slicer.Engine.Settings.Parser;
using Sprache;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace PolygonX.Tests
{
    public class EngineSettingsTests
    {
        /// <summary>
        /// A context for a printer from the Config shipped with the program, as SliceStart builds it.
        /// </summary>
        internal static SettingContext Context(string printer, params string[] nozzles)
        {
            // A new registry per call, so no test sees settings another test evaluated.
            var registry = new SettingRegistry();
            registry.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
            // The quality file and the center_object override are fixed here, so every context
            // starts from Normal quality with that override.
            return registry.CreateSettingContext(printer, nozzles, "pxpro_global_Normal_Quality.inst.cfg",
                new Dictionary<string, string> { { "center_object", "False" } });
        }

        [Fact]
        public void ShippedConfigEvaluatesFormulasPerExtruder()
        {
            var context = Context("renvera_xpro.def.json", "renvera_xpro_aa0.3.inst.cfg", "renvera_xpro_aa0.8.inst.cfg");

            // An empty per-extruder dictionary leaves only the two request values to override; the
            // third tuple value is not needed here.
            var (parsers, result, _) = context.EvaluateRequestSettings(
                new Dictionary<string, string> { { "layer_height", "0.1" }, { "support_extruder_nr", "1" } },
                new Dictionary<int, Dictionary<string, string>>());

            // quality "=layer_height * 4" over the caller's layer height, then top_layers from it
            Assert.Equal("0.4", result.General["top_bottom_thickness"]);
            // A top/bottom thickness of 0.4 mm over 0.1 mm layers gives 0.4 / 0.1 = 4 top layers.
            Assert.Equal("4", result.General["top_layers"]);
            // each nozzle lands on its own extruder only
            Assert.Equal("0.4", result.General["machine_nozzle_size"]);
            // Extruder 0 got the 0.3 nozzle file and extruder 1 the 0.8 one, so each line width
            // follows its own nozzle, while the general value stays 0.4.
            Assert.Equal("0.3", result.Extruders[0]["line_width"]);
            Assert.Equal("0.8", result.Extruders[1]["line_width"]);
            // Asserted per extruder: one value evaluated for both extruders could not give both 3
            // and 1.
            Assert.Equal("3", result.Extruders[0]["wall_line_count"]);
            Assert.Equal("1", result.Extruders[1]["wall_line_count"]);
            // support_extruder_nr of 1 in the request sends support_line_width to extruder 1.
            Assert.Equal(1, result.LimitToExtruder["support_line_width"]);
            // One parser per extruder, keyed by its index.
            Assert.Equal(new[] { 0, 1 }, parsers.Keys.OrderBy(i => i));
            // any is true when a later extruder's value is set and the first one's is 0
            Assert.Equal(1.0, new ExpressionParser(context).Evaluate("any(extruderValues('extruder_nr'))"));
        }

        [Fact]
        public void MalformedFormulaIsCatchableAndFallsBackToDefault()
        {
            // One nozzle file, so only extruder 0 exists; the request's infill formula has an
            // unclosed parenthesis.
            var context = Context("renvera_x.def.json", "renvera_xpro_aa0.4.inst.cfg");
            var (_, result, _) = context.EvaluateRequestSettings(
                new Dictionary<string, string> { { "infill_line_distance", "=(1" } },
                new Dictionary<int, Dictionary<string, string>>());
            var parser = new ExpressionParser(context);

            // Empty text, a dangling operator, an unclosed parenthesis and a list literal each
            // throw Sprache's ParseException rather than return a value.
            foreach (var text in new[] { "", "1 +", "(1", "[1, 2]" })
            {
                Assert.Throws<ParseException>(() => parser.Evaluate(text));
            }
            // the default, where the definition's formula would give 4
            Assert.Equal("2", result.General["infill_line_distance"]);
            Assert.Equal(2.0, parser.Evaluate("abs(-2)"));
            Assert.Equal(-1.0, parser.Evaluate("sign(-3)"));
            // True only if the context's layer_height is not above 1.
            Assert.Equal(true, parser.Evaluate("not ( layer_height > 1 ) or False"));
        }

        [Fact]
        public void RequestBuilderEvaluatesMeshSettingsOnTheMeshExtruder()
        {
            var context = Context("renvera_xpro.def.json", "renvera_xpro_aa0.4.inst.cfg", "renvera_xpro_aa0.8.inst.cfg");
            // A right triangle with 10 mm legs, given twice as the mesh's two faces.
            var triangle = new[] { new FPoint3(0, 0, 0), new FPoint3(10, 0, 0), new FPoint3(0, 10, 0) };
            var builder = new RequestBuilder
            {
                RequestSettings = new Dictionary<string, string> { { "infill_pattern", "lines" } },
                Groups = new List<MeshGroup>
                {
                    new MeshGroup
                    {
                        Meshes = new List<MeshWithConfig>
                        {
                            new MeshWithConfig
                            {
                                MeshName = "a",
                                Mesh = new List<FPoint3[]> { triangle, triangle },
                                MeshSettings = new Dictionary<string, string> { { "extruder_nr", "1" }, { "infill_sparse_density", "50" } },
                            },
                        },
                    },
                },
            };

            var slice = builder.Build(context);

            var obj = slice.ObjectLists.Single().Objects.Single();
            // Two triangles × 3 vertices × 3 floats × 4 bytes = 72 bytes.
            Assert.Equal(2 * 36, obj.Vertices.Length);
            // Bytes 0–11 hold the first vertex, so byte 12 starts the second vertex's X, which is
            // 10.
            Assert.Equal(10f, BitConverter.ToSingle(obj.Vertices.ToByteArray(), 12));
            // Setting values are byte strings, read back as UTF-8.
            var meshSettings = obj.Settings.ToDictionary(s => s.Name, s => s.Value.ToStringUtf8());
            // 0.8 mm line of extruder 1 at 50 % with the request's "lines" pattern
            Assert.Equal("1.6", meshSettings["infill_line_distance"]);
            // Two nozzle files give two extruder entries.
            Assert.Equal(2, slice.Extruders.Count);
            // machine_width of 220 comes through from the printer definition into the global
            // settings.
            Assert.Contains(slice.GlobalSettings.Settings, s => s.Name == "machine_width" && s.Value.ToStringUtf8() == "220");
        }
    }
}
