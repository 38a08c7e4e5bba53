using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;

namespace Slicer.Engine.LibArcus
{
    /// <summary>
    /// When a message arrives, the socket will call messageReceived() on each listener.
    /// </summary>
    public class PrivateSocket
    {
        public const uint VERSION_MAJOR = 1;
        public const uint VERSION_MINOR = 0;
        /// <summary>
        /// Top 16 bits of every header; the next two bytes carry VERSION_MAJOR and VERSION_MINOR,
        /// so the current header is 0x2BAD0100.
        /// </summary>
        public const uint ARCUS_SIGNATURE = 0x2BAD;
        /// <summary>
        /// Sent in place of a header to request or answer a close. Its top 16 bits are 0xF0F0, not
        /// the signature, so it never parses as a header.
        /// </summary>
        public const uint SOCKET_CLOSE = 0xF0F0C0C0;

        /// <summary>
        /// Listeners are called synchronously on the thread running run(); a slow handler stalls
        /// sending and receiving.
        /// </summary>
        public LinkedList<ArcusListener> listeners = new LinkedList<ArcusListener>();
        public MessageTypeStore message_types = new MessageTypeStore();
        /// <summary>
        /// Holds a partly received message across run() passes; null means the next read starts
        /// with a fresh header.
        /// </summary>
        public WireMessage current_message = new WireMessage();

        // Queue for outgoing messages
        public Queue<IMessage> sendQueue = new Queue<IMessage>();
        /// <summary>
        /// Guards sendQueue; other threads must enqueue under this lock.
        /// </summary>
        public object sendQueueMutex = new object();


        // Queue for  incoming messages
        public Queue<IMessage> receiveQueue = new Queue<IMessage>();
        public object receiveQueueMutex = new object();

        public PlatformSocket platform_socket = new PlatformSocket();

        public string address;
        public int port;

        public SocketState state;
        public SocketState next_state;

        public Error last_error = new Error();

        public System.Threading.Thread thread;
        public DateTime last_keep_alive_sent = DateTime.MinValue;
        /// <summary>
        /// Set when the peer sent SOCKET_CLOSE; selects which close path run() takes.
        /// </summary>
        public bool received_close = false;
        /// <summary>
        /// Keep-alive interval in milliseconds.
        /// </summary>
        public const int keep_alive_rate = 500;

        /// <summary>
        /// Warning limit is set to 400 mb
        /// </summary>
        public const int message_size_warning = 1024 * 1024 * 400;
        /// <summary>
        /// Maximum limit is set to 500 mb
        /// </summary>
        public const int message_size_maximum = 1024 * 1024 * 500;

        /**
        * \brief Extract signature from message
        */
        public static uint SIG(uint n)
        {
            // Example: SIG(0x2BAD0100) is 0x2BAD.
            return (n & 0xffff0000) >> 16;
        }
        
        /**
        * \brief A thread for sending and receiving messages to and from a socket using Google protocol buffers.
        */
        public void run()
        {
            // Each pass handles one state, then applies next_state and notifies listeners; Closed
            // or Error ends the loop.
            while(state != SocketState.Closed && state != SocketState.Error)
            {
                switch(state)
                {
                    case SocketState.Connecting:
                        // Try to connect to the given address
                        if (!platform_socket.create())
                        {
                            fatalError(ErrorCode.CreationError, "Could not create a socket");
                            break;
                        }
                        if (!platform_socket.connect(address, port))
                        {
                            fatalError(ErrorCode.ConnectFailedError, "Could not connect to the given address");
                            break;
                        }
                        // A 250 ms receive timeout stops reads from blocking, so the loop comes
                        // back to send queued messages and keep-alives.
                        if (!platform_socket.setReceiveTimeout(250))
                        {
                            fatalError(ErrorCode.ConnectFailedError, "Failed to set socket receive timeout");
                            break;
                        }
                        next_state = SocketState.Connected;
                        break;
                    case SocketState.Opening:
                        // First, try to bind to the given address
                        if (!platform_socket.create())
                        {
                            fatalError(ErrorCode.CreationError, "Could not create a socket");
                            break;
                        }
                        if (!platform_socket.bind(address, port))
                        {
                            fatalError(ErrorCode.BindFailedError, "Could not bind to the given address and port");
                            break;
                        }
                        next_state = SocketState.Listening;
                        break;
                    case SocketState.Listening:
                        // Listen for clients
                        platform_socket.listen(1);

                        // Backlog 1, plus accept() closing the listener, means only one peer is
                        // ever served.
                        if (!platform_socket.accept())
                        {
                            fatalError(ErrorCode.AcceptFailedError, "Could not accept the incoming connection");
                            break;
                        }
                        if (!platform_socket.setReceiveTimeout(250))
                        {
                            fatalError(ErrorCode.AcceptFailedError, "Could not set receive timeout of socket");
                            break;
                        }
                        next_state = SocketState.Connected;
                        break;
                    case SocketState.Connected:
                        // Connected events, first see if we need to send any new messages.
                        LinkedList<IMessage> messages = new LinkedList<IMessage>();

                        // Drain under the lock but send outside it, so other threads can enqueue
                        // while network writes run.
                        lock (sendQueueMutex)
                        {
                            while (sendQueue.Count() > 0)
                            {
                                messages.AddLast(sendQueue.Dequeue());
                            }
                        }

                        foreach (IMessage message in messages)
                        {
                            sendMessage(message);
                        }

                        // Then check if we have any messages that need processing.
                        receiveNextMessage();

                        // Last thing is to make sure that the connection is still valid, and if not notify listeners that it needs closing.
                        if (next_state != SocketState.Error)
                        {
                            // Not reached after a fatal error during receive, since that sets
                            // next_state to Error.
                            checkConnectionState();
                        }

                        break;
                    case SocketState.Closing:
                        // if we didn't recieve a close message, we need to close some additional things
                        if (!received_close)
                        {
                            // Gather all messages in the queue, so that we can send them
                            LinkedList<IMessage> messages_close = new LinkedList<IMessage>();

                            // Local close: pending messages are sent before the close marker so
                            // they are not lost.
                            lock (sendQueueMutex)
                            {
                                while (sendQueue.Count > 0)
                                {
                                    messages_close.AddLast(sendQueue.Dequeue());
                                }
                            }

                            using (var enumerator = messages_close.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    sendMessage(enumerator.Current);
                                }
                            }

                            // After the close marker only the send side is shut, so the peer's
                            // SOCKET_CLOSE reply can still be read.
                            platform_socket.writeUInt32(SOCKET_CLOSE);
                            error(ErrorCode.Debug, "We got a request to close the socket.");

                            // Lets wait for a response (i.e. we are still connected and correct message type)
                            platform_socket.shutdown(SocketShutdown.Send);

                            uint response = 0;
                            // readUInt32 returns 0 on a timeout and leaves response at 0, so
                            // waiting continues; only the reply or a short read ends it.
                            while (response != SOCKET_CLOSE && next_state == SocketState.Closing)
                            {
                                int bytesReceived = platform_socket.readUInt32(out response);
                                if (bytesReceived == -1)
                                {
                                    // We've desynced probably, just quit.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            lock (sendQueueMutex)
                            {
                                // Peer requested the close: queued messages are dropped, not sent.
                                sendQueue.Clear();
                            }

                            // We have to send the close response now, before sending back the close packet
                            platform_socket.writeUInt32(SOCKET_CLOSE);

                            platform_socket.shutdown(SocketShutdown.Send);
                        }

                        error(ErrorCode.Debug, "Closing socket because other side requested close.");
                        platform_socket.close();
                        next_state = SocketState.Closed;
                        break;
                }

                // Check for a state change
                if (next_state != state)
                {
                    state = next_state;

                    foreach (var listener in listeners)
                    {
                        listener.stateChanged(state);
                    }
                }
            }
        }

        /// <summary>
        /// \brief Send a message over the socket.
        /// </summary>
        /// <param name="message">The message to send.</param>
        public void sendMessage(IMessage message)
        {
            // Create the packet
            uint message_header = ARCUS_SIGNATURE << 16 | VERSION_MAJOR << 8 | VERSION_MINOR;

            // Frame layout: header, payload size, type id, payload, with each integer as 4
            // big-endian bytes. Example: a 10-byte payload goes out as 22 bytes.
            int bytes_sent;

            // Send headr
            bytes_sent = platform_socket.writeUInt32(message_header);

            if (bytes_sent == -1)
            {
                error(ErrorCode.SendFailedError, "Could not send message header");
                return;
            }

            // Send size 
            uint message_size = (uint)message.CalculateSize();

            bytes_sent = platform_socket.writeUInt32(message_size);

            if (bytes_sent == -1)
            {
                error(ErrorCode.SendFailedError, "Could not send message size");
                return;
            }

            // Send the message type
            uint message_type = this.message_types.getMessageTypeId(message);
            bytes_sent = platform_socket.writeUInt32(message_type);

            if (bytes_sent == -1)
            {
                error(ErrorCode.SendFailedError, "Could not send message type");
                return;
            }

            // Write the actual message
            Byte[] arr = message.ToByteArray();
            bytes_sent = platform_socket.writeBytes(arr.Length, arr);

            if (bytes_sent == -1)
            {
                error(ErrorCode.SendFailedError, "Could not send message data");
                return;
            }
        }

        /// <summary>
        /// \brief Read remaining data from the current incomming message
        /// </summary>
        public void receiveNextMessage()
        {
            // Each call moves the current message through Header, Size, Type, Data and Dispatch as
            // far as the available bytes allow; an early return keeps progress for the next call.
            int received = 0;

            // Create a new packet if we don't have one yet.
            if (current_message == null)
            {
                current_message = new WireMessage();
            }

            // Check header
            if (current_message.state == MessageState.Header)
            {
                // A zero header also means a keep-alive from the peer, which is skipped the same
                // way.
                uint header = 0;

                // Read packet header. -1 is the end of the stream (the peer is gone without a
                // close) or a torn header, so the socket ends instead of polling a dead or
                // desynced connection.
                if (platform_socket.readUInt32(out header) == -1)
                {
                    fatalError(ErrorCode.ConnectionResetError, "Connection closed by peer");
                    return;
                }
                {
                    // We didn't receive anything or not enough items for the header
                    if (header == 0)
                    {
                        // Still no message to work with.
                        return;
                    }

                    // Check for close request
                    if (header == SOCKET_CLOSE)
                    {
                        // run() sends the close reply in the Closing state.
                        next_state = SocketState.Closing;
                        received_close = true;
                        return;
                    }

                    // Extract header items
                    uint sig = (header & 0xFFFF0000) >> 16;
                    uint maj = (header & 0x0000FF00) >> 8;
                    uint min = (header & 0x000000FF) >> 0;

                    // Any mismatch drops the message and discards buffered bytes, because the
                    // stream position can no longer be trusted.
                    if (sig != ARCUS_SIGNATURE)
                    {
                        error(ErrorCode.ReceiveFailedError, "Header mismatch");

                        // Second bit is actually part of another message.
                        current_message = null;

                        // Out of sync, flush the channels
                        platform_socket.flush();
                        return;
                    }
                    if (maj != VERSION_MAJOR)
                    {
                        error(ErrorCode.ReceiveFailedError, "Protocol version mismatch");

                        // Second bit is actually part of another message.
                        current_message = null;

                        // Out of sync, flush the channels
                        platform_socket.flush();
                        return;
                    }
                    if (min != VERSION_MINOR)
                    {
                        error(ErrorCode.ReceiveFailedError, "Protocol version mismatch");

                        // Second bit is actually part of another message.
                        current_message = null;

                        // Out of sync, flush the channels
                        platform_socket.flush();
                        return;
                    }

                    current_message.state = MessageState.Size;
                }

            }
            
            // Check size
            if (current_message.state == MessageState.Size)
            {
                uint dataSize = 0;
                received = platform_socket.readUInt32(out dataSize);
                {
                    if (received == 0)
                    {
                        return;
                    }

                    if (received == -1)
                    {
                        error(ErrorCode.ReceiveFailedError, "Size invalid");
                        // Don't move to next state, as we lost part of the header, and we can consider ourself out of sync
                        current_message = null;

                        // Out of sync, flush the channels
                        platform_socket.flush();
                        return;
                    }

                    // The limit is 524,288,000 bytes, below int.MaxValue, so the cast to int below
                    // cannot overflow.
                    if (dataSize > message_size_maximum)
                    {
                        error(ErrorCode.ReceiveFailedError, "Message size invalid");
                        current_message = null;

                        // Out of sync, flush the channels
                        platform_socket.flush();
                        return;
                    }

                    current_message.size = (int)dataSize;
                    current_message.state = MessageState.Type;
                }

            }

            // Check message type
            if (current_message.state == MessageState.Type)
            {
                uint message_type = 0;
                received = platform_socket.readUInt32(out message_type);
                
                {
                    if (received == 0)
                    {
                        // Wait for more data
                        return;
                    }

                    if (received == -1)
                    {
                        error(ErrorCode.ReceiveFailedError, "Receiving type failed");

                        // We invalidate the message, but move to data anyway to flush it from the system
                        current_message.valid = false;
                    }
                    

                    // Allocate the buffer
                    try
                    {
                        // An allocation failure is fatal and ends the socket.
                        current_message.allocateData();
                    }
                    catch (Exception)
                    {
                        // Not enough memory
                        current_message = null;

                        fatalError(ErrorCode.ReceiveFailedError, "Out of memory");

                        return;
                    }

                    // After a failed type read this stays 0, and the message is discarded once
                    // drained.
                    current_message.type = message_type;
                    current_message.state = MessageState.Data;
                }

            }

            // Check data
            if (current_message.state == MessageState.Data)
            {
                // A read may return fewer bytes than requested; received_size accumulates across
                // calls until isComplete().
                received = platform_socket.readBytes(current_message.data, current_message.received_size, current_message.getRemainingSize());
                
                {
                    if (received < 0)
                    {
                        // Serious error, just kill the message, and try again.
                        error(ErrorCode.ReceiveFailedError, "Could not receive data for message");
                        current_message = null;

                        return;
                    }

                    current_message.received_size += received;
                    if (current_message.isComplete())
                    {
                        // A message whose type failed to read is drained, then dropped here.
                        if (!current_message.valid)
                        {
                            current_message = null;
                            return;
                        }

                        current_message.state = MessageState.Dispatch;
                    }
                }
            }

            // Check if complete, and then send it back.
            if (current_message.state == MessageState.Dispatch)
            {
                handleMessage(current_message);

                // At the end of the 4 blocks, we must have a complete message.
                current_message = null;
            }
        }

        /// <summary>
        /// Handles converting our wire messages to protobuf messages
        /// </summary>
        /// <param name="wire_message">The wire message to convert</param>
        public void handleMessage(WireMessage wire_message)
        {
            // Unknown types and parse failures drop the message with a non-fatal error; the
            // connection stays up.
            if (!message_types.hasType(wire_message.type))
            {
                error(ErrorCode.UnknownMessageTypeError, "Unknown message type");
                return;
            }
            // Finally try to parse the message data to the type segment
            IMessage _message = message_types.createMessage(wire_message.type);

            // Set the contents to our newly created message.
            try
            {
                _message.MergeFrom(wire_message.data);
            }
            catch (Exception)
            {
                error(ErrorCode.ParseFailedError, "Failed to parse message: " + wire_message.type);
                return;
            }

            // Add the message to the queue
            lock (receiveQueueMutex)
            {
                // Enqueued before listeners are notified, so messageReceived() can dequeue it.
                receiveQueue.Enqueue(_message);
            }

            // Handle notifying all listeners of a new message.
            foreach (var listener in listeners)
            {
                listener.messageReceived();
            }
        }

        /// <summary>
        /// Check connection state and send keep-alive
        /// </summary>
        public void checkConnectionState()
        {
            DateTime t = DateTime.Now;

            // Check if we need to send a keep-alive packet
            if ((t - last_keep_alive_sent).TotalMilliseconds > keep_alive_rate)
            {
                // The keep-alive is a zero word, which the receiving side takes as no header and
                // ignores.
                int bytes_sent;
                // Send an empty package to see if the connection is valid
                bytes_sent = platform_socket.writeUInt32(0);

                if (bytes_sent == -1)
                {
                    error(ErrorCode.ConnectionResetError, "Connection reset by peer");
                    next_state = SocketState.Closing;
                }

                // The timestamp updates even when the send fails, so the next attempt waits a full
                // interval.
                last_keep_alive_sent = t;
            }
        }

        /// <summary>
        /// Notify all listeners of an error
        /// </summary>
        /// <param name="error_code">Error code</param>
        /// <param name="message">Error message you wish to display</param>
        public void error(ErrorCode error_code, String message)
        {
            // Non-fatal: the socket state is left unchanged.
            Error error = new Error(error_code, message);
            // Attaches the SocketError left by the most recent socket call.
            error.setNativeErrorCode(platform_socket.getNativeErrorCode());
           
            last_error = error;

            foreach (var listener in listeners)
            {
                listener.error(error);
            }
        }

        /// <summary>
        /// Notify all listeners of a fatal error, and close the socket
        /// </summary>
        /// <param name="error_code">The error code</param>
        /// <param name="message">Error message you wish to display</param>
        public void fatalError(ErrorCode error_code, String message)
        {
            Error error = new Error(error_code, message);
            error.setFatalError(true);
            error.setNativeErrorCode(platform_socket.getNativeErrorCode());
            last_error = error;

            // Closing here and setting Error makes run() exit after the current pass.
            platform_socket.close();

            next_state = SocketState.Error;

            foreach (var listener in listeners)
            {
                listener.error(error);
            }
        }
        
        
    }
}
