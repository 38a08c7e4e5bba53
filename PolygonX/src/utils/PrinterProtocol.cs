using System;
using System.Collections.Generic;

// The network printer protocol in one place: the codes, field widths and values that both ends
// use. This file is compiled into the program and into the printer stand-in (stubs/PrinterStandIn).
// The codes that Printer.cs checks in the replies (0x01..0x07, 0x11..0x14, 0x18, 0x24) are the
// device's; the others, the name widths and the enum values are chosen here.
namespace PolygonX.view.utils
{
    public static partial class Utils
    {
        public const byte PCODE_GET_PRINTER_STATE = 0x01;
        public const byte PCODE_PRINT_LIST_GET_PLAYLISTS = 0x02;
        public const byte PCODE_PRINT_LIST_GET_PLAYLISTS_STATE = 0x03;
        public const byte PCODE_PRINT_LIST_SET_ACTIVE_LIST = 0x04;
        public const byte PCODE_PRINT_LIST_DELETE_TASK = 0x05;
        public const byte PCODE_PRINT_LIST_INSERT_TASK = 0x06;
        public const byte PCODE_PRINT_LIST_START_TASK = 0x07;
        public const byte PCODE_STOP = 0x08;
        public const byte PCODE_PAUSE = 0x09;
        public const byte PCODE_RESUME = 0x0A;
        public const byte PCODE_SET_PRINTER_NAME = 0x0B;
        public const byte PCODE_START_SEARCH = 0x0C;
        public const byte PCODE_STOP_SEARCH = 0x0D;
        public const byte PCODE_PRINT_LIST_GET_ACTIVE_LIST_TASKS = 0x11;
        public const byte PCODE_PRINT_LIST_GET_ACTIVE_LIST = 0x12;
        public const byte PCODE_GET_FREE_SPACE_ON_USB_DRIVE = 0x13;
        public const byte PCODE_PRINT_LIST_DELETE_PLAYLIST = 0x14;
        public const byte PCODE_PRINT_LIST_RENAME_PLAYLIST = 0x15;
        public const byte PCODE_PRINT_LIST_RENAME_TASK = 0x16;
        public const byte PCODE_PRINT_LIST_PRINTS_QTY_CHANGE = 0x17;
        public const byte PCODE_PRINT_LIST_INSERT_TASK_EX = 0x18;
        public const byte PCODE_PRINT_LIST_RESET = 0x19;
        public const byte CMD_PCODE_PRINT_PARAM_SET = 0x20;
        public const byte PCODE_CLEAN_FS = 0x24;

        public const int GUID_BIN_SIZE = 16;
        public const int TASK_FILE_NAME_SIZE = 64;
        public const int PLAYLIST_FILE_NAME_SIZE = 64;

        /// <summary>
        /// The name of the list every printer holds and that cannot be deleted.
        /// </summary>
        public const string BaseListName = "BASE";

        /// <summary>
        /// Device error codes and the Trans keys of their texts.
        /// </summary>
        public static readonly Dictionary<int, string> ErrorsList = new Dictionary<int, string>
        {
            { 1, "ERR_NOZZLE1_TEMP" },
            { 2, "ERR_NOZZLE2_TEMP" },
            { 3, "ERR_BED_TEMP" },
            { 4, "ERR_FILAMENT_OUT" },
            { 5, "ERR_DOOR_OPEN" },
            { 6, "ERR_USB_DRIVE" },
        };

        public static readonly Dictionary<string, byte> SpeedPresetStringToIndex = new Dictionary<string, byte>
        {
            { "Slow", 0 },
            { "Normal", 1 },
            { "Fast", 2 },
        };

        /// <summary>
        /// Guid.ToByteArray keeps the first three fields little-endian; the wire carries a GUID in
        /// RFC 4122 order. The swap is its own inverse, so FromBinaryToGUID undoes it.
        /// </summary>
        public static byte[] Convert(byte[] guid)
        {
            byte[] result = (byte[])guid.Clone();
            Array.Reverse(result, 0, 4);
            Array.Reverse(result, 4, 2);
            Array.Reverse(result, 6, 2);
            return result;
        }

        public static Guid FromBinaryToGUID(byte[] binary)
        {
            return new Guid(Convert(binary));
        }
    }

    public enum ExchangeState
    {
        NoAnswer,
        AnswerRevision_0,
        AnswerRevision_1,
        WrongPacketLength,
        AnswerWrongRevision,
        WrongAnswerCode,
        WrongFrameFormat,
        ExceptionInParse,
    }

    /// <summary>
    /// The device's own state value, passed through as sent.
    /// </summary>
    public enum NetPrinterState
    {
    }

    [Flags]
    public enum NetPrinterStatus : uint
    {
        npsInitialState = 0,
        npsPrintPaused = 1,
        npsMainPrint = 2,
        npsPrintDone = 3,
        npsPrintProblem = 4,
        npsWaitUser = 5,
        npsAdjectiveWarning = 6,
        npsCriticalError = 7,
        npsWaitNewTask = 8,
        npsService = 9,
        npsUpdateDownload = 10,
        npsConnectionError = 0x80000000,
    }

    public enum IPCResult
    {
        IPC_RES_OK = 0,
        IPC_RES_ERROR = 1,
    }

    public enum PQIStateType : ushort
    {
        pqiTFTPQueueWaiting = 0,
        pqiReady = 1,
        pqiPrinting = 2,
        pqiPaused = 3,
        pqiPrinted = 4,
    }

    public enum PrintListTaskType : ushort
    {
        PLGXKissType = 0,
    }

    [Flags]
    public enum SetPrintParamFlag : uint
    {
    }
}
