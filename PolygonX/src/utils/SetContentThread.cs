/*
 * Loads a sliced print task file on a worker thread and hands the parsed result to the UI thread.
 * ThreadProc reads the file once, line by line. Lines not starting with ';' become GCodeShort
 * commands tagged with a layer number. Comment lines before the first command are gathered as a
 * header and passed to ParseHeader once the ";POLYGON_END_PARAMS" line arrives; ParseHeader sends
 * common parameter lines on to SetTaskParams. Comment lines after the first command fill path
 * statistics or VelraNix JSON presets. The static IsBusy flag is shared by every instance:
 * construction sets it and the end of ThreadProc clears it.
 */
using Newtonsoft.Json;
using PolygonX.model;
using PolygonX.view.VelraNixCommon;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PolygonX.view.utils
{
    /// <summary>
    /// One instance serves one load. Its fields are filled while ThreadProc runs and are handed to
    /// the callback together at the end.
    /// </summary>
    internal class SetContentThread
    {
        /// <summary>
        /// Static, so a single flag covers every instance. Each constructor sets it to true and
        /// each ThreadProc clears it in its finally block.
        /// </summary>
        public static bool IsBusy;
        /// <summary>
        /// Path opened by ThreadProc. ReadTaskParams passes null here and never calls ThreadProc.
        /// </summary>
        private string name;
        /// <summary>
        /// Becomes true only when a ";POLYGON_END_PARAMS" line is collected. It also stops further
        /// header collection and is passed as the callback's last argument.
        /// </summary>
        private bool _headerParsed;
        /// <summary>
        /// Stays isOk unless ThreadProc catches an OutOfMemoryException.
        /// </summary>
        private LoadGCodeStatus _warning;
        /// <summary>
        /// Commands in file order. ThreadProc also uses its Count to tell header comments (list
        /// empty) from trailing comments (list non-empty).
        /// </summary>
        private List<GCodeShort> lines;
        /// <summary>
        /// Layer numbers taken from ";PAUSE_POLYGON_LAYER=" lines, in the order they appear. A
        /// value that fails to parse is added as 0.
        /// </summary>
        private List<uint> pauseList;
        /// <summary>
        /// Receives task times, filament figures, per-path statistics and the TaskParams that
        /// ParseHeader and SetTaskParams fill.
        /// </summary>
        private PathTimeElapsedClass pathTimeElapsed;
        /// <summary>
        /// Holds the task Guid, the recommended speed and filaments, and the NewParamsType flag
        /// that records which header layout was found.
        /// </summary>
        private RecTaskParams taskParams;
        private SetContentThreadCallback _callback;
        private SetProgressInfoDelegate _progressDelegate;

        public SetContentThread(string filename, SetContentThreadCallback callbackDelegate, SetProgressInfoDelegate progressDelegate, Guid guid)
        {
            this.name           = filename;
            this._warning       = LoadGCodeStatus.isOk;
            this._callback      = callbackDelegate;
            this._progressDelegate = progressDelegate;
            this.lines          = new List<GCodeShort>();
            this.pauseList      = new List<uint>();
            this.pathTimeElapsed = new PathTimeElapsedClass();
            this.taskParams     = new RecTaskParams();
            // Recommended parameters start out unused. Only a ";renveraPrintSpeed=" line turns them
            // on, and a filament line that fails to import turns them off again.
            this.taskParams.UseRecParams = false;
            this.taskParams.NewParamsType = false;
            // The caller's guid is the default. A ";TID: " line in a service header section
            // replaces it, with Guid.Empty if that line fails to parse.
            this.taskParams.Guid = guid;
            this._headerParsed  = false;
            // Set during construction, so even a reader built only to parse a header changes the
            // shared flag. ReadTaskParams undoes that.
            IsBusy              = true;
        }

        /// <summary>
        /// The parameters of a task file's header lines alone (the task base's printer type and
        /// nozzle rows), read as a load reads them; IsBusy stays as it was.
        /// </summary>
        public static TaskParamsClass ReadTaskParams(List<string> header)
        {
            // The constructor sets IsBusy to true as a side effect. Saving and restoring it around
            // the call keeps this helper from changing the state of a load that is, or is not,
            // running.
            bool busy = IsBusy;
            SetContentThread reader = new SetContentThread(null, null, null, Guid.Empty);
            IsBusy = busy;
            // Only pathTimeElapsed.TaskParams is returned. The recommended parameters, Guid and
            // pause layers that ParseHeader also fills are discarded with the reader.
            reader.ParseHeader(header);
            return reader.pathTimeElapsed.TaskParams;
        }

        /// <summary>
        /// Parses the collected header in one of two layouts. If a ";LINES_COUNT_PARAMS=n" marker
        /// is found, the header is read as counted sections, each introduced by a marker giving the
        /// number of lines that follow it. Otherwise every line is scanned in a single pass.
        /// </summary>
        private void ParseHeader(List<string> sb)
        {
            // Section start indexes begin at -1, meaning the marker was not seen. Counts begin at
            // 0.
            int imgLineCount = -1;
            int imgHLineCount = 0;
            int firtsHeaderSecLine = -1;
            int firtsHeaderSecLineCount = 0;
            int firtsHeaderParamLine = -1;
            int firtsHeaderParamLineCount = 0;

            //============ Check v2 Header

            if (sb.Count > 0)
            {
                for(int i = 0; i < sb.Count; i++)
                {
                    string line = sb[i];
                    // Markers are matched by Contains, but each value is taken from a fixed
                    // offset, everything after the marker's length. The marker is therefore
                    // expected at the very start of its line.
                    if (line.Contains(";LINES_COUNT"))    
                    {
                        if (line.Contains(";LINES_COUNT_SERVICE="))
                        {
                            string sub = sb[i].Substring(";LINES_COUNT_SERVICE=".Length);
                            int COUNT = 0;
                            // If the count fails to parse it stays 0, so the section is treated as
                            // empty and no lines are skipped.
                            int.TryParse(sub, out COUNT);
                            firtsHeaderSecLine = i;
                            firtsHeaderSecLineCount = COUNT;
                            i = i + firtsHeaderSecLineCount;
                        }
                        else if (line.Contains(";LINES_COUNT_IMAGE="))
                        {
                            string sub = sb[i].Substring(";LINES_COUNT_IMAGE=".Length);
                            int COUNT = 0;
                            int.TryParse(sub, out COUNT);
                            imgLineCount = i;
                            imgHLineCount = COUNT;
                            i = i + imgHLineCount;
                        }
                        else if (line.Contains(";LINES_COUNT_PARAMS="))
                        {
                            string sub = sb[i].Substring(";LINES_COUNT_PARAMS=".Length);
                            int COUNT = 0;
                            int.TryParse(sub, out COUNT);
                            // This flag alone selects the counted-section branch below. A service
                            // section is ignored when no params marker follows it.
                            this.taskParams.NewParamsType = true;
                            firtsHeaderParamLine = i;
                            firtsHeaderParamLineCount = COUNT;
                            // The params section ends the search, so any marker after it is never
                            // looked at.
                            break;
                        }
                    }
                }

                if (this.taskParams.NewParamsType)
                {
                    if (firtsHeaderSecLine >= 0)
                    {
                        // Reads exactly the declared number of lines after the marker. The count
                        // must not exceed the lines that actually follow, or indexing sb throws.
                        for (int i = 0; i < firtsHeaderSecLineCount; i++)
                        {
                            string line = sb[i + firtsHeaderSecLine + 1];
                            // Keys in this chain are exclusive: each line is checked until its
                            // first match, so a line sets at most one value.
                            if (line.Contains(";TID: "))
                            {
                                string sub = line.Substring(";TID: ".Length);
                                Guid guid;
                                if (Guid.TryParse(sub, out guid))
                                {
                                    taskParams.Guid = guid;
                                }
                                else
                                {
                                    taskParams.Guid = Guid.Empty;
                                }
                            }
                            else if (line.Contains(";TASK_TIME_POLYGON"))
                            {
                                // taskTimeElapsedMilliseconds[0]

                                string sub = line.Substring(";TASK_TIME_POLYGON_".Length, 1);
                                // The polygon index is the single character right after
                                // ";TASK_TIME_POLYGON_", and the time comes after that character
                                // and '='. Example: ";TASK_TIME_POLYGON_1=3600" gives index 1 and
                                // t 3600. A non-digit index parses as 0.
                                int index = 0;
                                int.TryParse(sub, out index);
                                sub = line.Substring(";TASK_TIME_POLYGON_x=".Length);
                                int t = 0;
                                int.TryParse(sub, out t);

                                // The index is not range-checked, so it must fit the TaskTime
                                // array.
                                this.pathTimeElapsed.TaskTime[index] = t;
                            }
                            else if (line.Contains(";FIL_LENGTH_POLYGON"))
                            {
                                // filament_used_mm

                                string sub = line.Substring(";FIL_LENGTH_POLYGON_".Length, 1);
                                // Same layout as the task time lines. Example:
                                // ";FIL_LENGTH_POLYGON_0=1520" stores 1520 at index 0. The value
                                // is parsed as an int.
                                int index = 0;
                                int.TryParse(sub, out index);

                                sub = line.Substring(";FIL_LENGTH_POLYGON_x=".Length);
                                int t = 0;
                                int.TryParse(sub, out t);

                                this.pathTimeElapsed.FilamentLength[index] = t;
                            }
                            else if (line.Contains(";renveraPrintSpeed="))
                            {
                                string sub = line.Substring(";renveraPrintSpeed=".Length);
                                int speed = 0;
                                // A speed that fails to parse is stored as 0, and the recommended
                                // parameters are still switched on.
                                int.TryParse(sub, out speed);
                                taskParams.RecSpeed = speed;
                                // Order of lines matters. A failed filament line before this one
                                // is overridden, because this sets the flag back to true. A failed
                                // filament line after it leaves the flag false.
                                taskParams.UseRecParams = true;
                            }
                            else if (line.Contains(";renveraFilament1"))
                            {
                                // Filament.ImportFilament parses the whole line. Only on success
                                // is the filament kept; on failure the previous RecFil1 value is
                                // left unchanged.
                                Filament fil = new Filament();
                                if (fil.ImportFilament(line))
                                {
                                    taskParams.RecFil1 = fil;
                                }
                                else
                                {
                                    taskParams.UseRecParams = false;
                                }
                            }
                            else if (line.Contains(";renveraFilament2"))
                            {
                                Filament fil = new Filament();
                                if (fil.ImportFilament(line))
                                {
                                    taskParams.RecFil2 = fil;
                                }
                                else
                                {
                                    taskParams.UseRecParams = false;
                                }
                            }
                            else if (line.Contains(";PAUSE_POLYGON_LAYER="))
                            {
                                // Repeated pause lines each add one entry, duplicates included.
                                string sub = line.Substring(";PAUSE_POLYGON_LAYER=".Length);
                                uint pause = 0;
                                uint.TryParse(sub, out pause);
                                this.pauseList.Add(pause);
                            }
                        }
                    }

                    if (firtsHeaderParamLine >= 0)
                    {
                        // Lines in the params section before its first ";POLYGON" line are
                        // skipped. That line only picks the printer type and is not passed to
                        // SetTaskParams; every line after it is.
                        bool allowCommonParams = false;
                        for (int i = 0; i < firtsHeaderParamLineCount; i++)
                        {
                            string line = sb[i + firtsHeaderParamLine + 1];
                            
                            if (allowCommonParams)
                            {
                                SetTaskParams(line);
                            }
                            else if (line.Contains(";POLYGON"))
                            {
                                allowCommonParams = true;
                                // Contains is used, so a longer tag must be tested before any tag
                                // it contains. ";POLYGON_X_PRO" comes before ";POLYGON_X",
                                // ";POLYGON_XL_PRO" before ";POLYGON_XL" before ";POLYGON_X", and
                                // ";POLYGON_DESIGNER_CL" before ";POLYGON_DESIGNER". The
                                // ";POLYGON_S2_" tags do not contain ";POLYGON_X", so they are
                                // still reached.
                                if (line.Contains(";POLYGON_X_PRO"))
                                {
                                    // If no tag matches, PrinterType keeps its previous value.
                                    // ThreadProc sets it to None before reading.
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXPro;
                                }
                                else if (line.Contains(";POLYGON_PRO_250"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerPRO250;
                                }
                                else if (line.Contains(";POLYGON_DESIGNER_CL"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerClassic;
                                }
                                else if (line.Contains(";POLYGON_DESIGNER"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.Designer;
                                }
                                else if (line.Contains(";POLYGON_XL_PRO"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXLPro;
                                }
                                else if (line.Contains(";POLYGON_XL"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXL;
                                }
                                else if (line.Contains(";POLYGON_X"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerX;
                                }
                                else if (line.Contains(";POLYGON_S2_XL_PRO"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXLPro2;
                                }
                                else if (line.Contains(";POLYGON_S2_XL"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXL2;
                                }
                                else if (line.Contains(";POLYGON_S2_X_PRO"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXPro2;
                                }
                                else if (line.Contains(";POLYGON_S2_X"))
                                {
                                    pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerX2;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Legacy layout. Recommended parameters and pause layers are read only from
                    // lines before the first ";POLYGON" line, and common parameters only from
                    // lines after it.
                    bool get_renvera_pause_params = true;
                    bool allowCommonParams = false;
                    // Every collected header line is scanned, including the "; *** G-code Prefix
                    // ***" line that started collection.
                    foreach (string line in sb)
                    {
                        if (allowCommonParams)
                        {
                            SetTaskParams(line);
                        }
                        else if (line.Contains(";POLYGON"))
                        {
                            allowCommonParams = true;
                            // After this point, speed, filament and pause lines are no longer
                            // recognised; they reach SetTaskParams, which ignores them.
                            get_renvera_pause_params = false;
                            if (line.Contains(";POLYGON_X_PRO"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXPro;
                            }
                            else if (line.Contains(";POLYGON_PRO_250"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerPRO250;
                            }
                            else if (line.Contains(";POLYGON_DESIGNER_CL"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerClassic;
                            }
                            else if (line.Contains(";POLYGON_DESIGNER"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.Designer;
                            }
                            else if (line.Contains(";POLYGON_XL_PRO"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXLPro;
                            }
                            else if (line.Contains(";POLYGON_XL"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXL;
                            }
                            else if (line.Contains(";POLYGON_X"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerX;
                            }
                            else if (line.Contains(";POLYGON_S2_XL_PRO"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXLPro2;
                            }
                            else if (line.Contains(";POLYGON_S2_XL"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXL2;
                            }
                            else if (line.Contains(";POLYGON_S2_X_PRO"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerXPro2;
                            }
                            else if (line.Contains(";POLYGON_S2_X"))
                            {
                                pathTimeElapsed.TaskParams.PrinterType = PrinterType.DesignerX2;
                            }
                        }
                        else if (get_renvera_pause_params)
                        {
                            // Unlike the v2 branch, these are separate ifs rather than an else-if
                            // chain, so one line carrying several keys sets each of them.
                            if (line.Contains(";renveraPrintSpeed="))
                            {
                                string sub = line.Substring(";renveraPrintSpeed=".Length);
                                int speed = 0;
                                int.TryParse(sub, out speed);
                                taskParams.RecSpeed = speed;
                                taskParams.UseRecParams = true;
                            }
                            if (line.Contains(";renveraFilament1"))
                            {
                                Filament fil = new Filament();
                                if (fil.ImportFilament(line))
                                {
                                    taskParams.RecFil1 = fil;
                                }
                                else
                                {
                                    taskParams.UseRecParams = false;
                                }
                            }
                            if (line.Contains(";renveraFilament2"))
                            {
                                Filament fil = new Filament();
                                if (fil.ImportFilament(line))
                                {
                                    taskParams.RecFil2 = fil;
                                }
                                else
                                {
                                    taskParams.UseRecParams = false;
                                }
                            }
                            if (line.Contains(";PAUSE_POLYGON_LAYER="))
                            {
                                string sub = line.Substring(";PAUSE_POLYGON_LAYER=".Length);
                                uint pause = 0;
                                uint.TryParse(sub, out pause);
                                this.pauseList.Add(pause);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one common parameter line of the form key=value. Every key starts with
        /// ";POLYGON_" and ends with '=', so no key is contained in another; for example,
        /// ";POLYGON_SUPPORT=" does not match a ";POLYGON_SUPPORT_CUSTOM=" line. A value that fails
        /// to parse stores 0, or false for flags.
        /// </summary>
        private void SetTaskParams(string line)
        {
            // This is a separate if and is not part of the chain below, so the VelraNix flag is set
            // even on a line that also carries another key. ThreadProc relies on this flag to
            // switch the trailing comment handling to JSON collection.
            if (line.Contains(";POLYGONX2"))
            {
                pathTimeElapsed.TaskParams.VelraNixStyle = true;
            }
            if (line.Contains(";POLYGON_BUILD="))
            {
                // The value is the text between the first and second '='. A line with no '=' after
                // the key cannot occur here, because the key itself ends with '='.
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.PolygonBuild = value;

            }
            else if (line.Contains(";POLYGON_USER_TYPE="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.TaskType = value;
            }
            else if (line.Contains(";POLYGON_SOPLO1_TYPE="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SoplosType[0] = value;
            }
            else if (line.Contains(";POLYGON_SOPLO2_TYPE="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SoplosType[1] = value;
            }
            else if (line.Contains(";POLYGON_LAYER_HEIGHT="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                // Floats use GCode.format rather than the current culture, so the decimal
                // separator does not depend on the machine's settings.
                float.TryParse(parsedLine[1], System.Globalization.NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.LayerHeight = value;
            }
            else if (line.Contains(";POLYGON_FIRST_LAYER_HEIGHT="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], System.Globalization.NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.FirstLayerHeight = value;
            }
            else if (line.Contains(";POLYGON_SPARSE_INFILL="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SparseInfill = value;
            }
            else if (line.Contains(";POLYGON_INFILL_PERCENT="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Infill = value;
            }
            else if (line.Contains(";POLYGON_FEEDRATE_0="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Speed[0] = value;
            }
            else if (line.Contains(";POLYGON_FEEDRATE_1="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Speed[1] = value;
            }
            else if (line.Contains(";POLYGON_FEEDRATE_2="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Speed[2] = value;
            }
            else if (line.Contains(";POLYGON_FEEDRATE_3="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Speed[3] = value;
            }

            else if (line.Contains(";POLYGON_LAYER_WIDTH="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], System.Globalization.NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.LayerWidth = value;
            }
            else if (line.Contains(";POLYGON_INFILL_LAYER_WIDTH="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], System.Globalization.NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.InfillLayerWidth = value;
            }
            else if (line.Contains(";POLYGON_SEAM_DEPTH="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.SeamDepth = value;
            }
            else if (line.Contains(";POLYGON_SEAM_GAP="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.SeamGap = value;
            }
            else if (line.Contains(";POLYGON_SEAM_JITTER="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SeamJitter = value;
            }
            else if (line.Contains(";POLYGON_SEAM_ALIGNMENT="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SeamAlignment = value;
            }
            else if (line.Contains(";POLYGON_SEAM_HIDE="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                // Convert.ToBoolean on an int is true for any non-zero value. Example: "=2" gives
                // true, and "=0" or an unparseable value gives false.
                pathTimeElapsed.TaskParams.SeamHide = Convert.ToBoolean(value);
            }
            else if (line.Contains(";POLYGON_SUPPORT="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Support = Convert.ToBoolean(value);
            }
            else if (line.Contains(";POLYGON_SOLUBLE="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Soluble = Convert.ToBoolean(value);
            }
            else if (line.Contains(";POLYGON_OPTIMUM="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Optimum = Convert.ToBoolean(value);
            }
            else if (line.Contains(";POLYGON_RAFT="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.Raft = Convert.ToBoolean(value);
            }
            else if (line.Contains(";POLYGON_SUPPORT_CUSTOM="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.CustomSupport = Convert.ToBoolean(value);
            }
            else if (line.Contains(";POLYGON_ACTIVE_SOPLO="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.ActiveSoplo = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_DENSITY="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SupportDensity = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_ANGLE="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.SupportAngle = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_ZGAP="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.ZGap = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_MAINXYGAP="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.MainXYGap = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_ZBAND="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.ZBand = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_INFLATE="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.SupportInflate = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_ILA="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.InterfaceLinesAngle = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_ILW="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.InterfaceLinesWidth = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_ILG="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.InterfaceLinesGap = value;
            }
            else if (line.Contains(";POLYGON_SUPPORT_XYGAP="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.XYGap = value;
            }
            else if (line.Contains(";POLYGON_ADHEZION="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.AdhesionType = value;
            }
            else if (line.Contains(";POLYGON_ADHEZION_GAP="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.BrimGap = value;
            }
            else if (line.Contains(";POLYGON_ADHEZION_DIA="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.BrimDia = value;
            }
            else if (line.Contains(";POLYGON_SKIN_WIDTH="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                pathTimeElapsed.TaskParams.SkinWidth = value;
            }
            else if (line.Contains(";POLYGON_PERIMETERS_COUNT="))
            {
                string[] parsedLine = line.Split('=');
                float value = 0;
                float.TryParse(parsedLine[1], NumberStyles.Float, GCode.format, out value);
                // Parsed as a float, unlike the other count-like keys, which are parsed as ints.
                pathTimeElapsed.TaskParams.PerimetersCount = value;
            }
            else if (line.Contains(";POLYGON_INFILL_PATTERN="))
            {
                string[] parsedLine = line.Split('=');
                int value = 0;
                int.TryParse(parsedLine[1], out value);
                pathTimeElapsed.TaskParams.InfillPattern = value;
            }
            else if (line.Contains(";M1120") || line.Contains(";M1121"))
            {
                

                // The dictionary is created on the first such line, with one empty series for each
                // of the LQ, TQ and NQ modes. Later lines reuse it.
                if (pathTimeElapsed.TaskParams.TimeEstimate == null)
                {
                    pathTimeElapsed.TaskParams.TimeEstimate = new System.Collections.Generic.Dictionary<Slicer.Engine.TimeEstimate.Types.RenveraPrintMode, TimeEstimateSeries2>();
                    pathTimeElapsed.TaskParams.TimeEstimate.Add(Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeLQ, new TimeEstimateSeries2());
                    pathTimeElapsed.TaskParams.TimeEstimate.Add(Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeTQ, new TimeEstimateSeries2());
                    pathTimeElapsed.TaskParams.TimeEstimate.Add(Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeNQ, new TimeEstimateSeries2());
                }

                // Splitting on spaces with empty entries removed guarantees that each token has at
                // least one character, so section[0] below is always valid.
                string[] parsedLine = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int T = 0;
                int S = 0;
                int E = 0;
                int R = 0;
                int Z = 0;
                int P = 0;
                // Each token is a letter followed by an integer. The ';'-led command token and Q
                // are skipped, and unknown letters are ignored. Letters that are absent keep the
                // value 0. Example: ";M1120 T1 R12 Z3 E4" gives T=1, R=12, Z=3, E=4, and S and P
                // stay 0.
                foreach (string section in parsedLine)
                {
                    switch (section[0])
                    {
                        case ';':
                            continue;

                        case 'Q':
                            continue;

                        case 'T':
                            int.TryParse(section.Remove(0, 1), out T);
                            continue;

                        case 'S':
                            int.TryParse(section.Remove(0, 1), out S);
                            continue;

                        case 'R':
                            int.TryParse(section.Remove(0, 1), out R);
                            continue;

                        case 'Z':
                            int.TryParse(section.Remove(0, 1), out Z);
                            continue;

                        case 'E':
                            int.TryParse(section.Remove(0, 1), out E);
                            continue;

                        case 'P':
                            int.TryParse(section.Remove(0, 1), out P);
                            continue;

                        default:
                            break;
                    }
                }

                // M1120 writes the same counts at index T into all three modes, and resets
                // ExtraTime to 0 on every such line. The casts to uint are unchecked, so a
                // negative value wraps to a large count. M1121 instead stores P as a duration at
                // index T for the mode numbered S.
                if (line.Contains(";M1120"))
                {
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeLQ].Retracts[T] = (uint)R;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeLQ].ZHops[T] = (uint)Z;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeLQ].Switches[T] = (uint)E;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeLQ].ExtraTime = 0;

                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeTQ].Retracts[T] = (uint)R;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeTQ].ZHops[T] = (uint)Z;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeTQ].Switches[T] = (uint)E;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeTQ].ExtraTime = 0;

                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeNQ].Retracts[T] = (uint)R;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeNQ].ZHops[T] = (uint)Z;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeNQ].Switches[T] = (uint)E;
                    pathTimeElapsed.TaskParams.TimeEstimate[Slicer.Engine.TimeEstimate.Types.RenveraPrintMode.renveraPrintModeNQ].ExtraTime = 0;
                }
                else
                {
                    // S is cast directly to RenveraPrintMode. A value that does not match one of
                    // the three keys created above is not found in the dictionary. T must be a
                    // valid index into Durations.
                    pathTimeElapsed.TaskParams.TimeEstimate[(Slicer.Engine.TimeEstimate.Types.RenveraPrintMode)S].Durations[T] = (double)P;
                }
            }
        }

        /// <summary>
        /// Returns the sum of the four fields that follow the first ':'. Example: "; Perimeter
        /// Path: 1.5: 2.0: 0: 0" gives 1.5 + 2.0 + 0 + 0 = 3.5. Leading spaces are allowed by
        /// NumberStyles.Float, and a field that fails to parse adds 0. A line with fewer than four
        /// fields after the first ':' throws.
        /// </summary>
        private float GetExtrudersValues(string line)
        {
              float seconds = 0;
              string[] cleanline = line.Split(':');

              for (int i = 0; i < 4; i++)
              {
                  float value = 0;
                  float.TryParse(cleanline[1 + i], NumberStyles.Float, GCode.format, out value);
                  seconds += value;
              }

            return seconds;
        }

        /// <summary>
        /// Removes every character except digits and '.'. Example: " 1,234.5 mm" becomes "1234.5".
        /// Signs and exponent letters are dropped too, so "-2" becomes "2".
        /// </summary>
        private string CleanString(string phone)
        {
            // numbers and delimiter only
            Regex digitsOnly = new Regex(@"[^0-9.]");
            return digitsOnly.Replace(phone, "");
        }

        /// <summary>
        /// Reads the file line by line and routes each line by its position. Lines not starting
        /// with ';' are movement commands. Comment lines before the first command form the header.
        /// Comment lines after the first command are trailing statistics or VelraNix JSON. The
        /// finally block always hands the results over, even after running out of memory, and then
        /// sets IsBusy to false.
        /// </summary>
        public void ThreadProc()
        {
            try
            {
                // JSON text for the three VelraNix preset groups. It is built up across all
                // matching comment lines and deserialized once, after the whole file has been
                // read.
                string jsonVelraNixGlobal = string.Empty;
                string jsonVelraNixExtruders = string.Empty;
                string jsonVelraNixLocal = string.Empty;

                // While true, header comment lines are collected into first_sec. It starts true
                // when the first line carries a v2 or timing marker; otherwise the "; *** G-code
                // Prefix ***" line turns it on.
                bool clicLine = false;
                // Once set, all later trailing comments are parsed only as statistics lines. It is
                // never reset.
                bool getFilamentLine = false;

                pathTimeElapsed.SwitchCount = 0;

                // Reset so that a header without a recognised printer tag reports None.
                pathTimeElapsed.TaskParams.PrinterType = PrinterType.None;

                int perc = 0;
                int last_populated_perc = -1;
                int _layer = 0;
                List<string> first_sec = new List<string>();

                // Approximates bytes read as characters plus one newline per non-empty line. Empty
                // lines are skipped and the count is in characters, so progress is only an
                // estimate of the file length.
                int i_byte = 0;
                int newline_len = Environment.NewLine.Length;

                FileInfo fi = new FileInfo(name);
                long bytes_count = fi.Length;

                // ReadLines is lazy. FirstOrDefault opens the file to peek at the first line, and
                // the foreach below opens it again from the start, so the first line is processed
                // by the loop as well.
                IEnumerable<string> lineList = System.IO.File.ReadLines(name);

                string first_line = lineList.FirstOrDefault() ?? string.Empty;
                // A file that starts with one of these markers is treated as a header from its
                // very first line.
                if (first_line.Contains(";LINES_COUNT_SERVICE=") || first_line.Contains(";TASK_TIME_POLYGON"))
                {
                    clicLine = true;
                }

                foreach (var line in lineList)
                {
                    // Empty lines are skipped before anything else, so line[0] below is always
                    // valid. They are also left out of the progress count.
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    i_byte += line.Length;
                    i_byte += newline_len;
                    // Any line not starting with ';' is a command, wherever it appears.
                    if (line[0] != ';')
                    {
                        GCodeShort g = new GCodeShort(GCodeCompressed.enc.GetBytes(line));
                        // A command that names a layer makes it the current layer; a command that
                        // does not inherits the current one. Example: after a "; BEGIN_LAYER_"
                        // comment raises _layer from 3 to 4, the next command without its own
                        // layer is tagged 4.
                        if (g.hasLayer)
                        {
                            _layer = g.layer;
                        }
                        else
                        {
                            g.layer = _layer;
                        }
                        lines.Add(g);
                    }
                    else if (lines.Count > 0)
                    {
                        if (getFilamentLine)
                        {
                            // '>' is changed to ':' so that GetExtrudersValues can split
                            // statistics lines written with either separator.
                            string _line = line.Replace('>', ':');
                            // Every label is tested with its leading ": ", which keeps labels
                            // apart; for example, ": Jump Path" does not match "Destring/Wipe/Jump
                            // Path", and ": Sparse Infill Path" does not match "Stacked Sparse
                            // Infill Path". Each matched line continues the loop, which skips the
                            // progress update. i_byte has already grown, so the next update
                            // catches up.
                            if (_line.Contains(": Jump Path"))
                            {
                                this.pathTimeElapsed.JumpPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Pillar Path"))
                            {
                                this.pathTimeElapsed.PillarPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Raft Path"))
                            {
                                this.pathTimeElapsed.RaftPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Support Interface Path"))
                            {
                                this.pathTimeElapsed.SupportInrfPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Support (may Stack) Path"))
                            {
                                this.pathTimeElapsed.SupportPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Perimeter Path"))
                            {
                                this.pathTimeElapsed.PerimeterPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Loop Path"))
                            {
                                this.pathTimeElapsed.LoopPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Solid Path"))
                            {
                                this.pathTimeElapsed.SolidPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Sparse Infill Path"))
                            {
                                this.pathTimeElapsed.SparseInfillPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Stacked Sparse Infill Path"))
                            {
                                this.pathTimeElapsed.StackedSparseInfillPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Destring/Wipe/Jump Path"))
                            {
                                this.pathTimeElapsed.RetractPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Crown Path"))
                            {
                                this.pathTimeElapsed.CrownPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Prime Pillar Path"))
                            {
                                this.pathTimeElapsed.PrimePillarPath = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Pause Point"))
                            {
                                this.pathTimeElapsed.PausePoint = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains(": Extruder Warm-Up"))
                            {
                                this.pathTimeElapsed.ExtruderWarmUp = GetExtrudersValues(_line);
                                continue;
                            }
                            else if (_line.Contains("Ext 1 ="))
                            {
                                string[] sub = _line.Split('=');
                                sub = sub[1].Split('(');

                                float f = 0;
                                float.TryParse(CleanString(sub[0]), System.Globalization.NumberStyles.Float, GCode.format, out f);
                                this.pathTimeElapsed.FilamentLength[0] = f;

                                float.TryParse(CleanString(sub[1]), System.Globalization.NumberStyles.Float, GCode.format, out f);
                                this.pathTimeElapsed.FilamentVolume[0] = f;
                                continue;
                            }
                            else if (_line.Contains("Ext 2 ="))
                            {
                                string[] sub = _line.Split('=');
                                sub = sub[1].Split('(');

                                float f = 0;
                                float.TryParse(CleanString(sub[0]), System.Globalization.NumberStyles.Float, GCode.format, out f);
                                this.pathTimeElapsed.FilamentLength[1] = f;

                                float.TryParse(CleanString(sub[1]), System.Globalization.NumberStyles.Float, GCode.format, out f);
                                this.pathTimeElapsed.FilamentVolume[1] = f;
                                continue;
                            }
                        }
                        else
                        {
                            // For VelraNix-style files only the JSON parameter comments are
                            // collected. Layer and extruder-switch comments are not counted.
                            if (pathTimeElapsed.TaskParams.VelraNixStyle)
                            {
                                // Each matching line adds its text after the first space to the
                                // matching group. Example: ";PARAMS_GLOBAL {\"a\":1}" adds
                                // {"a":1}. Fragments are joined with no separator, so JSON split
                                // over several lines joins back together. A line with no space
                                // adds the whole line.
                                if (line.Contains(";PARAMS_"))
                                {
                                    if (line.Contains(";PARAMS_GLOBAL"))
                                    {
                                        jsonVelraNixGlobal += line.Substring(line.IndexOf(" ") + 1);
                                    }
                                    else if (line.Contains(";PARAMS_EXTRUDERS"))
                                    {
                                        jsonVelraNixExtruders += line.Substring(line.IndexOf(" ") + 1);
                                    }
                                    else if (line.Contains(";PARAMS_LOCAL"))
                                    {
                                        jsonVelraNixLocal += line.Substring(line.IndexOf(" ") + 1);
                                    }
                                }
                            }
                            else if (line.Contains("; BEGIN_LAYER_"))
                            {
                                // Only non-VelraNix files use these comments to advance the layer
                                // given to the commands that follow.
                                _layer++;
                            }
                            else if (line.Contains("; *** Selecting"))
                            {
                                // Each selecting comment counts as one extruder switch.
                                pathTimeElapsed.SwitchCount++;
                            }
                            else if (line.Contains("; Filament used per extruder:"))
                            {
                                getFilamentLine = true;
                            }
                        }
                    }
                    else if (_headerParsed == false)
                    {
                        // Once collection has started, every comment line is kept until the end
                        // marker, including lines ParseHeader will not use.
                        if (clicLine)
                        {
                            first_sec.Add(line);
                            if (line.Contains(";POLYGON_END_PARAMS"))
                            {
                                _headerParsed = true;
                                // Parses the header while the file is still being read, so the
                                // VelraNixStyle flag it may set applies to the trailing comments
                                // read afterwards. A file without this end marker never has its
                                // header parsed, and the callback receives false for the last
                                // argument.
                                ParseHeader(first_sec);
                            }
                        }
                        else if (line.Contains("; *** G-code Prefix ***"))
                        {
                            // A header in the legacy layout starts at this line, which is itself
                            // collected.
                            clicLine = true;
                            first_sec.Add(line);
                        }
                    }
                    // Computed in floating point and then truncated. Example: 250 of 1000 counted
                    // bytes gives 25. The estimate can pass 100 near the end, for example when the
                    // last line has no newline, so values above 100 are not reported.
                    perc = (int)(100f * i_byte / bytes_count);
                    if (last_populated_perc != perc)
                    {
                        if (perc <= 100)
                        {
                            // Progress is sent only when running off the UI thread.
                            // last_populated_perc is updated either way, so each percent value is
                            // handled at most once.
                            if (Main.main.InvokeRequired)
                            {
                                Main.main.Invoke(_progressDelegate, new Object[] { NavigationMode.nmTask, perc, ProgressID.PLG_FILE_READ, null });
                            }
                            last_populated_perc = perc;
                        }
                    }
                }

                // Runs only when ";POLYGONX2" was seen in the common parameters. Malformed JSON
                // throws from here; that exception is not caught below, but the finally block
                // still runs before it leaves ThreadProc.
                if (pathTimeElapsed.TaskParams.VelraNixStyle)
                {
                    pathTimeElapsed.TaskParams.Global = JsonConvert.DeserializeObject<Dictionary<string, PresetsValueItem>>(jsonVelraNixGlobal);
                    pathTimeElapsed.TaskParams.Extruders = JsonConvert.DeserializeObject<Dictionary<int, Dictionary<string, PresetsValueItem>>>(jsonVelraNixExtruders);
                    pathTimeElapsed.TaskParams.Local = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, PresetsValueItem>>>(jsonVelraNixLocal);
                }
            }
            catch (OutOfMemoryException)
            {
                // Commands read before memory ran out are still handed over, marked with
                // isOutOfMemory.
                this._warning = LoadGCodeStatus.isOutOfMemory;
            }
            finally
            {
                
                // The callback is called only when one was given and this runs off the UI thread.
                // Invoke waits until the UI thread has run the callback, so the list is handed
                // over before it is released below.
                if (this._callback != null && Main.main.InvokeRequired)
                {
                    Main.main.Invoke(this._callback, new Object[] { lines, pauseList, pathTimeElapsed, taskParams, this._warning, this._headerParsed });
                }
                // Drops this reader's reference only. The callback may still hold the same list.
                lines = null;
                // Cleared last, after the callback has returned, so a caller polling IsBusy sees
                // false only once the results have been delivered.
                IsBusy = false;
            }
        }
    }
}
