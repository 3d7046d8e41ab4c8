using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// The first command in the transient test protocol.
    /// </summary>
    public class TransientDownloadSessionStart : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientDownloadSessionStart; }
        }

        /// <summary>
        /// Result code for the start request; the type has no request body.
        /// </summary>
        public ETrError Error;

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // A nonzero value reports a failure; this class does not throw on it.
            Error = oSerializer.ByteDeserializeShortEnum<ETrError>("Error");
        }
    }
}
