using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// One source error entry as it appears inside status and error responses: a 4-byte label
    /// followed by a 16-bit mask.
    /// </summary>
    public class PtSrcError : ProtocolResponseFragment
    {
        /// <summary>
        /// Front Panel Label. Max length 4, last byte should be zero.
        /// </summary>
        public string FrontPanelLabel;

        /// <summary>
        /// Errors that occured during the Protest run.
        /// </summary>
        public short SourceErrorMask;

        public override void ByteDeserialize(ByteSerializer oSerializer)
        {
            // The label occupies exactly 4 bytes on the wire; reading a different length would
            // shift the mask and every later array element.
            FrontPanelLabel = oSerializer.ByteDeserializeString("FrontPanelLabel", 4);
            SourceErrorMask = oSerializer.ByteDeserializeShort("SourceErrorMask");
        }
    }
}
