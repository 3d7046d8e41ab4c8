/*
 * Sends the TransientWaveformAbort command with no request fields of its own and stores the
 * short-sized ETrError code from the reply in Error.
 */
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    public class TransientWaveformAbort : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientWaveformAbort; }
        }

        public ETrError Error;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
