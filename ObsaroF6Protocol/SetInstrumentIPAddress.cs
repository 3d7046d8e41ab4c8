using System.Net;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Sets the unit's own network settings; the reply has no body.
    /// </summary>
    public class SetInstrumentIPAddress : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.SetIPAddress; }
        }

        /// <summary>
        /// The new IP address; IPv4 only.
        /// </summary>
        public IPAddress Address = IPAddress.Any;

        /// <summary>
        /// The new subnet mask.
        /// </summary>
        public IPAddress NetMask = IPAddress.Any;

        /// <summary>
        /// The new default gateway.
        /// </summary>
        public IPAddress Gateway = IPAddress.Any;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "IPAddress", Address.GetAddressBytes(),
                "NetMask", NetMask.GetAddressBytes(),
                "Gateway", Gateway.GetAddressBytes());
        }
    }
}
