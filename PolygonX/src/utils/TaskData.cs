using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using PolygonX.view.VelraNixCommon;
using Slicer.Engine.TimeEstimate;
using Slicer.Engine.TimeEstimate.Types;

namespace PolygonX.model
{
    /// <summary>
    /// Number format of the numbers written into and read from g-code: "." as the separator.
    /// </summary>
    public static class GCode
    {
        public static readonly NumberFormatInfo format = CultureInfo.InvariantCulture.NumberFormat;
    }
}

namespace PolygonX.view.utils
{
    /// <summary>
    /// Raised by the task editor when what the job preview shows has changed.
    /// </summary>
    public delegate void ContentChangedEvent();

    /// <summary>
    /// Receives what SetContentThread read from a task file.
    /// </summary>
    public delegate void SetContentThreadCallback(List<GCodeShort> lines, List<uint> pauseList, PathTimeElapsedClass pathTimeElapsed, RecTaskParams taskParams, LoadGCodeStatus warning, bool headerParsed);

    public delegate void SetProgressInfoDelegate(NavigationMode mode, int value, ProgressID id, string uuid);

    public enum LoadGCodeStatus
    {
        isOk,
        isOutOfMemory
    }

    public static class GCodeCompressed
    {
        /// <summary>
        /// Encoding of the command text held by GCodeShort.
        /// </summary>
        public static Encoding enc = Encoding.UTF8;
    }

    /// <summary>
    /// One movement command of a task, kept as bytes, with the layer it belongs to. A layer
    /// command "M532 L&lt;n&gt;" gives its own layer; other commands get theirs from the reader.
    /// </summary>
    public class GCodeShort
    {
        public byte[] text;
        public bool hasLayer;
        public int layer { get; set; }

        public GCodeShort(byte[] text)
        {
            this.text = text;
            string[] words = GCodeCompressed.enc.GetString(text).Split(';')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 1 && words[0].ToUpperInvariant() == "M532")
            {
                string l = words.FirstOrDefault(w => char.ToUpperInvariant(w[0]) == 'L');
                int n;
                if (l != null && int.TryParse(l.Substring(1), out n))
                {
                    hasLayer = true;
                    layer = n;
                }
            }
        }
    }

    /// <summary>
    /// Print-time and material statistics of a loaded task with its parameters.
    /// </summary>
    public class PathTimeElapsedClass
    {
        public TaskParamsClass TaskParams = new TaskParamsClass();
        /// <summary>
        /// Stored times of the four speed presets; -1 where the file gives none.
        /// </summary>
        public int[] TaskTime = { -1, -1, -1, -1 };
        public float[] FilamentLength = new float[2];
        public float[] FilamentVolume = new float[2];
        public float JumpPath, PillarPath, RaftPath, SupportInrfPath, SupportPath, PerimeterPath, LoopPath, SolidPath,
            SparseInfillPath, StackedSparseInfillPath, RetractPath, CrownPath, PrimePillarPath, PausePoint, ExtruderWarmUp;
        public int SwitchCount;
    }

    /// <summary>
    /// The slicing parameters a task file carries in its header.
    /// </summary>
    public class TaskParamsClass
    {
        public PrinterType PrinterType = PrinterType.None;
        /// <summary>
        /// Series-2 estimate per print mode; null until estimated or read from the file.
        /// </summary>
        public Dictionary<RenveraPrintMode, TimeEstimateSeries2> TimeEstimate;
        public bool VelraNixStyle;
        public Dictionary<string, PresetsValueItem> Global;
        public Dictionary<int, Dictionary<string, PresetsValueItem>> Extruders;
        public Dictionary<string, Dictionary<string, PresetsValueItem>> Local;
        public int TaskType, PolygonBuild, ActiveSoplo;
        public int[] SoplosType = new int[2];
        public int[] Speed = new int[4];
        public float LayerHeight, FirstLayerHeight, LayerWidth, InfillLayerWidth, SeamDepth, SeamGap, ZGap, MainXYGap, ZBand,
            SupportInflate, InterfaceLinesWidth, InterfaceLinesGap, XYGap, BrimDia, BrimGap, SkinWidth, PerimetersCount;
        public int SparseInfill, Infill, SeamJitter, SeamAlignment, SupportDensity, SupportAngle, InterfaceLinesAngle,
            AdhesionType, InfillPattern;
        public bool SeamHide, Support, Soluble, Optimum, Raft, CustomSupport;
    }

    /// <summary>
    /// What the task queue keeps of a task file: its preview and who made it.
    /// </summary>
    public class ShortTaskParamsClass
    {
        public Bitmap Icon;
        public int UserType;
        public Guid Guid;
    }

    /// <summary>
    /// The task's identity and the material and speed recommended with it.
    /// </summary>
    public class RecTaskParams : ShortTaskParamsClass
    {
        public bool UseRecParams;
        /// <summary>
        /// True when the file has the counted (v2) header blocks.
        /// </summary>
        public bool NewParamsType;
        /// <summary>
        /// Index of the speed preset (the editor's speed combo).
        /// </summary>
        public int RecSpeed;
        public Filament RecFil1 = new Filament();
        public Filament RecFil2 = new Filament();
    }

    /// <summary>
    /// Series-2 print-time estimate of one print mode, per extruder (keys 0 and 1 always exist).
    /// </summary>
    public class TimeEstimateSeries2
    {
        public Dictionary<int, double> Durations = new Dictionary<int, double> { { 0, 0 }, { 1, 0 } };
        public Dictionary<int, uint> Switches = new Dictionary<int, uint> { { 0, 0 }, { 1, 0 } };
        public Dictionary<int, uint> Retracts = new Dictionary<int, uint> { { 0, 0 }, { 1, 0 } };
        public Dictionary<int, uint> ZHops = new Dictionary<int, uint> { { 0, 0 }, { 1, 0 } };
        public double ExtraTime;

        public TimeEstimateSeries2()
        {
        }

        public TimeEstimateSeries2(TimeEstimateResult r)
        {
            for (int e = 0; e < r.extruder_count; e++)
            {
                Durations[e] = r.durations[e].Sum();
                Switches[e] = r.tool_change_count[e];
                Retracts[e] = r.retract_count[e];
                ZHops[e] = r.zhopp_count[e];
            }
            ExtraTime = r.extra_time;
        }
    }

    public enum FileQueueNodeType
    {
        PrintListNode,
        PrintListItemNode,
        TaskFileNode
    }

    /// <summary>
    /// Tag of a node of the local task queue.
    /// </summary>
    public class FileQueueNodeParams
    {
        public FileQueueNodeType NodeType;
        public string FileName;
        public string TaskName { get; set; }
        public ShortTaskParamsClass TaskParams;
        public int TaskCopiesCount;
    }

    /// <summary>
    /// The change to the task queue that Main.SendQueueNodeChangerMessage reports.
    /// </summary>
    public enum QueueNodeChangerMode
    {
        qncmNewNode,
        qncmDeleteNode,
        qncmRenameNode,
        qncmRearrangeNode,
        qncmPrintListOperation
    }

    public static class CommonUtil
    {
        /// <summary>
        /// The strings as one text, a line each.
        /// </summary>
        public static string GetString(List<string> lines)
        {
            return string.Join(Environment.NewLine, lines);
        }
    }
}
