namespace PolygonX.view.utils
{
    /// <summary>
    /// The Utils members the task files and the time estimate use.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The Series-2 models (their definition files are the "_s2_" ones).
        /// </summary>
        public static bool IsSeries2(this PrinterType type)
        {
            return type == PrinterType.DesignerX2 || type == PrinterType.DesignerXL2 || type == PrinterType.DesignerXPro2 || type == PrinterType.DesignerXLPro2;
        }

        /// <summary>
        /// The models with two nozzles.
        /// </summary>
        public static bool IsMultiNozzlePrinter(this PrinterType type)
        {
            return type == PrinterType.DesignerPRO250 || type == PrinterType.DesignerPRO || type == PrinterType.DesignerXPro || type == PrinterType.DesignerXLPro
                || type == PrinterType.DesignerXPro2 || type == PrinterType.DesignerXLPro2;
        }

        public static bool IsOneNozzlePrinter(this PrinterType type)
        {
            return !IsMultiNozzlePrinter(type);
        }
    }
}
