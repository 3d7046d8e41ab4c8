/*
 * Builds the sampled-value subscription commands. One sets delay, format, error handling, loss
 * tolerance and a fixed source map; the other configures the scaling and identity of a single
 * subscribed stream. Both reply bodies hold only 32 reserved bytes, so no error word is parsed
 * beyond the base frame's error flag.
 */
using System;

using Obsaro.Core;
using System.IO;

namespace Obsaro.F6.Protocol
{
	/// <summary>
	/// One map entry: the subscribed stream and the index within it, sent as two uints.
	/// </summary>
	public class SVSourceMap : ProtocolRequestFragment
	{
		public uint Stream;
		public uint Index;

		public override void ByteSerialize(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed(
				"Stream", Stream,
				"Index", Index);
		}
	}

	// CLIENT SVSUBSCRIPTIONCONFIGURE
	public class SVSubscriptionConfigure : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SVSubscriptionConfigure;}}

		public uint SamplesToDelay;
		public ESVSubscriptionPacketFormat SvPacketFormat;
		public ESVSubscriptionErrorHandling SvErrorHandling;
		public uint PacketLossTolerance;
		/// <summary>
		/// MAX_SOURCES (12) entries, each created by the constructor so the serializer receives a
		/// full array.
		/// </summary>
		public SVSourceMap[] SourceMap = new SVSourceMap[MAX_SOURCES];

		public SVSubscriptionConfigure()
		{
			for (int iSource = 0; iSource < SourceMap.Length; iSource++)
			{
				SourceMap[iSource] = new SVSourceMap();
			}
		}

		// Request Packet
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerializeAllNamed("SamplesToDelay",		SamplesToDelay, 
											"SvPacketFormat",		SvPacketFormat,
											"SvErrorHandling",		SvErrorHandling,
											"PacketLossTolerance",	PacketLossTolerance,
											"SourceMap",			SourceMap,
											"Reserved",				new byte[32]);
		}

		// Response Packet
		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
	}

	// CLIENT SUBSCRIPTIONSTREAM
	public class SVSubscriptionStream : F6ProtocolBase
	{
		protected override EF6CommandNumber CommandNumber {get {return EF6CommandNumber.SVSubscriptionStream;}}

		public ushort StreamNumber;
		public uint VoltScalePrimary;
		public uint VoltScaleSecondary;
		public uint CurrentScalePrimary;
		public uint CurrentScaleSecondary;
		/// <summary>
		/// Sent as given and not derived from SvId, so the caller keeps the two consistent.
		/// </summary>
		public ushort SvIdLength;
		public string SvId;
		public byte[] SvMAC = new byte[6];

		// Request Packet
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// SvId goes through PadString with width 34 and is followed by the six MAC bytes and
			// 32 reserved bytes.
			oSerializer.ByteSerializeAllNamed(
				"StreamNumber",				StreamNumber,
				"VoltScalePrimary",			VoltScalePrimary,
				"VoltScaleSecondary",		VoltScaleSecondary,
				"CurrentScalePrimary",		CurrentScalePrimary,
				"CurrentScaleSecondary",	CurrentScaleSecondary,
				"SvIdLength",				SvIdLength,
				"SvId",						oSerializer.PadString(SvId, 34),
				"SvMac",					SvMAC,
				"Reserved",					new byte[32]);
		}

		// Response Packet
		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			oSerializer.ByteDeserializeByteArray("Reserved", 32);
		}
	}
}
