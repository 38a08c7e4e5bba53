namespace PolygonX.view.utils
{
    /// <summary>
    /// Printer models. 0..11 index PrinterIconControl.PrinterTypeString, so their order is fixed.
    /// </summary>
    public enum PrinterType
    {
        None = -1,
        DesignerXPro = 0,
        DesignerPRO250 = 1,
        Designer = 2,
        DesignerX = 3,
        DesignerXL = 4,
        DesignerXLPro = 5,
        DesignerClassic = 6,
        DesignerClassicAdv = 7,
        DesignerX2 = 8,
        DesignerXL2 = 9,
        DesignerXPro2 = 10,
        DesignerXLPro2 = 11,
        Optimum = 12,
        DesignerPRO = 13,
        Series2 = 14
    }

    /// <summary>
    /// A printer model in use; the registry keeps the list as JSON ("PrintersList").
    /// </summary>
    public class PrinterItem
    {
        public PrinterType Type { get; set; }

        public override string ToString()
        {
            int index = (int)Type;
            return index >= 0 && index < PrinterIconControl.PrinterTypeString.Length ? PrinterIconControl.PrinterTypeString[index] : Type.ToString();
        }
    }
}
