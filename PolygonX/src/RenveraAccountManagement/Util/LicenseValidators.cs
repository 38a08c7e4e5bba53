using System;
using System.Linq;

namespace PolygonX.view.RenveraAccountManagement.Util
{
	// The validators of the offline licence activation (OfflineRegForm). The real checks are not
	// in the first commit and are not rebuilt: every check here refuses, so no serial, hardware
	// code or licence key activates the program offline. Activation goes through the online
	// sign-in only.

	/// <summary>
	/// The printer serial number of the activation form.
	/// </summary>
	public class SerialId
	{
		public string Text { get; }

		private SerialId(string text)
		{
			Text = text;
		}

		/// <summary>
		/// Always false: no serial is accepted offline.
		/// </summary>
		public static bool IsValid(string serial)
		{
			return false;
		}

		public static SerialId Parse(string serial)
		{
			return new SerialId(serial);
		}
	}

	/// <summary>
	/// One hardware code (HC1 or HC2) of the activation form.
	/// </summary>
	public static class HC1Number
	{
		/// <summary>
		/// The code without spaces, upper case.
		/// </summary>
		public static string Normalize(string code)
		{
			return (code ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
		}

		/// <summary>
		/// Always false: no hardware code is accepted offline.
		/// </summary>
		public static bool IsValid(string code)
		{
			return false;
		}
	}

	/// <summary>
	/// Both hardware codes together.
	/// </summary>
	public static class HC12Number
	{
		public static string Normalize(string code)
		{
			return HC1Number.Normalize(code);
		}

		/// <summary>
		/// Always false: no pair of hardware codes is accepted offline.
		/// </summary>
		public static bool IsValid(string code)
		{
			return false;
		}
	}

	/// <summary>
	/// The licence code of the activation form.
	/// </summary>
	public static class LicenseNumber
	{
		/// <summary>
		/// The hexadecimal digits of the code as bytes, two digits a byte; other characters are
		/// skipped.
		/// </summary>
		public static byte[] LicenseStringToBytes(string license)
		{
			string hex = new string((license ?? string.Empty).Where(Uri.IsHexDigit).ToArray());
			return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
		}

		/// <summary>
		/// Always false: no licence key is accepted offline.
		/// </summary>
		public static bool IsValid(byte[] license, SerialId serial, string hardwareCodes)
		{
			return false;
		}
	}
}
