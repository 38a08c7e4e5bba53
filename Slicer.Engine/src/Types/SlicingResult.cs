/*
 * Types that describe a slice's outcome. SlicingResult pairs an exit code with a SliceResult.
 * SliceTaskStats holds per-task counts, layer heights and a list of per-extruder stats. Each
 * SliceExtruderStats lists durations per profile.
 */
using System.Collections.Generic;

namespace Slicer.Engine.Types
{
    public class SlicingResult
    {
        public int ExitCode { get; set; }
        public SliceResult SliceResult { get; set; }
    }

    public class SliceTaskStats
    {
        public string TaskId { get; set; }
        public int ExtruderUsedCount { get; set; }
        /// <summary>
        /// Number of extruder in total.
        /// </summary>
        public int ExtruderTotalCount { get; set; }
        public int ExtruderStart { get; set; }
        public int ZHoppCount { get; set; }
        public int RetractCount { get; set; }

        public float LayerHeight { get; set; }
        public float FirstLayerHeight { get; set; }

        /// <summary>
        /// Nothing here creates this list, so it is null until assigned.
        /// </summary>
        public List<SliceExtruderStats> ExtruderStats { get; set; }
    }

    public class SliceExtruderStats
    {
        public int Extruder { get; set; }
        public bool IsUsed { get; set; }
        public float NozzleSize { get; set; }
        public float FilamentVolume { get; set; }
        public List<SliceProfileDurationStats> DurationStats { get; set; }
    }

    public class SliceProfileDurationStats
    {
        /// <summary>
        /// The profile is a plain int here, not the SpeedProfile type.
        /// </summary>
        public int Profile { get; set; }
        /// <summary>
        /// This is an int, so it holds whole seconds.
        /// </summary>
        public int DurationSec { get; set; }
    }
}
