using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Threading;
using static Slicer.Engine.LibArcus.SocketState;

namespace Slicer.Engine.LibArcus
{
    /// <summary>
    /// Protobuf message socket whose network work runs on a background thread inside d; most calls
    /// only check state and queue work.
    /// </summary>
    public class ArcusSocket : IDisposable
    {
        private PrivateSocket d;
        private bool disposedValue;

        public ArcusSocket()
        {
            d = new PrivateSocket();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                // Only a socket that started a thread is closed; an Initial socket would only
                // report an error from close.
                if (d?.thread != null)
                {
                    this.close();
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        //
        // Get the socket state
        //
        public SocketState getState() => d.state;

        //
        // Get the last occurred error on the socket
        //
        public Error getLastError() => d.last_error;

        //
        // Clear the socket error
        //
        public void clearError() => d.last_error = new Error();

        //
        // Register a message type on the socket
        //
        // Use of this function is required to make it possible to construct messages and thus receive them on the socket. Incoming
        // messages of an unknown type on a socket will simply be discarded by the socket.
        //
        // Returns whether the type was successfully registered or not.
        //
        public bool registerMessageType(MessageDescriptor message_type)
        {
            // Types must be registered before connecting, since the state is no longer Initial
            // afterwards.
            if (d.state != Initial)
            {
                d.error(ErrorCode.InvalidStateError, "Socket is not in initial state");
                return false;
            }
            return d.message_types.registerMessageType(message_type);
        }

        //
        // Add a listener to processes messages on the socket
        //
        // Adding a listener will not enable the processing of messages - this is something that must be done by calling process
        // on the socket.
        //
        // NOTE A listener can only be added when the socket is in initialState.
        //
        public void addListener(ArcusListener listener)
        {
            if (d.state != Initial)
            {
                d.error(ErrorCode.InvalidStateError, "Socket is not in initial state");
                return;
            }

            listener.setSocket(this);
            d.listeners.AddLast(listener);
        }

        //
        // Removes a listener from the socket.
        //
        // NOTE A listener can only be removed when the socket is in the initialState state.
        //
        public void removeListener(ArcusListener listener)
        {
            if (d.state != Initial)
            {
                d.error(ErrorCode.InvalidStateError, "Socket is not in initial state");
                return;
            }
            d.listeners.Remove(listener);
        }

        //
        // Connect the socket as a client to a server process at a specific address and port
        //
        // NOTE Only works when the socket is in initialState state.
        //
        public void connect(string address, int port)
        {
            if (d.state != Initial || d.thread != null)
            {
                d.error(ErrorCode.InvalidStateError, "Socket is not in initial state");
                return;
            }

            d.address = address;
            d.port = port;
            // State changes only when the worker thread applies next_state; state stays Initial
            // right after this call.
            d.thread = new Thread(() => d.run())
            {
                Name = "ArcusSocket.Connect"
            };
            d.next_state = Connecting;
            d.thread.Start();
        }

        //
        // Listens the socket as a server for connections from client at a specific address and port
        //
        // NOTE Only works when the socket is in initialState.
        //
        public void listen(string address, int port)
        {
            if (d.state != Initial || d.thread != null)
            {
                d.error(ErrorCode.InvalidStateError, "Socket is not in initial state");
                return;
            }

            d.address = address;
            d.port = port;
            d.thread = new Thread(() => d.run())
            {
                Name = "ArcusSocket.Listen"
            };
            d.next_state = Opening;
            d.thread.Start();
        }

        //
        // Close the socket, and wait for all pending messages to be sent.
        //
        // This will close the socket, but will wait for acknowledgement of the close before erroring (and therefor not throwing
        // the receivedClose instead after five seconds.
        //
        // NOTE Work by enqueuing the socket for an asynchronous close. Close can thus be called from any thread.
        //
        public void close()
        {
            if (d.state == Initial)
            {
                d.error(ErrorCode.InvalidStateError, "Cannot close a socket in initial state");
                return;
            }

            if ((d.state == Closed) || (d.state == SocketState.Error))
            {
                // Can not close, but all is well as socket is already closed
                return;
            }

            // Gives the thread 100 ms and then up to 5 more seconds to finish sending before it is
            // aborted below.
            if (d.state == Connected)
            {
                // Order thread to close socket
                d.next_state = Closing;

                // Wait one tick, and check if it has actually closed.
                d.thread.Join(100);

                // A receive can hold the thread in Connected for up to 250 ms before it takes the
                // close order, so Connected is waited for too.
                if (d.state == Closing || d.state == Connected)
                {
                    // Thread is still running and didn't close, wait a bit longer in case it actually is just sending all messages.
                    d.thread.Join(5000);
                }
            }
            else
            {
                // We are in the middle of a connetion attempt, we can just do a shutdown without trying to send disconnect notis;
                d.platform_socket.shutdown(System.Net.Sockets.SocketShutdown.Both);
                d.platform_socket.close();
                d.next_state = Closed;
            }

            // No matter what happens, always make sure the thread is stopped
            if (d.thread != null)
            {
                try
                {
                    // Abort can throw if the thread already ended; that is swallowed so cleanup
                    // still clears the reference.
                    d.thread.Abort();
                }
                catch
                {
                    // Most likely the thread was not active any more.
                }
                d.thread = null;
            }
        } // function close();

        //
        // Allow a failed socket to reset to a state in which you can try again.
        //
        public void reset()
        {
            // Only Closed or Error sockets can return to Initial for a new connect or listen.
            if (d.state != Closed && d.state != SocketState.Error)
            {
                d.error(ErrorCode.InvalidStateError, "Socket is not in closed or error state");
                return;
            }

            if (d.thread != null)
            {
                try
                {
                    d.thread.Abort();
                }
                catch
                {
                    // Don't do anything if the thread is already closed
                }
                d.thread = null;
            }

            d.state = Initial;
            d.next_state = Initial;
            clearError();
        }

        //
        // Send a message to the socket
        //
        public void sendMessage(IMessage message)
        {
            if (message == null)
            {
                d.error(ErrorCode.InvalidMessageError, "Message cannot be null");
                return;
            }

            // Send and receive queues are shared with the worker thread, so access goes through
            // their mutexes.
            lock (d.sendQueueMutex)
            {
                d.sendQueue.Enqueue(message);
            }
        }

        //
        // Remove the next message from the queue. Returns nullptr if there are no messages in the queue to be read.
        //
        // // NOTE Thread: This function must only be called from the same thread that is processing listeners
        //
        public IMessage takeNextMessage()
        {
            lock (d.receiveQueueMutex)
            {
                if (d.receiveQueue.Count > 0)
                {
                    return d.receiveQueue.Dequeue();
                }
                else
                {
                    //no new messages
                    return null;
                }
            }
        }

        //
        // Create a message from the specified type name. This will return nullptr if the specified type is not known.
        //
        public IMessage createMessage(string type_name)
        {
            return d.message_types.createMessage(type_name);
        }
    }
}
