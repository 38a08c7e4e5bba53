using PolygonX.view.utils;

namespace PolygonX.model
{
    /// <summary>
    /// Bounds of a model, a part or the whole scene, with the extruder that prints it.
    /// </summary>
    public class STLInfo
    {
        public int extruder;
        public float xMax, xMin, yMax, yMin, zMax, zMin;

        public STLInfo(int extruder, float xMax, float xMin, float yMax, float yMin, float zMax, float zMin)
        {
            this.extruder = extruder;
            this.xMax = xMax;
            this.xMin = xMin;
            this.yMax = yMax;
            this.yMin = yMin;
            this.zMax = zMax;
            this.zMin = zMin;
        }

        /// <summary>
        /// True when the bounds, widened by offset on every side of the bed plane, lie on the
        /// print area and fit under its height.
        /// </summary>
        public static bool IsInsideTable(STLInfo info, PrinterSettings settings, float offset)
        {
            return info.xMin - offset >= settings.BedLeft && info.xMax + offset <= settings.BedLeft + settings.PrintAreaWidth
                && info.yMin - offset >= settings.BedFront && info.yMax + offset <= settings.BedFront + settings.PrintAreaDepth
                && info.zMax <= settings.PrintAreaHeight;
        }
    }
}
