using System;
using System.Collections.Generic;
using System.Net;

namespace PolygonX.view.utils
{
    public static partial class Utils
    {
        /// <summary>
        /// The environment variable POLYGONX_PRINTER_NET (an IPv4 address, e.g. 127.0.0.1): when
        /// set, printer discovery binds only that address and sends its request there instead of
        /// broadcasting, and a printer with no stored address is looked for there.
        /// </summary>
        public static IPAddress PrinterNet =>
            IPAddress.TryParse(Environment.GetEnvironmentVariable("POLYGONX_PRINTER_NET") ?? "", out IPAddress net) ? net : null;

        public static string DefaultPrinterIP => PrinterNet?.ToString() ?? "192.168.1.1";
    }

    public delegate void PrinterFoundHandler(object sender, Printer printer);

    public delegate void UsedPrintersListChanged(List<PrinterItem> printers);

    public enum ConfigFormMode
    {
        cfmPrinters,
        cfmNetwork,
    }

    /// <summary>
    /// How a printer tile (PrinterNetControl) shows its printer: the full tile adds the job's
    /// progress and the temperatures to the name and status.
    /// </summary>
    public enum PNCMode
    {
        pncmFull,
        pncmCompact,
    }

    /// <summary>
    /// A task in a printer's print list.
    /// </summary>
    public class PrinterQueueItem : PrintListBaseItem
    {
    }

    /// <summary>
    /// A speed preset sent with the print parameters: its name (a key of
    /// Utils.SpeedPresetStringToIndex) and its values.
    /// </summary>
    public class SpeedPresetParamsClass
    {
        public string PresetName { get; set; }
        public List<float> Values { get; } = new List<float>();

        public byte[] ToBinary()
        {
            List<byte> result = new List<byte>();
            foreach (float value in Values)
                result.AddRange(BitConverter.GetBytes(value));
            return result.ToArray();
        }
    }
}
