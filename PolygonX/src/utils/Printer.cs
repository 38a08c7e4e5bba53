/*
 * Represents one networked printer: it keeps the printer's identity, protocol, hardware and
 * firmware versions and nozzle settings, saves and restores them under a registry subkey named by
 * the MAC address, and sends commands to the printer over UDP. Each network method takes the
 * per-instance semaphore and builds a frame in a 1024-byte buffer. The frame is an 8-byte header
 * (the word 0x0001, the command code, a zero word and the total length) plus any payload. The
 * method hands the frame to SendRequest, which opens a fresh socket, sends to port 54321 and
 * gathers the reply. The method then checks the reply header, parses the payload at fixed offsets,
 * retries up to three times and turns exceptions into failure values. The protocol and firmware
 * versions, set through the Set methods, LoadParams or CopyFrom, decide which encoding names use,
 * how FirmwareVersion is shown and which optional functions are offered.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A Printer holds both persisted settings and a live network channel. The public fields are
    /// read and written directly by callers, while the version fields are private and reach the
    /// outside only through the derived properties such as FirmwareVersion, IsUTFNamesType,
    /// WithProfileManager and Type.
    /// </summary>
    public class Printer:IDisposable
    {
        /// <summary>
        /// Destination port for every request. SendRequest pairs it with IP and binds its own end
        /// to a temporary local port, so replies come back to that short-lived socket.
        /// </summary>
        private static readonly int UDPInformationPort = 54321;
        /// <summary>
        /// This is a number of attempts, not extra retries. The do-while loops start errCnt at 3
        /// and stop when --errCnt reaches 0, so a try is made with errCnt at 3, 2 and 1.
        /// </summary>
        private static readonly int UDPRetryCnt = 3;
        /// <summary>
        /// Milliseconds SendRequest waits for each datagram. With three attempts, a command to a
        /// printer that never answers costs roughly 3 × 2000 ms before it reports failure.
        /// </summary>
        private static readonly int UDPReceiveTimeout = 2000;

        /// <summary>
        /// Set when the object is built and again whenever Activated is set to true. The setter is
        /// private, and no reply handled in this class updates it.
        /// </summary>
        public DateTime LastAnswerTime { get; private set; } = DateTime.Now;

        private PrinterNetControl printerGUI;
        /// <summary>
        /// A plain holder for the control tied to this printer. Nothing in this class reads it, and
        /// CopyFrom leaves it unchanged.
        /// </summary>
        public PrinterNetControl PrinterGUI
        {
            get { return printerGUI; }
            set { printerGUI = value; }
        }

        private bool activated = false;
        /// <summary>
        /// Saved, loaded and copied through this setter, so each of those paths can refresh
        /// LastAnswerTime.
        /// </summary>
        public bool Activated
        {
            get { return activated; }
            set
            {
                activated = value;
                // Activating the printer resets LastAnswerTime, so a newly activated printer does
                // not look stale straight away. Deactivating it leaves the time unchanged.
                if (activated) LastAnswerTime = DateTime.Now;
            }
        }
        /// <summary>
        /// Stored under Enabled by SaveParams and restored by LoadParams, but CopyFrom does not
        /// copy it. No command in this class checks it before sending.
        /// </summary>
        public bool Enabled = false;

        /// <summary>
        /// Together with protocolSubVersion this selects the branches in FirmwareVersion and the
        /// feature properties. Only major version 1 has sub-cases, so protocol 0 or 2 turns every
        /// optional feature off.
        /// </summary>
        private byte protocolVersion = 0;
        private byte protocolSubVersion = 0;

        /// <summary>
        /// Read directly by SendRequest as the destination of every request. It starts as the
        /// parsed Utils.DefaultPrinterIP until LoadParams or CopyFrom replaces it.
        /// </summary>
        public IPAddress IP = IPAddress.Parse(Utils.DefaultPrinterIP);
        public string Name = string.Empty;
        public string Serial = string.Empty;
        /// <summary>
        /// MAC doubles as the registry subkey name: SaveParams writes under it, and LoadParams sets
        /// it from the key name it was given. Name and Serial are stored as plain text.
        /// </summary>
        public string MAC = string.Empty;

        /// <summary>
        /// Only HW_ver_hi picks the model in Type, while both bytes appear in HardwareVersion. For
        /// example, hi 11 and low 2 give "11.2" and the type at index 11.
        /// </summary>
        private byte HW_ver_low = 0;
        private byte HW_ver_hi = 0;
        /// <summary>
        /// The firmware parts have different widths: FW_ver_hi is a byte, while FW_ver_low and
        /// FW_ver_micro are UInt16. SaveParams and LoadParams carry them through int registry
        /// values, so 5, 220 and 58 come back unchanged.
        /// </summary>
        private UInt16 FW_ver_micro = 0;
        private UInt16 FW_ver_low = 0;
        private Byte FW_ver_hi = 0;

        /// <summary>
        /// Settings for the two nozzles. SaveParams stores the nozzle names under Nozzle1 and
        /// Nozzle2 and the profile names under Filament1 and Filament2.
        /// </summary>
        public string Nozzle1Name = string.Empty;
        public byte Nozzle1Type = 0;
        public string Profile1Name = string.Empty;
        public string Nozzle2Name = string.Empty;
        public byte Nozzle2Type = 0;
        public string Profile2Name = string.Empty;

        /// <summary>
        /// Changed only by Locate after a reply has arrived. It is not saved, loaded or copied, so
        /// a reloaded or copied printer keeps its own value.
        /// </summary>
        public bool Locating = false;

        /// <summary>
        /// Set by the first Dispose call; a second call returns at the check without doing
        /// anything.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// An initial count of 1 makes this a lock for this instance. Every network method awaits
        /// it before building its frame; the one exception is a CleanFS call that returns early. A
        /// second Printer object with the same IP has its own semaphore, so the two objects do not
        /// wait for each other.
        /// </summary>
        private SemaphoreSlim tcpSemaphoreSlim = new SemaphoreSlim(1);

        /// <summary>
        /// Only stores the values. The derived properties read them on each access, so nothing has
        /// to be refreshed after a change.
        /// </summary>
        public void SetProtocolVersion(byte version, byte subVersion)
        {
            this.protocolVersion = version;
            this.protocolSubVersion = subVersion;
        }

        /// <summary>
        /// The arguments come high byte first, matching the "hi.low" order of HardwareVersion.
        /// </summary>
        public void SetHardwareVersion(byte hi, byte low)
        {
            this.HW_ver_hi = hi;
            this.HW_ver_low = low;
        }

        /// <summary>
        /// Computed on each read. For example, hi 9 and low 0 give "9.0".
        /// </summary>
        public string HardwareVersion => string.Format("{0}.{1}", this.HW_ver_hi, this.HW_ver_low);

        /// <summary>
        /// Only stores the three parts. FirmwareVersion decides later, from the protocol
        /// sub-version, whether the micro part is shown.
        /// </summary>
        public void SetFirmwareVersion(byte hi, UInt16 low, UInt16 micro)
        {
            this.FW_ver_hi = hi;
            this.FW_ver_low = low;
            this.FW_ver_micro = micro;
        }

        /// <summary>
        /// Formats the firmware version according to the protocol version and sub-version. For
        /// example, hi = 5, low = 9 and micro = 58 give "5.9" under sub-versions 0 and 1, and
        /// "5.9.58" under sub-version 2. Protocol 0 gives an empty string, and any other protocol
        /// or sub-version gives a text message, not a version number.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                string result = string.Empty;
                switch (this.protocolVersion)
                {
                    case 0:
                        {

                        }
                        break;
                    case 1:
                        {
                            switch (this.protocolSubVersion)
                            {
                                case 0:
                                    {
                                        result = string.Format("{0}.{1}", this.FW_ver_hi, this.FW_ver_low);
                                    }
                                    break;
                                case 1:
                                    {
                                        result = string.Format("{0}.{1}", this.FW_ver_hi, this.FW_ver_low);
                                    }
                                    break;
                                case 2:
                                    {
                                        result = string.Format("{0}.{1}.{2}", this.FW_ver_hi, this.FW_ver_low, this.FW_ver_micro);
                                    }
                                    break;
                                default:
                                    {
                                        result = "Unknown protocol subversion";
                                    }
                                    break;
                            }
                        }
                        break;
                    default:
                        {
                            result = "Unknown protocol version";
                        }
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Names are exchanged as UTF-8 only under protocol 1.2 with firmware 5.9 or later. For
        /// example, 5.9 and 6.0 give true and 5.8 gives false. Every other protocol uses code page
        /// 1251.
        /// </summary>
        public bool IsUTFNamesType
        {
            get
            {
                bool result = false;
                switch (this.protocolVersion)
                {
                    case 0:
                        {

                        }
                        break;
                    case 1:
                        {
                            switch (this.protocolSubVersion)
                            {
                                case 0:
                                    break;
                                case 1:
                                    {
                                        result = false;
                                    }
                                    break;
                                case 2:
                                    {
                                        result = (this.FW_ver_hi > 5 || (this.FW_ver_hi == 5 && this.FW_ver_low >= 9));
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Requires protocol 1.2 and firmware 5.9.58 or later. For example, 5.9.57 gives false,
        /// while 5.9.58 and 5.10.0 give true. Under any other protocol it is always false.
        /// </summary>
        public bool WithCleanFSFunction
        {
            get
            {
                bool result = false;
                switch (this.protocolVersion)
                {
                    case 0:
                        {

                        }
                        break;
                    case 1:
                        {
                            switch (this.protocolSubVersion)
                            {
                                case 0:
                                    break;
                                case 1:
                                    {
                                        result = false;
                                    }
                                    break;
                                case 2:
                                    {
                                        result = this.FW_ver_hi > 5 || (this.FW_ver_hi == 5 && this.FW_ver_low > 9) || (this.FW_ver_hi == 5 && this.FW_ver_low == 9 && this.FW_ver_micro >= 58);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Under sub-versions 0 and 1 this requires firmware 5.220 or later; FW_ver_low is a
        /// UInt16, so values above 255 are valid. Sub-version 2 always reports true, and protocol 0
        /// always reports false.
        /// </summary>
        public bool WithProfileManager
        {
            get
            {
                bool result = false;
                switch (this.protocolVersion)
                {
                    case 0:
                        {

                        }
                        break;
                    case 1:
                        {
                            switch (this.protocolSubVersion)
                            {
                                case 0:
                                case 1:
                                    {
                                        // The comparison treats FW_ver_low as a whole number, not
                                        // as decimal digits. So 5.219 gives false, 5.220 and 6.0
                                        // give true, and 5.3 counts as lower than 5.220.
                                        result = (this.FW_ver_hi > 5 || (this.FW_ver_hi == 5 && this.FW_ver_low >= 220));
                                    }
                                    break;
                                case 2:
                                    {
                                        result = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Indexed by the hardware major version (HW_ver_hi). The array has 17 entries, so indices
        /// 16 and above never go past the end, because Type checks the length first. Some indices
        /// map to the same type, and some map to None.
        /// </summary>
        public static PrinterType[] HW_to_type = new PrinterType[] { 
            PrinterType.None, PrinterType.None, PrinterType.None, PrinterType.None,
            PrinterType.DesignerXPro, PrinterType.DesignerX, PrinterType.DesignerXL, PrinterType.DesignerXLPro, 
            PrinterType.DesignerXLPro, PrinterType.DesignerClassic, PrinterType.DesignerClassicAdv, PrinterType.DesignerX2, 
            PrinterType.DesignerXPro2, PrinterType.None, PrinterType.DesignerXLPro2, PrinterType.DesignerXL2,
            PrinterType.DesignerXPro};

        /// <summary>
        /// Example: HW_ver_hi 11 reads entry 11, DesignerX2, and HW_ver_hi 0 to 3 read None. The
        /// table is read on each access, so a change to HW_ver_hi shows at once.
        /// </summary>
        public PrinterType Type
        {
            get
            {
                // Any hardware major version of 17 or more maps to None instead of throwing.
                if (HW_to_type.Length <= HW_ver_hi) { return PrinterType.None; }
                else { return HW_to_type[HW_ver_hi]; }
            }
        }

        /// <summary>
        /// The parent key for saved printers. SaveParams creates or opens a subkey of it on each
        /// call, and LoadParams opens one.
        /// </summary>
        public RegistryKey RegPrinterKey;

        /// <summary>
        /// Only stores the key; every other field keeps its initializer. Until LoadParams or the
        /// setters run, the printer reports protocol 0, an empty FirmwareVersion and Type None.
        /// </summary>
        public Printer(RegistryKey key)
        {
            RegPrinterKey = key;
        }

        /// <summary>
        /// Only marks the object as disposed. The semaphore and the registry key are not released
        /// here.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;

            disposed = true;
        }

        /// <summary>
        /// Copies identity, versions and nozzle data, including MAC, so a later SaveParams on this
        /// object writes to the source printer's subkey. Enabled, Locating, PrinterGUI,
        /// RegPrinterKey and the semaphore keep their old values. A null copy throws
        /// NullReferenceException on the first read, because nothing here catches it.
        /// </summary>
        public void CopyFrom(Printer copy)
        {
            this.protocolVersion = copy.protocolVersion;
            this.protocolSubVersion = copy.protocolSubVersion;

            this.IP = copy.IP;
            this.HW_ver_low = copy.HW_ver_low;
            this.HW_ver_hi = copy.HW_ver_hi;
            this.FW_ver_micro = copy.FW_ver_micro;
            this.FW_ver_low = copy.FW_ver_low;
            this.FW_ver_hi = copy.FW_ver_hi;
            this.Name = copy.Name;
            this.Serial = copy.Serial;
            this.MAC = copy.MAC;

            this.Nozzle1Name = copy.Nozzle1Name;
            this.Nozzle1Type = copy.Nozzle1Type;
            this.Profile1Name = copy.Profile1Name;

            this.Nozzle2Name = copy.Nozzle2Name;
            this.Nozzle2Type = copy.Nozzle2Type;
            this.Profile2Name = copy.Profile2Name;

            // Activated is copied last, through its property, so LastAnswerTime is refreshed when
            // the copied printer is active.
            this.Activated = copy.Activated;
        }

        /// <summary>
        /// Writes every field under a subkey named by the MAC address, so the MAC has to be set
        /// before saving. Saving twice with the same MAC overwrites the same subkey. The byte-sized
        /// fields are stored as int, because LoadParams unboxes them as int.
        /// </summary>
        public void SaveParams(int index = -1)
        {
            // CreateSubKey opens the key if it already exists, so a repeated save updates the
            // values in place.
            RegistryKey regKey = RegPrinterKey.CreateSubKey(this.MAC);

            // The caller's position is written as given; a negative value other than the default
            // -1 is stored unchanged.
            regKey.SetValue("Index", index);
            regKey.SetValue("ProtocolVersion", (int)this.protocolVersion);
            regKey.SetValue("ProtocolSubVersion", (int)this.protocolSubVersion);
            // A bool is not a native registry type, so SetValue stores it as the string "True" or
            // "False". LoadParams reads it back with Convert.ToBoolean, which parses that text.
            regKey.SetValue("Enabled", this.Enabled);
            // The address is stored in its ToString text form, and LoadParams turns it back into
            // an IPAddress with IPAddress.Parse.
            regKey.SetValue("IP", this.IP.ToString());
            regKey.SetValue("HW_low", (int)this.HW_ver_low);
            regKey.SetValue("HW_hi", (int)this.HW_ver_hi);
            // Widening the UInt16 parts to int keeps every value up to 65535 exact; for example,
            // micro 58 is written as 58.
            regKey.SetValue("FW_micro", (int)this.FW_ver_micro);
            regKey.SetValue("FW_low", (int)this.FW_ver_low);
            regKey.SetValue("FW_hi", (int)this.FW_ver_hi);
            // Name and Serial start as empty strings. If either has been set to null, SetValue
            // throws ArgumentNullException, and SaveParams has no catch.
            regKey.SetValue("Name", this.Name);
            regKey.SetValue("Serial", this.Serial);

            regKey.SetValue("Nozzle1", this.Nozzle1Name);
            regKey.SetValue("Nozzle1Type", (int)this.Nozzle1Type);
            regKey.SetValue("Filament1", this.Profile1Name);

            regKey.SetValue("Nozzle2", this.Nozzle2Name);
            regKey.SetValue("Nozzle2Type", (int)this.Nozzle2Type);
            regKey.SetValue("Filament2", this.Profile2Name);

            // Written last. Like Enabled, it is stored as the text True or False.
            regKey.SetValue("Activated", this.Activated);
        }

        /// <summary>
        /// Reads the subkey named key and overwrites this object's fields, and values missing from
        /// the registry take the defaults passed to GetValue. Nothing is caught here. A missing
        /// subkey, because OpenSubKey then returns null, or a malformed value throws to the caller,
        /// and fields assigned before that point stay changed.
        /// </summary>
        public int LoadParams(string key)
        {
            // Opened for reading only, since nothing is written back in this method.
            RegistryKey regKey = RegPrinterKey.OpenSubKey(key);
            // MAC is set from the subkey name before any value is read, so it changes even when a
            // later read throws.
            this.MAC = key;

            // The (byte)(int) casts assume the values were stored as int DWORDs. A value of any
            // other registry kind throws InvalidCastException here.
            this.protocolVersion = (byte)(int)regKey.GetValue("ProtocolVersion", 1);
            // When both protocol values are missing, the defaults make this protocol 1.1.
            // FirmwareVersion then shows hi.low, IsUTFNamesType is false, and WithProfileManager
            // depends on firmware 5.220 or later.
            this.protocolSubVersion = (byte)(int)regKey.GetValue("ProtocolSubVersion", 1);
            // Convert.ToBoolean accepts both the "True"/"False" text that SaveParams writes and
            // the boxed false default.
            this.Enabled = Convert.ToBoolean(regKey.GetValue("Enabled", false));
            // A stored address that is not valid makes IPAddress.Parse throw FormatException,
            // which reaches the caller.
            this.IP = IPAddress.Parse((string)regKey.GetValue("IP", Utils.DefaultPrinterIP));
            // The (byte) cast truncates in an unchecked context, so a stored 300 would load as 300
            // - 256 = 44.
            this.HW_ver_low = (byte)(int)regKey.GetValue("HW_low", 0);
            this.HW_ver_hi = (byte)(int)regKey.GetValue("HW_hi", 0);
            // Missing firmware parts default to 0. A printer saved without versions therefore
            // reads as firmware 0.0 and, under protocol 1.2, gets neither UTF-8 names nor the
            // clean-FS function.
            this.FW_ver_micro = (UInt16)(int)regKey.GetValue("FW_micro", 0);
            this.FW_ver_low = (UInt16)(int)regKey.GetValue("FW_low", 0);
            this.FW_ver_hi = (byte)(int)regKey.GetValue("FW_hi", 0);
            // A Name value stored as another registry kind makes this string cast throw
            // InvalidCastException.
            this.Name = (string)regKey.GetValue("Name", string.Empty);
            this.Serial = (string)regKey.GetValue("Serial", string.Empty);

            this.Nozzle1Name = (string)regKey.GetValue("Nozzle1", string.Empty);
            this.Nozzle1Type = (byte)(int)regKey.GetValue("Nozzle1Type", 0);
            this.Profile1Name = (string)regKey.GetValue("Filament1", string.Empty);

            this.Nozzle2Name = (string)regKey.GetValue("Nozzle2", string.Empty);
            this.Nozzle2Type = (byte)(int)regKey.GetValue("Nozzle2Type", 0);
            this.Profile2Name = (string)regKey.GetValue("Filament2", string.Empty);

            // Set through the property, so a stored True also resets LastAnswerTime to the moment
            // of loading.
            this.Activated = Convert.ToBoolean(regKey.GetValue("Activated", (bool)false));

            // Returns the stored position, or -1 when no index was saved; -1 is also the default
            // that SaveParams writes.
            return (int)regKey.GetValue("Index", -1);
        }

        /// <summary>
        /// Sends one UDP request to the printer's information port and collects the reply. Any
        /// exception, including a timeout path that fails, comes back as (false, null) and is never
        /// thrown to the caller. The server argument is not used; the address is always taken from
        /// this.IP.
        /// </summary>
        private async Task<Tuple<bool, byte[]>> SendRequest(IPAddress server, byte[] data, int dataLength)
        {
            Tuple<bool, byte[]> result = null;

            // Port 0 lets the operating system pick a free local port for this single exchange.
            IPEndPoint local = new IPEndPoint(IPAddress.Any, 0);
            // A fresh socket on an ephemeral port is used for each request, so a late reply to an
            // earlier request cannot be read as the answer to this one. The socket is closed in
            // finally on every path.
            UdpClient client = new UdpClient(local);

            try
            {
                //Send printer information request
                Task<int> saResult = client.SendAsync(data, dataLength, new IPEndPoint(this.IP, UDPInformationPort));
                await saResult.ConfigureAwait(false);

                // A partial send counts as a failure, and no receive is attempted after it.
                if (saResult.Result != dataLength)
                {
                    result = new Tuple<bool, byte[]>(false, null);
                    return result;
                }

                //receive printer information
                byte[] myReadBuffer = new byte[2048];

                // received holds the outcome of the latest wait only, and it becomes Item1 for the
                // caller. A reply that stops arriving before its declared length still returns
                // true once nothing more is queued on the socket.
                bool received = false;

                // offset counts every byte received so far across datagrams. It is also the
                // position where the next datagram is copied.
                int offset = 0;

                do
                {
                    // A new receive and a new 2000 ms delay start on each pass, so the timeout
                    // counts from the start of each wait, not from the moment of sending.
                    Task<UdpReceiveResult> readTask = client.ReceiveAsync();
                    Task timeoutTask = Task.Delay(Printer.UDPReceiveTimeout);

                    // ContinueWhenAny waits for either the next datagram or the timeout. A timeout
                    // yields false without touching the buffer, so a late datagram that completes
                    // readTask afterwards is never copied in.
                    received = await Task.Factory.ContinueWhenAny(new[] { readTask, timeoutTask }, completedTask =>
                    {
                        // If readTask finished first but faulted, readTask.Result throws inside
                        // the continuation. Awaiting the continuation then rethrows, and the catch
                        // below returns (false, null).
                        if (completedTask == timeoutTask)
                            return false; //tell readTask to throw away its data because we already timed out

                        // Each datagram is appended at the current offset, so a reply split across
                        // several datagrams is rebuilt in order. The buffer is 2048 bytes, and a
                        // total larger than that makes CopyTo throw, which the catch below turns
                        // into (false, null).
                        readTask.Result.Buffer.CopyTo(myReadBuffer, offset);
                        offset += readTask.Result.Buffer.Length;

                        return true;
                    }).ConfigureAwait(false);

                    // A length is only read after more than 8 bytes have arrived, because the
                    // header alone is 8 bytes. A datagram that has arrived but is still short of
                    // the declared length lets the loop go on collecting further datagrams.
                    if (received && offset > 8)
                    {
                        // The reply header is little-endian, and bytes 6 and 7 hold the total
                        // frame length including the 8-byte header. For example, 0x57 at byte 6
                        // and 0x01 at byte 7 give 0x0157 = 343, which is the length a revision-0
                        // state answer declares. Receiving stops once that many bytes have
                        // arrived.
                        Int32 dataLen = myReadBuffer[7] << 8 | myReadBuffer[6];
                        // Example: a 12-byte reply in one datagram gives offset 12 and dataLen 12,
                        // so the loop ends at once without the 100 ms pause. A header that
                        // declares 8 or fewer bytes ends the loop as soon as 9 bytes are in.
                        if (offset >= dataLen)
                            break;
                    }
                    else
                    {
                        // A timeout ends the loop here with received false. A reply of 8 bytes or
                        // fewer does not break here; it goes on to the pause and the Available
                        // check.
                        if (!received)
                            break;
                    }

                    // The short pause gives the rest of a split reply time to arrive before
                    // Available is checked. The loop ends as soon as no more bytes are queued on
                    // the socket.
                    await Task.Delay(100).ConfigureAwait(false);

                } while (client.Available > 0);

                // Item1 is true when the last receive did not time out. Item2 is always the full
                // 2048-byte buffer, never an array trimmed to the reply, so callers must rely on
                // the header length and must not use the array length.
                result = new Tuple<bool, byte[]>(received, myReadBuffer);
            }
            catch
            {
                // Socket errors, a faulted receive and a copy past the 2048-byte buffer all end
                // here. Callers see Item1 false and count it as a missing answer.
                result = new Tuple<bool, byte[]>(false, null);
            }
            finally
            {
                client.Close();
            }

            return result;
        }

        /// <summary>
        /// Returns a PrinterState on every path, so callers must check ExchangeState. On NoAnswer,
        /// a rejected frame or ExceptionInParse, the other fields hold only what the constructor or
        /// an interrupted parse left in them.
        /// </summary>
        public async Task<PrinterState> GetPrinterState()
        {
            PrinterState printerState = new PrinterState();

            // Every exchange holds this semaphore, so only one request and reply is in flight per
            // printer at a time. Each method releases it in finally, including when parsing
            // throws.
            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                // Only the first 8 bytes go out for this command; the rest of the 1024-byte buffer
                // is not sent.
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_GET_PRINTER_STATE;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                // Up to UDPRetryCnt (3) attempts are made, each with a 2000 ms receive timeout, so
                // a silent printer takes about 6 seconds to report NoAnswer. Only NoAnswer is
                // retried; any reply, even a malformed one, ends the loop.
                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    byte[] answer = null;

                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        answer = result.Result.Item2;
                        // Item2 is the 2048-byte receive buffer, so this length test passes for
                        // any reply. The checks below rely on the header's own length field
                        // instead.
                        if (answer.Length >= 8)
                        {
                            // BitConverter reads in host byte order, which matches the
                            // low-byte-first header on a little-endian host.
                            UInt16 commandCode = BitConverter.ToUInt16(answer, 0);
                            UInt16 commandRev = BitConverter.ToUInt16(answer, 2);
                            UInt16 command = BitConverter.ToUInt16(answer, 4);
                            UInt16 command_length = BitConverter.ToUInt16(answer, 6);

                            // For the state answer, bytes 0 and 1 must be 1 and bytes 2 and 3
                            // select the layout revision (0x0001 or 0x0101). Any other value in
                            // the first word gives WrongAnswerCode.
                            if (commandRev == 0x0001)
                            {
                                // The switch is on the first word: 0x0001 selects the revision-0
                                // layout and 0x0101 selects revision 1. The second word has
                                // already been required to equal 1 at this point.
                                switch (commandCode)
                                {
                                    case 0x0001:
                                        {
                                            // Revision-0 state answers are exactly 36 + 255 + 52 =
                                            // 343 bytes including the header. They carry a
                                            // 255-byte task name at offset 16 and no Ready byte,
                                            // so Ready is forced to false.
                                            if (command_length == 36 + 255 + 52)
                                            {
                                                printerState.ExchangeState = ExchangeState.AnswerRevision_0;
                                                // State and Status are cast from raw ints, so a
                                                // value with no named enum member is kept as a
                                                // number and not rejected.
                                                printerState.State = (NetPrinterState)BitConverter.ToInt32(answer, 8);
                                                printerState.Status = (NetPrinterStatus)BitConverter.ToInt32(answer, 12);
                                                printerState.Ready = false;

                                                // The name encoding depends on the firmware: UTF-8
                                                // when IsUTFNamesType is true, otherwise code page
                                                // 1251. The full 255 bytes are decoded, so any
                                                // trailing zero padding stays in TaskName as '\0'
                                                // characters.
                                                if (this.IsUTFNamesType)
                                                    printerState.TaskName = string.Format("{0}", System.Text.Encoding.UTF8.GetString(answer, 16, 255));
                                                else
                                                    printerState.TaskName = string.Format("{0}", System.Text.Encoding.GetEncoding(1251).GetString(answer, 16, 255));

                                                // Progress is sent as a float and truncated toward
                                                // zero, so 99.9 shows as 99.
                                                printerState.Progress = (int)BitConverter.ToSingle(answer, 275);
                                                // TimeLeft is a whole number of seconds; for
                                                // example, 3725 gives 1 hour, 2 minutes and 5
                                                // seconds.
                                                printerState.TimeLeft = TimeSpan.FromSeconds(BitConverter.ToInt32(answer, 287));

                                                // The four temperatures are 4-byte floats at 295,
                                                // 299, 303 and 307 and are copied without scaling.
                                                printerState.T1 = BitConverter.ToSingle(answer, 295);
                                                printerState.T2 = BitConverter.ToSingle(answer, 299);
                                                printerState.Chamber = BitConverter.ToSingle(answer, 303);
                                                printerState.Bed = BitConverter.ToSingle(answer, 307);

                                                StringBuilder errors = new StringBuilder();
                                                // Five error slots of 4 bytes each start at offset
                                                // 315. Zero and codes that are not in ErrorsList are
                                                // skipped, so an unknown code never produces a line
                                                // of its own.
                                                for (int i = 0; i < 5; i++)
                                                {
                                                    // Slot i is read at 315 + 4 × i, so the fifth slot
                                                    // covers bytes 331 to 334. The same known code in
                                                    // two slots appears twice in Errors.
                                                    int err = BitConverter.ToInt32(answer, 315 + i * 4);
                                                    if (err > 0 && Utils.ErrorsList.ContainsKey(err))
                                                        errors.AppendLine(string.Format("{0}", Trans.T(Utils.ErrorsList[err])));
                                                }

                                                // When no slot holds a known error, Errors carries
                                                // the translated TT_NO_ERRORS text and is never left
                                                // empty.
                                                if (errors.Length == 0)
                                                    errors.AppendLine(Trans.T("TT_NO_ERRORS"));

                                                // Each error is on its own line, and AppendLine
                                                // leaves a trailing newline, so Errors in this
                                                // branch ends with one.
                                                printerState.Errors = errors.ToString();

                                                // Both reasons are kept as raw UInt32 codes.
                                                // StopReason covers bytes 339 to 342, the last bytes
                                                // of the 343-byte frame.
                                                printerState.PauseReason = BitConverter.ToUInt32(answer, 335);
                                                printerState.StopReason = BitConverter.ToUInt32(answer, 339);
                                            }
                                            else
                                            {
                                                // A first word of 0x0001 with any other length is
                                                // rejected as a whole, and no fields are filled.
                                                printerState.ExchangeState = ExchangeState.WrongPacketLength;
                                            }
                                        }
                                        break;

                                    case 0x0101:
                                        {
                                            // Revision-1 answers are 36 + 256 + 52 = 344 bytes.
                                            // The extra byte is the Ready flag at offset 16, which
                                            // shifts the task name and every later field up by one
                                            // compared with revision 0. For example, Progress
                                            // moves from 275 to 276 and the bed temperature from
                                            // 307 to 308.
                                            if (command_length == 36 + 256 + 52)
                                            {
                                                printerState.ExchangeState = ExchangeState.AnswerRevision_1;
                                                printerState.State = (NetPrinterState)BitConverter.ToInt32(answer, 8);
                                                printerState.Status = (NetPrinterStatus)BitConverter.ToInt32(answer, 12);
                                                // Any non-zero Ready byte counts as true.
                                                printerState.Ready = answer[16] > 0;

                                                if (this.IsUTFNamesType)
                                                    printerState.TaskName = string.Format("{0}", System.Text.Encoding.UTF8.GetString(answer, 17, 255));
                                                else
                                                    printerState.TaskName = string.Format("{0}", System.Text.Encoding.GetEncoding(1251).GetString(answer, 17, 255));

                                                printerState.Progress = (int)BitConverter.ToSingle(answer, 276);
                                                printerState.TimeLeft = TimeSpan.FromSeconds(BitConverter.ToInt32(answer, 288));

                                                printerState.T1 = BitConverter.ToSingle(answer, 296);
                                                printerState.T2 = BitConverter.ToSingle(answer, 300);
                                                printerState.Chamber = BitConverter.ToSingle(answer, 304);
                                                printerState.Bed = BitConverter.ToSingle(answer, 308);

                                                StringBuilder errors = new StringBuilder();
                                                for (int i = 0; i < 5; i++)
                                                {
                                                    // In this layout the error slots start at 316, and
                                                    // StopReason ends at byte 343, the last byte of the
                                                    // 344-byte frame.
                                                    int err = BitConverter.ToInt32(answer, 316 + i * 4);
                                                    if (err > 0 && Utils.ErrorsList.ContainsKey(err))
                                                        errors.AppendLine(string.Format("{0}", Trans.T(Utils.ErrorsList[err])));
                                                }

                                                if (errors.Length == 0)
                                                    errors.AppendLine(Trans.T("TT_NO_ERRORS"));

                                                printerState.Errors = errors.ToString();

                                                printerState.PauseReason = BitConverter.ToUInt32(answer, 336);
                                                printerState.StopReason = BitConverter.ToUInt32(answer, 340);
                                            }
                                            else
                                            {
                                                printerState.ExchangeState = ExchangeState.WrongPacketLength;
                                            }
                                        }
                                        break;

                                    default:
                                        {
                                            // A first word other than 0x0001 or 0x0101 is a layout
                                            // this method cannot read, so nothing is parsed.
                                            printerState.ExchangeState = ExchangeState.AnswerWrongRevision;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Reached when the second word of the reply is not 1.
                                printerState.ExchangeState = ExchangeState.WrongAnswerCode;
                            }
                        }
                        else
                        {
                            printerState.ExchangeState = ExchangeState.WrongFrameFormat;
                        }
                    }
                    else
                    {
                        // Set both for a timeout and for a socket error, because SendRequest
                        // reports them the same way.
                        printerState.ExchangeState = ExchangeState.NoAnswer;
                    }

                    // A reply that arrived but was rejected is not retried, because sending again
                    // would most likely bring back the same frame.
                    if (printerState.ExchangeState != ExchangeState.NoAnswer)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                // An exception while parsing, such as an index outside the 2048-byte buffer, is
                // reported as ExceptionInParse and is not thrown to the caller.
                printerState.ExchangeState = ExchangeState.ExceptionInParse;
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return printerState;
        }

        /// <summary>
        /// Sends the stop command as a bare 8-byte header. It returns true when any reply comes
        /// back, even a reply to another command or an error frame.
        /// </summary>
        public async Task<bool> Stop()
        {
            bool answer = false;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_STOP;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                // errCnt 3, 2 and 1 each allow one try, so the third failure ends the loop with
                // answer false.
                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    // Success here only means a reply arrived. The reply's content is not
                    // examined.
                    answer = result.Result.Item1;
                    if (answer)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = false;
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// resume true sends PCODE_RESUME and false sends PCODE_PAUSE. As with Stop, a true result
        /// only means that some reply arrived.
        /// </summary>
        public async Task<bool> Pause(bool resume)
        {
            bool answer = false;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                // Pause and resume share one frame and differ only in the command byte.
                if (resume)
                    sendBuff[2] = Utils.PCODE_RESUME;
                else
                    sendBuff[2] = Utils.PCODE_PAUSE;

                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    answer = result.Result.Item1;
                    if (answer)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = false;
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Sends a new printer name in a fixed 20-byte field. This object's Name field is left
        /// unchanged here.
        /// </summary>
        public async Task<bool> ChangeName(string name)
        {
            bool answer = false;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_SET_PRINTER_NAME;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // The frame is 28 bytes: the 8-byte header and a 20-byte name field.
                sendBuff[6] = 28; //data length (28 bytes)
                sendBuff[7] = 0x00;

                //name
                if (this.IsUTFNamesType)
                {
                    // The same IsUTFNamesType test chooses the decoder for names in replies. A
                    // null name makes GetBytes throw ArgumentNullException, which the catch turns
                    // into false.
                    byte[] buff = System.Text.Encoding.UTF8.GetBytes(name);
                    // The encoded name is truncated to 20 bytes or padded with zeros up to 20. A
                    // truncated UTF-8 name can end partway through a character.
                    for (int indx = 0; indx < 20; indx++)
                    {
                        // indx + 1 > buff.Length means indx is past the last encoded byte. For a
                        // 3-byte name, positions 0 to 2 are copied and positions 3 to 19 are
                        // zeroed.
                        if (indx + 1 > buff.Length)
                            sendBuff[8 + indx] = 0;
                        else
                            sendBuff[8 + indx] = buff[indx];
                    }
                }
                else
                {
                    // Code page 1251 uses one byte per character, so up to 20 characters fit. A
                    // character the code page lacks is replaced by the encoding's fallback.
                    byte[] buff = System.Text.Encoding.GetEncoding(1251).GetBytes(name);
                    for (int indx = 0; indx < 20; indx++)
                    {
                        if (indx + 1 > buff.Length)
                            sendBuff[8 + indx] = 0;
                        else
                            sendBuff[8 + indx] = buff[indx];
                    }
                }

                int errCnt = UDPRetryCnt;
                do
                {
                    // 28 matches the length written at byte 6, and the buffer bytes after position
                    // 27 are not sent.
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 28);
                    await result.ConfigureAwait(false);

                    answer = result.Result.Item1;
                    if (answer)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = false;
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Sending the same startLocate twice sends the command twice, because Locating is not
        /// checked first.
        /// </summary>
        public async Task<bool> Locate(bool startLocate)
        {
            bool answer = false;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                if (startLocate)
                    sendBuff[2] = Utils.PCODE_START_SEARCH;
                else
                    sendBuff[2] = Utils.PCODE_STOP_SEARCH;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    answer = result.Result.Item1;
                    if (answer)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = false;
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            // Locating changes only after the printer has confirmed the request. On failure the
            // previous value is kept.
            if (answer)
                this.Locating = startLocate;

            return answer;
        }

        /// <summary>
        /// Returns (true, free space) only for a reply whose second word equals the command code
        /// and whose length is exactly 16. Unlike GetPrinterState, a reply that arrives but fails
        /// this check is retried.
        /// </summary>
        public async Task<Tuple<bool, ulong>> GetFreeSpaceOnUSBDrive()
        {
            Tuple<bool, ulong> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_GET_FREE_SPACE_ON_USB_DRIVE;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    // res and freeSpace are reset on each attempt, so a half-parsed earlier
                    // attempt cannot leak into a later one.
                    bool res = false;
                    ulong freeSpace = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // Free space is a little-endian UInt64 right after the header, which
                            // gives a frame of 8 + 8 = 16 bytes. On every failed attempt the
                            // result is (false, 0).
                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_GET_FREE_SPACE_ON_USB_DRIVE && command_length == 8 + 8)
                            {
                                res = true;
                                // Offset 8 is where offs stands after the four header reads.
                                freeSpace = BitConverter.ToUInt64(answear, 8);
                            }
                        }
                    }

                    answer = new Tuple<bool, ulong>(res, freeSpace);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                // An exception ends the remaining attempts at once and replaces any earlier result
                // with (false, 0).
                answer = new Tuple<bool, ulong>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Asks which print list is active. Item1 is true only for a matching reply of exactly 8 +
        /// 4 + GUID_BIN_SIZE bytes, and Item2 is then a new answer object; otherwise Item2 is null.
        /// </summary>
        public async Task<Tuple<bool, GetActivePrintListAnswer>> GetActivePrintList()
        {
            Tuple<bool, GetActivePrintListAnswer> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_GET_ACTIVE_LIST;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    GetActivePrintListAnswer getList = null;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // The reply holds a 4-byte result code and a binary GUID after the
                            // header. The frame length must match exactly, 8 + 4 + GUID_BIN_SIZE.
                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_GET_ACTIVE_LIST && command_length == 8 + 4 + Utils.GUID_BIN_SIZE)
                            {
                                res = true;
                                getList = new GetActivePrintListAnswer();

                                // Result is the printer's own result code, so Item1 true does not
                                // by itself mean that the request succeeded.
                                getList.Result = (IPCResult)BitConverter.ToInt32(answear, offs);
                                offs += 4;

                                byte[] guidByteArr = new byte[Utils.GUID_BIN_SIZE];
                                // The GUID bytes are copied into their own array because
                                // FromBinaryToGUID takes just those bytes.
                                System.Buffer.BlockCopy(answear, offs, guidByteArr, 0, Utils.GUID_BIN_SIZE);
                                offs += Utils.GUID_BIN_SIZE;
                                getList.Guid = Utils.FromBinaryToGUID(guidByteArr);
                            }
                        }
                    }

                    // After the third failed attempt this tuple is (false, null), and it is what
                    // the method returns.
                    answer = new Tuple<bool, GetActivePrintListAnswer>(res, getList);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, GetActivePrintListAnswer>(false, null);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Reads the list of print lists. Each item is a fixed-size name followed by a GUID, so
        /// item i starts at 14 + i × (PLAYLIST_FILE_NAME_SIZE + GUID_BIN_SIZE).
        /// </summary>
        public async Task<Tuple<bool, GetPrintListAnswer>> GetListOfPrintLists()
        {
            Tuple<bool, GetPrintListAnswer> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_GET_PLAYLISTS;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    GetPrintListAnswer getList = null;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // Here command and length are read at fixed offsets 4 and 6, while
                            // offs still advances in step, so offs is 8 when the payload starts.
                            UInt16 command = BitConverter.ToUInt16(answear, 4);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, 6);
                            offs += 2;

                            // The minimum length of 0x0E (14) covers the header, the 4-byte result
                            // and the 2-byte item count. The items are then read by count, and
                            // that count is not checked against the frame length.
                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_GET_PLAYLISTS && command_length >= 0x000E)
                            {
                                res = true;
                                getList = new GetPrintListAnswer();
                                // offs is 8 here, so Result covers bytes 8 to 11 and ItemsQty
                                // covers bytes 12 and 13.
                                getList.Result = (IPCResult)BitConverter.ToInt32(answear, offs);
                                offs += 4;

                                // A count of 0 gives an empty ItemsList with Item1 true.
                                getList.ItemsQty = BitConverter.ToUInt16(answear, offs);
                                offs += 2;

                                for (int i = 0; i < getList.ItemsQty; i++)
                                {
                                    PrintListItem itemList = new PrintListItem();

                                    if (this.IsUTFNamesType)
                                    {
                                        // GetString decodes the whole fixed field, including the
                                        // zero padding that the trim below removes.
                                        itemList.PrintListName = System.Text.Encoding.UTF8.GetString(answear, offs, Utils.PLAYLIST_FILE_NAME_SIZE);
                                        offs += Utils.PLAYLIST_FILE_NAME_SIZE;
                                    }
                                    else
                                    {
                                        itemList.PrintListName = System.Text.Encoding.GetEncoding(1251).GetString(answear, offs, Utils.PLAYLIST_FILE_NAME_SIZE);
                                        offs += Utils.PLAYLIST_FILE_NAME_SIZE;
                                    }

                                    int indx;
                                    // The name field is fixed-size and padded with zeros, so it is
                                    // cut at the first '\0'. A name that begins with '\0' gives an
                                    // index of 0 and is left untrimmed.
                                    if ((indx = itemList.PrintListName.IndexOf('\0')) > 0)
                                        itemList.PrintListName = itemList.PrintListName.Substring(0, indx);

                                    // A fresh array for each item, so no two items share GUID
                                    // bytes.
                                    byte[] guidByteArr = new byte[Utils.GUID_BIN_SIZE];
                                    System.Buffer.BlockCopy(answear, offs, guidByteArr, 0, Utils.GUID_BIN_SIZE);
                                    offs += Utils.GUID_BIN_SIZE;
                                    itemList.Guid = Utils.FromBinaryToGUID(guidByteArr);

                                    // Items are added in the order they appear in the frame. A
                                    // read past the 2048-byte buffer throws, and the catch then
                                    // returns (false, null), dropping the items gathered so far.
                                    getList.ItemsList.Add(itemList);
                                }
                            }
                        }
                    }

                    answer = new Tuple<bool, GetPrintListAnswer>(res, getList);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, GetPrintListAnswer>(false, null);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Uses the same request and the same reply checks as GetListOfPrintLists, with a different
        /// command code. The items carry states instead of names, so this reply's layout does not
        /// depend on IsUTFNamesType.
        /// </summary>
        public async Task<Tuple<bool, GetPrintListAnswer>> GetPrintListsState()
        {
            Tuple<bool, GetPrintListAnswer> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_GET_PLAYLISTS_STATE;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    GetPrintListAnswer getList = null;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_GET_PLAYLISTS_STATE && command_length >= 0x000E)
                            {
                                res = true;
                                getList = new GetPrintListAnswer();
                                getList.Result = (IPCResult)BitConverter.ToInt32(answear, offs);
                                offs += 4;

                                getList.ItemsQty = BitConverter.ToUInt16(answear, offs);
                                offs += 2;

                                // Each state entry is a GUID followed by three UInt16 values:
                                // state, quantity to print and quantity printed. That makes
                                // GUID_BIN_SIZE + 6 bytes per item.
                                for (int i = 0; i < getList.ItemsQty; i++)
                                {
                                    // Item i starts at 14 + i × (GUID_BIN_SIZE + 6).
                                    PrintListStateItem itemListState = new PrintListStateItem();
                                    byte[] guidByteArr = new byte[Utils.GUID_BIN_SIZE];
                                    System.Buffer.BlockCopy(answear, offs, guidByteArr, 0, Utils.GUID_BIN_SIZE);
                                    offs += Utils.GUID_BIN_SIZE;
                                    itemListState.Guid = Utils.FromBinaryToGUID(guidByteArr);
                                    // State stays a raw UInt16 here, while the task list below
                                    // casts its state to PQIStateType.
                                    itemListState.State = BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    itemListState.QtyToPrint = BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    itemListState.QtyPrinted = BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    getList.ItemsList.Add(itemListState);
                                }
                            }
                        }
                    }

                    answer = new Tuple<bool, GetPrintListAnswer>(res, getList);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, GetPrintListAnswer>(false, null);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Reads the tasks of the active print list. Item i starts at 14 + i × (TASK_FILE_NAME_SIZE
        /// + GUID_BIN_SIZE + 12).
        /// </summary>
        public async Task<Tuple<bool, GetPrintListAnswer>> GetActivePrintListTasks()
        {
            Tuple<bool, GetPrintListAnswer> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_GET_ACTIVE_LIST_TASKS;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    GetPrintListAnswer getList = null;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_GET_ACTIVE_LIST_TASKS && command_length >= 0x000e)
                            {
                                res = true;
                                getList = new GetPrintListAnswer();
                                getList.Result = (IPCResult)BitConverter.ToInt32(answear, offs);
                                offs += 4;

                                getList.ItemsQty = BitConverter.ToUInt16(answear, offs);
                                offs += 2;

                                // Each task entry is a fixed-size name, a GUID, two UInt16 values
                                // for state and type, a UInt32 size and two UInt16 quantities.
                                // That makes TASK_FILE_NAME_SIZE + GUID_BIN_SIZE + 12 bytes per
                                // item.
                                for (int i = 0; i < getList.ItemsQty; i++)
                                {
                                    PrintListTaskItem itemListTask = new PrintListTaskItem();

                                    if (this.IsUTFNamesType)
                                    {
                                        // Task names use TASK_FILE_NAME_SIZE rather than the
                                        // list-name width, and they are decoded with the same
                                        // IsUTFNamesType choice.
                                        itemListTask.TaskName = System.Text.Encoding.UTF8.GetString(answear, offs, Utils.TASK_FILE_NAME_SIZE);
                                        offs += Utils.TASK_FILE_NAME_SIZE;
                                    }
                                    else
                                    {
                                        itemListTask.TaskName = System.Text.Encoding.GetEncoding(1251).GetString(answear, offs, Utils.TASK_FILE_NAME_SIZE);
                                        offs += Utils.TASK_FILE_NAME_SIZE;
                                    }

                                    int indx;
                                    // Same trim as for list names: the name stops at the first
                                    // '\0' unless '\0' is the first character.
                                    if ((indx = itemListTask.TaskName.IndexOf('\0')) > 0)
                                        itemListTask.TaskName = itemListTask.TaskName.Substring(0, indx);

                                    byte[] guidByteArr = new byte[Utils.GUID_BIN_SIZE];
                                    System.Buffer.BlockCopy(answear, offs, guidByteArr, 0, Utils.GUID_BIN_SIZE);
                                    offs += Utils.GUID_BIN_SIZE;
                                    itemListTask.Guid = Utils.FromBinaryToGUID(guidByteArr);

                                    // TaskState and TaskType are cast from UInt16 without checking
                                    // that the enum defines the value.
                                    itemListTask.TaskState = (PQIStateType)BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    itemListTask.TaskType = (PrintListTaskType)BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    // TaskSize is an unsigned 4-byte value, so sizes up to
                                    // 4294967295 fit.
                                    itemListTask.TaskSize = BitConverter.ToUInt32(answear, offs);
                                    offs += 4;

                                    itemListTask.QtyToPrint = BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    itemListTask.QtyPrinted = BitConverter.ToUInt16(answear, offs);
                                    offs += 2;

                                    getList.ItemsList.Add(itemListTask);
                                }
                            }
                        }
                    }

                    answer = new Tuple<bool, GetPrintListAnswer>(res, getList);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, GetPrintListAnswer>(false, null);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Makes the print list with this GUID active. The request is 8 + GUID_BIN_SIZE bytes, the
        /// reply must be exactly 12 bytes, and Item2 then carries the printer's result code.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> SetActivePrintList(Guid guid)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_SET_ACTIVE_LIST;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // The frame is the 8-byte header followed by the GUID in the binary layout that
                // Utils.Convert produces from Guid.ToByteArray.
                ushort cmdLength = (ushort)(8 + Utils.GUID_BIN_SIZE);
                // GetBytes gives the low byte first on a little-endian host, the same order as the
                // hand-built 0x08, 0x00 headers.
                byte[] cmdLengthByteArr = BitConverter.GetBytes(cmdLength);
                Array.Copy(cmdLengthByteArr, 0, sendBuff, 6, cmdLengthByteArr.Length); //data length

                //guid
                Array.Copy(Utils.Convert(guid.ToByteArray()), 0, sendBuff, 8, Utils.GUID_BIN_SIZE);

                // The frame is built once before the loop, so each retry resends identical bytes.
                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, cmdLength);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_SET_ACTIVE_LIST && command_length == (8 + 4))
                            {
                                res = true;
                                // offs is 8, so the result code covers bytes 8 to 11.
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                // Failures carry (IPCResult)0 in Item2, so callers must look at Item1 before
                // trusting Item2.
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Adds the task described by item. The item serialises itself and chooses its name
        /// encoding from IsUTFNamesType, and the reply is the 12-byte result frame.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListInsertTask(PrintListInsertTaskItem item)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_INSERT_TASK;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // The item's serialised bytes follow the header, and the length field is written
                // only after the payload size is known. A payload larger than 1016 bytes makes
                // Array.Copy throw, which ends as (false, 0).
                byte[] item_buffer = item.GetBinaryData(this.IsUTFNamesType);
                Array.Copy(item_buffer, 0, sendBuff, 8, item_buffer.Length);

                // Example: a 100-byte payload gives cmdLength 108. That value is written to bytes
                // 6 and 7 and also passed as the send count.
                ushort cmdLength = (ushort)(8 + item_buffer.Length);
                byte[] cmdLengthByteArr = BitConverter.GetBytes(cmdLength);
                Array.Copy(cmdLengthByteArr, 0, sendBuff, 6, cmdLengthByteArr.Length); //data length

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, cmdLength);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // The reply is matched by the command code in its second word, as in
                            // the other print-list commands.
                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_INSERT_TASK && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Framed the same way as PrintListInsertTask, but with the extended item type and
        /// PCODE_PRINT_LIST_INSERT_TASK_EX both in the command byte and in the reply check.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListInsertTaskEx(PrintListInsertTaskItemEx item)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_INSERT_TASK_EX;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // A null item makes this call throw NullReferenceException before anything is
                // sent, and the catch reports (false, 0).
                byte[] item_buffer = item.GetBinaryData(this.IsUTFNamesType);
                Array.Copy(item_buffer, 0, sendBuff, 8, item_buffer.Length);

                ushort cmdLength = (ushort)(8 + item_buffer.Length);
                byte[] cmdLengthByteArr = BitConverter.GetBytes(cmdLength);
                Array.Copy(cmdLengthByteArr, 0, sendBuff, 6, cmdLengthByteArr.Length); //data length

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, cmdLength);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_INSERT_TASK_EX && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Deletes the task with this GUID, using the same GUID-only frame as SetActivePrintList.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListDeleteTask(Guid guid)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_DELETE_TASK;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                ushort cmdLength = (ushort)(8 + Utils.GUID_BIN_SIZE);
                byte[] cmdLengthByteArr = BitConverter.GetBytes(cmdLength);
                Array.Copy(cmdLengthByteArr, 0, sendBuff, 6, cmdLengthByteArr.Length); //data length

                //guid
                Array.Copy(Utils.Convert(guid.ToByteArray()), 0, sendBuff, 8, Utils.GUID_BIN_SIZE);

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, cmdLength);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_DELETE_TASK && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Deletes the print list with this GUID. Only the command byte and the code expected in
        /// the reply differ from PrintListDeleteTask.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListDeleteList(Guid guid)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_DELETE_PLAYLIST;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                ushort cmdLength = (ushort)(8 + Utils.GUID_BIN_SIZE);
                byte[] cmdLengthByteArr = BitConverter.GetBytes(cmdLength);
                Array.Copy(cmdLengthByteArr, 0, sendBuff, 6, cmdLengthByteArr.Length); //data length

                //guid
                Array.Copy(Utils.Convert(guid.ToByteArray()), 0, sendBuff, 8, Utils.GUID_BIN_SIZE);

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, cmdLength);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_DELETE_PLAYLIST && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Starts the task with this GUID. Item1 true with an Item2 other than IPC_RES_OK means the
        /// printer answered with a non-OK result code.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListStartTask(Guid guid)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_START_TASK;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // 8 + GUID_BIN_SIZE is fixed, and the same value is used for the header length and
                // for the send count.
                ushort cmdLength = (ushort)(8 + Utils.GUID_BIN_SIZE);
                byte[] cmdLengthByteArr = BitConverter.GetBytes(cmdLength);
                Array.Copy(cmdLengthByteArr, 0, sendBuff, 6, cmdLengthByteArr.Length); //data length

                //guid
                Array.Copy(Utils.Convert(guid.ToByteArray()), 0, sendBuff, 8, Utils.GUID_BIN_SIZE);

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, cmdLength);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_START_TASK && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Renames either a print list or a task, chosen by the runtime type of item. The frame is
        /// the header, the GUID and a zero-padded name field, and both the field width and the
        /// command code depend on that choice.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintItemRename(object item, string newName)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte commandType;
                int nameSize;
                Guid guid;
                // A PrintListItem renames a playlist; any other object is treated as a
                // PrinterQueueItem. For that branch, an object of another type makes the cast
                // return null, so reading Guid throws and the catch turns it into (false, 0).
                if (item is PrintListItem)
                {
                    commandType = Utils.PCODE_PRINT_LIST_RENAME_PLAYLIST;
                    nameSize = Utils.PLAYLIST_FILE_NAME_SIZE;
                    guid = (item as PrintListItem).Guid;
                }
                else
                {
                    commandType = Utils.PCODE_PRINT_LIST_RENAME_TASK;
                    nameSize = Utils.TASK_FILE_NAME_SIZE;
                    guid = (item as PrinterQueueItem).Guid;
                }

                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = commandType;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // ind tracks the write position and ends as the total frame length, which is used
                // both for bytes 6 and 7 and as the send count.
                int ind = 8;
                //guid
                Array.Copy(Utils.Convert(guid.ToByteArray()), 0, sendBuff, ind, Utils.GUID_BIN_SIZE); ind += Utils.GUID_BIN_SIZE;

                //name
                if (this.IsUTFNamesType)
                {
                    // Example: a 10-byte encoded name fills the first 10 bytes of a wider field. A
                    // longer name is cut at nameSize bytes. A null newName throws, and the call
                    // returns (false, 0).
                    byte[] buff = System.Text.Encoding.UTF8.GetBytes(newName);
                    Array.Copy(buff, 0, sendBuff, ind, Math.Min(buff.Length, nameSize));
                    // The name is cut to the field chosen above. Bytes not covered by the encoded
                    // name stay zero, because the buffer is newly allocated.
                    ind += nameSize;
                }
                else
                {
                    byte[] buff = System.Text.Encoding.GetEncoding(1251).GetBytes(newName);
                    Array.Copy(buff, 0, sendBuff, ind, Math.Min(buff.Length, nameSize));
                    ind += nameSize;
                }

                //length
                {
                    // The final length is 8 + GUID_BIN_SIZE + nameSize, whatever the length of the
                    // name.
                    byte[] buff = BitConverter.GetBytes((ushort)ind);
                    Array.Copy(buff, 0, sendBuff, 6, buff.Length);
                }

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, ind);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // For this command the printer echoes the request code in the revision
                            // field, so a matching reply is recognised by comparing it with
                            // commandType.
                            if (commandCode == 0x0001 && commandRev == commandType && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Sets the print quantity of the item with this GUID. The frame is the header, the GUID
        /// and a 2-byte quantity, 8 + GUID_BIN_SIZE + 2 bytes in all.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintItemQtyChange(Guid guid, int newQty)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_PRINTS_QTY_CHANGE;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                int ind = 8;
                //guid
                Array.Copy(Utils.Convert(guid.ToByteArray()), 0, sendBuff, ind, Utils.GUID_BIN_SIZE);
                ind += Utils.GUID_BIN_SIZE;

                //Prints qty
                {
                    // The quantity is sent as a UInt16, so values outside 0 to 65535 wrap. For
                    // example, 65536 is sent as 0.
                    byte[] buff = BitConverter.GetBytes((ushort)newQty);
                    Array.Copy(buff, 0, sendBuff, ind, buff.Length);
                    ind += buff.Length;
                }

                //length
                {
                    // ind is final at this point, so the length written matches the number of
                    // bytes sent.
                    byte[] buff = BitConverter.GetBytes((ushort)ind);
                    Array.Copy(buff, 0, sendBuff, 6, buff.Length);
                }

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, ind);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_PRINTS_QTY_CHANGE && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Sends PCODE_PRINT_LIST_RESET as a header-only request and expects the 12-byte result
        /// frame back.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListReset()
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_PRINT_LIST_RESET;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // There is no payload, so this 8-byte header is the whole frame.
                sendBuff[6] = 0x08; //service length
                sendBuff[7] = 0x00;

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // A reply that arrives but fails this check is retried, up to the
                            // third attempt.
                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_PRINT_LIST_RESET && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Sends print parameters: a 4-byte flag set, two filament indexes, two speed-preset
        /// indexes and the binary form of two presets, one per nozzle. presetParams must contain
        /// key 0; key 1 is optional. A null dictionary throws, and the call returns (false, 0).
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> PrintListPrintParamsSet(
            SetPrintParamFlag flags,
            byte filamentIndex1,
            byte filamentIndex2,
            Dictionary<int, SpeedPresetParamsClass> presetParams)
        {
            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.CMD_PCODE_PRINT_PARAM_SET;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                // ind starts after the 8-byte header. After the flags and the four index bytes it
                // is 16, just before the first preset block is appended.
                int ind = 8;
                //Print params flags
                {
                    byte[] buff;

                    // The flags enum is sent as its UInt32 value, low byte first on a
                    // little-endian host.
                    buff = BitConverter.GetBytes((UInt32)flags);
                    Array.Copy(buff, 0, sendBuff, ind, buff.Length);
                    ind += buff.Length;
                }

                // The filament indexes are single bytes sent as given, without any range check
                // here.
                sendBuff[ind++] = filamentIndex1;
                sendBuff[ind++] = filamentIndex2;

                // Preset 0 must be present. When preset 1 is absent, the second nozzle reuses
                // preset 0's name index and parameters.
                SpeedPresetParamsClass speedPresetParams1 = presetParams[0];
                // Example: a dictionary with only key 0 sends that preset twice, in both index
                // bytes and in both parameter blocks.
                SpeedPresetParamsClass speedPresetParams2 = (presetParams.ContainsKey(1)) ? presetParams[1] : presetParams[0];

                // A preset name that is missing from SpeedPresetStringToIndex throws
                // KeyNotFoundException. The catch below reports that as (false, 0).
                sendBuff[ind++] = Utils.SpeedPresetStringToIndex[speedPresetParams1.PresetName];
                sendBuff[ind++] = Utils.SpeedPresetStringToIndex[speedPresetParams2.PresetName];


                // ToBinary sets each block's size. The two blocks plus 16 must fit in the
                // 1024-byte buffer, or Array.Copy throws and the result is (false, 0).
                byte[] buffer = speedPresetParams1.ToBinary();
                Array.Copy(buffer, 0, sendBuff, ind, buffer.Length);
                ind += buffer.Length;

                byte[] buffer2 = speedPresetParams2.ToBinary();
                Array.Copy(buffer2, 0, sendBuff, ind, buffer2.Length);
                ind += buffer2.Length;

                //length
                {
                    // Example: two 40-byte preset blocks give ind = 16 + 40 + 40 = 96.
                    byte[] buff = BitConverter.GetBytes((ushort)ind);
                    Array.Copy(buff, 0, sendBuff, 6, buff.Length);
                }

                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, ind);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // CMD_PCODE_PRINT_PARAM_SET is both the command byte sent above and
                            // the code the reply must repeat.
                            if (commandCode == 0x0001 && commandRev == Utils.CMD_PCODE_PRINT_PARAM_SET && command_length == (8 + 4))
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }

        /// <summary>
        /// Under protocol 1.1, for example, WithCleanFSFunction is false, so the call reports OK
        /// without sending anything.
        /// </summary>
        public async Task<Tuple<bool, IPCResult>> CleanFS()
        {
            // Firmware without this function is treated as already clean and gets OK straight
            // away, without any network traffic and without taking the semaphore.
            if (this.WithCleanFSFunction == false)
                return new Tuple<bool, IPCResult>(true, IPCResult.IPC_RES_OK);

            Tuple<bool, IPCResult> answer = null;

            await tcpSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                byte[] sendBuff = new byte[1024];

                //command code
                sendBuff[0] = 0x01;
                sendBuff[1] = 0x00; //command rev

                sendBuff[2] = Utils.PCODE_CLEAN_FS;
                sendBuff[3] = 0x00;

                sendBuff[4] = 0x00; //command is...
                sendBuff[5] = 0x00;

                sendBuff[6] = 0x08; //data length
                sendBuff[7] = 0x00;

                // Three attempts, as in the other commands. A reply with a wrong header or length
                // is retried in the same way as a missing one.
                int errCnt = UDPRetryCnt;
                do
                {
                    Task<Tuple<bool, byte[]>> result = this.SendRequest(this.IP, sendBuff, 8);
                    await result.ConfigureAwait(false);

                    bool res = false;
                    IPCResult ipcResult = 0;
                    if (result.Result.Item1 && result.Result.Item2 != null)
                    {
                        byte[] answear = result.Result.Item2;
                        if (answear.Length >= 8)
                        {
                            int offs = 0;

                            UInt16 commandCode = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 commandRev = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            UInt16 command_length = BitConverter.ToUInt16(answear, offs);
                            offs += 2;

                            // The reply must carry the revision code 0x24 with a 12-byte frame:
                            // the header and a 4-byte result.
                            if (commandCode == 0x0001 && commandRev == Utils.PCODE_CLEAN_FS && command_length == 8 + 4)
                            {
                                res = true;
                                ipcResult = (IPCResult)BitConverter.ToInt32(answear, offs);
                            }
                        }
                    }

                    // If all three attempts fail, the last (false, 0) is returned, with a cast 0
                    // in Item2.
                    answer = new Tuple<bool, IPCResult>(res, ipcResult);

                    if (answer.Item1)
                        break;

                } while (--errCnt > 0);
            }
            catch
            {
                answer = new Tuple<bool, IPCResult>(false, 0);
            }
            finally
            {
                tcpSemaphoreSlim.Release();
            }

            return answer;
        }
    }
}
