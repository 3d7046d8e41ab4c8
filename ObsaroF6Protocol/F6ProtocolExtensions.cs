/*
 * Defines the sampled-value and alternate-range command objects, each naming its command number
 * and laying out its request and response bodies field by field. Most reuse a parent layout and
 * change only the command number, or append fields after the parent's body. The merging-unit
 * configurations form a chain in which each level reuses shared field groups from its parent in a
 * new order, so the byte order of every SerializeRequest decides the wire layout. Most responses
 * carry a ushort error word, often followed by reserved bytes.
 */
using System;
using System.Net.NetworkInformation;

using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
	// Protest Basic
	public class SampledValueBasicConfiguration : ProtestBasicConfiguration
	{
		/// <summary>
		/// Same request layout as the protest basic command under a different command number.
		/// </summary>
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SampledValueBasicConfiguration;}}
		
		/// <summary>
		/// Passes MAX_SV_SOURCES (36) to the base constructor.
		/// </summary>
		public SampledValueBasicConfiguration() : base(MAX_SV_SOURCES)
		{
		}
	}

	// Protest Detailed
	public class SampledValueDetailedConfiguration : ProtestDetailedConfiguration
	{
		/// <summary>
		/// Only the command number differs from the protest detailed command; no source limit is
		/// passed.
		/// </summary>
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SampledValueDetailedConfiguration;}}
	}

	// Protest Extended Basic
	public class SampledValueExtendedBasicConfiguration : ProtestExtendedBasicConfiguration
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SampledValueExtendedBasicConfiguration;}}
		/// <summary>
		/// AlternateSampledValueExtendedBasicConfiguration gets this 36-source setup through its
		/// implicit constructor.
		/// </summary>
		public SampledValueExtendedBasicConfiguration() : base(MAX_SV_SOURCES)
		{
		}
	}

	// Protest Front Panel
	public class SampledValueFrontPanelConfiguration : FrontPanelConfiguration
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SampledValueFrontPanelConfiguration;}}
		public SampledValueFrontPanelConfiguration() : base(MAX_SV_SOURCES)
		{
		}
	}

	// SV
	public class MUConfiguration : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.MUConfiguration;}}

		public short StreamNumber;
		public string LDNameID;
		public short LDNameNum;
		/// <summary>
		/// Six bytes, serialized as they are; ParseMAC can produce them from a text address.
		/// </summary>
		public byte[] BroadcastMAC = new byte[6];
		public byte VLANPriority;
		public bool VLANCFI;
		public short VLANID;
		/// <summary>
		/// Eight quality words sent after the level-one fields; MUConfigurationFull92 does not send
		/// this array.
		/// </summary>
		public ushort[] Quality = new ushort[8];

		/// <summary>
		/// Every merging-unit level uses this group: MAC, VLAN priority, CFI as a 0/1 byte, then
		/// VLAN ID.
		/// </summary>
		protected void SerializeLevel1Fields(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"BroadcastMAC", BroadcastMAC,
				"VLANPriority", VLANPriority,
				"VLANCFI", (byte)(VLANCFI ? 1 : 0),
				"VLANID", VLANID);
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// The width passed to PadString differs by command: 4 here, 28 in
			// MUConfigurationExtended, and 34 from MUConfigurationExtended2 on.
			oSerializer.ByteSerializeAllNamed(
				"StreamNumber",	StreamNumber,
				"LDNameID",		oSerializer.PadString(LDNameID, 4),
				"LDNameNum",	LDNameNum);
			SerializeLevel1Fields(oSerializer);
			oSerializer.ByteSerialize("Quality", Quality);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			// Here the reply body is just this error word; the subclasses read 32 reserved bytes
			// after it.
			Error = oSerializer.ByteDeserializeUshort("Error");
		}
		public ushort Error;

		/// <summary>
		/// Lowercase or colon-separated text is uppercased and given hyphens, the form
		/// PhysicalAddress.Parse accepts; text it cannot parse makes Parse throw.
		/// </summary>
		public byte[] ParseMAC(string sMAC) {return PhysicalAddress.Parse(sMAC.ToUpper().Replace(':', '-')).GetAddressBytes();}
	}

	public class MUConfigurationExtended : MUConfiguration
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SVMUConfigurationExtended;}}

		public ushort Reserved1;
		public ushort Reserved2;
		public bool GpsSmpOverrideEnable;
		public byte GpsSmpSyncValue;
		public bool SimulatedByTestSet;
		public short AppId;

		/// <summary>
		/// Second field group, sent after Quality here and in Extended2, but straight after level
		/// one in MUConfigurationFull92; the booleans go out as 0/1 bytes.
		/// </summary>
		protected void SerializeLevel2Fields(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"Reserved1", Reserved1,
				"Reserved2", Reserved2,
				"GpsSmpOverRideEnable", (byte)(GpsSmpOverrideEnable ? 1 : 0),
				"GpsSmpSyncValue", GpsSmpSyncValue,
				"SimulatedByTestSet", (byte)(SimulatedByTestSet ? 1 : 0),
				"AppId", AppId);
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"StreamNumber",	StreamNumber,
				"LDNameID",		oSerializer.PadString(LDNameID, 28),
				"LDNameNum",	LDNameNum);
			SerializeLevel1Fields(oSerializer);
			oSerializer.ByteSerialize("Quality", Quality);
			SerializeLevel2Fields(oSerializer);
			// Thirty zero bytes pad the request, while the reply carries 32 reserved bytes after
			// the error word.
			oSerializer.ByteSerialize("Reserved", new byte[30]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			Error = oSerializer.ByteDeserializeUshort("Error");
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
	}

	public class MUConfigurationExtended2 : MUConfigurationExtended
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SVMUConfigurationExtended2;}}

		/// <summary>
		/// Defaults: 4800 packets per second with one ASDU per packet.
		/// </summary>
		public uint PacketsPerSecond = 4800;
		public ushort NumberOfAsduInAPacket = 1;
		/// <summary>
		/// Holds MAX_SV_SOURCES entries, each created by the constructor without the per-channel
		/// quality field.
		/// </summary>
		public SVStreamMap[] DataSetDefinition = new SVStreamMap[MAX_SV_SOURCES];

		public MUConfigurationExtended2()
		{
			for (int iSource = 0; iSource < MAX_SV_SOURCES; iSource++)
			{
				DataSetDefinition[iSource] = new SVStreamMap(false);
			}
		}

		/// <summary>
		/// Replaces the StreamNumber/LDNameID/LDNameNum prefix of the older levels: LDNameNum is
		/// not sent, and the rate, the ASDU count and the 36-entry map follow the name.
		/// </summary>
		protected void SerializeCommonFields(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"StreamNumber",	StreamNumber,
				"LDName",	oSerializer.PadString(LDNameID, 34),
				"PacketsPerSecond", PacketsPerSecond,
				"NumberOfAsduInAPacket", NumberOfAsduInAPacket,
				"SVStreamMap", DataSetDefinition);        
		}

		/// <summary>
		/// Keeps the same tail as MUConfigurationExtended, so the inherited response parse still
		/// applies: an error word plus 32 reserved bytes.
		/// </summary>
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			SerializeCommonFields(oSerializer);
			SerializeLevel1Fields(oSerializer);
			oSerializer.ByteSerialize("Quality", Quality);
			SerializeLevel2Fields(oSerializer);
			oSerializer.ByteSerialize("Reserved", new byte[30]);
		}
	}

	public class MUConfigurationFull92 : MUConfigurationExtended2
	{
		protected override EF6CommandNumber CommandNumber { get { return EF6CommandNumber.SVMUConfigurationFull92; } }

		public uint ConfRev;
		public byte[] SourceMAC = new byte[6];
		public bool UseVlanHeader;
		public byte ClearStreamMask;

		/// <summary>
		/// Runs after the base constructor has filled the array with plain maps. It replaces every
		/// entry with an extended one, so each map also sends its own Quality word.
		/// </summary>
		public MUConfigurationFull92()
		{
			for (int iSource = 0; iSource < MAX_SV_SOURCES; iSource++)
			{
				DataSetDefinition[iSource] = new SVStreamMap(true);
			}
		}

		/// <summary>
		/// No Quality array here: per-channel quality travels inside each extended map instead, and
		/// level two follows level one directly.
		/// </summary>
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			SerializeCommonFields(oSerializer);
			SerializeLevel1Fields(oSerializer);
			SerializeLevel2Fields(oSerializer);
			oSerializer.ByteSerializeAllNamed(
				"ConfRev", ConfRev,
				"SourceMAC", SourceMAC,
				"UseVlanHeader", (byte)(UseVlanHeader ? 1 : 0),
				"ClearStreamMask", ClearStreamMask,
				"Reserved", new byte[31]);
		}
	}

	/// <summary>
	/// One channel of a published data set: a label and a voltage flag, plus a Quality word only
	/// when IsExtended is true; IsExtended itself is never sent.
	/// </summary>
	public class SVStreamMap : ProtocolRequestFragment
	{
		public string	FrontPanelLabel;
		public bool		IsVoltage;
		public uint		Quality;

		public bool		IsExtended;

		public SVStreamMap(bool bIsExtended) {IsExtended = bIsExtended;}

		public override void ByteSerialize(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"FrontPanelLabel",	oSerializer.PadString(FrontPanelLabel, 4),
				"IsVoltage", IsVoltage);
			if (IsExtended)
				oSerializer.ByteSerialize("Quality", Quality);
		}
	}

	public class SVPublishControl : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SVPublishControl;}}

		public uint SystemFrequency;
		public bool Enable;

		/// <summary>
		/// Enable goes out as a 0/1 byte, followed by 32 reserved bytes.
		/// </summary>
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"SystemFrequency",	SystemFrequency,
				"Enable",			(byte)(Enable ? 1 : 0),
				"Reserved",			new byte[32]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			Error = oSerializer.ByteDeserializeUshort("Error");
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
		public ushort Error;
	}

	// MERGING UNIT TRANSIENT SCALING
	public class GetTransientScalingFactors : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber { get { return EF6CommandNumber.GetTransientScalingFactors; } }

		public ushort StreamNumber;
		public ushort IScale;
		public ushort VScale;
		public ushort FPGAId;
		public uint FPGAId2;
		public short CPULevel;
		public DateTime FPGADate;

		/// <summary>
		/// Only the stream number is sent; the reply fills all the scaling and identification
		/// fields.
		/// </summary>
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"StreamNumber", StreamNumber,
				"Reserved", new byte[32]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			// Overwrites StreamNumber with the value the device echoes.
			StreamNumber = oSerializer.ByteDeserializeUshort("StreamNumber");
			IScale = oSerializer.ByteDeserializeUshort("IScale");
			VScale = oSerializer.ByteDeserializeUshort("VScale");
			FPGAId = oSerializer.ByteDeserializeUshort("FPGAId");
			FPGAId2 = oSerializer.ByteDeserializeUint("FPGAId2");
			CPULevel = oSerializer.ByteDeserializeShort("CPULevel");
			FPGADate = ParseDate(oSerializer.ByteDeserializeUint("FPGADate"));
			// The reply ends with 22 reserved bytes, not the 32 used by most commands here.
			oSerializer.ByteDeserializeByteArray("Reserved", 22);
		}

		/// <summary>
		/// Unpacks a 32-bit packed timestamp from the low bits up: 6 bits of seconds, 6 of minutes,
		/// 5 of hours, 6 of year offset from 2000 (so 2000 to 2063), 4 of month and 5 of day. Zero,
		/// a zero month or day, or any field combination DateTime rejects, such as 60 seconds or
		/// hour 24, all yield DateTime.MinValue, because default(DateTime) equals it.
		/// </summary>
		private DateTime ParseDate(uint iDate)
		{
			int iSeconds, iMinutes, iHours, iYear, iMonth, iDay;
			
			if (iDate == 0)
				return DateTime.MinValue;

			iSeconds = (int)(iDate & 0x3F); iDate >>= 6;
			iMinutes = (int)(iDate & 0x3F); iDate >>= 6;
			iHours = (int)(iDate & 0x1F); iDate >>= 5;
			iYear = 2000 + (int)(iDate & 0x3F); iDate >>= 6;
			iMonth = (int)(iDate & 0x0F); iDate >>= 4;
			iDay = (int)(iDate & 0x1F);
			// Example: 0x0000003B decodes to 59 seconds with month and day zero, so it returns
			// MinValue rather than throwing.
			if (iMonth == 0 || iDay == 0)
				return DateTime.MinValue;	
			try
			{
				return new DateTime(iYear, iMonth, iDay, iHours, iMinutes, iSeconds);
			}
			catch (Exception)
			{
				return default(DateTime);
			}
		}
	}

	public class SetTransientScalingFactors : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber { get { return EF6CommandNumber.SetTransientScalingFactors; } }

		public ushort StreamNumber;
		public ushort IScale;
		public ushort VScale;

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"StreamNumber", StreamNumber,
				"IScale", IScale,
				"VScale", VScale,
				"Reserved", new byte[32]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			Error = oSerializer.ByteDeserializeUshort("Error");
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
		public ushort Error;
	}

	public class SNTPUnicastClientAddress : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber { get { return EF6CommandNumber.SNTPUnicastClientAddress; } }
		
		/// <summary>
		/// The IPAddress.Any defaults send 0.0.0.0. An IPv6 address would make GetAddressBytes
		/// return 16 bytes and lengthen the request.
		/// </summary>
		public System.Net.IPAddress PrimaryIP = System.Net.IPAddress.Any;
		public System.Net.IPAddress PrimarySubnetMask = System.Net.IPAddress.Any;
		public System.Net.IPAddress SecondaryIP = System.Net.IPAddress.Any;
		public System.Net.IPAddress SecondarySubnetMask = System.Net.IPAddress.Any;

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"PrimaryIP", PrimaryIP.GetAddressBytes(),
				"PrimarySubnetMask", PrimarySubnetMask.GetAddressBytes(),
				"SecondaryIP", SecondaryIP.GetAddressBytes(),
				"SecondarySubnetMask", SecondarySubnetMask.GetAddressBytes(),
				"Reserved", new byte[32]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			Error = oSerializer.ByteDeserializeUshort("Error");
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
		public ushort Error;
	}

	// Alternate Output Range
	public class AlternateFrontPanelConfiguration : FrontPanelConfiguration
	{
		protected override EF6CommandNumber CommandNumber { get { return EF6CommandNumber.AlternateFrontPanelConfigure; } }

		public bool LowLevelOutputMode;
		public ushort FpError;

		/// <summary>
		/// Appends the mode byte and 32 reserved bytes after the full front-panel body, so the
		/// parent layout stays unchanged.
		/// </summary>
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			base.SerializeRequest(oSerializer);
			oSerializer.ByteSerializeAllNamed(
				"LowLevelOutputMode", (byte)(LowLevelOutputMode ? 1 : 0),
				"Reserved", new byte[32]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			// The parent's response fields come first; this command adds its own error word at the
			// end.
			base.DeserializeResponse(oSerializer);
			FpError = oSerializer.ByteDeserializeUshort("Error");
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
	}

	// Alternate Output Range
	public class AlternateSampledValueExtendedBasicConfiguration : SampledValueExtendedBasicConfiguration
	{
		protected override EF6CommandNumber CommandNumber { get { return EF6CommandNumber.AlternateExtendedBasicConfigureSV; } }

		public bool LowLevelOutputMode;
		public ushort Error;

		/// <summary>
		/// Same extension as AlternateFrontPanelConfiguration, applied to the sampled-value
		/// extended basic layout.
		/// </summary>
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			base.SerializeRequest(oSerializer);
			oSerializer.ByteSerializeAllNamed(
				"LowLevelOutputMode", (byte)(LowLevelOutputMode ? 1 : 0),
				"Reserved", new byte[32]);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			base.DeserializeResponse(oSerializer);
			Error = oSerializer.ByteDeserializeUshort("Error");
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
	}
}
