/*
 * Runs a listening and a connecting ArcusSocket against each other on loopback. Peer wraps one
 * socket: it registers every message type of the VelraNix proto, and a listener copies received
 * messages and state changes into blocking collections. The test methods wait on those collections
 * with a ten-second limit. The test waits for Listening, connects, sends one message each way,
 * then closes the client and waits for the server to report Closed.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Google.Protobuf;
using Slicer.Engine.LibArcus;
using VelraNix.Proto;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The Arcus exchange that EngineRunner and the engine have, on loopback: messages both ways,
    /// then the close handshake (refused connections and dead peers: EngineSocketTests).
    /// </summary>
    public class EngineRunArcusTests
    {
        private class Peer
        {
            /// <summary>
            /// The socket calls the listener below for every received message and every change of
            /// state.
            /// </summary>
            public readonly ArcusSocket Socket = new ArcusSocket();
            public readonly BlockingCollection<IMessage> Messages = new BlockingCollection<IMessage>();
            public readonly BlockingCollection<SocketState> States = new BlockingCollection<SocketState>();

            public Peer()
            {
                foreach (var type in VelraNixReflection.Descriptor.MessageTypes)
                    Socket.registerMessageType(type);
                Socket.addListener(new ArcusTestListener
                {
                    on_MessageReceived = () =>
                    {
                        IMessage message;
                        // Takes every queued message, since one notification may stand for several
                        // messages.
                        while ((message = Socket.takeNextMessage()) != null)
                            Messages.Add(message);
                    },
                    on_StateChanged = States.Add,
                });
            }

            public T Take<T>() where T : class
            {
                // Waits up to ten seconds for the next message, then fails if it is not of type T.
                Assert.True(Messages.TryTake(out var message, TimeSpan.FromSeconds(10)), "no message arrived");
                return Assert.IsType<T>(message);
            }

            public void WaitFor(params SocketState[] states)
            {
                // Takes states in order and drops those that are not wanted, ten seconds per state
                // at most, until one of the given states arrives.
                SocketState state;
                do
                    Assert.True(States.TryTake(out state, TimeSpan.FromSeconds(10)), "state not reached: " + string.Join(",", states));
                while (Array.IndexOf(states, state) < 0);
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and released for the
            // test to use.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void ListenAndConnectExchangeMessagesAndClose()
        {
            int port = FreePort();
            var server = new Peer();
            var client = new Peer();
            server.Socket.listen("127.0.0.1", port);
            server.WaitFor(SocketState.Listening);
            // Listening is reported just before the socket listens.
            System.Threading.Thread.Sleep(100);
            // Connects only after Listening was reported and the short pause above.
            client.Socket.connect("127.0.0.1", port);
            // A Slice with one setting stored as UTF-8 bytes, to check that nested messages
            // survive the trip.
            var slice = new Slice { GlobalSettings = new SettingList() };
            slice.GlobalSettings.Settings.Add(new Setting { Name = "layer_height", Value = ByteString.CopyFromUtf8("0.2") });

            server.Socket.sendMessage(slice);
            client.Socket.sendMessage(new Progress { Amount = 0.5f });

            // The generated protobuf Equals compares fields, so the received Slice must match the
            // sent one field by field.
            Assert.Equal(slice, client.Take<Slice>());
            Assert.Equal(0.5f, server.Take<Progress>().Amount);
            client.Socket.close();
            // Closing the client makes the server reach Closed.
            server.WaitFor(SocketState.Closed);
        }
    }
}
