using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Finishes a waveform download with a checksum and the end sample index.
    /// </summary>
    public class TransientWaveformEnd : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientWaveformEnd; }
        }

        /// <summary>
        /// Gets or sets the check sum.
        /// </summary>
        /// <value>The check sum.</value>
        public uint CheckSum;
        /// <summary>
        /// Gets or sets the last sample number plus one.
        /// </summary>
        /// <value>The last sample number plus one.</value>
        public uint LastSampleNumberPlusOne;

        public ETrError Error;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Checksum goes before the sample count on the wire.
            oSerializer.ByteSerializeAllNamed("CheckSum", CheckSum, "LastSampleNumberPlusOne", LastSampleNumberPlusOne);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
