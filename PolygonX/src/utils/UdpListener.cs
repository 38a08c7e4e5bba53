/*
 * Broadcasts a signature over UDP and decodes the replies into Printer objects on a
 * BackgroundWorker. StartListen binds the socket and starts the worker. Each parsed reply travels
 * through ReportProgress to ProgressChanged and then to PrinterFound. StopListen cancels the
 * worker and blocks on ThreadFinished, which the worker sets in its finally block. Completed is
 * raised once the worker ends.
 */
namespace PolygonX.view.utils
{
	using System;
	using System.ComponentModel;
	using System.Net;
	using System.Runtime.Remoting.Channels;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Threading;
	using Microsoft.Win32;
	using System.Diagnostics;
	using System.Net.Sockets;
	using NLog;

	public class UdpListener
	{
		private static Logger logger = LogManager.GetCurrentClassLogger();
		public event PrinterFoundHandler PrinterFound;
		public event EventHandler Completed;
		private static readonly int UDPBroadcastPort = 49149;
		private static readonly int UDPBroadcastRetryCnt = 3;
		private IPEndPoint _endpoint;
		private UdpClient UDPSearcher = null;
		private BackgroundWorker Thread = null;
		private ManualResetEvent ThreadFinished = null;
		private int _timeOut = 0;
		private RegistryKey _key;
		public UdpListener(IPEndPoint endpoint, RegistryKey key)
		{
			_endpoint = endpoint;
			_key = key;
		}
		/// <summary>
		/// Returns false without starting a worker if the socket can't be created on the endpoint.
		/// A timeOut of 0 means each round listens until cancelled.
		/// </summary>
		public bool StartListen(int timeOut = 0)
		{
			_timeOut = timeOut;
			try
			{
				UDPSearcher = new UdpClient(_endpoint);
				UDPSearcher.EnableBroadcast = true;
			}
			catch
			{
				return false;
			}
			ThreadFinished = new ManualResetEvent(false);
			Thread = new BackgroundWorker();
			Thread.WorkerReportsProgress = true;
			Thread.WorkerSupportsCancellation = true;
			Thread.DoWork += Thread_DoWork;
			Thread.ProgressChanged += Thread_ProgressChanged;
			Thread.RunWorkerCompleted += Thread_RunWorkerCompleted;
			Thread.RunWorkerAsync();
			logger.Debug($"UdpListener.StartListen timeOut = {_timeOut}");
			return true;
		}

		public void StopListen()
		{
			if (Thread != null && Thread.IsBusy)
			{
				Thread.CancelAsync();
				// Blocks until Thread_DoWork's finally block signals that the socket is closed.
				ThreadFinished.WaitOne();
				ThreadFinished.Dispose();
				ThreadFinished = null;
				logger.Debug("UdpListener.StopListen");
			}
		}

		private void Thread_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;

			try
			{
				int retryCnt = UDPBroadcastRetryCnt;
				// The pre-decrement gives 3 rounds (retryCnt 2, 1, 0). With _timeOut 0 the inner
				// loop only ends on cancellation, so just one broadcast is sent.
				while (!worker.CancellationPending && --retryCnt >= 0)
				{
					byte[] signature = Encoding.ASCII.GetBytes("PELDAVIA");
					// Sends to the limited broadcast address when Utils.PrinterNet is null.
					UDPSearcher.Send(signature, signature.Length, new IPEndPoint(Utils.PrinterNet ?? IPAddress.Broadcast, UDPBroadcastPort));
					logger.Debug($"UDPSearcher.Send => Length={signature.Length}; Data={BitConverter.ToString(signature)}");
					Stopwatch sw = Stopwatch.StartNew();
					while (!worker.CancellationPending && (_timeOut == 0 || sw.ElapsedMilliseconds < _timeOut))
					{
						// Polls Available with a 1 ms sleep, so Receive never blocks and
						// cancellation is checked each pass.
						if (UDPSearcher.Available > 0)
						{
							IPEndPoint endPoint = null;
							byte[] buffer = UDPSearcher.Receive(ref endPoint);
							logger.Debug($"UDPSearcher.Receive => Length={buffer.Length}; Data={BitConverter.ToString(buffer)}");
							// A reply must be longer than the 8-byte header (bytes 0–1 plus three
							// UInt16 fields at offsets 2, 4 and 6 from pos).
							if (buffer.Length > sizeof(ulong))
							{
								int pos = 0;
								Printer printer = null;
								try
								{
									while (pos < buffer.Length)
									{
										byte prgID = buffer[0];
										byte prgVer = buffer[1];
										UInt16 ieCode = BitConverter.ToUInt16(buffer, sizeof(UInt16) * 1 + pos);
										UInt16 ieOffset = BitConverter.ToUInt16(buffer, sizeof(UInt16) * 2 + pos);
										UInt16 ieLength = BitConverter.ToUInt16(buffer, sizeof(UInt16) * 3 + pos);
										// The bounds test uses ieLength, while the fields below
										// read fixed sizes. Any read past the buffer throws, and
										// the catch below logs it.
										if ((ieCode == 0x000C)
											&& (prgID != 0) && (prgID == 1)
											&& (pos + ieLength <= buffer.Length))
										{
											if (printer == null)
											{
												printer = new Printer(_key);
											}
											//Th Protocol Version
											printer.SetProtocolVersion(prgID, prgVer);
											printer.Enabled = false;
											printer.IP = endPoint.Address;
											// Fields follow the 8-byte header. For prgVer 2 the
											// offsets run: hardware at 8–9, firmware at 10–14,
											// name at 15, serial at 35, MAC at 85, then the two
											// nozzle blocks at 91 and 142, ending at 193.
											int npos = 8;
											byte HSub = buffer[npos + pos]; npos++;
											byte HMain = buffer[npos + pos]; npos++;
											//Th Hardware Version
											printer.SetHardwareVersion(HMain, HSub);
											int FBuild = 0;
											int FMinor = 0;
											int FMajor = 0;
											// The firmware field is 2, 3 or 5 bytes wide depending
											// on prgVer. Any other value reads no firmware bytes
											// and leaves all three parts at 0.
											switch (prgVer)
											{
												case 0: // 2 - byte
													FMinor = buffer[npos + pos]; npos++;
													FMajor = buffer[npos + pos]; npos++;
													break;
												case 1: // 3 - byte
													FMinor = BitConverter.ToUInt16(buffer, npos + pos); npos += 2;
													FMajor = buffer[npos + pos]; npos++;
													break;
												case 2: // 5 - byte
													FBuild = BitConverter.ToUInt16(buffer, npos + pos); npos += 2;
													FMinor = buffer[npos + pos]; npos++;
													FMajor = buffer[npos + pos]; npos++;
													break;
											}
											printer.SetFirmwareVersion((byte)FMajor, (UInt16)FMinor, (UInt16)FBuild);
											// Each text field is decoded as UTF-8 or code page
											// 1251, trailing NULs are trimmed and tabs and line
											// breaks are removed.
											Encoding enc = printer.IsUTFNamesType ? Encoding.UTF8 : Encoding.GetEncoding(1251);
											//Name
											printer.Name = Regex.Replace(enc.GetString(buffer, npos + pos, sizeof(byte) * 20).TrimEnd('\0'), @"\t|\n|\r", "");
											npos += sizeof(byte) * 20;

											//Serial
											printer.Serial = Regex.Replace(enc.GetString(buffer, npos + pos, sizeof(byte) * 50).TrimEnd('\0'), @"\t|\n|\r", "");
											npos += sizeof(byte) * 50;

											//MAC
											printer.MAC = $"{buffer[npos + pos]:x2}:{buffer[npos + pos + 1]:x2}:{buffer[npos + pos + 2]:x2}:{buffer[npos + pos + 3]:x2}:{buffer[npos + pos + 4]:x2}:{buffer[npos + pos + 5]:x2}";
											npos += sizeof(byte) * 6;

											//Nozzle 1 Name
											printer.Nozzle1Name = Regex.Replace(enc.GetString(buffer, npos + pos, sizeof(byte) * 10).TrimEnd('\0'), @"\t|\n|\r", "");
											npos += sizeof(byte) * 10;

											//Nozzle 1 Type
											printer.Nozzle1Type = buffer[npos + pos]; npos++;

											//Profile 1 Name
											printer.Profile1Name = Regex.Replace(enc.GetString(buffer, npos + pos, sizeof(byte) * 40).TrimEnd('\0'), @"\t|\n|\r", "");
											npos += sizeof(byte) * 40;

											//Nozzle 2 Name
											printer.Nozzle2Name = Regex.Replace(enc.GetString(buffer, npos + pos, sizeof(byte) * 10).TrimEnd('\0'), @"\t|\n|\r", "");
											npos += sizeof(byte) * 10;

											//Nozzle 2 Type
											printer.Nozzle2Type = buffer[npos + pos]; npos++;

											//Profile 2 Name
											printer.Profile2Name = Regex.Replace(enc.GetString(buffer, npos + pos, sizeof(byte) * 40).TrimEnd('\0'), @"\t|\n|\r", "");
											npos += sizeof(byte) * 40;

											// Falls back to the serial, so a printer with an empty
											// name still gets a label.
											if (printer.Name == string.Empty)
											{
												printer.Name = printer.Serial;
											}

											printer.Activated = true;
										}
										// A zero length would never advance pos and would loop
										// forever.
										if (ieLength == 0)
										{
											break;
										}
										pos += ieLength;
									}
								}
								catch (Exception ex)
								{
									// A printer created before the exception is still reported
									// below, possibly with fields unset.
									logger.Info($"UdpListener receive data exception => {ex.Message}");
								}

								if (printer != null)
								{
									// ProgressChanged runs on the context that called
									// RunWorkerAsync, so PrinterFound handlers don't run on the
									// worker thread.
									worker.ReportProgress(0, printer);
									logger.Debug($"Printer => IP={printer.IP}; MAC={printer.MAC}");
								}
							}
						}
						else
						{
							System.Threading.Thread.Sleep(1);
						}
					}
				}
			}
			catch (Exception)
			{
				;
			}
			finally
			{
				// Marks the run as cancelled even when the rounds ran out normally.
				e.Cancel = true;
				try
				{
					UDPSearcher.Close();
				}
				catch (Exception)
				{
					;
				}
				// Must run on every path, or StopListen would wait forever.
				ThreadFinished.Set();
			}
		}

		private void Thread_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			OnPrinterFound(e.UserState as Printer);
		}

		private void Thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// An older worker finishing after a restart raises Completed but leaves the current
			// socket alone.
			if (sender != Thread)
			{
				OnCompleted();
				return;
			}
			try
			{
				this.UDPSearcher.Close();
			}
			catch (Exception)
			{
				;
			}
			finally
			{
				this.UDPSearcher = null;
				OnCompleted();
			}
		}

		private void OnPrinterFound(Printer printer)
		{
			if (PrinterFound != null)
			{
				PrinterFound(this, printer);
			}
		}

		private void OnCompleted()
		{
			if (Completed != null)
			{
				Completed(this, EventArgs.Empty);
			}
		}
	}
}
