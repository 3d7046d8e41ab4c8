using System;
using System.Reflection;
using System.Resources;
using System.Globalization;


namespace MultiF63xxDataLib.LocalizedStrings
{
    public class SR
    {
        public SR()
        {
        }

        internal class Keys_SR
        {
            public static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("MultiF63xxDataLib.LocalizedStrings.SR.srt", typeof(SR).Assembly);
            public static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }
            public static string GetString(string key, object[] args)
            {
                return String.Format(resourceManager.GetString(key, _culture), args);
            }
            private static CultureInfo _culture = null;
            public static CultureInfo Culture
            {
                get
                {
                    return _culture;
                }
                set
                {
                    _culture = value;
                }
            }
            public const string BatteryType_None = "BatteryType_None";
            public const string BatteryType_Preset = "BatteryType_Preset";
            public const string BatteryType_Variable = "BatteryType_Variable";
            public const string F6Type_Auto = "F6Type_Auto";
            public const string F6Type_F6300 = "F6Type_F6300";
            public const string F6Type_F6300e = "F6Type_F6300e";
            public const string F6Type_F6350 = "F6Type_F6350";
            public const string F6Type_F6350e = "F6Type_F6350e";
            public const string FirmwareUpdateDialog_btnBrowse = "FirmwareUpdateDialog_btnBrowse";
            public const string FirmwareUpdateDialog_btnClose = "FirmwareUpdateDialog_btnClose";
            public const string FirmwareUpdateDialog_btnProgram = "FirmwareUpdateDialog_btnProgram";
            public const string FirmwareUpdateDialog_btnVerify = "FirmwareUpdateDialog_btnVerify";
            public const string FirmwareUpdateDialog_ChecksumMismatch = "FirmwareUpdateDialog_ChecksumMismatch";
            public const string FirmwareUpdateDialog_Complete = "FirmwareUpdateDialog_Complete";
            public const string FirmwareUpdateDialog_CreatingFlash = "FirmwareUpdateDialog_CreatingFlash";
            public const string FirmwareUpdateDialog_File = "FirmwareUpdateDialog_File";
            public const string FirmwareUpdateDialog_FirmwarePackageFilter = "FirmwareUpdateDialog_FirmwarePackageFilter";
            public const string FirmwareUpdateDialog_Flashloader = "FirmwareUpdateDialog_Flashloader";
            public const string FirmwareUpdateDialog_PkgChecksumFailed = "FirmwareUpdateDialog_PkgChecksumFailed";
            public const string FirmwareUpdateDialog_ProgramBootStruct = "FirmwareUpdateDialog_ProgramBootStruct";
            public const string FirmwareUpdateDialog_ProgramBootStructEmpty = "FirmwareUpdateDialog_ProgramBootStructEmpty";
            public const string FirmwareUpdateDialog_ProgramData = "FirmwareUpdateDialog_ProgramData";
            public const string FirmwareUpdateDialog_ProgrammingFlash = "FirmwareUpdateDialog_ProgrammingFlash";
            public const string FirmwareUpdateDialog_ReadingHeader = "FirmwareUpdateDialog_ReadingHeader";
            public const string FirmwareUpdateDialog_RemainingBytes = "FirmwareUpdateDialog_RemainingBytes";
            public const string FirmwareUpdateDialog_Status = "FirmwareUpdateDialog_Status";
            public const string FirmwareUpdateDialog_Unsuccessful = "FirmwareUpdateDialog_Unsuccessful";
            public const string FirmwareUpdateDialog_VerifyingChecksums = "FirmwareUpdateDialog_VerifyingChecksums";
            public const string FirmwareUpdateDialog_VersionMatch = "FirmwareUpdateDialog_VersionMatch";
            public const string FirmwareUpdateDialog_VersionMisMatch = "FirmwareUpdateDialog_VersionMisMatch";
            public const string MsgBatteryAmplitudeIsZero = "MsgBatteryAmplitudeIsZero";
            public const string MsgBatterySetCommand = "MsgBatterySetCommand";
            public const string MsgChannelNameNeedsData = "MsgChannelNameNeedsData";
            public const string MsgCheckingInstrumentDetails = "MsgCheckingInstrumentDetails";
            public const string MsgCloseCommand = "MsgCloseCommand";
            public const string MsgCommunicationGeneral = "MsgCommunicationGeneral";
            public const string MsgCommunicationPortAlreadyOpen = "MsgCommunicationPortAlreadyOpen";
            public const string MsgCommunicationPortNotOpen = "MsgCommunicationPortNotOpen";
            public const string MsgCommunicationPortOpenError = "MsgCommunicationPortOpenError";
            public const string MsgCommunicationReadFail = "MsgCommunicationReadFail";
            public const string MsgCommunicationUnhandledException = "MsgCommunicationUnhandledException";
            public const string MsgCommunicationWriteFail = "MsgCommunicationWriteFail";
            public const string MsgCompletedConfiguration = "MsgCompletedConfiguration";
            public const string MsgErrCloseCommunication = "MsgErrCloseCommunication";
            public const string MsgErrCommDefault = "MsgErrCommDefault";
            public const string MsgErrExtBasicConfig = "MsgErrExtBasicConfig";
            public const string MsgErrGetCpuId = "MsgErrGetCpuId";
            public const string MsgErrGetFwVersion = "MsgErrGetFwVersion";
            public const string MsgErrGetInstrumentType = "MsgErrGetInstrumentType";
            public const string MsgErrInstrumentOption = "MsgErrInstrumentOption";
            public const string MsgErrIPGet = "MsgErrIPGet";
            public const string MsgErrIPSet = "MsgErrIPSet";
            public const string MsgErrKeyCodeGet = "MsgErrKeyCodeGet";
            public const string MsgErrKeyCodeSet = "MsgErrKeyCodeSet";
            public const string MsgErrOpenCommunication = "MsgErrOpenCommunication";
            public const string MsgErrorBatterySet = "MsgErrorBatterySet";
            public const string MsgErrorConfigInst = "MsgErrorConfigInst";
            public const string MsgErrorConfigSrc = "MsgErrorConfigSrc";
            public const string MsgErrorInstPreamble = "MsgErrorInstPreamble";
            public const string MsgErrorInstSourcePreamble = "MsgErrorInstSourcePreamble";
            public const string MsgErrorInstSystemDefault = "MsgErrorInstSystemDefault";
            public const string MsgErrRangeDirection = "MsgErrRangeDirection";
            public const string MsgErrSourceConfiguration = "MsgErrSourceConfiguration";
            public const string MsgErrSrcRangeGet = "MsgErrSrcRangeGet";
            public const string MsgErrSrcState = "MsgErrSrcState";
            public const string MsgErrSVSubscriptionConfig = "MsgErrSVSubscriptionConfig";
            public const string MsgErrSVSubscriptionStream = "MsgErrSVSubscriptionStream";
            public const string MsgErrWrongInstrumentType = "MsgErrWrongInstrumentType";
            public const string MsgFirmwareUpgrade = "MsgFirmwareUpgrade";
            public const string MsgFPConfig = "MsgFPConfig";
            public const string MsgFPConfigError = "MsgFPConfigError";
            public const string MsgGeneralGeneral = "MsgGeneralGeneral";
            public const string MsgGeneralUnhandledException = "MsgGeneralUnhandledException";
            public const string MsgGetCpuId = "MsgGetCpuId";
            public const string MsgGetFwDetail = "MsgGetFwDetail";
            public const string MsgGetInstrumentOption = "MsgGetInstrumentOption";
            public const string MsgGetInstrumentType = "MsgGetInstrumentType";
            public const string MsgInstEnhRInputNonEnhR = "MsgInstEnhRInputNonEnhR";
            public const string MsgInstNonEnhRInputEnhR = "MsgInstNonEnhRInputEnhR";
            public const string MsgInstrumentError = "MsgInstrumentError";
            public const string MsgInstrumentGeneral = "MsgInstrumentGeneral";
            public const string MsgInstrumentSourceNoFound = "MsgInstrumentSourceNoFound";
            public const string MsgInstrumentSourceRangeError = "MsgInstrumentSourceRangeError";
            public const string MsgInstrumentStatusCheckError = "MsgInstrumentStatusCheckError";
            public const string MsgInstrumentUnhandledException = "MsgInstrumentUnhandledException";
            public const string MsgInstrumentWrongInstrumentType = "MsgInstrumentWrongInstrumentType";
            public const string MsgInternalGeneral = "MsgInternalGeneral";
            public const string MsgInternalInvalidParameter1 = "MsgInternalInvalidParameter1";
            public const string MsgInternalInvalidParameter2 = "MsgInternalInvalidParameter2";
            public const string MsgInternalInvalidParameter3 = "MsgInternalInvalidParameter3";
            public const string MsgInternalInvalidParameter4 = "MsgInternalInvalidParameter4";
            public const string MsgInternalInvalidSource = "MsgInternalInvalidSource";
            public const string MsgInternalInvalidUnit = "MsgInternalInvalidUnit";
            public const string MsgInternalUnhandledException = "MsgInternalUnhandledException";
            public const string MsgIPGet = "MsgIPGet";
            public const string MsgIPSet = "MsgIPSet";
            public const string MsgKeyCodeGet = "MsgKeyCodeGet";
            public const string MsgKeyCodeSet = "MsgKeyCodeSet";
            public const string MsgMismatchedInstruments = "MsgMismatchedInstruments";
            public const string MsgNoBatteryForInstrumentData = "MsgNoBatteryForInstrumentData";
            public const string MsgNoInstrumentsFound = "MsgNoInstrumentsFound";
            public const string MsgOpenCommunication = "MsgOpenCommunication";
            public const string MsgProcessingStatus = "MsgProcessingStatus";
            public const string MsgProcessingStatusSources = "MsgProcessingStatusSources";
            public const string MsgProtocolGeneral = "MsgProtocolGeneral";
            public const string MsgProtocolUnhandledException = "MsgProtocolUnhandledException";
            public const string MsgRangeDirection = "MsgRangeDirection";
            public const string MsgResetSourcesCompleted = "MsgResetSourcesCompleted";
            public const string MsgSetSourcesOff = "MsgSetSourcesOff";
            public const string MsgSourceConfiguration = "MsgSourceConfiguration";
            public const string MsgSourceError = "MsgSourceError";
            public const string MsgSourceErrorSource1 = "MsgSourceErrorSource1";
            public const string MsgSourceErrorSource10 = "MsgSourceErrorSource10";
            public const string MsgSourceErrorSource11 = "MsgSourceErrorSource11";
            public const string MsgSourceErrorSource12 = "MsgSourceErrorSource12";
            public const string MsgSourceErrorSource2 = "MsgSourceErrorSource2";
            public const string MsgSourceErrorSource3 = "MsgSourceErrorSource3";
            public const string MsgSourceErrorSource4 = "MsgSourceErrorSource4";
            public const string MsgSourceErrorSource5 = "MsgSourceErrorSource5";
            public const string MsgSourceErrorSource6 = "MsgSourceErrorSource6";
            public const string MsgSourceErrorSource7 = "MsgSourceErrorSource7";
            public const string MsgSourceErrorSource8 = "MsgSourceErrorSource8";
            public const string MsgSourceErrorSource9 = "MsgSourceErrorSource9";
            public const string MsgSrcRangeGet = "MsgSrcRangeGet";
            public const string MsgSrcState = "MsgSrcState";
            public const string MsgSVSubscriptionAvailable = "MsgSVSubscriptionAvailable";
            public const string MsgSVSubscriptionConfig = "MsgSVSubscriptionConfig";
            public const string MsgSVSubscriptionNotPossible = "MsgSVSubscriptionNotPossible";
            public const string MsgSVSubscriptionStream = "MsgSVSubscriptionStream";
            public const string MsgSystemHi = "MsgSystemHi";
            public const string MsgSystemHiLRClip = "MsgSystemHiLRClip";
            public const string MsgSystemHiNoAIM = "MsgSystemHiNoAIM";
            public const string MsgSystemHiNoAnalogBrd = "MsgSystemHiNoAnalogBrd";
            public const string MsgSystemHiNoDigitalBrd = "MsgSystemHiNoDigitalBrd";
            public const string MsgSystemHiNoF6800 = "MsgSystemHiNoF6800";
            public const string MsgSystemHiNoF6810 = "MsgSystemHiNoF6810";
            public const string MsgSystemHiNoF6812 = "MsgSystemHiNoF6812";
            public const string MsgSystemHiNoF6860 = "MsgSystemHiNoF6860";
            public const string MsgSystemHiNoF6909 = "MsgSystemHiNoF6909";
            public const string MsgSystemHiNoF6910 = "MsgSystemHiNoF6910";
            public const string MsgSystemHiRev0Protocol = "MsgSystemHiRev0Protocol";
            public const string MsgSystemHiTimerMissing = "MsgSystemHiTimerMissing";
            public const string MsgSystemLo = "MsgSystemLo";
            public const string MsgSystemLo12VFail = "MsgSystemLo12VFail";
            public const string MsgSystemLoFanFlow = "MsgSystemLoFanFlow";
            public const string MsgSystemLoHvHeartbeat = "MsgSystemLoHvHeartbeat";
            public const string MsgSystemLoIMonitor = "MsgSystemLoIMonitor";
            public const string MsgSystemLoLogicOut = "MsgSystemLoLogicOut";
            public const string MsgSystemLoLostPPS = "MsgSystemLoLostPPS";
            public const string MsgSystemLoModeError = "MsgSystemLoModeError";
            public const string MsgSystemLoOpenGround = "MsgSystemLoOpenGround";
            public const string MsgSystemLoOvertemp1 = "msgSystemLoOvertemp1";
            public const string MsgSystemLoOvertemp2 = "msgSystemLoOvertemp2";
            public const string MsgSystemLoOvertemp3 = "MsgSystemLoOvertemp3";
            public const string MsgSystemLoOvertemp4 = "MsgSystemLoOvertemp4";
            public const string MsgSystemLoOvertemp5 = "MsgSystemLoOvertemp5";
            public const string MsgSystemLoOvertemp6 = "MsgSystemLoOvertemp6";
            public const string MsgSystemLoSrcDisabled = "MsgSystemLoSrcDisabled";
            public const string MsgSystemLoVMonitor = "MsgSystemLoVMonitor";
            public const string MsgSystemLoWaveUnderrun = "MsgSystemLoWaveUnderrun";
            public const string Src_2V_4I = "Src_2V_4I";
            public const string Src_3V_1_450VA = "Src_3V_1_450VA";
            public const string Src_3V_3I = "Src_3V_3I";
            public const string Src_3V_3LowI = "Src_3V_3LowI";
            public const string Src_3V_6I = "Src_3V_6I";
            public const string Src_4V_3I = "Src_4V_3I";
            public const string Src_6300_2I_I1_I2 = "Src_6300_2I_I1_I2";
            public const string Src_6300_2I_I3_I4 = "Src_6300_2I_I3_I4";
            public const string Src_6300_6I = "Src_6300_6I";
            public const string Src_6300E_12I = "Src_6300E_12I";
            public const string Src_6300E_2I_I1_I2 = "Src_6300E_2I_I1_I2";
            public const string Src_6300E_2I_I3_I4 = "Src_6300E_2I_I3_I4";
            public const string Src_6300E_6I = "Src_6300E_6I";
            public const string Src_6LowI_6I = "Src_6LowI_6I";
            public const string Src_6V_6I = "Src_6V_6I";
            public const string Status_Error = "Status_Error";
            public const string Status_Off = "Status_Off";
            public const string Status_On = "Status_On";
            public const string SV_AmpInput_50Hz_4000 = "SV_AmpInput_50Hz_4000";
            public const string SV_AmpInput_60Hz_4800 = "SV_AmpInput_60Hz_4800";
            public const string Transient_None = "Transient_None";
            public const string Transient_Transient = "Transient_Transient";
            public const string Type_Both = "Type_Both";
            public const string Type_High = "Type_High";
            public const string Type_Low = "Type_Low";
        }

        /// <summary>
        ///   Get/Set current culture used by the generator. Deafult's to the current ui culture
        ///   <seealso cref="System.Globalization.CultureInfo"/>
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                return Keys_SR.Culture;
            }
            set
            {
                Keys_SR.Culture = value;
            }
        }

        public static string BatteryType_None
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.BatteryType_None);
            }
        }

        public static string BatteryType_Preset
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.BatteryType_Preset);
            }
        }

        public static string BatteryType_Variable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.BatteryType_Variable);
            }
        }

        public static string F6Type_Auto
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F6Type_Auto);
            }
        }

        public static string F6Type_F6300
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F6Type_F6300);
            }
        }

        public static string F6Type_F6300e
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F6Type_F6300e);
            }
        }

        public static string F6Type_F6350
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F6Type_F6350);
            }
        }

        public static string F6Type_F6350e
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.F6Type_F6350e);
            }
        }

        public static string FirmwareUpdateDialog_btnBrowse
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_btnBrowse);
            }
        }

        public static string FirmwareUpdateDialog_btnClose
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_btnClose);
            }
        }

        public static string FirmwareUpdateDialog_btnProgram
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_btnProgram);
            }
        }

        public static string FirmwareUpdateDialog_btnVerify
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_btnVerify);
            }
        }

        public static string FirmwareUpdateDialog_ChecksumMismatch
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_ChecksumMismatch);
            }
        }

        public static string FirmwareUpdateDialog_Complete
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_Complete);
            }
        }

        public static string FirmwareUpdateDialog_CreatingFlash
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_CreatingFlash);
            }
        }

        public static string FirmwareUpdateDialog_File
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_File);
            }
        }

        public static string FirmwareUpdateDialog_FirmwarePackageFilter
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_FirmwarePackageFilter);
            }
        }

        public static string FirmwareUpdateDialog_Flashloader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_Flashloader);
            }
        }

        public static string FirmwareUpdateDialog_PkgChecksumFailed
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_PkgChecksumFailed);
            }
        }

        public static string FirmwareUpdateDialog_ProgramBootStruct
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_ProgramBootStruct);
            }
        }

        public static string FirmwareUpdateDialog_ProgramBootStructEmpty
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_ProgramBootStructEmpty);
            }
        }

        public static string FirmwareUpdateDialog_ProgramData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_ProgramData);
            }
        }

        public static string FirmwareUpdateDialog_ProgrammingFlash
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_ProgrammingFlash);
            }
        }

        public static string FirmwareUpdateDialog_ReadingHeader
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_ReadingHeader);
            }
        }

        public static string FirmwareUpdateDialog_RemainingBytes(uint remBytes)
        {
            return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_RemainingBytes, new object[] { remBytes });
        }

        public static string FirmwareUpdateDialog_Status
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_Status);
            }
        }

        public static string FirmwareUpdateDialog_Unsuccessful
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_Unsuccessful);
            }
        }

        public static string FirmwareUpdateDialog_VerifyingChecksums
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_VerifyingChecksums);
            }
        }

        public static string FirmwareUpdateDialog_VersionMatch(string sPkgVersion, string sInstVersion, string sNewLine)
        {
            return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_VersionMatch, new object[] { sPkgVersion, sInstVersion, sNewLine });
        }

        public static string FirmwareUpdateDialog_VersionMisMatch(string sPkgVersion, string sInstVersion, string sNewLine)
        {
            return Keys_SR.GetString(Keys_SR.FirmwareUpdateDialog_VersionMisMatch, new object[] { sPkgVersion, sInstVersion, sNewLine });
        }

        public static string MsgBatteryAmplitudeIsZero
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgBatteryAmplitudeIsZero);
            }
        }

        public static string MsgBatterySetCommand
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgBatterySetCommand);
            }
        }

        public static string MsgChannelNameNeedsData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgChannelNameNeedsData);
            }
        }

        public static string MsgCheckingInstrumentDetails
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCheckingInstrumentDetails);
            }
        }

        public static string MsgCloseCommand
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCloseCommand);
            }
        }

        public static string MsgCommunicationGeneral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationGeneral);
            }
        }

        public static string MsgCommunicationPortAlreadyOpen
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationPortAlreadyOpen);
            }
        }

        public static string MsgCommunicationPortNotOpen
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationPortNotOpen);
            }
        }

        public static string MsgCommunicationPortOpenError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationPortOpenError);
            }
        }

        public static string MsgCommunicationReadFail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationReadFail);
            }
        }

        public static string MsgCommunicationUnhandledException
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationUnhandledException);
            }
        }

        public static string MsgCommunicationWriteFail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCommunicationWriteFail);
            }
        }

        public static string MsgCompletedConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgCompletedConfiguration);
            }
        }

        public static string MsgErrCloseCommunication
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrCloseCommunication);
            }
        }

        public static string MsgErrCommDefault
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrCommDefault);
            }
        }

        public static string MsgErrExtBasicConfig
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrExtBasicConfig);
            }
        }

        public static string MsgErrGetCpuId
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrGetCpuId);
            }
        }

        public static string MsgErrGetFwVersion
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrGetFwVersion);
            }
        }

        public static string MsgErrGetInstrumentType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrGetInstrumentType);
            }
        }

        public static string MsgErrInstrumentOption
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrInstrumentOption);
            }
        }

        public static string MsgErrIPGet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrIPGet);
            }
        }

        public static string MsgErrIPSet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrIPSet);
            }
        }

        public static string MsgErrKeyCodeGet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrKeyCodeGet);
            }
        }

        public static string MsgErrKeyCodeSet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrKeyCodeSet);
            }
        }

        public static string MsgErrOpenCommunication
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrOpenCommunication);
            }
        }

        public static string MsgErrorBatterySet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrorBatterySet);
            }
        }

        public static string MsgErrorConfigInst
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrorConfigInst);
            }
        }

        public static string MsgErrorConfigSrc
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrorConfigSrc);
            }
        }

        public static string MsgErrorInstPreamble
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrorInstPreamble);
            }
        }

        public static string MsgErrorInstSourcePreamble
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrorInstSourcePreamble);
            }
        }

        public static string MsgErrorInstSystemDefault
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrorInstSystemDefault);
            }
        }

        public static string MsgErrRangeDirection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrRangeDirection);
            }
        }

        public static string MsgErrSourceConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrSourceConfiguration);
            }
        }

        public static string MsgErrSrcRangeGet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrSrcRangeGet);
            }
        }

        public static string MsgErrSrcState
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrSrcState);
            }
        }

        public static string MsgErrSVSubscriptionConfig
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrSVSubscriptionConfig);
            }
        }

        public static string MsgErrSVSubscriptionStream
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgErrSVSubscriptionStream);
            }
        }

        public static string MsgErrWrongInstrumentType(int nRow, string sChannel, string ModelType)
        {
            return Keys_SR.GetString(Keys_SR.MsgErrWrongInstrumentType, new object[] { nRow, sChannel, ModelType });
        }

        public static string MsgFirmwareUpgrade
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgFirmwareUpgrade);
            }
        }

        public static string MsgFPConfig
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgFPConfig);
            }
        }

        public static string MsgFPConfigError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgFPConfigError);
            }
        }

        public static string MsgGeneralGeneral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgGeneralGeneral);
            }
        }

        public static string MsgGeneralUnhandledException
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgGeneralUnhandledException);
            }
        }

        public static string MsgGetCpuId
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgGetCpuId);
            }
        }

        public static string MsgGetFwDetail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgGetFwDetail);
            }
        }

        public static string MsgGetInstrumentOption
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgGetInstrumentOption);
            }
        }

        public static string MsgGetInstrumentType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgGetInstrumentType);
            }
        }

        public static string MsgInstEnhRInputNonEnhR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstEnhRInputNonEnhR);
            }
        }

        public static string MsgInstNonEnhRInputEnhR
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstNonEnhRInputEnhR);
            }
        }

        public static string MsgInstrumentError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentError);
            }
        }

        public static string MsgInstrumentGeneral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentGeneral);
            }
        }

        public static string MsgInstrumentSourceNoFound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentSourceNoFound);
            }
        }

        public static string MsgInstrumentSourceRangeError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentSourceRangeError);
            }
        }

        public static string MsgInstrumentStatusCheckError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentStatusCheckError);
            }
        }

        public static string MsgInstrumentUnhandledException
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentUnhandledException);
            }
        }

        public static string MsgInstrumentWrongInstrumentType
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInstrumentWrongInstrumentType);
            }
        }

        public static string MsgInternalGeneral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalGeneral);
            }
        }

        public static string MsgInternalInvalidParameter1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalInvalidParameter1);
            }
        }

        public static string MsgInternalInvalidParameter2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalInvalidParameter2);
            }
        }

        public static string MsgInternalInvalidParameter3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalInvalidParameter3);
            }
        }

        public static string MsgInternalInvalidParameter4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalInvalidParameter4);
            }
        }

        public static string MsgInternalInvalidSource
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalInvalidSource);
            }
        }

        public static string MsgInternalInvalidUnit
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalInvalidUnit);
            }
        }

        public static string MsgInternalUnhandledException
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgInternalUnhandledException);
            }
        }

        public static string MsgIPGet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgIPGet);
            }
        }

        public static string MsgIPSet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgIPSet);
            }
        }

        public static string MsgKeyCodeGet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgKeyCodeGet);
            }
        }

        public static string MsgKeyCodeSet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgKeyCodeSet);
            }
        }

        public static string MsgMismatchedInstruments
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgMismatchedInstruments);
            }
        }

        public static string MsgNoBatteryForInstrumentData
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgNoBatteryForInstrumentData);
            }
        }

        public static string MsgNoInstrumentsFound
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgNoInstrumentsFound);
            }
        }

        public static string MsgOpenCommunication
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgOpenCommunication);
            }
        }

        public static string MsgProcessingStatus
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgProcessingStatus);
            }
        }

        public static string MsgProcessingStatusSources
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgProcessingStatusSources);
            }
        }

        public static string MsgProtocolGeneral
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgProtocolGeneral);
            }
        }

        public static string MsgProtocolUnhandledException
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgProtocolUnhandledException);
            }
        }

        public static string MsgRangeDirection
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgRangeDirection);
            }
        }

        public static string MsgResetSourcesCompleted
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgResetSourcesCompleted);
            }
        }

        public static string MsgSetSourcesOff
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSetSourcesOff);
            }
        }

        public static string MsgSourceConfiguration
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceConfiguration);
            }
        }

        public static string MsgSourceError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceError);
            }
        }

        public static string MsgSourceErrorSource1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource1);
            }
        }

        public static string MsgSourceErrorSource10
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource10);
            }
        }

        public static string MsgSourceErrorSource11
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource11);
            }
        }

        public static string MsgSourceErrorSource12
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource12);
            }
        }

        public static string MsgSourceErrorSource2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource2);
            }
        }

        public static string MsgSourceErrorSource3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource3);
            }
        }

        public static string MsgSourceErrorSource4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource4);
            }
        }

        public static string MsgSourceErrorSource5
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource5);
            }
        }

        public static string MsgSourceErrorSource6
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource6);
            }
        }

        public static string MsgSourceErrorSource7
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource7);
            }
        }

        public static string MsgSourceErrorSource8
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource8);
            }
        }

        public static string MsgSourceErrorSource9
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSourceErrorSource9);
            }
        }

        public static string MsgSrcRangeGet
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSrcRangeGet);
            }
        }

        public static string MsgSrcState
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSrcState);
            }
        }

        public static string MsgSVSubscriptionAvailable
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSVSubscriptionAvailable);
            }
        }

        public static string MsgSVSubscriptionConfig
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSVSubscriptionConfig);
            }
        }

        public static string MsgSVSubscriptionNotPossible
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSVSubscriptionNotPossible);
            }
        }

        public static string MsgSVSubscriptionStream
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSVSubscriptionStream);
            }
        }

        public static string MsgSystemHi
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHi);
            }
        }

        public static string MsgSystemHiLRClip
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiLRClip);
            }
        }

        public static string MsgSystemHiNoAIM
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoAIM);
            }
        }

        public static string MsgSystemHiNoAnalogBrd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoAnalogBrd);
            }
        }

        public static string MsgSystemHiNoDigitalBrd
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoDigitalBrd);
            }
        }

        public static string MsgSystemHiNoF6800
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoF6800);
            }
        }

        public static string MsgSystemHiNoF6810
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoF6810);
            }
        }

        public static string MsgSystemHiNoF6812
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoF6812);
            }
        }

        public static string MsgSystemHiNoF6860
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoF6860);
            }
        }

        public static string MsgSystemHiNoF6909
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoF6909);
            }
        }

        public static string MsgSystemHiNoF6910
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiNoF6910);
            }
        }

        public static string MsgSystemHiRev0Protocol
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiRev0Protocol);
            }
        }

        public static string MsgSystemHiTimerMissing
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemHiTimerMissing);
            }
        }

        public static string MsgSystemLo
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLo);
            }
        }

        public static string MsgSystemLo12VFail
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLo12VFail);
            }
        }

        public static string MsgSystemLoFanFlow
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoFanFlow);
            }
        }

        public static string MsgSystemLoHvHeartbeat
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoHvHeartbeat);
            }
        }

        public static string MsgSystemLoIMonitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoIMonitor);
            }
        }

        public static string MsgSystemLoLogicOut
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoLogicOut);
            }
        }

        public static string MsgSystemLoLostPPS
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoLostPPS);
            }
        }

        public static string MsgSystemLoModeError
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoModeError);
            }
        }

        public static string MsgSystemLoOpenGround
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOpenGround);
            }
        }

        public static string MsgSystemLoOvertemp1
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOvertemp1);
            }
        }

        public static string MsgSystemLoOvertemp2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOvertemp2);
            }
        }

        public static string MsgSystemLoOvertemp3
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOvertemp3);
            }
        }

        public static string MsgSystemLoOvertemp4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOvertemp4);
            }
        }

        public static string MsgSystemLoOvertemp5
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOvertemp5);
            }
        }

        public static string MsgSystemLoOvertemp6
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoOvertemp6);
            }
        }

        public static string MsgSystemLoSrcDisabled
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoSrcDisabled);
            }
        }

        public static string MsgSystemLoVMonitor
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoVMonitor);
            }
        }

        public static string MsgSystemLoWaveUnderrun
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.MsgSystemLoWaveUnderrun);
            }
        }

        public static string Src_2V_4I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_2V_4I);
            }
        }

        public static string Src_3V_1_450VA
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_3V_1_450VA);
            }
        }

        public static string Src_3V_3I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_3V_3I);
            }
        }

        public static string Src_3V_3LowI
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_3V_3LowI);
            }
        }

        public static string Src_3V_6I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_3V_6I);
            }
        }

        public static string Src_4V_3I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_4V_3I);
            }
        }

        public static string Src_6300_2I_I1_I2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300_2I_I1_I2);
            }
        }

        public static string Src_6300_2I_I3_I4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300_2I_I3_I4);
            }
        }

        public static string Src_6300_6I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300_6I);
            }
        }

        public static string Src_6300E_12I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300E_12I);
            }
        }

        public static string Src_6300E_2I_I1_I2
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300E_2I_I1_I2);
            }
        }

        public static string Src_6300E_2I_I3_I4
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300E_2I_I3_I4);
            }
        }

        public static string Src_6300E_6I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6300E_6I);
            }
        }

        public static string Src_6LowI_6I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6LowI_6I);
            }
        }

        public static string Src_6V_6I
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Src_6V_6I);
            }
        }

        public static string Status_Error
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Status_Error);
            }
        }

        public static string Status_Off
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Status_Off);
            }
        }

        public static string Status_On
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Status_On);
            }
        }

        public static string SV_AmpInput_50Hz_4000
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SV_AmpInput_50Hz_4000);
            }
        }

        public static string SV_AmpInput_60Hz_4800
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.SV_AmpInput_60Hz_4800);
            }
        }

        public static string Transient_None
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Transient_None);
            }
        }

        public static string Transient_Transient
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Transient_Transient);
            }
        }

        public static string Type_Both
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Type_Both);
            }
        }

        public static string Type_High
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Type_High);
            }
        }

        public static string Type_Low
        {
            get
            {
                return Keys_SR.GetString(Keys_SR.Type_Low);
            }
        }

        
    }
}
