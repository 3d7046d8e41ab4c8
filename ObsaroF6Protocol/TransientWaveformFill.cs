using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Sent serveral times to transfer all waveform data values to a host PC to the F6 device.
    /// </summary>
    public class TransientWaveformFill : F6ProtocolBase
    {
        /// <summary>
        /// Carries one chunk of a waveform; several are sent to cover all samples.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientWaveformFill; }
        }

        /// <summary>
        /// Gets or sets the number of values.
        /// </summary>
        /// <value>The number of values.</value>
        public uint NumberOfValues;

        /// <summary>
        /// Gets or sets the start sample number. Sample numbers start at 0.
        /// </summary>
        /// <value>The start sample number.</value>
        public uint StartSampleNumber;

        /// <summary>
        /// Gets or sets the samples. ushort values from 0 to 4095 are evenly distributed from -1.0 to +1.0 . A value of
        /// 2048 is a zero amplitude.
        /// </summary>
        /// <value>The samples.</value>
        public ushort[] Samples;

        public ETrError Error;

        /// <summary>
        /// Maximum number of datasamples per message.
        /// </summary>
        public const int MaximumFillSamples = 495;
    
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // NumberOfValues is sent as set and is not derived from Samples.Length, so the two
            // must be kept equal by the caller.
            oSerializer.ByteSerializeAllNamed("NumberOfValue", NumberOfValues, "StartSampleNumber", StartSampleNumber, "Samples", Samples);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
