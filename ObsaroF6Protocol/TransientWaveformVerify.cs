using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Asks the unit to check a stored waveform against its type, names, length and checksum.
    /// </summary>
    public class TransientWaveformVerify : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientWaveformVerify; }
        }

        /// <summary>
        /// Gets or sets the total number of values.
        /// </summary>
        /// <value>The total number of values.</value>
        public uint TotalNumberOfValues;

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
        /// Gets or sets the name of the source label.
        /// </summary>
        /// <value>The name of the source label.</value>
        public string SourceLabel;

        /// <summary>
        /// Gets or sets the check sum.
        /// </summary>
        /// <value>The check sum.</value>
        public uint CheckSum;

        public ETrError Error;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Same layout as the start message with the checksum appended; the values must match
            // those used when downloading.
            oSerializer.ByteSerializeAllNamed(
                              "TotalNumberOfSamples", TotalNumberOfValues,
                              "TypeOfWaveform", TypeOfWaveform,
                              "TestName", oSerializer.PadString(TestName, 64),
                              "SourceLabel", oSerializer.PadString(SourceLabel, 4),
                              "Checksum", CheckSum
                              );

        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // A nonzero result reports that the check did not pass.
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
