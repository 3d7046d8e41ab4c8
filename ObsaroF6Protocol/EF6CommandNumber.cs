/*
 * Names the one-byte command codes of the F6 protocol, so a request's leading byte and the echo in
 * its reply can be matched to one command. The codes are grouped in ranges by function: general
 * from 0x01, Protest from 0x10, front panel from 0x20, transient from 0x30, GOOSE from 0x48,
 * sampled values from 0x58 and instrument setup from 0x70. Request classes pick their code by
 * overriding CommandNumber. The simulator casts the first request byte back to this type and
 * switches on it, so a byte in a gap between ranges becomes an unnamed value that matches no case.
 */
namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// The F6 command numbers: the first byte of every request, echoed in the second byte of its
    /// reply. One distinct value per command.
    /// </summary>
    public enum EF6CommandNumber : byte
    {
        #region General

        /// <summary>
        /// Because the enum is backed by byte, every value here must stay within 0x00..0xFF; a
        /// larger literal does not compile.
        /// </summary>
        EchoTest = 0x01,
        ReadHardwarePresent = 0x02,
        ReadHardwarePresentWithSlave = 0x03,
        GetMarketingIdentifier = 0x04,
        GetSystemErrors = 0x05,
        ClearSystemErrors = 0x06,
        StateProgressReport = 0x07,
        GpsGetTimeOfDay = 0x08,
        TrimbleVersion = 0x09,
        TrimbleReset = 0x0A,

        #endregion

        #region Protest

        ProtestBasicConfiguration = 0x10,
        ProtestExtendedBasicConfiguration = 0x11,
        ProtestDetailedConfiguration = 0x12,
        ProtestAbort = 0x13,
        ProtestRunInputReport = 0x14,
        ProtestGetTimers = 0x15,
        ProtestGetTimersExtended = 0x16,
        ProtestGetMeasurements = 0x17,
        ProtestManualRampControl = 0x18,
        ProtestSetSourceStayOnMask = 0x19,

        #endregion

        #region Front panel

        FrontPanelConfiguration = 0x20,
        FrontPanelSourceRequest = 0x21,
        FrontPanelSourceNumericValue = 0x22,
        FrontPanelTurnSourcesOnOrOff = 0x23,
        FrontPanelEnableOrDisableSource = 0x24,
        FrontPanelSourceRangeUpOrDown = 0x25,
        FrontPanelSourceFrequencyUpOrDown = 0x26,
        FrontPanelRampSetUpOrDown = 0x27,
        FrontPanelSystemOutputOnOrOff = 0x28,
        FrontPanelBatteryOnOrOff = 0x29,
        FrontPanelFaultRotate = 0x2A,
        FrontPanelTimerStop = 0x2B,
        FrontPanelTimerReset = 0x2C,
        FrontPanelLogicOutputOverride = 0x2D,
        AlternateFrontPanelConfigure = 0x2E,

        #endregion

        #region Transient

        /// <summary>
        /// The transient range holds seventeen codes, 0x30 to 0x40, so it runs one code past the
        /// 0x3F end of its sixteen-code block; 0x41 to 0x47 are unused before GOOSE starts.
        /// </summary>
        TransientDetailedConfiguration = 0x30,
        TransientRunTransient = 0x31,
        TransientAbortTransientRun = 0x32,
        TransientMonitorStatus = 0x33,
        TransientGetTimers = 0x34,
        TransientGetTimersExtended = 0x35,
        TransientStartInputReport = 0x36,
        TransientInputReportState = 0x37,
        TransientEndInputReport = 0x38,
        TransientDownloadSessionStart = 0x39,
        TransientDownloadSessionEnd = 0x3A,
        TransientStreamData = 0x3B,
        TransientWaveformStart = 0x3C,
        TransientWaveformFill = 0x3D,
        TransientWaveformEnd = 0x3E,
        TransientWaveformVerify = 0x3F,
        TransientWaveformAbort = 0x40,

        #endregion

        #region GOOSE

        GooseConfigure = 0x48,
        GooseStatus = 0x49,
        GooseTrigger = 0x4A,
        GooseOutput = 0x4B,
        GooseIEDDefineHeader = 0x4C,
        GooseIEDDefineData = 0x4D,
        GooseIEDDefine = 0x4E,
        GooseMessageParameters = 0x4F,
        Edition2GooseTrigger = 0x50,
        Edition2GooseOutput = 0x51,
        Edition2GooseIEDDefine = 0x52,
        RGooseDefineHeader = 0x53,
        RGooseTrigger = 0x54,
        RGooseOutput = 0x55,

        #endregion

        #region Sampled values

        SampledValueBasicConfiguration = 0x58,
        SampledValueExtendedBasicConfiguration = 0x59,
        SampledValueDetailedConfiguration = 0x5A,
        SampledValueFrontPanelConfiguration = 0x5B,
        AlternateExtendedBasicConfigureSV = 0x5C,
        MUConfiguration = 0x5D,
        SVMUConfigurationExtended = 0x5E,
        SVMUConfigurationExtended2 = 0x5F,
        SVMUConfigurationFull92 = 0x60,
        SVPublishControl = 0x61,
        SVSubscriptionConfigure = 0x62,
        SVSubscriptionStream = 0x63,
        /// <summary>
        /// These two scaling-factor codes, 0x64 and 0x65, are numbered inside the sampled-values
        /// range, not the transient one.
        /// </summary>
        GetTransientScalingFactors = 0x64,
        SetTransientScalingFactors = 0x65,
        SNTPUnicastClientAddress = 0x66,

        #endregion

        #region Instrument setup

        GetIPAddress = 0x70,
        SetIPAddress = 0x71,
        GetKeyCode = 0x72,
        SetKeyCode = 0x73,
        /// <summary>
        /// FlashLoader sits at 0x78, so 0x74 to 0x77 have no command; the FlashLoader class sends
        /// every flash action, with its address, length and data, under this one code.
        /// </summary>
        FlashLoader = 0x78,

        #endregion
    }
}
