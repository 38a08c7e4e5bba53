/*
 * Adapts ArcusListener for tests by forwarding each socket callback to an assignable delegate; a
 * delegate left null makes that callback do nothing.
 */
using System;

namespace Slicer.Engine.LibArcus
{
    public class ArcusTestListener : ArcusListener
    {
        /// <summary>
        /// Receives every state the socket reports.
        /// </summary>
        public Action<SocketState> on_StateChanged;
        public Action on_MessageReceived;
        public Action<Error> on_Error;

        public override void stateChanged(SocketState newState)
        {
            on_StateChanged?.Invoke(newState);
        }

        public override void messageReceived()
        {
            on_MessageReceived?.Invoke();
        }

        public override void error(Error error)
        {
            on_Error?.Invoke(error);
        }
    }
}
