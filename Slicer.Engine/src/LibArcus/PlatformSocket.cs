using System;
using System.Net;
using System.Net.Sockets;

namespace Slicer.Engine.LibArcus
{
    /// <summary>
    /// Wraps one Socket; accept() swaps the listening socket for the accepted connection, so
    /// Handler refers to whichever socket is active.
    /// </summary>
    public class PlatformSocket : IDisposable
    {
        private Socket Handler { get; set; }
        public TimeSpan SendTimeout { get; private set; }
        public TimeSpan ReceiveTimeout { get; private set; }

        private SocketError lastError;

        public PlatformSocket()
        {
            // Both default to five seconds; setReceiveTimeout replaces ReceiveTimeout.
            SendTimeout = TimeSpan.Parse("00:00:05");
            ReceiveTimeout = TimeSpan.Parse("00:00:05");
        }

        public bool create()
        {
            var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            socket.ReceiveBufferSize = 32767;
            socket.SendBufferSize = 32767;
            // NoDelay turns off Nagle's algorithm, so the small 4-byte frame fields go out without
            // waiting to be batched.
            socket.NoDelay = true;

            // The new socket is built first, then replaces Handler; the old one is closed only if
            // it is still connected.
            if (Handler != null && Handler.Connected)
            {
                try
                {
                    Handler.Close();
                }
                catch
                {
                    // Do nothing
                }
            }

            Handler = socket;

            return true;
        }

        /// <summary>
        /// Runs a socket call; a SocketException becomes false, with its code kept for
        /// getNativeErrorCode.
        /// </summary>
        private bool tryCall(Action call)
        {
            try
            {
                call();
                return true;
            }
            catch (SocketException e)
            {
                lastError = e.SocketErrorCode;
                return false;
            }
        }

        public bool connect(string address, int port)
        {
            return tryCall(() => Handler.Connect(address, port));
        }

        public bool bind(string address, int port)
        {
            return tryCall(() => Handler.Bind(new IPEndPoint(IPAddress.Parse(address), port)));
        }

        public bool listen(int backlog)
        {
            return tryCall(() => Handler.Listen(backlog));
        }

        public bool accept()
        {
            return tryCall(() =>
            {
                // LibArcus accepts only one socket, last call was to Listen() so we know we have to accept our connection
                var connection = Handler.Accept();

                // Close the listening socket
                Handler.Close();

                // Replace the handler
                Handler = connection;
            });
        }

        public bool close()
        {
            Handler?.Close();
            return (true);
        }

        public bool shutdown(SocketShutdown direction)
        {
            return tryCall(() => Handler?.Shutdown(direction));
        }

        public void flush()
        {
            Byte[] buff = new byte[256];

            // Drains bytes already buffered without blocking, and stops at the first receive
            // error.
            while (Handler.Available > 0)
            {
                int size = Handler.Available;
                size = (size > 255)? 255 : size;
                
                Handler.Receive(buff, 0, 256, SocketFlags.None, out lastError);
                if (lastError != SocketError.Success)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the bytes sent, or -1 on a socket error. Example: 0x2BAD0100 is written in host
        /// order and reversed, so on a little-endian machine it goes out as 2B AD 01 00.
        /// </summary>
        public unsafe int writeUInt32(uint data)
        {
            // Turn the data into a byte array, in order to make sure it's properly formatted
            Byte[] dataBytes = new byte[4];
            unsafe
            {
                fixed (byte* ptr = &dataBytes[0])
                {
                    // Write the data to our byte array
                    *(int*)ptr = (int)data;
                }
            }

            // Reverse the byteOrder (we need big endian)
            Array.Reverse(dataBytes);

            int bytesSent = Handler.Send(dataBytes, 0, 4, SocketFlags.None, out lastError);

            if (lastError != SocketError.Success)
            {
                return -1;
            }

            return bytesSent;
        }

        public int writeBytes(int size, byte[] data)
        {
            int bytesSent = Handler.Send(data, 0, size, SocketFlags.None, out lastError);

            if (lastError != SocketError.Success)
            {
                // Error, nothing has been sent
                return -1;
            }

            return bytesSent;
        }

        /// <summary>
        /// Returns 4 on success, 0 on error or timeout before any byte with output left at 0, and
        /// -1 at the end of the stream (the peer is gone). A value split over several TCP
        /// segments is read whole.
        /// </summary>
        public unsafe int readUInt32(out uint output)
        {
            output = 0;

            Byte[] dataBytes = new byte[4];
            int bytesRead = 0;
            while (bytesRead < 4)
            {
                int n = Handler.Receive(dataBytes, bytesRead, 4 - bytesRead, SocketFlags.None, out lastError);

                if ((lastError == SocketError.TimedOut || lastError == SocketError.WouldBlock) && bytesRead > 0)
                {
                    // The rest of a started value is still on its way
                    continue;
                }

                if (lastError != SocketError.Success)
                {
                    // Error, nothing has been received
                    return 0;
                }

                if (n == 0)
                {
                    // End of stream: the peer has closed the connection
                    return -1;
                }

                bytesRead += n;
            }

            // We got the data, but it's in big endian, turn it into little
            Array.Reverse(dataBytes);

            unsafe
            {
                fixed (byte* ptr = &dataBytes[0])
                {
                    // Read the data from our byte array
                    output = *(uint*)ptr;
                }
            }

            return bytesRead;
        }

        /// <summary>
        /// The count received may be below size, so callers track progress themselves; 0 means an
        /// error or timeout, -1 the end of the stream.
        /// </summary>
        public int readBytes(byte[] output, int offset, int size)
        {
            int bytesRead = Handler.Receive(output, offset, size, SocketFlags.None, out lastError);

            if (lastError != SocketError.Success)
            {
                // Error, nothing has been received
                return 0;
            }

            if (bytesRead == 0 && size > 0)
            {
                // End of stream: the peer has closed the connection
                return -1;
            }

            return bytesRead;
        }

        public bool setReceiveTimeout(int timeout)
        {
            // Timeout is given in milliseconds
            ReceiveTimeout = new TimeSpan(0, 0, 0, 0, timeout);
            // Milliseconds; applies to every later Receive on this socket.
            Handler.ReceiveTimeout = timeout;

            return(true);
        }

        public int getNativeErrorCode()
        {
            return (int) lastError;
        }

        /// <summary>
        /// Shutdown throws on an unconnected socket; the inner catch lets disposal and the reset to
        /// null still happen.
        /// </summary>
        public void Disconnect()
        {
            if (Handler != null)
            {
                try
                {
                    try
                    {
                        Handler.Shutdown(SocketShutdown.Both);
                        Handler.Close();
                    }
                    catch (Exception)
                    {
                        // ignore exceptions
                    }
                    Handler.Dispose();
                    Handler = null;
                }
                catch (Exception)
                {
                    // No idea why this should happen, but it is just to be safe.
                }
            }
        }

        public void Dispose()
        {
            if (Handler != null)
            {
                Handler.Dispose();
                Handler = null;
            }
        }
    }
}
