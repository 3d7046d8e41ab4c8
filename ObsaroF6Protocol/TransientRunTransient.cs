/*
 * Reuses the ProtestRunInputReport request under the TransientRunTransient command number and
 * reads the reply as an ETrError code.
 */
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    public class TransientRunTransient : ProtestRunInputReport
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientRunTransient; }
        }

        public ETrError TrError;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            TrError = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
            // The inherited Error flag becomes true for any code other than OK.
            Error = TrError != ETrError.OK;
        }
    }
}
