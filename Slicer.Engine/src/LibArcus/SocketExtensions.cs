/*
 * Adds Connect overloads with a timeout to Socket. Each overload wraps its matching BeginConnect
 * call in a delegate and hands it to AsyncConnect. AsyncConnect starts the connection, blocks on
 * its wait handle for at most the timeout, then calls EndConnect so any connection error is
 * rethrown to the caller.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Slicer.Engine.LibArcus
{
    public static class SocketExtensions
    {
        public static void Connect(this Socket socket, string host, int port, TimeSpan timeout)
        {
            AsyncConnect(socket, (s, a, o) => s.BeginConnect(host, port, a, o), timeout);
        }

        public static void Connect(this Socket socket, IPAddress[] addresses, int port, TimeSpan timeout)
        {
            AsyncConnect(socket, (s, a, o) => s.BeginConnect(addresses, port, a, o), timeout);
        }

        public static void Connect(this Socket socket, IPAddress address, int port, TimeSpan timeout)
        {
            AsyncConnect(socket, (s, a, o) => s.BeginConnect(address, port, a, o), timeout);
        }

        public static void Connect(this Socket socket, EndPoint remoteEP, TimeSpan timeout)
        {
            AsyncConnect(socket, (s, a, o) => s.BeginConnect(remoteEP, a, o), timeout);
        }

        private static void AsyncConnect(Socket socket, Func<Socket, AsyncCallback, object, IAsyncResult> connect, TimeSpan timeout)
        {
            // No callback or state object is passed, so completion is seen only through the wait
            // handle.
            var result = connect(socket, null, null);

            // If the wait runs out, a TimeoutException is thrown and EndConnect is not called.
            if (!result.AsyncWaitHandle.WaitOne(timeout))
            {
                throw new TimeoutException("AsyncConnect");
            }

            socket.EndConnect(result);
        }
    }
}
