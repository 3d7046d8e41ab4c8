using System;

using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// The F6 hardware present protocol.
    /// Page 0 does not include ScopeBoards, pulseInputBoard, 
    /// F6005Option or PCB revisions.
    /// </summary>
    public class ReadHardwarePresent : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.ReadHardwarePresent; }
        }

        /// <summary>
        /// Bit set of boards detected in the F6 unit.
        /// </summary>
        public EDetectedHardwareBoards HardwareMask;

        /// <summary>
        /// The F6 model ID
        /// </summary>
        public EModelId ModelID;

        /// <summary>
        /// The Page of data from the device.
        /// </summary>
        public int Page;

        /// <summary>
        /// Identifies options that have been enabled by password.
        /// Currently all options have to be set with 0.
        /// </summary>
        public EHardwareOptions Capability;

        /// <summary>
        /// The F6 unit build number.
        /// </summary>
        public int FirmwareBuild;

        /// <summary>
        /// The F6 unit version number.
        /// </summary>
        public Version FirmwareVersion;

        /// <summary>
        /// Digital input state of pulse counter / wet contact box. Bit 0 is input 1
        /// </summary>
        public short LogicInWetMask;

        /// <summary>
        /// CPU Serial number
        /// </summary>
         public int CPUID;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // A zero code requests page 0; the response layout read below is the page-0 layout.
            oSerializer.ByteSerialize ("Code", (short)0);
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Read order here is the wire order: mask, page, model, capability, version, logic
            // inputs, a reserved short, serial number.
            HardwareMask = (EDetectedHardwareBoards)oSerializer.ByteDeserializeUint("HardwareMask");
            Page = oSerializer.ByteDeserializeInt("Page");
            // The raw 32-bit model code is mapped to the enum; codes not listed become Unknown
            // rather than failing.
            ModelID = ParseModelID(oSerializer.ByteDeserializeInt("ModelID"));
            Capability = (EHardwareOptions)oSerializer.ByteDeserializeUint("Capability");

            // Capability must already be set because ParseFirmwareVersion tests it to choose the
            // format.
            ParseFirmwareVersion(oSerializer.ByteDeserializeInt("FirmwareVersion"));
            LogicInWetMask = oSerializer.ByteDeserializeShort("LogicInWetMask");
            // Reserved 16 bits are read and discarded to keep the serial number aligned.
            oSerializer.ByteDeserializeShort("Reserved");
            CPUID = oSerializer.ByteDeserializeInt("SerialNumber");
        }

        private static EModelId ParseModelID(int iModelId)
        {
            switch (iModelId)
            {
                case 0x46180600:
                    return EModelId.F6150;
                case 0x46180641:
                    return EModelId.F6150A;
                case 0x46180642:
                    return EModelId.F6150B;
                case 0x46180643:
                    return EModelId.F6150C;
                case 0x46180653:
                    return EModelId.F6150S;
                case 0x46189C00:
                    return EModelId.F6300;
                case 0x4618CE00:
                    return EModelId.F6350;
            }
            return EModelId.Unknown;
        }

        private void ParseFirmwareVersion(int iFirmwareVersion)
        {
            // With the F6835 option or a middle byte of 3 or more, the value is a build number,
            // not a version. Example: 0x00030500 gives build 3*256+5 = 773 and a null
            // FirmwareVersion.
            if(HasCapability(EHardwareOptions.F6835) || ((iFirmwareVersion & 0x00ff0000) >> 16) >= 3)
            {
                FirmwareBuild = ((iFirmwareVersion & 0x00ff0000) >> 16) * 256 + ((iFirmwareVersion & 0x0000ff00) >> 8);
                FirmwareVersion = null;
            }
            else
            {
                // Otherwise bytes 2, 1 and 0 are major, minor and release; 0x00020103 gives 2.1.3.
                // The top byte is ignored in both forms.
                int iMajor = (iFirmwareVersion & 0x00ff0000) >> 16;
                int iMinor = (iFirmwareVersion & 0x0000ff00) >> 8;
                int iRelease = (iFirmwareVersion & 0x000000ff);

                this.FirmwareVersion = new Version(iMajor, iMinor, iRelease);
                this.FirmwareBuild = 0;
            }
        }

        /// <summary>
        /// Return the FW build number or major.minor.release parsed from the 
        /// device built-in info.
        /// </summary>
        public String FirmwareVersionString
        {
            get
            {
                // A nonzero build number takes precedence over the version; if neither is set the
                // result is an empty string.
                if (FirmwareBuild != 0)
                {
                    return FirmwareBuild.ToString();
                }
                else if (FirmwareVersion != null)
                {
                    return FirmwareVersion.ToString(3);
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Indicate whether the Protest has a capability.  If undefined returns false
        /// </summary>
        /// <param name="eHardwareOptions"></param>
        /// <returns></returns>
        public virtual bool HasCapability(EHardwareOptions eHardwareOptions)
        {
            // True if any bit of the given option mask is set, so a combined mask tests for any,
            // not all.
            return ((Capability & eHardwareOptions) != 0);
        }
    }
}
