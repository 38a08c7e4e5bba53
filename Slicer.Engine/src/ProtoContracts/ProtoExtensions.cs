/*
 * Extension helpers that turn lists and arrays into protobuf ByteString values and turn ByteString
 * values back into text.
 */
using Google.Protobuf;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Slicer.Engine.ProtoContracts
{
    public static partial class ProtoExtensions
    {
        /// <summary>
        /// Converts the list to an array and hands it to the ToByteString overload for float
        /// arrays.
        /// </summary>
        public static ByteString ToByteString(this List<float> items) => items.ToArray().ToByteString();

        public static ByteString ToByteString(this List<byte> items) => ByteString.CopyFrom(items.ToArray());

        public static ByteString ToByteString(this IEnumerable<byte> items) => ByteString.CopyFrom(items.ToArray());

        public static ByteString ToByteString(this byte[] items) => ByteString.CopyFrom(items);

        /// <summary>
        /// ASCII decoding turns bytes above 127 into '?'.
        /// </summary>
        public static string ToASCIIString(this ByteString items) => items.ToString(Encoding.ASCII);

        public static string ToUTF8String(this ByteString items) => items.ToString(Encoding.UTF8);
    }
}
