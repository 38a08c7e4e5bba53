using System;

namespace PolygonX.view.utils
{
	/// <summary>
	/// CRC-16/ARC (reflected polynomial 0xA001, start 0) of the materials container
	/// (Filament.ExportTLV writes it, Filament.GetProfilesList checks it).
	/// </summary>
	public static class Crc16
	{
		public static ushort ComputeChecksum(byte[] bytes)
		{
			ushort crc = 0;
			foreach (byte b in bytes)
			{
				crc ^= b;
				for (int i = 0; i < 8; i++)
					crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
			}
			return crc;
		}
	}

	public static class GuidExtensions
	{
		/// <summary>
		/// The GUID's bytes in big-endian (RFC 4122) order: the first three fields of
		/// Guid.ToByteArray are swapped. Applied twice it gives back the original order.
		/// </summary>
		public static byte[] ToByteArrayBE(this Guid guid)
		{
			var b = guid.ToByteArray();
			Array.Reverse(b, 0, 4);
			Array.Reverse(b, 4, 2);
			Array.Reverse(b, 6, 2);
			return b;
		}
	}
}
