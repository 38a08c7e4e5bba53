/*
 * Tracks one incoming message while it is read in stages: its declared size, payload type, bytes
 * received so far with a buffer for them, and a flag that drops it once fully read.
 */
namespace Slicer.Engine.LibArcus
{
    /**
     * @brief Helper class defining the format of messages on the wire
     * @class WireMessage
     */
    public class WireMessage
    {
        public WireMessage()
        {
            state = MessageState.Header;
            size = 0;
            received_size = 0;
            valid = true;
            type = 0;
            data = null;
        }

        public MessageState state;

        public int size;
        public int received_size;
        public bool valid;
        public uint type;
        public byte[] data;

        public int getRemainingSize()
        {
            return size - received_size;
        }

        public void allocateData()
        {
            data = new byte[size];
        }

        public bool isComplete()
        {
            // Uses >= so a zero-size message counts as complete at once.
            return received_size >= size;
        }
    }
}
