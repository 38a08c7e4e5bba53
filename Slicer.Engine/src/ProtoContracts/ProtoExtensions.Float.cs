/*
 * Packs a float array into a protobuf ByteString as little-endian bytes, whatever the machine's
 * byte order.
 */
using Google.Protobuf;
using System;

namespace Slicer.Engine.ProtoContracts
{
    public static partial class ProtoExtensions
    {
        /// <summary>
        /// Four little-endian bytes per float, in order.
        /// </summary>
        public static ByteString ToByteString(this float[] items)
        {
            // Two floats give 8 bytes; an empty array gives an empty ByteString.
            var bytes = new byte[items.Length * sizeof(float)];
            Buffer.BlockCopy(items, 0, bytes, 0, bytes.Length);
            // On big-endian hosts each 4-byte group is reversed in place.
            if (!BitConverter.IsLittleEndian)
            {
                for (int i = 0; i < bytes.Length; i += sizeof(float))
                {
                    Array.Reverse(bytes, i, sizeof(float));
                }
            }
            return ByteString.CopyFrom(bytes);
        }
    }
}
