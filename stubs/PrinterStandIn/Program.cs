// PrinterStandIn: a plain stand-in for the network 3D printers that PolygonX drives over UDP. The
// printers are devices and are not rebuilt; this program only lets the program's own protocol code
// (utils/Printer.cs, utils/UdpListener.cs) run against something on this machine.
//
// It answers the discovery request ("PELDAVIA" on 127.0.0.1:49149, or on the --net address) and the
// command channel (UDP port 54321) for one or more printers, printer k on the address k above
// (127.0.0.(k+1)). Each printer keeps its state
// (name, serial, MAC, versions, nozzles, locate flag, status, print lists and their tasks, free
// space) and changes it on the commands. It binds and answers on loopback only and ends by itself
// after the given time. Codes and field widths come from utils/PrinterProtocol.cs, shared with the
// program.
//
// Usage: mono PrinterStandIn.exe [--seconds N] [--net 127.X.Y.Z] NAME [NAME ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PolygonX.view.utils;

namespace PrinterStandIn
{
    public class StandInTask
    {
        public Guid Guid;
        public string Name;
        public PQIStateType State = PQIStateType.pqiReady;
        public PrintListTaskType Type;
        public uint Size;
        public ushort Qty;
        public ushort Printed;
    }

    public class StandInList
    {
        public Guid Guid;
        public string Name;
        public List<StandInTask> Tasks = new List<StandInTask>();
    }

    public class Device
    {
        public IPAddress IP;
        public string Name;
        public string Serial;
        public byte[] Mac;
        public byte HwMain;
        public bool Locating;
        public NetPrinterStatus Status = NetPrinterStatus.npsWaitNewTask;
        public StandInTask Current;
        public uint PauseReason;
        public uint StopReason;
        public ulong FreeSpace = 8UL << 30;
        public List<StandInList> Lists = new List<StandInList>();
        public Guid ActiveList;
        public UdpClient Socket;

        public Device(IPAddress net, int k, string name)
        {
            byte[] ip = net.GetAddressBytes();
            ip[3] += (byte)k;
            IP = new IPAddress(ip);
            Name = name;
            Serial = "STANDIN-" + k.ToString("D4");
            Mac = new byte[] { 0x02, 0, 0, 0, 0, (byte)k };
            // Hardware 11 is a Designer X Series 2, 12 a Designer X PRO Series 2 (two nozzles).
            HwMain = (byte)(k % 2 == 1 ? 11 : 12);
            StandInList baseList = new StandInList { Guid = Guid.NewGuid(), Name = Utils.BaseListName };
            Lists.Add(baseList);
            ActiveList = baseList.Guid;
        }

        /// <summary>The 192-byte discovery element of protocol 1.2, firmware 5.9.58.</summary>
        public byte[] DiscoveryReply()
        {
            var w = new Writer();
            w.Bytes(1, 2); w.U16(0x000C); w.U16(0); w.U16(192);
            w.Bytes(0, HwMain);
            w.U16(58); w.Bytes(9, 5);
            w.Text(Name, 20); w.Text(Serial, 50); w.Bytes(Mac);
            w.Text("Nozzle 1", 10); w.Bytes(40); w.Text("PLA", 40);
            w.Text(HwMain == 12 ? "Nozzle 2" : "", 10); w.Bytes((byte)(HwMain == 12 ? 40 : 0)); w.Text(HwMain == 12 ? "PLA" : "", 40);
            return w.ToArray();
        }

        StandInList FindList(Guid guid) => Lists.FirstOrDefault(l => l.Guid == guid);

        StandInTask FindTask(Guid guid) => Lists.SelectMany(l => l.Tasks).FirstOrDefault(t => t.Guid == guid);

        /// <summary>Answers one request, or gives null for an unknown one.</summary>
        public byte[] Handle(byte[] req)
        {
            byte code = req[2];
            var r = new Reader(req, 8);
            var w = new Writer();
            if (code == Utils.PCODE_GET_PRINTER_STATE)
            {
                // Revision 1 of the state answer: 344 bytes with the Ready byte at 16.
                w.U16(0x0101); w.U16(code); w.U16(0); w.U16(344);
                w.I32(0); w.I32((int)Status); w.Bytes((byte)(Status == NetPrinterStatus.npsWaitNewTask ? 1 : 0));
                w.Text(Current?.Name ?? "", 255);
                w.Zero(4); w.F32(0); w.Zero(8); w.I32(Current == null ? 0 : 3600);
                w.Zero(4); w.F32(Current == null ? 25 : 210); w.F32(25); w.F32(30); w.F32(Current == null ? 25 : 60);
                w.Zero(4); w.Zero(20); w.U32(PauseReason); w.U32(StopReason);
                return w.ToArray();
            }
            w.U16(1); w.U16(code); w.U16(0); w.U16(0);
            IPCResult result = IPCResult.IPC_RES_OK;
            switch (code)
            {
                case Utils.PCODE_STOP:
                    if (Current != null) { Current.State = PQIStateType.pqiReady; StopReason = 1; }
                    Current = null;
                    Status = NetPrinterStatus.npsWaitNewTask;
                    break;
                case Utils.PCODE_PAUSE:
                    if (Status == NetPrinterStatus.npsMainPrint) { Status = NetPrinterStatus.npsPrintPaused; Current.State = PQIStateType.pqiPaused; PauseReason = 1; }
                    break;
                case Utils.PCODE_RESUME:
                    if (Status == NetPrinterStatus.npsPrintPaused) { Status = NetPrinterStatus.npsMainPrint; Current.State = PQIStateType.pqiPrinting; }
                    break;
                case Utils.PCODE_SET_PRINTER_NAME:
                    Name = r.Text(20);
                    break;
                case Utils.PCODE_START_SEARCH:
                case Utils.PCODE_STOP_SEARCH:
                    Locating = code == Utils.PCODE_START_SEARCH;
                    Console.WriteLine($"{IP}: locate {(Locating ? "on" : "off")}");
                    break;
                case Utils.PCODE_GET_FREE_SPACE_ON_USB_DRIVE:
                    w.U64(FreeSpace);
                    return w.Finish();
                case Utils.PCODE_PRINT_LIST_GET_ACTIVE_LIST:
                    w.I32(0); w.Guid(ActiveList);
                    return w.Finish();
                case Utils.PCODE_PRINT_LIST_GET_PLAYLISTS:
                    w.I32(0); w.U16((ushort)Lists.Count);
                    foreach (var l in Lists) { w.Text(l.Name, Utils.PLAYLIST_FILE_NAME_SIZE); w.Guid(l.Guid); }
                    return w.Finish();
                case Utils.PCODE_PRINT_LIST_GET_PLAYLISTS_STATE:
                    w.I32(0); w.U16((ushort)Lists.Count);
                    foreach (var l in Lists)
                    {
                        w.Guid(l.Guid); w.U16((ushort)(l.Guid == ActiveList ? 1 : 0));
                        w.U16((ushort)l.Tasks.Sum(t => t.Qty)); w.U16((ushort)l.Tasks.Sum(t => t.Printed));
                    }
                    return w.Finish();
                case Utils.PCODE_PRINT_LIST_GET_ACTIVE_LIST_TASKS:
                    var active = FindList(ActiveList);
                    w.I32(0); w.U16((ushort)active.Tasks.Count);
                    foreach (var t in active.Tasks)
                    {
                        w.Text(t.Name, Utils.TASK_FILE_NAME_SIZE); w.Guid(t.Guid);
                        w.U16((ushort)t.State); w.U16((ushort)t.Type); w.U32(t.Size); w.U16(t.Qty); w.U16(t.Printed);
                    }
                    return w.Finish();
                case Utils.PCODE_PRINT_LIST_SET_ACTIVE_LIST:
                    {
                        var list = FindList(r.Guid());
                        if (list == null) result = IPCResult.IPC_RES_ERROR; else ActiveList = list.Guid;
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_INSERT_TASK:
                case Utils.PCODE_PRINT_LIST_INSERT_TASK_EX:
                    {
                        Guid before = r.Guid();
                        var task = new StandInTask { Guid = r.Guid(), Name = r.Text(Utils.TASK_FILE_NAME_SIZE), Type = (PrintListTaskType)r.U16(), Size = r.U32(), Qty = r.U16(), Printed = r.U16() };
                        // The plain insert goes into the active list; the extended one names its
                        // list, and a list not yet on the printer is created by it.
                        Guid listGuid = code == Utils.PCODE_PRINT_LIST_INSERT_TASK_EX ? r.Guid() : ActiveList;
                        var list = FindList(listGuid);
                        if (list == null) Lists.Add(list = new StandInList { Guid = listGuid, Name = "" });
                        if (FindTask(task.Guid) != null) { result = IPCResult.IPC_RES_ERROR; break; }
                        int at = list.Tasks.FindIndex(t => t.Guid == before);
                        list.Tasks.Insert(at < 0 ? list.Tasks.Count : at, task);
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_DELETE_TASK:
                    {
                        var task = FindTask(r.Guid());
                        if (task == null || task == Current) result = IPCResult.IPC_RES_ERROR;
                        else Lists.ForEach(l => l.Tasks.Remove(task));
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_DELETE_PLAYLIST:
                    {
                        var list = FindList(r.Guid());
                        if (list == null || list.Name == Utils.BaseListName || list.Tasks.Contains(Current)) result = IPCResult.IPC_RES_ERROR;
                        else
                        {
                            Lists.Remove(list);
                            if (ActiveList == list.Guid) ActiveList = Lists[0].Guid;
                        }
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_START_TASK:
                    {
                        var task = FindTask(r.Guid());
                        if (task == null || Current != null) result = IPCResult.IPC_RES_ERROR;
                        else
                        {
                            Current = task;
                            task.State = PQIStateType.pqiPrinting;
                            Status = NetPrinterStatus.npsMainPrint;
                            PauseReason = StopReason = 0;
                        }
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_RENAME_PLAYLIST:
                case Utils.PCODE_PRINT_LIST_RENAME_TASK:
                    {
                        Guid guid = r.Guid();
                        string name = r.Text(code == Utils.PCODE_PRINT_LIST_RENAME_PLAYLIST ? Utils.PLAYLIST_FILE_NAME_SIZE : Utils.TASK_FILE_NAME_SIZE);
                        var list = code == Utils.PCODE_PRINT_LIST_RENAME_PLAYLIST ? FindList(guid) : null;
                        var task = code == Utils.PCODE_PRINT_LIST_RENAME_TASK ? FindTask(guid) : null;
                        if (list != null && list.Name != Utils.BaseListName) list.Name = name;
                        else if (task != null) task.Name = name;
                        else result = IPCResult.IPC_RES_ERROR;
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_PRINTS_QTY_CHANGE:
                    {
                        var task = FindTask(r.Guid());
                        if (task == null) result = IPCResult.IPC_RES_ERROR; else task.Qty = r.U16();
                    }
                    break;
                case Utils.PCODE_PRINT_LIST_RESET:
                    foreach (var t in FindList(ActiveList).Tasks.Where(t => t != Current)) { t.Printed = 0; t.State = PQIStateType.pqiReady; }
                    break;
                case Utils.CMD_PCODE_PRINT_PARAM_SET:
                    if (Current != null) result = IPCResult.IPC_RES_ERROR;
                    break;
                case Utils.PCODE_CLEAN_FS:
                    if (Current != null) { result = IPCResult.IPC_RES_ERROR; break; }
                    Lists.RemoveRange(1, Lists.Count - 1);
                    Lists[0].Tasks.Clear();
                    ActiveList = Lists[0].Guid;
                    break;
                default:
                    return null;
            }
            w.I32((int)result);
            return w.Finish();
        }
    }

    public class Writer
    {
        readonly MemoryStream ms = new MemoryStream();
        public void Bytes(params byte[] b) => ms.Write(b, 0, b.Length);
        public void Zero(int n) => Bytes(new byte[n]);
        public void U16(ushort v) => Bytes(BitConverter.GetBytes(v));
        public void I32(int v) => Bytes(BitConverter.GetBytes(v));
        public void U32(uint v) => Bytes(BitConverter.GetBytes(v));
        public void U64(ulong v) => Bytes(BitConverter.GetBytes(v));
        public void F32(float v) => Bytes(BitConverter.GetBytes(v));
        public void Guid(Guid g) => Bytes(Utils.Convert(g.ToByteArray()));
        public void Text(string s, int width)
        {
            byte[] field = new byte[width];
            byte[] b = Encoding.UTF8.GetBytes(s);
            Array.Copy(b, field, Math.Min(b.Length, width));
            Bytes(field);
        }
        public byte[] ToArray() => ms.ToArray();
        /// <summary>The frame with its total length written at offset 6.</summary>
        public byte[] Finish()
        {
            byte[] frame = ms.ToArray();
            BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 6);
            return frame;
        }
    }

    public class Reader
    {
        readonly byte[] data;
        int pos;
        public Reader(byte[] data, int pos) { this.data = data; this.pos = pos; }
        public ushort U16() { pos += 2; return BitConverter.ToUInt16(data, pos - 2); }
        public uint U32() { pos += 4; return BitConverter.ToUInt32(data, pos - 4); }
        public Guid Guid()
        {
            byte[] b = new byte[Utils.GUID_BIN_SIZE];
            Array.Copy(data, pos, b, 0, b.Length);
            pos += b.Length;
            return Utils.FromBinaryToGUID(b);
        }
        public string Text(int width)
        {
            width = Math.Min(width, data.Length - pos);
            string s = Encoding.UTF8.GetString(data, pos, width);
            pos += width;
            int end = s.IndexOf('\0');
            return end < 0 ? s : s.Substring(0, end);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int seconds = 600;
            IPAddress net = IPAddress.Loopback;
            var names = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--seconds" && i + 1 < args.Length) seconds = int.Parse(args[++i]);
                else if (args[i] == "--net" && i + 1 < args.Length) net = IPAddress.Parse(args[++i]);
                else names.Add(args[i]);
            }
            // Loopback only; a --net address leaves room for the printers in its last byte.
            if (names.Count == 0 || !IPAddress.IsLoopback(net) || net.GetAddressBytes()[3] + names.Count > 254)
            {
                Console.Error.WriteLine("Usage: PrinterStandIn.exe [--seconds N] [--net 127.X.Y.Z] NAME [NAME ...]");
                return 2;
            }
            var devices = names.Select((n, i) => new Device(net, i + 1, n)).ToList();
            var discovery = new UdpClient(new IPEndPoint(net, 49149));
            foreach (var d in devices)
            {
                d.Socket = new UdpClient(new IPEndPoint(d.IP, 54321));
                var device = d;
                new Thread(() => Serve(device.Socket, req => { lock (device) return device.Handle(req); })) { IsBackground = true }.Start();
            }
            new Thread(() => Serve(discovery, req =>
            {
                if (Encoding.ASCII.GetString(req) != "PELDAVIA") return null;
                return new byte[0];
            }, devices)) { IsBackground = true }.Start();
            Console.WriteLine("PrinterStandIn ready: " + string.Join(", ", devices.Select(d => d.Name + "@" + d.IP)));
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            return 0;
        }

        /// <summary>
        /// Answers each loopback datagram on the socket. For discovery, each printer sends its own
        /// reply from its command socket, so the reply's source address is the printer's.
        /// </summary>
        static void Serve(UdpClient socket, Func<byte[], byte[]> handle, List<Device> discoveryFor = null)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] req;
                try { req = socket.Receive(ref from); }
                catch (SocketException) { continue; }
                if (!IPAddress.IsLoopback(from.Address) || req.Length < (discoveryFor == null ? 8 : 1)) continue;
                byte[] reply;
                try { reply = handle(req); }
                catch (Exception ex) { Console.Error.WriteLine("bad request: " + ex.Message); continue; }
                if (reply == null) continue;
                if (discoveryFor == null) socket.Send(reply, reply.Length, from);
                else foreach (var d in discoveryFor)
                    {
                        byte[] element;
                        lock (d) element = d.DiscoveryReply();
                        d.Socket.Send(element, element.Length, from);
                    }
            }
        }
    }
}
