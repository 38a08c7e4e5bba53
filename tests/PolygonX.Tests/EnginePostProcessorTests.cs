/*
 * Checks that GetFileData turns sliced layers into a task file: the T1 tool change takes the
 * coordinates and feed rate of the G0 move that follows it, the time and filament lines of the
 * header are written, the given header text goes in before G21, and the end text closes the file.
 */
using Slicer.Engine.Types;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace PolygonX.Tests
{
    public class EnginePostProcessorTests
    {
        [Fact]
        public void Series2TaskFileCarriesTheG0ArgumentsOnTheToolChange()
        {
            var result = new SliceResult
            {
                GCodePrefix = ";POLYGON.VER\n;TASK_TIME_POLYGON_0=100\n;EXTRUDER_0_FILLAMENT=100\nG21\n",
                GCodeLayers = new List<string>
                {
                    "M532 L0\nG1 X5 Y5 E1",
                    "M532 L1\nT1\nG92 E0\nG0 X10 Y20 F3000\nG1 X20 Y20 E1",
                },
            };

            // The last two flags are both set; the expected time and filament values below come
            // from this call.
            var text = Encoding.UTF8.GetString(result.GetFileData(null, "", ";POLYGON_S2_X\n", ";END\n", true, true));

            // The T1 line gains X10 Y20 F3000 from the first G0 after it; the G92 and the G0 stay
            // in place.
            Assert.Contains("\nT1 X10 Y20 F3000\nG92 E0\nG0 X10 Y20 F3000\n", text);
            Assert.Contains(";TASK_TIME_POLYGON_0=115\n", text);
            Assert.Contains(";FIL_LENGTH_POLYGON_0=42\n", text);
            Assert.Contains(";POLYGON_S2_X\nG21\n", text);
            // The end text is added straight after the last move of the last layer.
            Assert.EndsWith("G1 X20 Y20 E1\n;END\n", text);
        }
    }
}
