/*
 * Defines the data carried for print lists, their tasks and printer status, and turns task-insert
 * requests into fixed-layout byte records. Both insert-task classes write their fields at a
 * running offset into a zeroed scratch buffer, then trim it to the bytes used. The extended form
 * appends a list GUID after the same layout. List task items can be wrapped as TasksQueueItem
 * objects, whose constructors fill unset fields with defaults.
 */
using PeldaVia.WebApi;
using System;
using System.Collections.Generic;
using System.Text;

namespace PolygonX.view.utils
{
    public class PrintListInsertTaskItem : PrintListBaseItem
    {
        public Guid GuidFrom { get; set; }
        public string TaskName { get; set; }
        public PrintListTaskType TaskType { get; set; }
        public uint TaskSize { get; set; }
        public ushort QtyToPrint { get; set; }
        public ushort QtyPrinted { get; set; }

        /// <summary>
        /// Record layout in order: source GUID, inherited Guid, a fixed-width name field of
        /// Utils.TASK_FILE_NAME_SIZE bytes, then type (2), size (4), quantity to print (2) and
        /// quantity printed (2). The total is 2 * GUID_BIN_SIZE + TASK_FILE_NAME_SIZE + 10 bytes.
        /// </summary>
        public byte[] GetBinaryData(bool isUTF)
        {
            // The record is built in an oversized buffer and trimmed at the end. Because a new
            // array starts zeroed, name bytes not written stay zero as padding.
            byte[] bytesBuffer = new byte[1024];
            int pos = 0;

            Array.Copy(Utils.Convert(GuidFrom.ToByteArray()), 0, bytesBuffer, pos, Utils.GUID_BIN_SIZE);
            pos += Utils.GUID_BIN_SIZE;
            Array.Copy(Utils.Convert(Guid.ToByteArray()), 0, bytesBuffer, pos, Utils.GUID_BIN_SIZE);
            pos += Utils.GUID_BIN_SIZE;

            if (isUTF)
            {
                // Only the encoded bytes are copied, but the offset always advances by the full
                // field width. A three-character UTF-8 name fills three bytes and leaves the rest
                // of the field zero, so the fields after it sit at fixed offsets. The isUTF flag
                // picks the encoding, and a non-ASCII name may differ in byte length between the
                // two encodings.
                byte[] ibytes = Encoding.UTF8.GetBytes(TaskName);
                Array.Copy(ibytes, 0, bytesBuffer, pos, ibytes.Length);
                pos += Utils.TASK_FILE_NAME_SIZE;
            }
            else
            {
                // Code page 1251 is the Windows Cyrillic single-byte encoding, so each character
                // becomes one byte here.
                byte[] ibytes = Encoding.GetEncoding(1251).GetBytes(TaskName);
                Array.Copy(ibytes, 0, bytesBuffer, pos, ibytes.Length);
                pos += Utils.TASK_FILE_NAME_SIZE;
            }

            // BitConverter writes numbers in the machine's byte order, which is little-endian on
            // common platforms. For example, QtyToPrint = 3 becomes bytes 03 00.
            Array.Copy(BitConverter.GetBytes((ushort)TaskType), 0, bytesBuffer, pos, 2);
            pos += 2;

            Array.Copy(BitConverter.GetBytes(TaskSize), 0, bytesBuffer, pos, 4);
            pos += 4;

            Array.Copy(BitConverter.GetBytes(QtyToPrint), 0, bytesBuffer, pos, 2);
            pos += 2;

            Array.Copy(BitConverter.GetBytes(QtyPrinted), 0, bytesBuffer, pos, 2);
            pos += 2;

            // Trimming to pos makes the returned array exactly the record length rather than 1024
            // bytes.
            Array.Resize<byte>(ref bytesBuffer, pos);

            return bytesBuffer;
        }
    }

    public class PrintListInsertTaskItemEx : PrintListBaseItem
    {
        public Guid ListGuid { get; set; }
        public Guid GuidFrom { get; set; }
        public string TaskName { get; set; }
        public PrintListTaskType TaskType { get; set; }
        public uint TaskSize { get; set; }
        public ushort QtyToPrint { get; set; }
        public ushort QtyPrinted { get; set; }

        /// <summary>
        /// Produces the same bytes as PrintListInsertTaskItem.GetBinaryData, with one more
        /// GUID_BIN_SIZE block holding ListGuid at the end.
        /// </summary>
        public byte[] GetBinaryData(bool isUTF)
        {
            byte[] bytesBuffer = new byte[1024];
            int pos = 0;

            Array.Copy(Utils.Convert(GuidFrom.ToByteArray()), 0, bytesBuffer, pos, Utils.GUID_BIN_SIZE);
            pos += Utils.GUID_BIN_SIZE;
            Array.Copy(Utils.Convert(Guid.ToByteArray()), 0, bytesBuffer, pos, Utils.GUID_BIN_SIZE);
            pos += Utils.GUID_BIN_SIZE;

            if (isUTF)
            {
                byte[] ibytes = Encoding.UTF8.GetBytes(TaskName);
                Array.Copy(ibytes, 0, bytesBuffer, pos, ibytes.Length);
                pos += Utils.TASK_FILE_NAME_SIZE;
            }
            else
            {
                byte[] ibytes = Encoding.GetEncoding(1251).GetBytes(TaskName);
                Array.Copy(ibytes, 0, bytesBuffer, pos, ibytes.Length);
                pos += Utils.TASK_FILE_NAME_SIZE;
            }

            Array.Copy(BitConverter.GetBytes((ushort)TaskType), 0, bytesBuffer, pos, 2);
            pos += 2;

            Array.Copy(BitConverter.GetBytes(TaskSize), 0, bytesBuffer, pos, 4);
            pos += 4;

            Array.Copy(BitConverter.GetBytes(QtyToPrint), 0, bytesBuffer, pos, 2);
            pos += 2;

            Array.Copy(BitConverter.GetBytes(QtyPrinted), 0, bytesBuffer, pos, 2);
            pos += 2;

            // ListGuid comes after all the fields shared with the basic record, so the common
            // prefix keeps the same offsets in both forms.
            Array.Copy(Utils.Convert(ListGuid.ToByteArray()), 0, bytesBuffer, pos, Utils.GUID_BIN_SIZE);
            pos += Utils.GUID_BIN_SIZE;

            Array.Resize<byte>(ref bytesBuffer, pos);

            return bytesBuffer;

        }
    }

    public class PrintListStateItem : PrintListBaseItem
    {
        public ushort State { get; set; }
        public ushort QtyToPrint { get; set; }
        public ushort QtyPrinted { get; set; }
    }

    public class PrintListTaskItem : PrintListBaseItem
    {
        public string TaskName { get; set; }
        public PQIStateType TaskState { get; set; }
        public PrintListTaskType TaskType { get; set; }
        public uint TaskSize { get; set; }
        public ushort QtyToPrint { get; set; }
        public ushort QtyPrinted { get; set; }
    }

    public class PrintListItem : PrintListBaseItem
    {
        public string PrintListName { get; set; }

        /// <summary>
        /// A list counts as the base list only when its name equals Utils.BaseListName exactly;
        /// this is an ordinal, case-sensitive string comparison.
        /// </summary>
        public bool IsBaseList => PrintListName == Utils.BaseListName;

        public override string ToString()
        {
            // The base list is shown under a translated label instead of its stored name. A list
            // not taken from the printer also gets a translated suffix in parentheses: for
            // example, name "A" becomes "A (<translated text>)".
            string outName = IsBaseList ? Trans.T("CMBX_BASE_PRINTLIST") : PrintListName;
            outName = IsFromPrinter ? outName : $"{outName} ({Trans.T("CMBX_PRINTLIST_NOT_UPLOADED")})";
            return outName;
        }

        /// <summary>
        /// Defaults to true, so the suffix appears only when a caller sets this to false.
        /// </summary>
        public bool IsFromPrinter { get; set; } = true;
    }

    public class GetActivePrintListAnswer : PrintListBaseItem
    {
        public IPCResult Result { get; set; }
    }

    public class GetPrintListAnswer
    {
        public IPCResult Result { get; set; }
        public ushort ItemsQty { get; set; }

        /// <summary>
        /// Items are held as object, so readers must cast them. The constructor creates the list,
        /// so it is never null unless a caller assigns null.
        /// </summary>
        public List<object> ItemsList { get; set; }

        public GetPrintListAnswer()
        {
            ItemsList = new List<object>();
        }
    }

    public class TasksQueueItem
    {
        public Guid Guid { get; }
        public Guid ListGuid { get; }
        public string TaskName { get; }
        public string FileName { get; }
        public PQIStateType TaskState { get; set; }
        public PrintListTaskType TaskType { get; set; }
        public uint TaskSize { get; set; }
        public int PrintedQty { get; }
        public int Qty { get; }
        public bool IsInsertedItem { get; }
        public bool IsBaseListItem { get; }
        public System.IO.Stream Stream { get; }

        /// <summary>
        /// Used for a new file waiting to be queued: ListGuid equals the task's own guid,
        /// quantities and size are zero, and no stream is attached.
        /// </summary>
        public TasksQueueItem(string taskName, string fileName, Guid guid)
        {
            TaskName = taskName;
            FileName = fileName;
            Guid = guid;
            ListGuid = guid;
            TaskState = PQIStateType.pqiTFTPQueueWaiting;
            TaskType = PrintListTaskType.PLGXKissType;
            TaskSize = 0;
            IsBaseListItem = false;
            Stream = null;
            PrintedQty = 0;
            Qty = 0;
        }

        public TasksQueueItem(string taskName, string fileName, Guid guid, Guid listGuid, PQIStateType state, PrintListTaskType type, uint size, int qty, int pqty = 0, bool isBaseListItem = false, bool isInsertedItem = false, System.IO.Stream stream = null)
        {
            TaskName = taskName;
            FileName = fileName;
            Guid = guid;
            ListGuid = listGuid;
            IsInsertedItem = isInsertedItem;
            IsBaseListItem = isBaseListItem;
            PrintedQty = pqty;
            Qty = qty;
            TaskState = state;
            TaskType = type;
            TaskSize = size;
            Stream = stream;
        }

        /// <summary>
        /// Copies a task read from a print list. FileName is empty because such tasks come from the
        /// printer rather than a local file, and IsInsertedItem keeps its default of false.
        /// </summary>
        public TasksQueueItem(PrintListTaskItem pltItem, Guid listGuid, bool isBaseListItem)
        {
            TaskName = pltItem.TaskName;
            FileName = string.Empty;
            Qty = pltItem.QtyToPrint;
            PrintedQty = pltItem.QtyPrinted;
            TaskState = pltItem.TaskState;
            TaskType = pltItem.TaskType;
            TaskSize = pltItem.TaskSize;
            Guid = pltItem.Guid;
            ListGuid = listGuid;
            IsBaseListItem = isBaseListItem;
            Stream = null;
        }
    }

    /// <summary>
    /// Holds one status snapshot. Every member is settable, and no code here checks that the values
    /// are consistent with each other.
    /// </summary>
    public class PrinterState
    {
        public ExchangeState ExchangeState { get; set; }
        public NetPrinterState State { get; set; }
        public NetPrinterStatus Status { get; set; }
        public bool Ready { get; set; }
        public string TaskName { get; set; }
        public int Progress { get; set; }
        public TimeSpan TimeLeft { get; set; }
        public float T1 { get; set; }
        public float T2 { get; set; }
        public float Bed { get; set; }
        public float Chamber { get; set; }
        public string Errors { get; set; }
        public uint PauseReason { get; set; }
        public uint StopReason { get; set; }
    }
}
