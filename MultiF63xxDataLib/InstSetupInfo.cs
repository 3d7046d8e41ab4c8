using System;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Contains instrument setup information
    /// </summary>
    public class InstSetupInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InstSetupInfo()
        {
            // Defaults: the source type is Source, the operation is Activate, strings are empty
            // and the instrument number is zero, so no property is ever null after construction.
            EnumSourceType = ESourceType.Source;
            EnumOperationType = EOperationType.Activate;
            IPAddressString = string.Empty;
            NetMask = string.Empty;
            GatewayAddressString = string.Empty;
            InstrumentNum = 0;
            ChannelName = string.Empty;
            ChannelType = string.Empty;
            KeyCode = string.Empty;
            FlashPackage = string.Empty;
        }

        /// <summary>
        /// Gets/Sets EnumSourceType
        /// </summary>
        public ESourceType EnumSourceType { get; set; }

        /// <summary>
        /// Gets/Sets EnumOperationType
        /// </summary>
        public EOperationType EnumOperationType { get; set; }

        /// <summary>
        /// Gets/Sets IPAddress in string format
        /// </summary>
        public string IPAddressString { get; set; }

        /// <summary>
        /// Gets/Sets Netmask in string format
        /// </summary>
        public string NetMask { get; set; }

        /// <summary>
        /// Gets/Sets instrument number
        /// </summary>
        public int InstrumentNum { get; set; }

        /// <summary>
        /// Gets/Sets Channel name
        /// </summary>
        public string ChannelName { get; set; }

        /// <summary>
        /// Gets/Sets Channel Type
        /// </summary>
        public string ChannelType { get; set; }

        /// <summary>
        /// Gateway address
        /// </summary>
        public string GatewayAddressString { get; set; }

        /// <summary>
        /// Start out empty and are filled in only when the setup needs them.
        /// </summary>
        public string KeyCode { get; set; }
        public string FlashPackage { get; set; }
    }
}
