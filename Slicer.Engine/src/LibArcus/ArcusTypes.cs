/*
 * Enumerations for the socket layer: error codes reported to listeners, the read stages of an
 * incoming wire message, and the socket's lifecycle states.
 */
namespace Slicer.Engine.LibArcus
{
    public enum ErrorCode
    {
        UnknownError = 0,
        CreationError,
        ConnectFailedError,
        BindFailedError,
        AcceptFailedError,
        SendFailedError,
        ReceiveFailedError,
        UnknownMessageTypeError,
        ParseFailedError,
        ConnectionResetError,
        MessageRegistrationFailedError,
        InvalidStateError,
        InvalidMessageError,
        Debug
    }

    public enum MessageState
    {
        /// <summary>
        /// An incoming message moves through these in declared order, Header through Data, before
        /// Dispatch.
        /// </summary>
        Header = 0,
        Size,
        Type,
        Data,
        Dispatch
    }

    public enum SocketState
    {
        Initial = 0,
        Connecting,
        Connected,
        Opening,
        Listening,
        Closing,
        Closed,
        Error
    }
}
