/*
 * Holds the print-area size of one printer model in mm and resets it from a PrinterType. The
 * fields start as a 200 mm cube with the bed origin at zero, and SetDimensions overwrites only
 * width, depth and height, never BedLeft or BedFront.
 */
namespace PolygonX.view.utils
{
    /// <summary>
    /// The print area of the selected printer model, in mm.
    /// </summary>
    public class PrinterSettings
    {
        public float BedLeft = 0;
        public float BedFront = 0;
        public float PrintAreaWidth = 200;
        public float PrintAreaDepth = 200;
        public float PrintAreaHeight = 200;

        public void SetDimensions(PrinterType type)
        {
            switch (type)
            {
                case PrinterType.DesignerXL:
                case PrinterType.DesignerXLPro:
                case PrinterType.DesignerXL2:
                case PrinterType.DesignerXLPro2:
                    // DesignerXL gives 360 x 360 x 600 mm.
                    PrintAreaWidth = 360;
                    PrintAreaDepth = 360;
                    PrintAreaHeight = 600;
                    break;
                case PrinterType.Designer:
                case PrinterType.DesignerPRO:
                case PrinterType.DesignerPRO250:
                case PrinterType.DesignerClassic:
                case PrinterType.DesignerClassicAdv:
                    PrintAreaWidth = 200;
                    PrintAreaDepth = 200;
                    PrintAreaHeight = 180;
                    break;
                // Every model not listed, PrinterType.None included, falls back to the 200 mm cube
                // the fields start with.
                default:
                    PrintAreaWidth = 200;
                    PrintAreaDepth = 200;
                    PrintAreaHeight = 200;
                    break;
            }
        }
    }
}
