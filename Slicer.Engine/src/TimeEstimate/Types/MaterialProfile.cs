/*
 * Per-material values for time estimation: minimum layer time, retract and unretract length and
 * speed, and z-hop height.
 */
using Slicer.Engine.Settings;
using Slicer.Engine.Settings.IniFile;

namespace Slicer.Engine.TimeEstimate.Types
{
    public class MaterialProfile
    {
        public string Name { get; set; }

        public int MinLayerTime { get; set; }

        public float RetractLength { get; set; }
        public int RetractSpeed { get; set; }

        /// <summary>
        /// This is the extra length on unretract, separate from RetractLength.
        /// </summary>
        public float UnRetractAdditionalLength { get; set; }
        public int UnRetractSpeed { get; set; }

        public float ZHopHeight { get; set; }
    }
}
