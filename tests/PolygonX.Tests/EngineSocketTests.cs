/*
 * Checks how ArcusSocket ends a connection: a connect to a port where nothing listens ends in
 * Error with ConnectFailedError, and a peer that closes its side moves the socket out of
 * Connected. WaitForEnd polls the state until the socket closes or fails, or until five seconds
 * pass.
 */
using Slicer.Engine.LibArcus;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace PolygonX.Tests
{
    public class EngineSocketTests
    {
        private static SocketState WaitForEnd(ArcusSocket socket)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 50 ms for at most five seconds and returns the last state, so a caller
            // that expects Closed or Error fails on any other state.
            while (watch.ElapsedMilliseconds < 5000 && socket.getState() != SocketState.Closed && socket.getState() != SocketState.Error)
            {
                Thread.Sleep(50);
            }
            return socket.getState();
        }

        [Fact]
        public void RefusedConnectionEndsInErrorState()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped at once, so nothing listens on the port the system just gave
            // out.
            listener.Stop();

            using (var socket = new ArcusSocket())
            {
                socket.connect("127.0.0.1", port);

                Assert.Equal(SocketState.Error, WaitForEnd(socket));
                Assert.Equal(ErrorCode.ConnectFailedError, socket.getLastError().getErrorCode());
            }
        }

        [Fact]
        public void PeerThatDiesEndsTheSocket()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var socket = new ArcusSocket())
            {
                socket.connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                using (var peer = listener.AcceptTcpClient())
                {
                    // Gives the socket time to finish connecting before its state is checked.
                    Thread.Sleep(300);
                    Assert.Equal(SocketState.Connected, socket.getState());
                }
                listener.Stop();

                // The dead peer must take the socket out of Connected within five seconds.
                Assert.NotEqual(SocketState.Connected, WaitForEnd(socket));
            }
        }
    }
}
