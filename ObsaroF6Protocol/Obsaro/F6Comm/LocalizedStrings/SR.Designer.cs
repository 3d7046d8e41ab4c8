namespace Obsaro.F6Comm.LocalizedStrings
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SR {
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return Keys_SR.Culture;
            }
            set {
                Keys_SR.Culture = value;
            }
        }

        /// <summary>
        ///   Returns the localized resource string.
        /// </summary>
        public static string CommunicationTimeout {
            get {
                return Keys_SR.GetString("CommunicationTimeout");
            }
        }

        public static string EAIMError_NoError {
            get {
                return Keys_SR.GetString("EAIMError_NoError");
            }
        }

        public static string EAIMError_RecordingAborted {
            get {
                return Keys_SR.GetString("EAIMError_RecordingAborted");
            }
        }

        public static string EAIMError_RecordingMemoryNotAvailable {
            get {
                return Keys_SR.GetString("EAIMError_RecordingMemoryNotAvailable");
            }
        }

        public static string EAIMError_SourceNameNotConfigured {
            get {
                return Keys_SR.GetString("EAIMError_SourceNameNotConfigured");
            }
        }

        public static string EAIMError_SpecifiedTriggerChannelNotRecorded {
            get {
                return Keys_SR.GetString("EAIMError_SpecifiedTriggerChannelNotRecorded");
            }
        }

        public static string EHardwareOptions_F6001_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6001_LONG");
            }
        }

        public static string EHardwareOptions_F6001_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6001_SHORT");
            }
        }

        public static string EHardwareOptions_F6002_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6002_LONG");
            }
        }

        public static string EHardwareOptions_F6002_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6002_SHORT");
            }
        }

        public static string EHardwareOptions_F6003_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6003_LONG");
            }
        }

        public static string EHardwareOptions_F6003_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6003_SHORT");
            }
        }

        public static string EHardwareOptions_F6005_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6005_LONG");
            }
        }

        public static string EHardwareOptions_F6005_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6005_SHORT");
            }
        }

        public static string EHardwareOptions_F6010_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6010_LONG");
            }
        }

        public static string EHardwareOptions_F6010_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6010_SHORT");
            }
        }

        public static string EHardwareOptions_F6011_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6011_LONG");
            }
        }

        public static string EHardwareOptions_F6011_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6011_SHORT");
            }
        }

        public static string EHardwareOptions_F6020_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6020_LONG");
            }
        }

        public static string EHardwareOptions_F6020_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6020_SHORT");
            }
        }

        public static string EHardwareOptions_F6351_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6351_LONG");
            }
        }

        public static string EHardwareOptions_F6351_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6351_SHORT");
            }
        }

        public static string EHardwareOptions_F6800_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6800_LONG");
            }
        }

        public static string EHardwareOptions_F6800_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6800_SHORT");
            }
        }

        public static string EHardwareOptions_F6803_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6803_LONG");
            }
        }

        public static string EHardwareOptions_F6803_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6803_SHORT");
            }
        }

        public static string EHardwareOptions_F6810_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6810_LONG");
            }
        }

        public static string EHardwareOptions_F6810_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6810_SHORT");
            }
        }

        public static string EHardwareOptions_F6812_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6812_LONG");
            }
        }

        public static string EHardwareOptions_F6812_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6812_SHORT");
            }
        }

        public static string EHardwareOptions_F6816_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6816_LONG");
            }
        }

        public static string EHardwareOptions_F6816_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6816_SHORT");
            }
        }

        public static string EHardwareOptions_F6820_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6820_LONG");
            }
        }

        public static string EHardwareOptions_F6820_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6820_SHORT");
            }
        }

        public static string EHardwareOptions_F6825_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6825_LONG");
            }
        }

        public static string EHardwareOptions_F6825_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6825_SHORT");
            }
        }

        public static string EHardwareOptions_F6835_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6835_LONG");
            }
        }

        public static string EHardwareOptions_F6835_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6835_SHORT");
            }
        }

        public static string EHardwareOptions_F6841_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6841_LONG");
            }
        }

        public static string EHardwareOptions_F6841_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6841_SHORT");
            }
        }

        public static string EHardwareOptions_F6842_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6842_LONG");
            }
        }

        public static string EHardwareOptions_F6842_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6842_SHORT");
            }
        }

        public static string EHardwareOptions_F6843_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6843_LONG");
            }
        }

        public static string EHardwareOptions_F6843_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6843_SHORT");
            }
        }

        public static string EHardwareOptions_F6844_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6844_LONG");
            }
        }

        public static string EHardwareOptions_F6844_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6844_SHORT");
            }
        }

        public static string EHardwareOptions_F6845_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6845_LONG");
            }
        }

        public static string EHardwareOptions_F6845_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6845_SHORT");
            }
        }

        public static string EHardwareOptions_F6860_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6860_LONG");
            }
        }

        public static string EHardwareOptions_F6860_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6860_SHORT");
            }
        }

        public static string EHardwareOptions_F6865_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6865_LONG");
            }
        }

        public static string EHardwareOptions_F6865_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6865_SHORT");
            }
        }

        public static string EHardwareOptions_F6870_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6870_LONG");
            }
        }

        public static string EHardwareOptions_F6870_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6870_SHORT");
            }
        }

        public static string EHardwareOptions_F6871_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6871_LONG");
            }
        }

        public static string EHardwareOptions_F6871_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6871_SHORT");
            }
        }

        public static string EHardwareOptions_F6875_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6875_LONG");
            }
        }

        public static string EHardwareOptions_F6875_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6875_SHORT");
            }
        }

        public static string EHardwareOptions_F6885_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6885_LONG");
            }
        }

        public static string EHardwareOptions_F6885_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6885_SHORT");
            }
        }

        public static string EHardwareOptions_F6895_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6895_LONG");
            }
        }

        public static string EHardwareOptions_F6895_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6895_SHORT");
            }
        }

        public static string EHardwareOptions_F6909_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6909_LONG");
            }
        }

        public static string EHardwareOptions_F6909_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6909_SHORT");
            }
        }

        public static string EHardwareOptions_F6910_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6910_LONG");
            }
        }

        public static string EHardwareOptions_F6910_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6910_SHORT");
            }
        }

        public static string EHardwareOptions_F6920_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6920_LONG");
            }
        }

        public static string EHardwareOptions_F6920_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_F6920_SHORT");
            }
        }

        public static string EHardwareOptions_Unknown_LONG {
            get {
                return Keys_SR.GetString("EHardwareOptions_Unknown_LONG");
            }
        }

        public static string EHardwareOptions_Unknown_SHORT {
            get {
                return Keys_SR.GetString("EHardwareOptions_Unknown_SHORT");
            }
        }

        public static string EPtTimerStatus_Reset {
            get {
                return Keys_SR.GetString("EPtTimerStatus_Reset");
            }
        }

        public static string EPtTimerStatus_Running {
            get {
                return Keys_SR.GetString("EPtTimerStatus_Running");
            }
        }

        public static string EPtTimerStatus_Stopped {
            get {
                return Keys_SR.GetString("EPtTimerStatus_Stopped");
            }
        }

        public static string ESatelliteMode_GpsNotReady {
            get {
                return Keys_SR.GetString("ESatelliteMode_GpsNotReady");
            }
        }

        public static string ESatelliteMode_GpsReady {
            get {
                return Keys_SR.GetString("ESatelliteMode_GpsReady");
            }
        }

        public static string ESatelliteMode_NoGpsInput {
            get {
                return Keys_SR.GetString("ESatelliteMode_NoGpsInput");
            }
        }

        public static string ESatelliteMode_NoGpsOption {
            get {
                return Keys_SR.GetString("ESatelliteMode_NoGpsOption");
            }
        }

        public static string ESourceError_BatteryCurrentLimit {
            get {
                return Keys_SR.GetString("ESourceError_BatteryCurrentLimit");
            }
        }

        public static string ESourceError_BatteryPowerLimit {
            get {
                return Keys_SR.GetString("ESourceError_BatteryPowerLimit");
            }
        }

        public static string ESourceError_ClipFast {
            get {
                return Keys_SR.GetString("ESourceError_ClipFast");
            }
        }

        public static string ESourceError_ClipSlow {
            get {
                return Keys_SR.GetString("ESourceError_ClipSlow");
            }
        }

        public static string ESourceError_ClipSustain {
            get {
                return Keys_SR.GetString("ESourceError_ClipSustain");
            }
        }

        public static string ESourceError_DistortionDetection {
            get {
                return Keys_SR.GetString("ESourceError_DistortionDetection");
            }
        }

        public static string ESourceError_MissingHardware {
            get {
                return Keys_SR.GetString("ESourceError_MissingHardware");
            }
        }

        public static string ESourceError_PeakCurrent {
            get {
                return Keys_SR.GetString("ESourceError_PeakCurrent");
            }
        }

        public static string ESourceError_SourceDisabled {
            get {
                return Keys_SR.GetString("ESourceError_SourceDisabled");
            }
        }

        public static string ESourceError_SvSubscriptionLostPackets {
            get {
                return Keys_SR.GetString("ESourceError_SvSubscriptionLostPackets");
            }
        }

        public static string ESourceError_SvSubscriptionNoSamples {
            get {
                return Keys_SR.GetString("ESourceError_SvSubscriptionNoSamples");
            }
        }

        public static string ESourceError_SvSubscriptionOverflow {
            get {
                return Keys_SR.GetString("ESourceError_SvSubscriptionOverflow");
            }
        }

        public static string ESourceError_TransientOver1500ms {
            get {
                return Keys_SR.GetString("ESourceError_TransientOver1500ms");
            }
        }

        public static string ESystemError_AIMAbsent {
            get {
                return Keys_SR.GetString("ESystemError_AIMAbsent");
            }
        }

        public static string ESystemError_BatteryPower {
            get {
                return Keys_SR.GetString("ESystemError_BatteryPower");
            }
        }

        public static string ESystemError_ControlPanelModeDisabled {
            get {
                return Keys_SR.GetString("ESystemError_ControlPanelModeDisabled");
            }
        }

        public static string ESystemError_CurrentMonitor {
            get {
                return Keys_SR.GetString("ESystemError_CurrentMonitor");
            }
        }

        public static string ESystemError_DetailedConfig {
            get {
                return Keys_SR.GetString("ESystemError_DetailedConfig");
            }
        }

        public static string ESystemError_F6818Gone {
            get {
                return Keys_SR.GetString("ESystemError_F6818Gone");
            }
        }

        public static string ESystemError_FanFlowMonitor {
            get {
                return Keys_SR.GetString("ESystemError_FanFlowMonitor");
            }
        }

        public static string ESystemError_FrontPanelConfig {
            get {
                return Keys_SR.GetString("ESystemError_FrontPanelConfig");
            }
        }

        public static string ESystemError_HighVoltageHeartbeat {
            get {
                return Keys_SR.GetString("ESystemError_HighVoltageHeartbeat");
            }
        }

        public static string ESystemError_LogicOutOverload {
            get {
                return Keys_SR.GetString("ESystemError_LogicOutOverload");
            }
        }

        public static string ESystemError_LogicOutput {
            get {
                return Keys_SR.GetString("ESystemError_LogicOutput");
            }
        }

        public static string ESystemError_LostPulsePerSecond {
            get {
                return Keys_SR.GetString("ESystemError_LostPulsePerSecond");
            }
        }

        public static string ESystemError_LowLevelConfig {
            get {
                return Keys_SR.GetString("ESystemError_LowLevelConfig");
            }
        }

        public static string ESystemError_LRClip {
            get {
                return Keys_SR.GetString("ESystemError_LRClip");
            }
        }

        public static string ESystemError_MacroModeDisabled {
            get {
                return Keys_SR.GetString("ESystemError_MacroModeDisabled");
            }
        }

        public static string ESystemError_MeteringRequired {
            get {
                return Keys_SR.GetString("ESystemError_MeteringRequired");
            }
        }

        public static string ESystemError_MissingAnalogIOBoard {
            get {
                return Keys_SR.GetString("ESystemError_MissingAnalogIOBoard");
            }
        }

        public static string ESystemError_MissingDigitalIOBoard {
            get {
                return Keys_SR.GetString("ESystemError_MissingDigitalIOBoard");
            }
        }

        public static string ESystemError_ModeError {
            get {
                return Keys_SR.GetString("ESystemError_ModeError");
            }
        }

        public static string ESystemError_ModelUnknown {
            get {
                return Keys_SR.GetString("ESystemError_ModelUnknown");
            }
        }

        public static string ESystemError_NoConvertibleSources {
            get {
                return Keys_SR.GetString("ESystemError_NoConvertibleSources");
            }
        }

        public static string ESystemError_NoGoose {
            get {
                return Keys_SR.GetString("ESystemError_NoGoose");
            }
        }

        public static string ESystemError_OpenGroundDetector {
            get {
                return Keys_SR.GetString("ESystemError_OpenGroundDetector");
            }
        }

        public static string ESystemError_OutOfBuffers {
            get {
                return Keys_SR.GetString("ESystemError_OutOfBuffers");
            }
        }

        public static string ESystemError_OverTemperature1 {
            get {
                return Keys_SR.GetString("ESystemError_OverTemperature1");
            }
        }

        public static string ESystemError_OverTemperature2 {
            get {
                return Keys_SR.GetString("ESystemError_OverTemperature2");
            }
        }

        public static string ESystemError_OverTemperature3 {
            get {
                return Keys_SR.GetString("ESystemError_OverTemperature3");
            }
        }

        public static string ESystemError_OverTemperature4 {
            get {
                return Keys_SR.GetString("ESystemError_OverTemperature4");
            }
        }

        public static string ESystemError_OverTemperature5 {
            get {
                return Keys_SR.GetString("ESystemError_OverTemperature5");
            }
        }

        public static string ESystemError_OverTemperature6 {
            get {
                return Keys_SR.GetString("ESystemError_OverTemperature6");
            }
        }

        public static string ESystemError_Rev0ProtocolRequired {
            get {
                return Keys_SR.GetString("ESystemError_Rev0ProtocolRequired");
            }
        }

        public static string ESystemError_SlaveCableMissing {
            get {
                return Keys_SR.GetString("ESystemError_SlaveCableMissing");
            }
        }

        public static string ESystemError_SlaveConfig {
            get {
                return Keys_SR.GetString("ESystemError_SlaveConfig");
            }
        }

        public static string ESystemError_SlaveNotFound {
            get {
                return Keys_SR.GetString("ESystemError_SlaveNotFound");
            }
        }

        public static string ESystemError_SourceDisabled {
            get {
                return Keys_SR.GetString("ESystemError_SourceDisabled");
            }
        }

        public static string ESystemError_TimerMissing {
            get {
                return Keys_SR.GetString("ESystemError_TimerMissing");
            }
        }

        public static string ESystemError_TwelveSourcesRequired {
            get {
                return Keys_SR.GetString("ESystemError_TwelveSourcesRequired");
            }
        }

        public static string ESystemError_TwelveVoltFailMonitor {
            get {
                return Keys_SR.GetString("ESystemError_TwelveVoltFailMonitor");
            }
        }

        public static string ESystemError_VMEBusTimeout {
            get {
                return Keys_SR.GetString("ESystemError_VMEBusTimeout");
            }
        }

        public static string ESystemError_VoltageMonitor {
            get {
                return Keys_SR.GetString("ESystemError_VoltageMonitor");
            }
        }

        public static string ESystemError_WaveformTransmitOutOfSynch {
            get {
                return Keys_SR.GetString("ESystemError_WaveformTransmitOutOfSynch");
            }
        }

        public static string ESystemError_WaveformTransmitUnderrun {
            get {
                return Keys_SR.GetString("ESystemError_WaveformTransmitUnderrun");
            }
        }

        public static string ESystemError_WaveFormUnderRun {
            get {
                return Keys_SR.GetString("ESystemError_WaveFormUnderRun");
            }
        }

        public static string ManualCont_ErrorFromF8 {
            get {
                return Keys_SR.GetString("ManualCont_ErrorFromF8");
            }
        }

        public static string MsgExt_Description {
            get {
                return Keys_SR.GetString("MsgExt_Description");
            }
        }

        public static string MsgExt_F8InstError {
            get {
                return Keys_SR.GetString("MsgExt_F8InstError");
            }
        }

        public static string MsgExt_F8NoResponse {
            get {
                return Keys_SR.GetString("MsgExt_F8NoResponse");
            }
        }

        public static string MsgExt_F8UnexpError {
            get {
                return Keys_SR.GetString("MsgExt_F8UnexpError");
            }
        }

        public static string MsgExt_File {
            get {
                return Keys_SR.GetString("MsgExt_File");
            }
        }

        public static string MsgExt_Function {
            get {
                return Keys_SR.GetString("MsgExt_Function");
            }
        }

        public static string MsgExt_FWRestart {
            get {
                return Keys_SR.GetString("MsgExt_FWRestart");
            }
        }

        public static string MsgExt_Line {
            get {
                return Keys_SR.GetString("MsgExt_Line");
            }
        }

        public static string MsgExt_Location {
            get {
                return Keys_SR.GetString("MsgExt_Location");
            }
        }

        public static string MsgExt_LocationChassis {
            get {
                return Keys_SR.GetString("MsgExt_LocationChassis");
            }
        }

        public static string MsgExt_Severity {
            get {
                return Keys_SR.GetString("MsgExt_Severity");
            }
        }

        public static string MsgExt_Source {
            get {
                return Keys_SR.GetString("MsgExt_Source");
            }
        }

        public static string MsgExt_Stacktrace {
            get {
                return Keys_SR.GetString("MsgExt_Stacktrace");
            }
        }

        public static string MsgExt_State {
            get {
                return Keys_SR.GetString("MsgExt_State");
            }
        }

        public static string MsgExt_TimeSyncLost {
            get {
                return Keys_SR.GetString("MsgExt_TimeSyncLost");
            }
        }

        public static string MsgExt_Type {
            get {
                return Keys_SR.GetString("MsgExt_Type");
            }
        }

        public static string PortNotCreated {
            get {
                return Keys_SR.GetString("PortNotCreated");
            }
        }

        public static string PortNotEnabled {
            get {
                return Keys_SR.GetString("PortNotEnabled");
            }
        }

        public static string InvalidSerialPort(string port) {
            return Keys_SR.GetString("InvalidSerialPort", new object[] {port});
        }

        public static string MsgExt_IssueDelivering(string s) {
            return Keys_SR.GetString("MsgExt_IssueDelivering", new object[] {s});
        }

        public static string MsgExt_NoResponse(string s) {
            return Keys_SR.GetString("MsgExt_NoResponse", new object[] {s});
        }

        public static string PortMayBeInUse(string s) {
            return Keys_SR.GetString("PortMayBeInUse", new object[] {s});
        }

        public static string SourceError(string sourceLabel) {
            return Keys_SR.GetString("SourceError", new object[] {sourceLabel});
        }

        public SR()
        {
        }



        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Keys_SR {
            
            public static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("Obsaro.F6Comm.LocalizedStrings.SR.srt", typeof(SR).Assembly);
            
            private static global::System.Globalization.CultureInfo _culture = null;
            
            /// <summary>
            ///   Overrides the current thread's CurrentUICulture property for all
            ///   resource lookups using this strongly typed resource class.
            /// </summary>
            public static global::System.Globalization.CultureInfo Culture {
                get {
                    return _culture;
                }
                set {
                    _culture = value;
                }
            }
            
            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }

            public static string GetString(string key, params object[] args) {
                return string.Format(resourceManager.GetString(key, _culture), args);
            }
        }
    }
}
