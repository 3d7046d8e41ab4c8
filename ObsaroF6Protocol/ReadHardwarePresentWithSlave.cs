using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Reads extended hardware information for both the primary unit and the slave given by SlaveIP
    /// and SlaveSubnetMask.
    /// </summary>
    public class ReadHardwarePresentWithSlave : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.ReadHardwarePresentWithSlave; }
        }

        /// <summary>
        /// Send the slave IP address.
        /// </summary>
        public System.Net.IPAddress SlaveIP = System.Net.IPAddress.Any;

        /// <summary>
        /// Send the slave subnet mask.
        /// </summary>
        public System.Net.IPAddress SlaveSubnetMask = System.Net.IPAddress.Any;


        /// <summary>
        /// Extended information about the Primary
        /// </summary>
        public ReadHardwarePresentExtended F6150 = new ReadHardwarePresentExtended();

        /// <summary>
        /// Extended information about the slave.
        /// </summary>
        public ReadHardwarePresentExtended F63X0 = new ReadHardwarePresentExtended();

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            base.SerializeRequest(oSerializer);

            // GetAddressBytes gives 4 bytes for IPv4 but 16 for IPv6, which would change the
            // request length; IPAddress.Any gives four zero bytes.
            oSerializer.ByteSerializeAllNamed
                (
                "Code", 0,
                "SlaveIP", SlaveIP.GetAddressBytes(),
                "SlaveSubnetMask", SlaveSubnetMask.GetAddressBytes(),
                "Reserved", new byte[32]
                );
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The primary block comes first and the slave block second; each consumes its full
            // fixed-size layout.
            F6150.ParseInfo(oSerializer);
            F63X0.ParseInfo(oSerializer);
        }
    }
}
