using System.Collections.Generic;
using System.Drawing;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Kinds of toolpath in a job, each drawn in its own colour in the job preview.
    /// </summary>
    public enum VelraNixMotionTypes
    {
        ExtLoops,
        IntLoops,
        Infill,
        TopBottomLayers,
        Support,
        SupportISP,
        SupportSISP,
        Adhesion,
        Bridges,
        Seam,
        SeamPoint
    }

    /// <summary>
    /// The colours of the 3D views: toolpaths by kind, models and toolpaths by nozzle (0 first, 1
    /// second). One instance, shared by the views and the colour boxes of the main window.
    /// </summary>
    public class MotionColors
    {
        private static MotionColors instance;

        public Dictionary<VelraNixMotionTypes, Color> ColorsByMotion = new Dictionary<VelraNixMotionTypes, Color>
        {
            { VelraNixMotionTypes.ExtLoops, Color.FromArgb(220, 60, 40) },
            { VelraNixMotionTypes.IntLoops, Color.FromArgb(240, 160, 40) },
            { VelraNixMotionTypes.Infill, Color.FromArgb(200, 200, 60) },
            { VelraNixMotionTypes.TopBottomLayers, Color.FromArgb(60, 170, 80) },
            { VelraNixMotionTypes.Support, Color.FromArgb(80, 160, 220) },
            { VelraNixMotionTypes.SupportISP, Color.FromArgb(60, 100, 200) },
            { VelraNixMotionTypes.SupportSISP, Color.FromArgb(140, 90, 200) },
            { VelraNixMotionTypes.Adhesion, Color.FromArgb(150, 150, 150) },
            { VelraNixMotionTypes.Bridges, Color.FromArgb(200, 80, 160) },
            { VelraNixMotionTypes.Seam, Color.FromArgb(250, 250, 250) },
            { VelraNixMotionTypes.SeamPoint, Color.FromArgb(30, 30, 30) }
        };

        public Color[] ColorsByNozzle = { Color.FromArgb(70, 140, 230), Color.FromArgb(240, 130, 40) };

        public static MotionColors GetInstance()
        {
            if (instance == null)
                instance = new MotionColors();
            return instance;
        }
    }
}
