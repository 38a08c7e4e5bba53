/*
 * Builds the bytes of a G-code file from a sliced result made of a prefix text of header lines and
 * a list of layer texts. The richer GetFileData splits the prefix into lines, pulls out
 * per-polygon task times and extruder filament values, and scales the times by a correction table.
 * It then rebuilds a header of service, image and parameter sections, each preceded by its line
 * count, and writes the body lines, the layers and a postfix. For series-2 output each layer line
 * passes through a tool-change processor before it is written. GetDuration sums the estimate
 * times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Slicer.Engine.PostProcessor;
using Slicer.Engine.PostProcessor.Scripts;

namespace Slicer.Engine.Types
{
    public class SliceResult
    {
        public string GCodePrefix { get; set; } = string.Empty;

        public List<string> GCodeLayers { get; set; } = new List<string>();

        public Estimates Estimates { get; set; } = new Estimates();

        /// <summary>
        /// The engine's task statistics, when it sends them; null otherwise.
        /// </summary>
        public SliceTaskStats SliceTaskStats { get; set; }
        /// <summary>
        /// Used to turn the extruder filament values into lengths by dividing them by the circle
        /// area π·d²/4.
        /// </summary>
        private const double FilamentDiameter = 1.75;

        /// <summary>
        /// Multipliers looked up first by isOneNozzle and then by task time index 0 to 3; both keys
        /// hold all four indexes. For example, a time of 1000 with isOneNozzle true at index 2
        /// becomes round(1000 × 1.2) = 1200.
        /// </summary>
        private static Dictionary<bool, Dictionary<int, float>> timeCorrection = new Dictionary<bool, Dictionary<int, float>>
        {
            {
                true,
                new Dictionary<int, float>
                {
                    {0, 1.15f},
                    {1, 1.13f},
                    {2, 1.2f},
                    {3, 1.3f},
                }
            },
            {
                false,
                new Dictionary<int, float>
                {
                    {0, 1.2f},
                    {1, 1.33f},
                    {2, 1.28f},
                    {3, 1.31f},
                }
            }
        };

        /// <summary>
        /// Header lines fall into three sections: service (task id, corrected times, filament
        /// lengths), parameters (;POLYGON lines with ;POLYGON.VER replaced by prefix, plus ;M1114
        /// and ;M1115 lines) and body (lines not starting with ';'). Any other line starting with
        /// ';' is dropped.
        /// </summary>
        public byte[] GetFileData(Guid? taskId, string icon, string prefix, string postfix, bool isOneNozzle, bool isSeries2)
        {
            byte[] result;
            var preview = string.Empty;
            var timeDegins = new[] {"0", "0", "0", "0"}; // время по строкам пути
            var filLengthList = new[] {0, 0}; // длины филам по строкам 
            // Empty lines are removed here, so str[0] below always exists.
            var GCodeMaterials = GCodePrefix.Split(new[] {"\n", "\r\n"}, StringSplitOptions.RemoveEmptyEntries);
            var gCodeService = new StringBuilder();
            var gCodeParams = new StringBuilder();
            var gCodeBody = new StringBuilder();
            if (taskId != null)
                gCodeService.AppendFormat(";TID: {0}{1}", taskId.ToString(), '\n');
            foreach (var str in GCodeMaterials)
            {
                if (str.Contains(";TASK_TIME_POLYGON"))
                {
                    var tNum = 0;
                    // The single character just before '=' is the slot index:
                    // ';TASK_TIME_POLYGON_2=540' stores "540" in slot 2. A non-digit leaves tNum
                    // at 0, and the digit must be 0 to 3 to fit the four slots.
                    int.TryParse(str.Substring(str.IndexOf('=') - 1, 1), out tNum);
                    timeDegins[tNum] = str.Substring(str.IndexOf('=') + 1);
                }
                else if (str.Contains(";EXTRUDER_0_FILLAMENT"))
                {
                    // A value that is not a plain integer, such as one with a decimal point,
                    // leaves 0. For example, 1000 gives round(4000 / (π × 3.0625)) = round(415.8)
                    // = 416.
                    int.TryParse(str.Substring(str.IndexOf('=') + 1), out filLengthList[0]);
                    filLengthList[0] = (int)Math.Round((4 * filLengthList[0]) / (Math.PI * FilamentDiameter * FilamentDiameter)); // пересчет длины филамента в длину экструзии
                }
                else if (str.Contains(";EXTRUDER_1_FILLAMENT"))
                {
                    int.TryParse(str.Substring(str.IndexOf('=') + 1), out filLengthList[1]);
                    filLengthList[1] = (int)Math.Round((4 * filLengthList[1]) / (Math.PI * FilamentDiameter * FilamentDiameter)); // пересчет длины филамента в длину экструзии
                }
                else if (str.Contains(";POLYGON"))
                {
                    if (str.Contains(";POLYGON.VER"))
                        gCodeParams.Append(prefix);
                    else
                        gCodeParams.AppendFormat("{0}{1}", str, '\n');
                }
                else if (str.Contains(";M1114") || str.Contains(";M1115"))
                {
                    gCodeParams.AppendFormat("{0}{1}", str, '\n');
                }
                else if (str[0] != ';')
                {
                    gCodeBody.AppendFormat("{0}{1}", str, '\n');
                }
                
            }
            for (var i = 0; i < 4; i++)
            {
                var tmp = 0;
                // A slot never filled keeps "0" and still yields a line, so all four
                // TASK_TIME_POLYGON lines are always written.
                int.TryParse(timeDegins[i], out tmp);
                tmp = (int) Math.Round(tmp*timeCorrection[isOneNozzle][i]);
                gCodeService.AppendFormat(";TASK_TIME_POLYGON_{0}={1}{2}", i, tmp, '\n');
            }
            for (var i = 0; i < 2; i++)
                gCodeService.AppendFormat(";FIL_LENGTH_POLYGON_{0}={1}{2}", i, filLengthList[i], '\n');
            // Each section is preceded by the count of its non-empty lines. For the service block
            // that is 7 with a task id (one TID line, four times, two lengths) or 6 without; the
            // image count is taken from icon the same way.
            preview = string.Format(";LINES_COUNT_SERVICE={0}{1}", gCodeService.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length, '\n') + gCodeService.ToString();
            preview += string.Format(";LINES_COUNT_IMAGE={0}{1}", icon.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries).Length, '\n');
            preview += icon;
            preview += string.Format(";LINES_COUNT_PARAMS={0}{1}", gCodeParams.ToString().Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries).Length, '\n');
            preview += gCodeParams.ToString();
            preview += gCodeBody.ToString();
            // One processor instance serves every layer line in order, and FinishBuffer is called
            // once after the last layer.
            var toolChangeProcessor = new GCodeProcessorCached(new List<ISctiptInjection>
            {
                new Script_ToolChangeArgsAddFromG0()
            });
            using (var ms = new MemoryStream())
            {
                // The writer is disposed before ms.ToArray, so its buffered text reaches the
                // stream first; it encodes UTF-8 without a byte order mark.
                using (var streamWriter = new StreamWriter(ms))
                {
                    streamWriter.Write(preview);
                    streamWriter.Write('\n');
                    if (isSeries2)
                    {
                        foreach (var gCodeLayer in GCodeLayers)
                        {
                            foreach (var gCodeLayerLine in gCodeLayer.Split('\n'))
                            {
                                // A null or empty return writes nothing for this input line; a
                                // non-empty one may hold several lines, each written with its own
                                // newline.
                                var processedGCodeLines = toolChangeProcessor.ProcessLine(gCodeLayerLine);
                                if (processedGCodeLines?.Length > 0)
                                {
                                    foreach (var processedGCodeLine in processedGCodeLines)
                                    {
                                        streamWriter.Write(processedGCodeLine);
                                        streamWriter.Write('\n');
                                    }
                                }
                            }
                        }

                        // Lines that FinishBuffer still returns after the last layer are written
                        // here, before the postfix.
                        var rest = toolChangeProcessor.FinishBuffer();
                        if (rest?.Length > 0)
                        {
                            foreach (var processedGCodeLine in rest)
                            {
                                streamWriter.Write(processedGCodeLine);
                                streamWriter.Write('\n');
                            }
                        }
                    }
                    else
                    {
                        // Without series 2, each layer text is written as it is, followed by one
                        // newline.
                        foreach (var gCodeLayer in GCodeLayers)
                        {
                            streamWriter.Write(gCodeLayer);
                            streamWriter.Write('\n');
                        }
                    }

                    // The postfix is written with no trailing newline.
                    streamWriter.Write(postfix);
                }
                result = ms.ToArray();
            }

            return result;
        }

        /// <summary>
        /// Writes the task id line if one is given, then the raw GCodePrefix and the layers, each
        /// followed by a newline. It does none of the header rebuilding, time correction or
        /// tool-change processing of the other overload.
        /// </summary>
        public byte[] GetFileData(Guid? taskId)
        {
            using (var ms = new MemoryStream())
            {
                using (var streamWriter = new StreamWriter(ms))
                {
                    if (taskId != null)
                    {
                        streamWriter.Write(";TID: " + taskId.ToString());
                        streamWriter.Write('\n');
                    }
                    streamWriter.Write(GCodePrefix);
                    streamWriter.Write('\n');
                    foreach (var gCodeLayer in GCodeLayers)
                    {
                        streamWriter.Write(gCodeLayer);
                        streamWriter.Write('\n');
                    }
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Adds the eleven time fields of Estimates; the cast to int drops any fraction of the
        /// total.
        /// </summary>
        public int GetDuration()
        {
            return (int)(this.Estimates.TimeNone +
                this.Estimates.TimeInset0 +
                this.Estimates.TimeInsetX +
                this.Estimates.TimeSkin +
                this.Estimates.TimeSupport +
                this.Estimates.TimeSkirt +
                this.Estimates.TimeInfill +
                this.Estimates.TimeSupportInfill +
                this.Estimates.TimeTravel +
                this.Estimates.TimeRetract +
                this.Estimates.TimeSupportInterface);
        }
    }
}
