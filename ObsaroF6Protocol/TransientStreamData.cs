using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Streams samples to the unit in packets whose size is limited by the maximum message size.
    /// </summary>
    public class TransientStreamData : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientStreamData; }
        }

        /// <summary>
        /// Added to each streaming request's timeout when the request is built.
        /// </summary>
        internal static int s_iTransientStreamingTimeoutAdjustment;

        /// <summary>
        /// Streaming mode. Send once with this set to 1 to start the streaming.
        /// Use 0 for all mid-block messages. The last message should be sent with
        /// this set to 2. Once 2 message is delivered successfully and data displayed
        /// stop sending any new data to close the stream.
        /// </summary>
        public ETrStreamMode Flush;

        /// <summary>
        /// True on the last packet if it is delivered completely and successfully.
        /// Emulates button press on the front panel to end or cancel data collection.
        /// </summary>
        public bool Done;

        /// <summary>
        /// Counts of logic and analog outputs carried in this packet.
        /// </summary>
        public ushort NumLogicOut;

        public ushort NumAnalogOut;

        /// <summary>
        /// Number of samples to process. Limit is based on packet sizes.
        /// </summary>
        public ushort NumSamples;

        /// <summary>
        /// Array of values are scaled from -1 to +1 and interpreted as the % of peak range.
        /// Data undefined in the UDP F6 simulator. Value 2048 is zero amplitude.
        /// </summary>
        public ushort[] Samples;

        /// <summary>
        /// Bytes of each packet that are not sample data.
        /// </summary>
        private const int OVERHEAD_BYTES = 11;

        /// <summary>
        /// Max number of samples in one packet. Depends on max message size configured in 
        /// the F6.
        /// </summary>
        /// <param name="iMaximumMessageSize"></param>
        /// <returns></returns>
        public static int MaximumShortsPerPacket(int iMaximumMessageSize)
        {
            // Each sample is 2 bytes after 11 bytes of overhead; a 1000-byte message gives
            // (1000-11)/2 = 494 samples. Sizes below 11 give zero or negative.
            return (iMaximumMessageSize - OVERHEAD_BYTES) / 2;
        }

        public ETrStreamStatus Status;

        /// <summary>
        /// Full warning flag returned by the F6.
        /// </summary>
        public bool FullWarning;


        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // The extra timeout is set here so each request picks up the current adjustment.
            m_iExtraTimeout = s_iTransientStreamingTimeoutAdjustment;

            // NumSamples is sent as set and is not taken from Samples.Length; the caller keeps
            // them equal.
            oSerializer.ByteSerializeAllNamed("Flush", Flush,
                                              "Done", Done,
                                              "NumLogicOut", NumLogicOut,
                                              "NumAnalogOut", NumAnalogOut,
                                              "NumSamples", NumSamples,
                                              "Samples", Samples);
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Status and the full warning are read in this order.
            Status = oSerializer.ByteDeserializeShortEnum<ETrStreamStatus>("Status");
            FullWarning = oSerializer.ByteDeserializeBool("FullWarning");
        }

    }
}
