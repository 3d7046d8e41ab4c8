using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// This is always the first message sent to initialize for downloading a waveform
    /// from the host PC to the F6.
    /// </summary>
    public class TransientWaveformStart : F6ProtocolBase
    {
        /// <summary>
        /// Begins a waveform download; fill messages and an end message follow.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientWaveformStart; }
        }

        /// <summary>
        /// Gets or sets the total number of samples.
        /// </summary>
        /// <value>The total number of samples.</value>
        public uint TotalNumberOfSamples;

        /// <summary>
        /// Gets or sets the type of the waveform.
        /// </summary>
        /// <value>The type of the waveform.</value>
        public EWaveform TypeOfWaveform;

        /// <summary>
        /// Gets or sets the name of the test.
        /// </summary>
        /// <value>The name of the test.</value>
        public string TestName;

        /// <summary>
        /// Gets or sets the name of the source/sense label.
        /// </summary>
        /// <value>The name of the source label.</value>
        public string SourceLabel;

        public ETrError Error;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // TestName is padded to 64 bytes and SourceLabel to 4, giving a fixed request length;
            // the order must match the unit's layout.
            oSerializer.ByteSerializeAllNamed
                (
                  "TotalNumberOfSamples", TotalNumberOfSamples,
                  "TypeOfWaveform", TypeOfWaveform,
                  "TestName", oSerializer.PadString(TestName, 64),
                  "SourceLabel", oSerializer.PadString(SourceLabel, 4)
                );
        }

        /// <summary>
        /// The unit's result code; a nonzero value means the waveform start was refused.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
