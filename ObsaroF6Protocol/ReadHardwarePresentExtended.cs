using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// The F6 hardware present protocol including F6005 option and Firmware marketing identifier
    /// and version numbers.
    /// Page 1.
    /// </summary>
    public class ReadHardwarePresentExtended : ReadHardwarePresent
    {
        /// <summary>
        ///F6005 option.
        /// </summary>
        public int F6005Option;

        /// <summary>
        /// 16 character string provided by development represents the FW version and notes
        /// Marketing name is supplied from LabView: "F630_v1.11.22.0_3.0"
        /// Correct parsing of version comes from GetMarketingIdentifier.GetVersion
        /// </summary>
        public string FirmwareMktId;

        /// <summary>
        /// Firmware revision information.
        /// </summary>
        public string FirmwareVersionRev;

        /// <summary>
        /// Firmware release date.
        /// </summary>
        public string FirmwareVersionDate;

        /// <summary>
        /// Garunteed unique model id, including variation identifiers. For example: F6150B/SB
        /// </summary>
        public string FullModelId;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // A code of 1 requests page 1, the layout read below.
            oSerializer.ByteSerialize("Code", (short)1);
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The page-0 fields come first; the extended fields follow in the same response.
            base.DeserializeResponse(oSerializer);

            F6005Option = oSerializer.ByteDeserializeInt("F6005Option");
            FirmwareMktId = oSerializer.ByteDeserializeString("FirmwareMktId", 16);
            FirmwareVersionRev = oSerializer.ByteDeserializeString("FirmwareVersionRev", 8);
            FirmwareVersionDate = oSerializer.ByteDeserializeString("FirmwareVersionDate", 8);
            FullModelId = oSerializer.ByteDeserializeString("FullModelID", 16);
            // 16 reserved bytes are skipped so a following block, as in the slave response, starts
            // at the right offset.
            oSerializer.ByteDeserializeByteArray("Reserved", 16);

            // Parse marketing ID string and set firmware version.
            FirmwareVersion = GetMarketingIdentifier.ParseMarketingIdentifier(FirmwareMktId);
        }

        /// <summary>
        /// Parse the extended hardware information from a serializer
        /// positioned at this block's data.
        /// </summary>
        /// <param name="oSerializer"></param>
        internal void ParseInfo(ByteSerializer oSerializer)
        {
            // Lets a containing response parse one block of this layout from a shared serializer
            // without sending a command.
            DeserializeResponse(oSerializer);
        }
    }
}
