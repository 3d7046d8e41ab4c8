using System.Net;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Sends the basic test setup: input levels, source names and the slave address.
    /// </summary>
    public class ProtestBasicConfiguration : F6ProtocolBase
    {
        /// <summary>
        /// Defaults to 12 source names.
        /// </summary>
        public ProtestBasicConfiguration()
            : this(MAX_SOURCES)
        {
        }

        public ProtestBasicConfiguration(int icSources)
        {
            // The array length fixes how many 4-byte names are sent; entries must be set before
            // sending.
            SourceNames = new string[icSources];
        }

        #region Fields

        /// <summary>
        /// Bit mask that indicates what input levels required to perform the test, only used by F6350.
        /// </summary>
        public ushort InputLevelMask;

        /// <summary>
        /// Number of inputs for concurrent test, only used by F6350.
        /// </summary>
        public byte NumberOfInputs = 1;

        /// <summary>
        /// Label of the input for concurrent test, only used by F6350.
        /// </summary>
        public string InputLabel = "MA";

        /// <summary>
        /// Number of the input for concurrent test, only used by F6350.
        /// </summary>
        public ushort InputNumber = 1;

        /// <summary>
        ///  Labels of the sources.
        /// </summary>
        public string[] SourceNames;

        /// <summary>
        /// Use the full dynamic range if it is available.
        /// In the F6350, cannot use both regulate and not regulate sources.
        /// In the F6150, does not apply.
        /// </summary>
        public byte UseEnhancedRatingsIfAvailable;

        /// <summary>
        /// Returned value. Signifies that terminals have changed since last test.
        /// </summary>
        public bool TerminalsChanged;

        /// <summary>
        /// Firmware protocol version on responses
        /// </summary>
        public ushort InstrumentProtocolRevision;

        /// <summary>
        /// Firmware indicates whether the configuration is valid.
        /// </summary>
        public bool ConfigurationValid;

        /// <summary>
        /// Instrument is enhanced-rating capable.
        /// </summary>
        public bool IsEnhancedRatingCapable;

        /// <summary>
        /// Slave's subnet
        /// </summary>
        public IPAddress SlaveIP = IPAddress.Any;
        
        /// <summary>
        /// Slave network mask.
        /// </summary>
        public IPAddress SlaveSubnetMask = IPAddress.Any;

        #endregion

        protected override EF6CommandNumber CommandNumber
        {
            get
            {
                return EF6CommandNumber.ProtestBasicConfiguration;
            }
        }

        /// <summary>
        /// Tolerates response bytes after the fields read below.
        /// </summary>
        protected override bool HasExtraResponseBytes 
        { 
            get
            { return true; } 
        } 

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Protocol revision 2 is always sent first. Address fields are 4 bytes each only for
            // IPv4 addresses.
            oSerializer.ByteSerializeAllNamed
                 ("ProtocolRev", (ushort)CURRENT_PROTOCOL_REVISION,
                  "InputLevelMask", InputLevelMask,
                  "SourceNames", oSerializer.PadStringArray (SourceNames, 4),
                  "UseEnhancedRatingsIfAvailable", UseEnhancedRatingsIfAvailable,
                  "NumberOfInputs", NumberOfInputs,
                  "InputLabel", oSerializer.PadString(InputLabel, 4),
                  "InputNumber", InputNumber,
                  "SlaveIP", SlaveIP.GetAddressBytes(),
                  "SlaveSubnetMask", SlaveSubnetMask.GetAddressBytes()
                 );
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            TerminalsChanged = oSerializer.ByteDeserializeBool("TerminalsChanged");
            InstrumentProtocolRevision = oSerializer.ByteDeserializeUshort("InstrumentProtocolRevision");
            // Bit 0 is configuration valid and bit 1 enhanced-rating capable; a status of 3 sets
            // both.
            int iConfigurationStatus = oSerializer.ByteDeserializeShort("ConfigurationValid/ER");
            ConfigurationValid = ((iConfigurationStatus & 0x0001) != 0);
            IsEnhancedRatingCapable = ((iConfigurationStatus & 0x0002) != 0);
        }

    }
}
