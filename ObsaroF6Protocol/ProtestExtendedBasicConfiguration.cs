using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    ///  Extended basic configuration message.
    /// </summary>
    public class ProtestExtendedBasicConfiguration : ProtestBasicConfiguration
    {
        /// <summary>
        ///  Extended basic configuration.
        /// </summary>
        public ProtestExtendedBasicConfiguration() : base() { }

        /// <summary>
        ///  Extended basic configuration.
        /// </summary>
        public ProtestExtendedBasicConfiguration(int icSources) : base(icSources) {  }


        /// <summary>
        /// Bits in the mask are 1 if source is on the slave, and always 0 if there's no slave.
        /// </summary>
        public uint SlaveSourceMask;

        /// <summary>
        /// Same layout as the basic message with a slave source mask added.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get
            {
                return EF6CommandNumber.ProtestExtendedBasicConfiguration;
            }
        }


        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // The mask is appended after the base fields, so the base layout must come first.
            base.SerializeRequest(oSerializer);
            // Bit set means the source is on the slave.
            oSerializer.ByteSerializeAllNamed("SlaveSourceMask", SlaveSourceMask);
        }

    }
}
