/*
 * Reads and writes one filament profile in two formats. The first is a legacy text line of hex
 * digits carrying a fixed 108-byte record with an additive checksum. The second is a binary TLV
 * record set in which each record has a 2-byte code, a 2-byte length and a value. GetProfilesList
 * splits a file into entries: strings for legacy lines and byte arrays for TLV values.
 * ImportFilament then decodes each entry into a Filament, overwriting only the fields the entry
 * carries. ExportFilament produces either format, and ExportTLV wraps concatenated TLV profiles in
 * an 18-byte header whose CRC16 is checked by GetProfilesList.
 */
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using static PolygonX.view.utils.Trans;
using System.IO;
using System.Linq;
using System.Text;

namespace PolygonX.view
{
	/// <summary>
	/// Holds the profile identity (name, ID flags, Guid, date, version) plus four parameter groups,
	/// and converts them to and from both file formats.
	/// </summary>
	[Serializable()]
	public class Filament : IEquatable<Filament>
	{
		private string name = T("S_PROFILE_NEW");
		/// <summary>
		/// New profiles start with only the user bit set, so IsUser is true and IsSoluble is false.
		/// </summary>
		private uint id = USER_MASK;
		/// <summary>
		/// Also the byte width of the name field at the start of the legacy record, so the setter's
		/// truncation keeps an exported name within 40 single-byte 1251 characters.
		/// </summary>
		public const Byte ProfileNameLength = 40;
		public const Byte CurrentProfileVersion = 3; // добавлены ExtrTempFL,ExtrTempFL,BedTempFL,FLRetractLength
		/// <summary>
		/// This value, not CurrentProfileVersion, is written to byte 62 of a legacy record, so
		/// re-importing our own export takes the version-2 branch of ImportFilament.
		/// </summary>
		public const Byte OutputCurrentProfileVersion = 2;
		public const Byte OutputCurrentProfileVersionTLV = 2; // Без поддержки добавлены ExtrTempFL,ExtrTempFL,BedTempFL,FLRetractLength
		/// <summary>
		/// Used in two derived forms: ProfileLength - 132 = 100 is both the checksum span and the
		/// checksum offset, and ProfileLength + 1 = 233 is the expected legacy line length.
		/// </summary>
		public const int ProfileLength = 232;
		public bool IsSoluble => (id & SOLUBLE_MASK) == SOLUBLE_MASK;
		public string Name
		{
			get { return name; }
			set
			{
				// Legacy names are NUL-padded to 40 bytes, so trailing and leading NULs are
				// removed before the length limit is applied.
				string s = value.Trim('\0');
				if (s.Length > ProfileNameLength)
				{
					name = s.Substring(0, ProfileNameLength);
				}
				else
				{
					name = s;
				}
			}
		}
		/// <summary>
		/// The top bit marks a user profile and the next bit a soluble one; the TLV flags tag 1126
		/// is mapped onto these two bits.
		/// </summary>
		public const uint USER_MASK = 0x80000000;
		public const uint SOLUBLE_MASK = 0x40000000;
		public bool IsUser => (id & USER_MASK) == USER_MASK;
		public uint ID { get => id; set => id = value; }

		Guid guid = Guid.Empty;
		public Guid Guid { get => guid; set => guid = value; }

		uint profileDate = 0;
		public uint ProfileDate { get => profileDate; set => profileDate = value; }

		byte profileVersion = CurrentProfileVersion;
		public byte ProfileVersion { get => profileVersion; set => profileVersion = value; }

		public CommonParams CommonParams;
		public CoolingParams CoolingParams;
		public TemperatureParams TemperatureParams;
		public MechanicParams MechanicParams;
		public Filament()
		{
			CommonParams = new CommonParams();
			CoolingParams = new CoolingParams();
			TemperatureParams = new TemperatureParams();
			MechanicParams = new MechanicParams();
		}
		/// <summary>
		/// Assigns the name field directly, so the setter's NUL trimming and 40-character
		/// truncation are skipped here.
		/// </summary>
		public Filament(string _name, uint _id, Guid _guid, uint _profileDate, byte _profileV, CommonParams cp, CoolingParams CoolP, TemperatureParams tp, MechanicParams mp)
		{
			name = _name;
			id = _id;
			profileVersion = _profileV;
			guid = _guid;
			profileDate = _profileDate;
			CommonParams = cp;
			CoolingParams = CoolP;
			TemperatureParams = tp;
			MechanicParams = mp;
		}


		public bool Equals(Filament other)
		{
			//Check whether the compared object is null. 
			if (other is null)
				return false;

			//Check whether the compared object references the same data. 
			if (ReferenceEquals(this, other))
				return true;
			// ProfileDate is not part of equality, so a re-imported copy that differs only in date
			// still compares equal.
			return
				CommonParams.Equals(other.CommonParams) &&
				CoolingParams.Equals(other.CoolingParams) &&
				TemperatureParams.Equals(other.TemperatureParams) &&
				MechanicParams.Equals(other.MechanicParams) &&

				Name.Equals(other.Name) &&
				ID.Equals(other.ID) &&
				Guid.Equals(other.Guid) &&
				ProfileVersion.Equals(other.ProfileVersion);
		}

		/// <summary>
		/// Decode legacy profile or TLV profile
		/// </summary>
		/// <returns>True - successfully</returns>
		public bool ImportFilament(object profileData)
		{
			// Any argument other than a string or byte[] leaves this false, and a null argument
			// throws at GetType.
			bool result = false;
			if (profileData.GetType().Equals(typeof(string)))
			{
				string profile = (string)profileData;
				profile = Utils.RemoveChars(profile, new char[] { '\r', '\n', '\t' });

				// Lines of any other length are rejected without decoding.
				if (profile.Length == ProfileLength + 1)
				{
					// The 233-character line is a 17-character prefix (";renveraFilament" and a
					// one-digit index) followed by 216 hex digits, which decode to 108 bytes. The
					// prefix check relies on the length only, and its text is not compared.
					profile = profile.Remove(0, 17);  // Удаляем ;renveraFilament0
					// The 216 remaining hex digits become the 108-byte record laid out by
					// ExportFilament(int).
					var by = StringToByteArray(profile);
					uint crc = 0;
					// Sums bytes 0..99 as unsigned values and compares the sum with the
					// little-endian uint stored at offset 100.
					for (int i = 0; i < ProfileLength - 132; i++)
						crc += by[i];
					uint fileCRC = BitConverter.ToUInt32(by, 100);
					if (crc == fileCRC)
					{
						// Code page 1251 is single-byte, so 40 bytes give at most 40 characters,
						// and the Name setter strips the NUL padding.
						Name = System.Text.Encoding.GetEncoding(1251).GetString(by, 0, ProfileNameLength);
						ID = BitConverter.ToUInt32(by, ProfileNameLength);
						// The legacy record carries no Guid or date, so each import gets a fresh
						// Guid and the current time.
						Guid = Guid.NewGuid();
						ProfileDate = (uint)new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds();

						CoolingParams.CoolModelKoeff = by[48];
						TemperatureParams.RadiatorMaxTemp = by[49];
						MechanicParams.ExtractSpeed = by[50];
						TemperatureParams.BedTemp = by[51];
						TemperatureParams.BoxTemp = by[52];
						MechanicParams.PurgeLength = by[53];
						MechanicParams.PurgeSpeed = by[54];

						MechanicParams.RetractSpeed = by[56];
						MechanicParams.AddUnretractLength = by[57];
						MechanicParams.UnretractSpeed = by[58];
						CoolingParams.MinLayerTime = by[59];
						CoolingParams.CoolBoxKoeff = by[60];
						CoolingParams.CirculationBoxKoeff = by[61];
						// The version byte only selects the switch branch below and is replaced
						// with CurrentProfileVersion afterwards.
						ProfileVersion = by[62];
						CommonParams.FirstLayerHeight = by[63];
						TemperatureParams.ExtrTemp = BitConverter.ToUInt16(by, 64);
						TemperatureParams.ExtractTemp = BitConverter.ToUInt16(by, 66);
						CommonParams.Price = BitConverter.ToUInt16(by, 68);
						CommonParams.Flowrate = by[70];
						CommonParams.ZHop = by[71];
						TemperatureParams.CoolTemp = BitConverter.ToUInt16(by, 72);
						TemperatureParams.CoolTime = BitConverter.ToUInt16(by, 74);
						// Byte 55 stores retract length in units of 100 and byte 83 in units of
						// 10. For example, RetractLength 150 exports as byte 55 = 2 and byte 83 =
						// 15; the version-2 branch restores 150, while version 1 would give 200.
						switch (ProfileVersion) // Для совместимости правим последний байт. Старая версия совместима с 0
						{
							case 1: // Добавили постепенное увеличение длины ретракта и позначительному увеличению длины ретракта
								TemperatureParams.ExtrTempFL = TemperatureParams.ExtrTemp;
								TemperatureParams.BedTempFL = TemperatureParams.BedTemp;
								MechanicParams.RetractLength = by[55] * 100;
								MechanicParams.UnretractLength = MechanicParams.RetractLength;
								break;
							case 2: // Добавили температуру на 1-м слое, 2-м слое для стола Только версия 2
								TemperatureParams.ExtrTempFL = BitConverter.ToUInt16(by, 80);
								TemperatureParams.BedTempFL = by[82];
								MechanicParams.RetractLength = by[83] * 10;
								MechanicParams.UnretractLength = MechanicParams.RetractLength;
								break;
							case Filament.CurrentProfileVersion:
								TemperatureParams.ExtrTempFL = BitConverter.ToUInt16(by, 80);
								TemperatureParams.BedTempFL = by[82];
								MechanicParams.RetractLength = by[83] * 10;
								MechanicParams.UnretractLength = MechanicParams.RetractLength;
								break;
							// Version 0 and any unknown version are handled like version 1, taking
							// first-layer temperatures from the normal ones.
							default:
								TemperatureParams.ExtrTempFL = TemperatureParams.ExtrTemp;
								TemperatureParams.BedTempFL = TemperatureParams.BedTemp;
								MechanicParams.RetractLength = by[55] * 100;
								MechanicParams.UnretractLength = MechanicParams.RetractLength;
								break;
						}
						ProfileVersion = CurrentProfileVersion; // Если произошел успешный импорт ставим свежую версию
						result = true;

					}
				}
			}
			else if (profileData.GetType().Equals(typeof(byte[])))
			{
				// Expects a bare sequence of TLV records such as one value returned by
				// GetProfilesList; each record is a 2-byte code, a 2-byte length and that many
				// value bytes.
				var by = (byte[])profileData;
				int j = 0;
				while (j < by.Length)
				{
					var tlvCode = BitConverter.ToUInt16(by, j);
					j += 2;
					var tlvLength = BitConverter.ToUInt16(by, j);
					j += 2;
					var tlvValue = new byte[tlvLength];
					Array.Copy(by, j, tlvValue, 0, tlvLength);
					j += tlvLength;
					// Codes that SetProfileParamValue does not list are skipped silently, and
					// fields with no record keep their current values.
					SetProfileParamValue(tlvCode, tlvValue);
				}
				ProfileVersion = CurrentProfileVersion; // Если произошел успешный импорт ставим свежую версию
				// Every byte[] input that parses to its end reports success; no checksum is
				// checked at this level.
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Converts one TLV value into the matching field, undoing the unit scaling applied by
		/// ExportFilament().
		/// </summary>
		private void SetProfileParamValue(uint tlvCode, byte[] value)
		{
			switch (tlvCode)
			{
				case 1001:
					ProfileDate = BitConverter.ToUInt32(value, 0);
					break;
				case 1016:
					Name = Encoding.UTF8.GetString(value, 0, value.Length);
					break;
				case 1030:
					TemperatureParams.ExtrTemp = BitConverter.ToUInt16(value, 0);
					break;
				case 1031:
					TemperatureParams.BedTemp = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1032:
					TemperatureParams.RadiatorMaxTemp = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1033:
					TemperatureParams.BoxTemp = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1034:
					TemperatureParams.ExtractTemp = BitConverter.ToUInt16(value, 0);
					break;
				case 1035:
					MechanicParams.ExtractSpeed = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1036:
					CoolingParams.CoolModelKoeff = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1037:
					CoolingParams.CoolBoxKoeff = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1038:
					CoolingParams.CirculationBoxKoeff = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1039:
					CoolingParams.MinLayerTime = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1040:
					// The tag carries seconds and the field holds minutes, truncated: 90 becomes
					// 1.
					TemperatureParams.CoolTime = (UInt16)(BitConverter.ToUInt16(value, 0) / 60.0f);
					break;
				case 1041:
					TemperatureParams.CoolTemp = BitConverter.ToUInt16(value, 0);
					break;
				case 1042:
					MechanicParams.PurgeLength = (byte)BitConverter.ToSingle(value, 0);
					break;
				case 1044:
					// The tag holds a float length and the field stores hundredths: 1.5 becomes
					// 150.
					MechanicParams.RetractLength = (int)(BitConverter.ToSingle(value, 0) * 100);
					break;
				case 1045:
					MechanicParams.RetractSpeed = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1046:
					MechanicParams.AddUnretractLength = (int)(BitConverter.ToSingle(value, 0) * 100);
					break;
				case 1048:
					CommonParams.Flowrate = (byte)BitConverter.ToSingle(value, 0);
					break;
				case 1049:
					CommonParams.FirstLayerHeight = (byte)BitConverter.ToSingle(value, 0);
					break;
				case 1050:
					// The tag holds a float and the field stores tenths: 0.5 becomes 5.
					CommonParams.ZHop = (byte)(BitConverter.ToSingle(value, 0) * 10);
					break;
				case 1120:
					// Passes the bytes through the same ToByteArrayBE helper that ExportFilament()
					// uses when writing this tag.
					Guid = new Guid(new Guid(value).ToByteArrayBE());
					break;
				case 1121:
					TemperatureParams.ExtrTempFL = BitConverter.ToUInt16(value, 0);
					break;
				case 1122:
					TemperatureParams.BedTempFL = (byte)BitConverter.ToUInt16(value, 0);
					break;
				case 1123:
					CommonParams.HeaterType = (view.HeaterType)BitConverter.ToUInt16(value, 0);
					break;
				case 1126:
					var flags = BitConverter.ToUInt16(value, 0);
					// The ID is rebuilt from the two flags alone, so any other ID bits are
					// cleared.
					this.ID = 0; // Явно присваиваем
					// A clear bit 0 means a user profile and a set bit 1 means soluble. For
					// example, flags 2 gives 0xC0000000 and flags 1 gives 0.
					if (flags % 2 == 0)
						this.ID |= USER_MASK;
					if (flags % 4 >= 2)
						this.ID |= SOLUBLE_MASK;
					break;
				case 1129:
					MechanicParams.UnretractLength = (int)(BitConverter.ToSingle(value, 0) * 100);
					break;
			}
		}

		/// <summary>
		/// Builds a 108-byte legacy record, sums its first 100 bytes into the checksum at offset
		/// 100, and returns the hex text behind a numbered prefix plus CRLF.
		/// </summary>
		public string ExportFilament(int index)
		{
			string result = string.Empty;
			byte[] by;
			var profile = new byte[108];
			int i = 0;
			Array.Clear(profile, 0, 108);
			by = System.Text.Encoding.GetEncoding(1251).GetBytes(Name);
			// Name bytes fill offsets 0..39 from the zeroed array, so shorter names stay
			// NUL-padded.
			Array.Copy(by, 0, profile, i, by.Length);
			i += ProfileNameLength;
			by = BitConverter.GetBytes(ID);
			Array.Copy(by, 0, profile, i, by.Length);
			i += 4;
			by = BitConverter.GetBytes(0);
			Array.Copy(by, 0, profile, i, by.Length);
			i += 4;

			profile[i++] = CoolingParams.CoolModelKoeff;
			profile[i++] = TemperatureParams.RadiatorMaxTemp;
			profile[i++] = MechanicParams.ExtractSpeed;
			profile[i++] = TemperatureParams.BedTemp;
			profile[i++] = TemperatureParams.BoxTemp;
			profile[i++] = MechanicParams.PurgeLength;
			profile[i++] = MechanicParams.PurgeSpeed;

			// Rounds to whole hundreds for byte 55: RetractLength 150 gives (byte)(0.5 + 1.5) = 2.
			profile[i++] = (byte)(0.5 + MechanicParams.RetractLength / 100.0);
			profile[i++] = MechanicParams.RetractSpeed;
			// The raw value is cast to a byte, so values above 255 wrap.
			profile[i++] = (byte)MechanicParams.AddUnretractLength;
			profile[i++] = MechanicParams.UnretractSpeed;
			profile[i++] = CoolingParams.MinLayerTime;
			profile[i++] = CoolingParams.CoolBoxKoeff;
			profile[i++] = CoolingParams.CirculationBoxKoeff;
			profile[i++] = OutputCurrentProfileVersion;
			profile[i++] = CommonParams.FirstLayerHeight;

			by = BitConverter.GetBytes(TemperatureParams.ExtrTemp);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(ushort);
			by = BitConverter.GetBytes(TemperatureParams.ExtractTemp);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(ushort);
			by = BitConverter.GetBytes(CommonParams.Price);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(ushort);
			profile[i++] = CommonParams.Flowrate;

			profile[i++] = CommonParams.ZHop;

			by = BitConverter.GetBytes(TemperatureParams.CoolTemp);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(ushort);
			by = BitConverter.GetBytes(TemperatureParams.CoolTime);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(ushort);
			// Offsets 76..79 stay zero, which places ExtrTempFL at offset 80, where the importer
			// reads it.
			i += 4;

			by = BitConverter.GetBytes(TemperatureParams.ExtrTempFL);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(ushort);
			profile[i++] = TemperatureParams.BedTempFL;
			// The tenths copy of the retract length goes to byte 83: 150 gives 15.
			profile[i++] = (byte)(0.5 + MechanicParams.RetractLength / 10.0);

			uint crc = 0;
			for (int k = 0; k < ProfileLength - 132; k++)
				crc += profile[k];

			// The checksum goes directly after the summed bytes, at offsets 100..103; offsets
			// 104..107 stay zero.
			i = ProfileLength - 132;
			by = BitConverter.GetBytes(crc);
			Array.Copy(by, 0, profile, i, by.Length);
			i += sizeof(uint);

			// The prefix plus a one-digit index is 17 characters, which is the length the importer
			// strips. An index of 10 or more makes the line 234 characters, and the importer
			// rejects it.
			result += $";renveraFilament{index}";
			var stringProfile = ByteArrayToString(profile, 0, profile.Length);
			result += stringProfile;
			result += "\r\n";
			return result;
		}

		/// <summary>
		/// Always uses index 0, which keeps the prefix at the 17 characters the importer strips.
		/// </summary>
		public void ExportFilament(FileStream fs)
		{
			AddText(fs, ExportFilament(0));
		}

		/// <summary>
		/// Writes each field as a TLV tag, scaled to the units SetProfileParamValue divides back
		/// out. It then wraps the whole buffer in one outer tag 1029 whose length is the buffer
		/// size cast to UInt16.
		/// </summary>
		public byte[] ExportFilament()
		{
			byte[] result = null;
			using (var ms = new MemoryStream())
			{
				var tlv = Utils.GetTLVTag(1001, ProfileDate);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1016, Name, true);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1030, TemperatureParams.ExtrTemp);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1031, TemperatureParams.BedTemp);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1032, TemperatureParams.RadiatorMaxTemp);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1033, TemperatureParams.BoxTemp);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1034, TemperatureParams.ExtractTemp);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1035, MechanicParams.ExtractSpeed);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1036, CoolingParams.CoolModelKoeff);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1037, CoolingParams.CoolBoxKoeff);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1038, CoolingParams.CirculationBoxKoeff);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1039, CoolingParams.MinLayerTime);
				ms.Write(tlv, 0, tlv.Length);
				// CoolTime is stored in minutes and sent as seconds: 2 becomes 120.
				tlv = Utils.GetTLVTag(1040, (ushort)(TemperatureParams.CoolTime * 60));
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1041, TemperatureParams.CoolTemp);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1042, (float)MechanicParams.PurgeLength);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1044, MechanicParams.RetractLength / 100.0f); // ret length tlv dim is 1 instead 0.1
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1045, MechanicParams.RetractSpeed);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1046, MechanicParams.AddUnretractLength / 100.0f);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1048, (float)CommonParams.Flowrate);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1049, (float)CommonParams.FirstLayerHeight);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1050, (float)(CommonParams.ZHop / 10.0f));
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1120, Guid.ToByteArrayBE(), (UInt16)16);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1121, TemperatureParams.ExtrTempFL);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1122, TemperatureParams.BedTempFL);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1123, (ushort)CommonParams.HeaterType);
				ms.Write(tlv, 0, tlv.Length);
				// Tags 1124, 1125 and 1128 carry fixed values; the importer ignores them.
				tlv = Utils.GetTLVTag(1124, (ushort)30);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1125, (ushort)60);
				ms.Write(tlv, 0, tlv.Length);
				// Bit 0 is set for non-user profiles and bit 1 for soluble ones, which is the
				// inverse mapping of tag 1126 on import.
				ushort flags = 0;
				if (!IsUser)
					flags |= 0x1;
				if (IsSoluble)
					flags |= 0x2;
				tlv = Utils.GetTLVTag(1126, flags);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1127, new byte[] { }, (ushort)0); // not supported
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1128, (ushort)20);
				ms.Write(tlv, 0, tlv.Length);
				tlv = Utils.GetTLVTag(1129, MechanicParams.UnretractLength / 100.0f);
				ms.Write(tlv, 0, tlv.Length);

				result = Utils.GetTLVTag(1029, ms.ToArray(), (UInt16)ms.Length);
			}
			return result;
		}

		private static void AddText(FileStream fs, string value)
		{
			// GetBytes does not emit the UTF-8 preamble, so no byte-order mark is written even
			// though it is enabled.
			byte[] info = new UTF8Encoding(true).GetBytes(value);
			fs.Write(info, 0, info.Length);
		}

		public static string ByteArrayToString(byte[] ba)
		{
			// BitConverter.ToString yields uppercase pairs separated by dashes, for example
			// "0A-FF". Removing the dashes leaves "0AFF".
			string hex = BitConverter.ToString(ba);
			return hex.Replace("-", "");
		}
		public static string ByteArrayToString(byte[] ba, int startIndex, int length)
		{
			string hex = BitConverter.ToString(ba, startIndex, length);
			return hex.Replace("-", "");
		}

		private static byte[] StringToByteArray(string hex)
		{
			// Parses two hex digits at each even index, so 216 characters give 108 bytes.
			return Enumerable.Range(0, hex.Length)
							 .Where(x => x % 2 == 0)
							 .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
							 .ToArray();
		}


		/// <summary>
		/// Data counts as legacy unless it is longer than 4 bytes and starts with the four
		/// signature bytes that ExportTLV writes.
		/// </summary>
		public static bool IsLegacyProfiles(byte[] data)
		{
			bool result = true;
			if (data.Length > 4 && data[0] == 0x2C && data[1] == 0x26 && data[2] == 0x62 && data[3] == 0xC2)
			{
				result = false;
			}
			return result;
		}

	
		/// <summary>
		/// Returns one string per text line for legacy data. For TLV data it returns one byte[] per
		/// top-level record value, whatever the record code.
		/// </summary>
		public static List<object> GetProfilesList(byte[] data)
		{
			List<object> profilesTLV = new List<object>();

			if (IsLegacyProfiles(data))
			{
				using (MemoryStream ms = new MemoryStream(data))
				{
					using (StreamReader sr = new StreamReader(ms))
					{
						string line = string.Empty;
						while ((line = sr.ReadLine()) != null)
						{
							profilesTLV.Add(line);
						}
					}
				}

			}
			else
			{
				// The header occupies 18 bytes: offsets 0..3 hold the signature, then version,
				// options, creation time, body length, and a CRC16 at offset 16.
				uint crcTLV = BitConverter.ToUInt32(data, 0);
				ushort profileVersion = BitConverter.ToUInt16(data, 4);
				ushort options = BitConverter.ToUInt16(data, 6);
				uint cTime = BitConverter.ToUInt32(data, 8);
				uint tlvDataLength = BitConverter.ToUInt32(data, 12);
				ushort crc16 = BitConverter.ToUInt16(data, 16);
				// The body length must account exactly for the rest of the file, or the result
				// stays empty. For example, a 300-byte body needs a 318-byte file.
				if (data.Length == tlvDataLength + 18)
				{
					bool successCRC16 = true;
					// Only the low two bits of options select the check; modes 0 and 3 accept
					// without computing a CRC.
					switch (options & 3)
					{
						// No CRC
						case 0:
							successCRC16 = true;
							break;
						case 1:
							byte[] headBytes = new byte[16];
							Array.Copy(data, 0, headBytes, 0, 16);
							var CRCBytesHeader = Crc16.ComputeChecksum(headBytes);
							if (CRCBytesHeader != crc16)
								successCRC16 = false;
							break;
						// CRC16 on body
						case 2:
							// Mode 2 covers the 16 header bytes plus the body and leaves out the
							// two CRC bytes themselves, matching what ExportTLV computes.
							byte[] head_body_bytes = new byte[data.Length - 2];
							Array.Copy(data, 0, head_body_bytes, 0, 16);
							Array.Copy(data, 18, head_body_bytes, 16, data.Length - 18);
							var CRCBytesHB = Crc16.ComputeChecksum(head_body_bytes);
							if (CRCBytesHB != crc16)
								successCRC16 = false;
							break;
						case 3:
							successCRC16 = true;
							break;
					}
					if (successCRC16)
					{
						byte[] TLVBytes = new byte[data.Length - 18];
						Array.Copy(data, 18, TLVBytes, 0, data.Length - 18);
						int j = 0;
						while (j < TLVBytes.Length)
						{
							var tlvCode = BitConverter.ToUInt16(TLVBytes, j);
							j += 2;
							var tlvLength = BitConverter.ToUInt16(TLVBytes, j);
							j += 2;
							var tlvValue = new byte[tlvLength];
							Array.Copy(TLVBytes, j, tlvValue, 0, tlvLength);
							j += tlvLength;
							// Each value is expected to be one profile's TLV set, as produced
							// inside tag 1029 by ExportFilament(), and is later passed to
							// ImportFilament.
							profilesTLV.Add(tlvValue);
						}
					}
				}
			}

			return profilesTLV;
		}

		/// <summary>
		/// Export profile as tlv array
		/// </summary>
		public static bool ExportTLV(FileStream fs, byte[] tlvProfiles)
		{
			bool result = false;
			using (var ms = new MemoryStream())
			{
				ms.WriteByte(0x2C); // ","
				ms.WriteByte(0x26); // "&"
				ms.WriteByte(0x62); // "b"
				ms.WriteByte(0xC2); // "Â"

				ushort profileVersion = 2;
				ms.Write(BitConverter.GetBytes(profileVersion), 0, sizeof(UInt16));
				ushort allOptions = 2; // CRC16 Presets
				ms.Write(BitConverter.GetBytes(allOptions), 0, sizeof(UInt16));
				uint cTime = (uint)new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds();
				ms.Write(BitConverter.GetBytes(cTime), 0, sizeof(UInt32));
				// The length counts only the body, so a reader finds the file size is this value
				// plus 18.
				int fullDataLength = tlvProfiles.Length;
				ms.Write(BitConverter.GetBytes(fullDataLength), 0, sizeof(UInt32));
				ms.Write(tlvProfiles, 0, tlvProfiles.Length);
				var headerBytes = ms.ToArray();
				var crc16 = Crc16.ComputeChecksum(headerBytes);
				// Header bytes go first, then the CRC at offsets 16..17, then the body starting at
				// offset 18.
				fs.Write(headerBytes, 0, 16);
				fs.Write(BitConverter.GetBytes(crc16), 0, sizeof(UInt16));
				fs.Write(headerBytes, 16, headerBytes.Length - 16);
			}

			return result;
		}



	}
}
