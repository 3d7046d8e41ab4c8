/*
 * Describes the protest detailed configuration command and the fragments it is built from. The
 * request writes the global settings, then each list preceded by its count, and every timer and
 * source fragment serializes itself in list order. The response fills an error code, an offending
 * source name, frequency limits, a harmonic limit and per-source results. A separate small command
 * sets a source stay-on mask and reads back a 32-bit error.
 */
using System;
using System.Collections.Generic;

using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
	public class ProtestDetailedConfiguration : F6ProtocolBase
	{
		// Request
		public uint BaseFrequency;
		public uint AlternateFrequency;
		public EBatteryAmplitude BatteryAmplitude;
		public EBatteryState BatteryState;
		public short LogicOutMask;
		public EPtSenseContact SenseContact;
		public string SenseSource = string.Empty;
		public long SenseDelay;
		public long SenseDuration;
		public List<PtTimerCfg> Timers = new List<PtTimerCfg>();
		public List<PtDetailedSrcCfg> SourceConfigurations = new List<PtDetailedSrcCfg>();
		public bool IsTimerMacro;

		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.ProtestDetailedConfiguration;}}

		// Response
		public EPtDetailedCfgError DetailedCfgError;
		public string SrcCfgErrorName;
		public PtFreqLimits FreqLimits = new PtFreqLimits();
		public short HiHarmonic;
		public PtSrcCfgRsp[] SrcCfgRsps;

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// Each count is sent as a ushort just before its list, so more than 65535 entries
			// would wrap and disagree with the number of elements written.
			oSerializer.ByteSerializeAllNamed(
				"BaseFrequency",			BaseFrequency,
				"AlternateFrequency",		AlternateFrequency,
				"BatteryAmplitude",			BatteryAmplitude,
				"BatteryState",				BatteryState,
				"LogicOutMask",				LogicOutMask,
				"SenseContact",				SenseContact,
				"SenseSource",				oSerializer.PadString(SenseSource, 4),
				"SenseDelay",				SenseDelay,
				"SenseDuration",			SenseDuration,
				"TimerCount",				(ushort)Timers.Count,
				"Timers",					Timers,
				"SourceConfigurationCount",	(ushort)SourceConfigurations.Count,
				"SourceConfigurations",		SourceConfigurations,
				"IsTimerMacro",				IsTimerMacro
				);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			// The error code is read as a 16-bit value into EPtDetailedCfgError, and the
			// 4-character name that follows identifies the source it refers to.
			DetailedCfgError	= oSerializer.ByteDeserializeShortEnum<EPtDetailedCfgError>("DetailedCfgError");
			SrcCfgErrorName		= oSerializer.ByteDeserializeString("SrcCfgErrorName", 4);
			// FreqLimits is created with the object and refilled in place on each reply.
			FreqLimits.ByteDeserialize(oSerializer);
			HiHarmonic			= oSerializer.ByteDeserializeShort("HiHarmonic");
			SrcCfgRsps			= oSerializer.ByteDeserializeArray<PtSrcCfgRsp>("SrcCfgRsps");
		}
	}

    /// <summary>
    /// Independent of the detailed configuration; it reuses only the base framing.
    /// </summary>
    public class ProtestSetSourceStayOnMask : F6ProtocolBase
    {
        public ushort SourceStayOnMask;
        public uint ErrorResponse;

        protected override EF6CommandNumber CommandNumber {   get { return EF6CommandNumber.ProtestSetSourceStayOnMask; } }

        /// <summary>
        /// The request body is only the mask, and the reply body is a single uint.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "SourceStayOnMask", SourceStayOnMask
            );
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            ErrorResponse = oSerializer.ByteDeserializeUint("ErrorResponse");
        }
    }

    // TIMER SETUP
	public class PtTimerCfg : ProtocolRequestFragment
	{
		/// <summary>
		/// Labels, here and in the source fragments, go through PadString with width 4.
		/// </summary>
		public string SenseSource;
		public short EnableState;
		public EPtSenseContact SenseContact;

		public override void ByteSerialize(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"SenseSource",		oSerializer.PadString(SenseSource, 4),
				"EnableState",		EnableState,
				"SenseContact",		SenseContact
				);
		}
	}

	// SOURCE CONFIGURATION (Detailed)
	public class PtDetailedSrcCfg : ProtocolRequestFragment
	{
		public string FrontPanelLabel;
		public int Range;
		public EPtRangeAcDc RangeAcDc;
		public bool UseBaseFrequency;		// false: alternate frequency
		public bool Preset;

		/// <summary>
		/// Field order fixes the wire layout. UseBaseFrequency chooses between the parent request's
		/// BaseFrequency and AlternateFrequency.
		/// </summary>
		public override void ByteSerialize(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"FrontPanelLabel",	oSerializer.PadString(FrontPanelLabel, 4),
				"Range",			Range,
				"RangeAcDc",		RangeAcDc,
				"UseBaseFrequency",	UseBaseFrequency,
				"Preset",			Preset
				);
		}
	}

	// OTHER RESPONSE FRAGMENTS
	public class PtFreqLimits : ProtocolResponseFragment
	{
		public uint LoLimit;
		public uint HiLimit;
		public uint Res;

		/// <summary>
		/// Used instead of a constructor: the owner keeps one instance and calls this to overwrite
		/// all three values.
		/// </summary>
		public override void ByteDeserialize(ByteSerializer oSerializer)
		{
			LoLimit	= oSerializer.ByteDeserializeUint("LoLimit");
			HiLimit	= oSerializer.ByteDeserializeUint("HiLimit");
			Res		= oSerializer.ByteDeserializeUint("Res");
		}
	}

	public class PtSrcCfgRsp : ProtocolResponseFragment
	{
		public string SrcName;
		public int Range;
		public uint Res;

		public override void ByteDeserialize(ByteSerializer oSerializer)
		{
            // Each result is read in this order: a 4-character name, a signed range, then an
            // unsigned value.
            SrcName = oSerializer.ByteDeserializeString("SrcName", 4);
            Range   = oSerializer.ByteDeserializeInt("Range");
            Res     = oSerializer.ByteDeserializeUint("Res");
		}
	}
}
