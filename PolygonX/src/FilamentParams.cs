/*
 * Holds the setting groups of a material profile, each with value-based equality. The profile form
 * writes them from its number boxes and scales values to the stored units. Equals compares every
 * field of a group, and GetHashCode packs some of them into one int.
 */
using System;

namespace PolygonX.view
{
	/// <summary>
	/// Recommended heater of a material (TLV tag 1123).
	/// </summary>
	public enum HeaterType : ushort
	{
		/// <summary>
		/// The only value; HeaterType is stored as a ushort.
		/// </summary>
		Standard = 0
	}

	// The parameter groups of a Filament. Their widths follow the 108-byte legacy profile;
	// the defaults are the profile editor's designer values.

	[Serializable()]
	public class CommonParams
	{
		public byte FirstLayerHeight = 100;
		public byte Flowrate = 95;
		/// <summary>In 0.1 mm.</summary>
		public byte ZHop = 5;
		/// <summary>
		/// The profile form does not write Price or HeaterType, so these keep the values already in
		/// the profile.
		/// </summary>
		public ushort Price;
		public HeaterType HeaterType = HeaterType.Standard;

		public override bool Equals(object obj)
		{
			return obj is CommonParams p && FirstLayerHeight == p.FirstLayerHeight && Flowrate == p.Flowrate &&
				ZHop == p.ZHop && Price == p.Price && HeaterType == p.HeaterType;
		}

		/// <summary>
		/// Price is XORed without a shift, so it can overlap the other fields' bits and cause only
		/// hash collisions, never a wrong match, because Equals decides. HeaterType is left out for
		/// the same reason. Defaults: (100&lt;&lt;16)^(95&lt;&lt;8)^5^0 = 6577925.
		/// </summary>
		public override int GetHashCode() => (FirstLayerHeight << 16) ^ (Flowrate << 8) ^ ZHop ^ Price;
	}

	[Serializable()]
	public class CoolingParams
	{
		public byte CoolModelKoeff = 50;
		public byte CoolBoxKoeff = 50;
		public byte CirculationBoxKoeff = 50;
		/// <summary>In seconds.</summary>
		public byte MinLayerTime = 10;

		public override bool Equals(object obj)
		{
			return obj is CoolingParams p && CoolModelKoeff == p.CoolModelKoeff && CoolBoxKoeff == p.CoolBoxKoeff &&
				CirculationBoxKoeff == p.CirculationBoxKoeff && MinLayerTime == p.MinLayerTime;
		}

		/// <summary>
		/// Each byte field has its own byte lane, so the hash holds all four exactly. Defaults 50,
		/// 50, 50, 10 give 0x3232320A = 842150410.
		/// </summary>
		public override int GetHashCode() => (CoolModelKoeff << 24) ^ (CoolBoxKoeff << 16) ^ (CirculationBoxKoeff << 8) ^ MinLayerTime;
	}

	[Serializable()]
	public class TemperatureParams
	{
		public byte RadiatorMaxTemp = 50;
		public byte BedTemp = 50;
		/// <summary>
		/// BoxTemp defaults to 0, and the profile form does not set it.
		/// </summary>
		public byte BoxTemp;
		public byte BedTempFL = 50;
		public ushort ExtrTemp = 200;
		public ushort ExtractTemp = 100;
		public ushort CoolTemp = 100;
		/// <summary>In minutes.</summary>
		public ushort CoolTime;
		public ushort ExtrTempFL = 200;

		public override bool Equals(object obj)
		{
			return obj is TemperatureParams p && RadiatorMaxTemp == p.RadiatorMaxTemp && BedTemp == p.BedTemp &&
				BoxTemp == p.BoxTemp && BedTempFL == p.BedTempFL && ExtrTemp == p.ExtrTemp && ExtractTemp == p.ExtractTemp &&
				CoolTemp == p.CoolTemp && CoolTime == p.CoolTime && ExtrTempFL == p.ExtrTempFL;
		}

		/// <summary>
		/// Uses four of the nine fields. With the defaults, ExtractTemp^CoolTemp = 100^100 = 0, so
		/// the result is (200&lt;&lt;16)^(50&lt;&lt;8) = 13120000.
		/// </summary>
		public override int GetHashCode() => (ExtrTemp << 16) ^ (BedTemp << 8) ^ ExtractTemp ^ CoolTemp;
	}

	[Serializable()]
	public class MechanicParams
	{
		public byte ExtractSpeed = 20;
		public byte PurgeLength = 2;
		public byte PurgeSpeed = 20;
		public byte RetractSpeed = 20;
		public byte UnretractSpeed = 20;
		/// <summary>The lengths are in 0.01 mm.</summary>
		public int RetractLength = 100;
		/// <summary>
		/// PurgeSpeed, UnretractSpeed and this field are not written by the profile form.
		/// </summary>
		public int AddUnretractLength;
		public int UnretractLength = 100;

		public override bool Equals(object obj)
		{
			return obj is MechanicParams p && ExtractSpeed == p.ExtractSpeed && PurgeLength == p.PurgeLength &&
				PurgeSpeed == p.PurgeSpeed && RetractSpeed == p.RetractSpeed && UnretractSpeed == p.UnretractSpeed &&
				RetractLength == p.RetractLength && AddUnretractLength == p.AddUnretractLength && UnretractLength == p.UnretractLength;
		}

		/// <summary>
		/// Defaults: (100&lt;&lt;16)^(20&lt;&lt;8)^20^100 = 6553600 + 5120 + 112 = 6558832.
		/// </summary>
		public override int GetHashCode() => (RetractLength << 16) ^ (ExtractSpeed << 8) ^ RetractSpeed ^ UnretractLength;
	}
}
