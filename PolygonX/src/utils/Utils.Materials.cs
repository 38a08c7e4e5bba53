using System;
using System.Linq;
using System.Text;

namespace PolygonX.view.utils
{
	/// <summary>
	/// The Utils members the materials code uses: TLV records and string clean-up.
	/// </summary>
	public static partial class Utils
	{
		public static string RemoveChars(string s, char[] chars)
		{
			return new string(s.Where(c => !chars.Contains(c)).ToArray());
		}

		/// <summary>
		/// One TLV record: code(2) + length(2) + value, little-endian.
		/// </summary>
		public static byte[] GetTLVTag(ushort code, byte[] value, ushort length)
		{
			var tag = new byte[4 + length];
			BitConverter.GetBytes(code).CopyTo(tag, 0);
			BitConverter.GetBytes(length).CopyTo(tag, 2);
			Array.Copy(value, 0, tag, 4, length);
			return tag;
		}

		public static byte[] GetTLVTag(ushort code, uint value) => GetTLVTag(code, BitConverter.GetBytes(value), 4);

		public static byte[] GetTLVTag(ushort code, ushort value) => GetTLVTag(code, BitConverter.GetBytes(value), 2);

		/// <summary>
		/// A byte is written as 2 bytes: the importer reads it with ToUInt16.
		/// </summary>
		public static byte[] GetTLVTag(ushort code, byte value) => GetTLVTag(code, (ushort)value);

		public static byte[] GetTLVTag(ushort code, float value) => GetTLVTag(code, BitConverter.GetBytes(value), 4);

		public static byte[] GetTLVTag(ushort code, string value, bool utf8)
		{
			var bytes = (utf8 ? Encoding.UTF8 : Encoding.Default).GetBytes(value);
			return GetTLVTag(code, bytes, (ushort)bytes.Length);
		}
	}
}
