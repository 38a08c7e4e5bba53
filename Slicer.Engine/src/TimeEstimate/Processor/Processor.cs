namespace Slicer.Engine.TimeEstimate.Processor
{
    /// <summary>
    /// Firmware motion constants of the estimate. The printers' own values are not in the
    /// repository: these are plain stand-in values, shared by every printer type, kept in this
    /// one place.
    /// </summary>
    public static class Processor
    {
        /// <summary>Steps per mm of the CoreXY motors.</summary>
        public const float SPM_XY = 80f;
        /// <summary>Steps per mm of the bed (Z).</summary>
        public const float SPM_Z = 400f;
        /// <summary>Steps per mm of filament.</summary>
        public const float SPM_E = 100f;

        /// <summary>Share of the computed peak speed that the planner uses.</summary>
        public const float MOTION_LINEAR = 0.9f;
        public const float MOTION_LINEAR_SD = 0.9f;
        /// <summary>Corner speed (mm/s) before the corner factor.</summary>
        public const float MOTION_VCOS_MAX = 20f;

        /// <summary>Z motion: start, end, cruise speed (mm/s) and acceleration (mm/s²).</summary>
        public const float BED_SERVICE_V0 = 2f;
        public const float BED_SERVICE_VK = 2f;
        public const float BED_SERVICE_VLIN = 10f;
        public const float BED_SERVICE_AACC = 100f;

        /// <summary>Speed limits of printing moves (mm/s).</summary>
        public const float EXTRUDER_MAX_SPEED = 300f;
        public const float GCODE_EXTRUDER_MIN_SPEED = 5f;
    }
}
