/*
 * Feeds a generated g-code program line by line to the cached time calculator and checks the
 * per-feature durations and retract count it returns for extruder 0. Feature durations are read by
 * PathConfigFeature index, so slower feedrates can be compared feature by feature. General
 * settings come from a printer context built by EngineSettingsTests.Context, and the speed table
 * per profile is fixed. Lower-cased g-code must give the same list as upper case.
 */
using Slicer.Engine.PostProcessor;
using Slicer.Engine.TimeEstimate;
using Slicer.Engine.TimeEstimate.GCode;
using Slicer.Engine.TimeEstimate.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace PolygonX.Tests
{
    public class EngineTimeEstimateTests
    {
        /// <summary>
        /// Three layers of a 20 mm square wall and four infill lines, every move at feedrate f.
        /// </summary>
        private static IEnumerable<string> GCode(int f)
        {
            var text = new StringBuilder("T0\nG92 E0\n");
            double e = 0;
            for (int layer = 0; layer < 3; layer++)
            {
                // Each layer travels to the wall corner at Z of 0.2, 0.4 and 0.6 mm, formatted to
                // one decimal.
                text.Append($"M532 L{layer}\nG0 X10 Y10 Z{0.2 * (layer + 1):0.0} F{f}\nM1105 S0\n");
                foreach (var (x, y) in new[] { (30, 10), (30, 30), (10, 30), (10, 10) })
                {
                    // Four 20 mm sides, 80 mm a layer; e += 1 inside the interpolation both
                    // advances and prints the running extrusion total.
                    text.Append($"G1 X{x} Y{y} E{e += 1:0.0} F{f}\n");
                }
                // The commented-out G1 must count as no move; the one G10 per layer gives the
                // three retracts asserted below.
                text.Append(";G1 X200 Y200 E50\nG10 E-1\nG0 X12 Y12\nG11 E1\nM1105 S11\n");
                for (int i = 0; i < 4; i++)
                {
                    // Alternating 16 mm lines between X 28 and 12, each followed by a 2 mm Y step
                    // with no extrusion.
                    text.Append($"G1 X{(i % 2 == 0 ? 28 : 12)} Y{12 + 4 * i} E{e += 0.8:0.0} F{f}\nG1 Y{14 + 4 * i} F{f}\n");
                }
            }
            // Splitting on '\n' leaves an empty last line, which ProcessLine also receives.
            return text.ToString().Split('\n');
        }

        private static List<double> Estimate(int f, bool lowerCase = false)
        {
            var context = EngineSettingsTests.Context("renvera_s2_x.def.json", "renvera_xpro_aa0.3.inst.cfg", "renvera_xpro_aa0.3.inst.cfg");
            var (_, result, _) = context.EvaluateRequestSettings(new Dictionary<string, string>(), new Dictionary<int, Dictionary<string, string>>());
            var speeds = new Dictionary<RenveraSpeedProfile, float>
            {
                { RenveraSpeedProfile.N1, 25F }, { RenveraSpeedProfile.N2, 50F }, { RenveraSpeedProfile.N3, 50F },
                { RenveraSpeedProfile.N4, 33F }, { RenveraSpeedProfile.N5, 50F }, { RenveraSpeedProfile.N6, 150F },
            };
            // One outer list holding one list with the single speed table.
            var calc = new XCoreTimeCalcCached(new GeneralSettings(result.General),
                new List<List<Dictionary<RenveraSpeedProfile, float>>> { new List<Dictionary<RenveraSpeedProfile, float>> { speeds } });
            foreach (var line in GCode(f))
            {
                calc.ProcessLine(lowerCase ? line.ToLowerInvariant() : line);
            }
            // FinishBuffer comes after the last line and before GetResult.
            calc.FinishBuffer();
            var estimate = calc.GetResult().Single();
            Assert.Equal(3u, estimate.retract_count[0]);
            return estimate.durations[0];
        }

        [Fact]
        public void FeatureDurationsArePositiveAndGrowAsFeedrateFalls()
        {
            // 3000 mm/min is 50 mm/s and 1200 mm/min is 20 mm/s.
            var fast = Estimate(3000);
            var slow = Estimate(1200);

            foreach (var feature in new[] { PathConfigFeature.Inset0, PathConfigFeature.Infill, PathConfigFeature.ExtruderTravel })
            {
                Assert.True(fast[(int)feature] > 0, feature.ToString());
                Assert.True(slow[(int)feature] > fast[(int)feature], feature.ToString());
            }
            // 3 layers × 80 mm of wall can not take less than 80 mm / 50 mm/s each
            Assert.True(fast[(int)PathConfigFeature.Inset0] > 3 * 80 / 50.0);
            // g-code written in lower case takes the same time
            Assert.Equal(fast, Estimate(3000, lowerCase: true));
        }

        [Fact]
        public void CommentLinesAreNoCommands()
        {
            // Both parsers must treat a line starting with ';' as a comment; a trailing ";move"
            // must not hide X.
            Assert.False(LineCommand.Parse(";G1 X10").HasCommand);
            Assert.False(GCodeLineCommand.Parse(";G1 X10").HasCommand);
            Assert.Equal(10f, LineCommand.Parse("G1 X10 ;move").X);
        }
    }
}
