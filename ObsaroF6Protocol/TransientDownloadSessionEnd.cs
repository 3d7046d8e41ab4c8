using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Closes the transient download session and returns a result code.
    /// </summary>
    public class TransientDownloadSessionEnd : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientDownloadSessionEnd; }
        }

        public ETrError Error;

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Read as a 16-bit enum.
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
