using System;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Round-trip check: the unit must return the same 16 bytes that were sent.
    /// </summary>
    public class EchoTest : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.EchoTest; }
        }

        /// <summary>
        /// 16 character echo data.
        /// </summary>
        public string EchoData;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // EchoData is padded to 16 bytes so the request length is fixed.
            oSerializer.ByteSerializeAllNamed("EchoData",oSerializer.PadString(EchoData,16));
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            string sResponseData = oSerializer.ByteDeserializeString("ResponseData",16);
            // The comparison is against the unpadded EchoData, so it only matches if the returned
            // string equals the original text; any difference throws ProtocolException.
            if (!sResponseData.Equals(EchoData))
            {
                throw new ProtocolException("Echo data mismatch");
            }
        }
    }
}
