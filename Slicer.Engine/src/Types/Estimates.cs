/*
 * Holds one value in seconds per kind of path. EngineRunner fills it field by field from the
 * engine's PrintTimeMaterialEstimates message, so a time the engine does not report keeps the
 * message's default of zero.
 */
namespace Slicer.Engine.Types
{
    /// <summary>
    /// Seconds the engine estimates for each kind of path.
    /// </summary>
    public class Estimates
    {
        public float TimeNone { get; set; }
        public float TimeInset0 { get; set; }
        public float TimeInsetX { get; set; }
        public float TimeSkin { get; set; }
        public float TimeSupport { get; set; }
        public float TimeSkirt { get; set; }
        public float TimeInfill { get; set; }
        public float TimeSupportInfill { get; set; }
        public float TimeTravel { get; set; }
        public float TimeRetract { get; set; }
        public float TimeSupportInterface { get; set; }
    }
}
