namespace Slicer.Engine.LibArcus
{
    /// <summary>
    /// Receives socket callbacks; one listener holds a single socket reference, set by addListener.
    /// </summary>
    public abstract class ArcusListener
    {
        private ArcusSocket _socket;

        public abstract void stateChanged(SocketState newState);
        public abstract void messageReceived();
        public abstract void error(Error error);

        public ArcusListener()
        {
            _socket = null;
        }

        //
        // Get the socket that this listener is registered to
        //
        public ArcusSocket getSocket()
        {
            return _socket;
        }

        //
        // Sets the socket that is registered with the listener. The socket is set by ArcusSocket add/remove listener operations
        // and should not be set by calling this function.
        //
        public void setSocket(ArcusSocket socket)
        {
            _socket = socket;
        }
    }
}
