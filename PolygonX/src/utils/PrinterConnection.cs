namespace PolygonX.view.utils
{
    /// <summary>
    /// The main window's printer connection; Main only creates it.
    /// </summary>
    public class PrinterConnection
    {
    }
}
