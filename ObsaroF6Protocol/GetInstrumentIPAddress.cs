using System.Net;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Reads the unit's own network settings.
    /// </summary>
    public class GetInstrumentIPAddress : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.GetIPAddress; }
        }

        /// <summary>
        /// The unit's IP address.
        /// </summary>
        public IPAddress Address;

        /// <summary>
        /// The unit's subnet mask.
        /// </summary>
        public IPAddress NetMask;

        /// <summary>
        /// The unit's default gateway.
        /// </summary>
        public IPAddress Gateway;

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Three IPv4 addresses of 4 bytes each, in this order.
            Address = ParseIPBytes(oSerializer.ByteDeserializeByteArray("IPAddress", 4));
            NetMask = ParseIPBytes(oSerializer.ByteDeserializeByteArray("NetMask", 4));
            Gateway = ParseIPBytes(oSerializer.ByteDeserializeByteArray("Gateway", 4));
        }
    }
}
