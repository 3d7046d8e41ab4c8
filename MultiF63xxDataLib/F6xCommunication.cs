using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Net;
using MultiF63xxDataLib.DataSet;
using MultiF63xxDataLib.LocalizedStrings;

using Obsaro.F6.Protocol;
using Obsaro.Communications;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// One F6X instrument reached over one communication channel (a serial port or the network).
    /// It configures the instrument's sources and battery, switches them on and off, reads the
    /// instrument's identity and errors, and sets its IP address, key code and firmware.
    /// Progress goes to the caller's BackgroundWorker through the Constants.COMM_INST_* codes; the
    /// worker may be null, and then nothing is reported.
    /// </summary>
    public class F6xCommunication
    {
        #region Data

        /// <summary>
        /// Text sent with EchoTest when the channel is opened; at most 15 characters.
        /// </summary>
        private const string ECHO_DATA = "MultiF63xx";

        /// <summary>
        /// Base frequency of the front-panel configuration, in hertz.
        /// </summary>
        private const int BASE_FREQUENCY = 60;

        /// <summary>
        /// The IEC 61850-9-2LE order of the eight values of a sampled value stream (SVSrc codes).
        /// </summary>
        private static readonly string[] SV_STREAM_VALUES = { "IA", "IB", "IC", "IN", "VA", "VB", "VC", "VN" };

        /// <summary>
        /// Channel name and type for channels that have no configuration row.
        /// </summary>
        private string _ChannelName = string.Empty;
        private string _ChannelType = string.Empty;

        /// <summary>
        /// Open channel to the instrument, or null.
        /// </summary>
        private FChannel _FChannel;

        /// <summary>
        /// SV streams and the SV playback configuration given when the channel was created.
        /// </summary>
        private Configurations.StreamDetailDataTable _StreamDetails;
        private Configurations.SVPlaybackConfigDataTable _SVPlaybackConfig;

        /// <summary>
        /// Source names and front-panel status of the last source configuration.
        /// </summary>
        private F6MacSourcesAndStatusInfo _SourcesAndStatus = new F6MacSourcesAndStatusInfo();

        private InstStatusInfo _StatusInfo = new InstStatusInfo();
        private InstIdentifierInfo _InstrumentIdentifierInfo = new InstIdentifierInfo();

        #endregion

        #region Constructors

        /// <summary>
        /// Temporary channel; GetSetIPAddress takes the channel from the worker argument.
        /// </summary>
        public F6xCommunication()
        {
        }

        /// <summary>
        /// Channel of a configuration row, for identifier runs.
        /// </summary>
        public F6xCommunication(Configurations.InstrumentConfigurationRow row)
        {
            ConfigRow = row;
        }

        /// <summary>
        /// Channel of a configuration row, for source configuration.
        /// </summary>
        public F6xCommunication(Configurations.InstrumentConfigurationRow row,
                                Configurations.InstConfigDetailDataTable detailTable,
                                Configurations.StreamDetailDataTable streamTable,
                                Configurations.SVPlaybackConfigDataTable subscriptionConfigTable)
        {
            ConfigRow = row;
            SourceDetails = detailTable;
            _StreamDetails = streamTable;
            _SVPlaybackConfig = subscriptionConfigTable;
        }

        /// <summary>
        /// Channel of a configuration row, for battery configuration.
        /// </summary>
        public F6xCommunication(Configurations.InstrumentConfigurationRow row,
                                Configurations.BatteryAmplitudeRow batteryRow,
                                Configurations.StreamDetailDataTable streamTable,
                                Configurations.SVPlaybackConfigDataTable subscriptionConfigTable)
        {
            ConfigRow = row;
            BatteryRow = batteryRow;
            _StreamDetails = streamTable;
            _SVPlaybackConfig = subscriptionConfigTable;
        }

        /// <summary>
        /// Channel found by discovery; it has no configuration row.
        /// </summary>
        public F6xCommunication(int unitNumber, string channelName, EChannelType eChannelType)
        {
            _ChannelName = channelName;
            _ChannelType = EnumHelper<EChannelType>.GetName(eChannelType);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets the configuration row; null for discovery and temporary channels.
        /// </summary>
        public Configurations.InstrumentConfigurationRow ConfigRow { get; set; }

        /// <summary>
        /// Gets/Sets the source detail rows of the configuration.
        /// </summary>
        public Configurations.InstConfigDetailDataTable SourceDetails { get; set; }

        /// <summary>
        /// Gets/Sets the battery amplitude row of the configuration.
        /// </summary>
        public Configurations.BatteryAmplitudeRow BatteryRow { get; set; }

        /// <summary>
        /// Gets the channel, source and battery status.
        /// </summary>
        public InstStatusInfo StatusInfo
        {
            get { return _StatusInfo; }
        }

        /// <summary>
        /// Gets the identity read from the instrument.
        /// </summary>
        public InstIdentifierInfo InstrumentIdentifierInfo
        {
            get { return _InstrumentIdentifierInfo; }
        }

        /// <summary>
        /// Gets the channel name: a serial port or an IP address.
        /// </summary>
        public string ChannelName
        {
            get
            {
                if (ConfigRow != null)
                {
                    return ConfigRow.ChannelName;
                }
                return _ChannelName;
            }
        }

        /// <summary>
        /// Channel type text of the row, or the one given to the channel.
        /// </summary>
        private string ChannelType
        {
            get
            {
                if (ConfigRow != null)
                {
                    return ConfigRow.ChannelType;
                }
                return _ChannelType;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Resets the status to closed, with the sources and battery off and unset, and clears the
        /// identity.
        /// </summary>
        public void InitializeStatus()
        {
            _StatusInfo = new InstStatusInfo();
            _InstrumentIdentifierInfo = new InstIdentifierInfo();
        }

        /// <summary>
        /// Carries out the operation named by the InstSetupInfo in the worker argument on this
        /// channel: configure the sources or the battery, deactivate them, or read the identity.
        /// </summary>
        public void SetChannelConfigaration(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            InstSetupInfo info = workerArgs.Argument as InstSetupInfo;
            if (info == null)
            {
                return;
            }

            if (info.EnumOperationType == EOperationType.ConfigureInstrument)
            {
                if (info.EnumSourceType == ESourceType.Source)
                {
                    ConfigureSources(worker);
                }
                else if (info.EnumSourceType == ESourceType.Battery)
                {
                    ConfigureBattery(worker);
                }
            }
            else if (info.EnumOperationType == EOperationType.DeActivateInstrument)
            {
                if (!OpenCommunicationChannel(worker))
                {
                    return;
                }

                if (info.EnumSourceType == ESourceType.Source)
                {
                    SetF63xxSourcesOff(worker);
                }
                else if (info.EnumSourceType == ESourceType.Battery)
                {
                    SetBatteryVoltage(worker, false);
                }
            }
            else if (info.EnumOperationType == EOperationType.FillInstrumentIdentifier
                || info.EnumOperationType == EOperationType.InstrumentDiscovery)
            {
                // The identity is all these runs need, so the channel is closed at once.
                if (OpenCommunicationChannel(worker))
                {
                    FillInstrumentIdentifier(worker);
                    CloseF63xxCommunicationChannel(true);
                }
            }
        }

        /// <summary>
        /// Turns on the outputs of a channel whose sources were configured in this run: each
        /// source as its detail row's SrcOnOff says, then the system output. Other runs do nothing.
        /// </summary>
        public void SetChannelSourcesOn(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            InstSetupInfo info = workerArgs.Argument as InstSetupInfo;
            if (info == null
                || info.EnumOperationType != EOperationType.ConfigureInstrument
                || info.EnumSourceType != ESourceType.Source
                || !IsChannelOpen()
                || SourceDetails == null)
            {
                return;
            }

            try
            {
                for (int i = 0; i < SourceDetails.Count; i++)
                {
                    int nSrcIndex = _SourcesAndStatus.GetSourceIndex(i);
                    if (nSrcIndex < 0)
                    {
                        continue;
                    }

                    FrontPanelSourceOnOff sourceOnOff = new FrontPanelSourceOnOff();
                    sourceOnOff.SourceIndex = (short)nSrcIndex;
                    sourceOnOff.TurnOn = SourceDetails[i].SrcOnOff;
                    sourceOnOff.Execute(_FChannel);
                    _SourcesAndStatus.FrontPanelSourceStatusInfo.AddStatus(nSrcIndex, sourceOnOff.SourceStatus);
                }

                FrontPanelSystemOutputOnOff outputOnOff = new FrontPanelSystemOutputOnOff();
                outputOnOff.TurnOn = true;
                outputOnOff.Execute(_FChannel);

                _StatusInfo.EnumChannelSourceStatus = EStatus.On;
                _StatusInfo.IsSourceSet = true;
                ReportStatus(worker, SR.MsgResetSourcesCompleted);
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgSourceError, ChannelName, ex.Message));
                _StatusInfo.EnumChannelSourceStatus = EStatus.Error;
                CloseF63xxCommunicationChannel(true);
            }
        }

        /// <summary>
        /// Turns the instrument's output off.
        /// </summary>
        public void SetF63xxSourcesOff(BackgroundWorker worker)
        {
            if (!IsChannelOpen())
            {
                return;
            }

            try
            {
                ReportStatus(worker, SR.MsgSetSourcesOff);
                FrontPanelSystemOutputOnOff outputOnOff = new FrontPanelSystemOutputOnOff();
                outputOnOff.TurnOn = false;
                outputOnOff.Execute(_FChannel);

                _StatusInfo.EnumChannelSourceStatus = EStatus.Off;
                _StatusInfo.IsSourceSet = false;
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgSourceError, ChannelName, ex.Message));
                _StatusInfo.EnumChannelSourceStatus = EStatus.Error;
            }
        }

        /// <summary>
        /// Turns the battery on at the BatteryRow amplitude (the variable amplitude when it is
        /// selected, otherwise the preset), or off.
        /// </summary>
        public void SetBatteryVoltage(BackgroundWorker worker, bool bOn)
        {
            if (!IsChannelOpen())
            {
                return;
            }

            int nAmplitude = 0;
            try
            {
                if (bOn)
                {
                    if (BatteryRow == null)
                    {
                        ReportStatus(worker, SR.MsgNoBatteryForInstrumentData);
                        return;
                    }

                    nAmplitude = BatteryRow.SelectVariableAmplitude ? BatteryRow.Amplitude : BatteryRow.PreSetAmplitude;
                    if (nAmplitude == 0)
                    {
                        ReportStatus(worker, SR.MsgBatteryAmplitudeIsZero);
                        return;
                    }

                    if (BatteryRow.SelectVariableAmplitude)
                    {
                        // The variable amplitude goes with a front-panel configuration that
                        // names no sources, so the source configuration stays as it is.
                        FrontPanelConfiguration fpConfiguration = new FrontPanelConfiguration();
                        fpConfiguration.BaseFrequency = BASE_FREQUENCY;
                        fpConfiguration.RequestBatteryAmplitude = (ushort)nAmplitude;
                        fpConfiguration.RequestBatteryOn = true;
                        fpConfiguration.Execute(_FChannel);
                    }
                    else
                    {
                        FrontPanelBatteryOnOff batteryOnOff = new FrontPanelBatteryOnOff();
                        batteryOnOff.TurnOn = true;
                        batteryOnOff.SetBatteryAmplitude = GetPresetBatteryAmplitude(nAmplitude);
                        batteryOnOff.Execute(_FChannel);
                    }
                }
                else
                {
                    FrontPanelBatteryOnOff batteryOnOff = new FrontPanelBatteryOnOff();
                    batteryOnOff.TurnOn = false;
                    batteryOnOff.Execute(_FChannel);
                }

                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgBatterySetCommand, nAmplitude));
                _StatusInfo.EnumChannelBatteryStatus = bOn ? EStatus.On : EStatus.Off;
                _StatusInfo.IsBatterySet = bOn;
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrorBatterySet, ex.Message));
                _StatusInfo.EnumChannelBatteryStatus = EStatus.Error;
            }
        }

        /// <summary>
        /// Closes the channel; with bRelease the channel object is dropped too, so the next open
        /// starts afresh.
        /// </summary>
        public void CloseF63xxCommunicationChannel(bool bRelease)
        {
            if (_FChannel != null)
            {
                _FChannel.Close();
                if (bRelease)
                {
                    _FChannel = null;
                }
            }
            _StatusInfo.EnumChannelOpenStatus = EChannelOpenStatus.Closed;
        }

        /// <summary>
        /// Reads the instrument's system and source errors, reports each one and clears them.
        /// Returns true when the instrument reported an error or could not be asked.
        /// </summary>
        public bool GetInstrumentErrorMessages(BackgroundWorker worker)
        {
            if (!IsChannelOpen())
            {
                return false;
            }

            bool bError = false;
            try
            {
                GetSystemErrors systemErrors = new GetSystemErrors();
                systemErrors.Execute(_FChannel);

                ulong ulMask = (ulong)systemErrors.SystemErrorMask;
                for (int nBit = 0; nBit < 64; nBit++)
                {
                    if ((ulMask & (1UL << nBit)) != 0)
                    {
                        ReportStatus(worker, GetSystemErrorText(nBit));
                        bError = true;
                    }
                }

                if (systemErrors.SourceErrors != null)
                {
                    foreach (PtSrcError sourceError in systemErrors.SourceErrors)
                    {
                        if (sourceError.SourceErrorMask != 0)
                        {
                            ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgSourceError, sourceError.FrontPanelLabel,
                                string.Format("0x{0:X4}", sourceError.SourceErrorMask)));
                            bError = true;
                        }
                    }
                }

                if (bError)
                {
                    ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgInstrumentError, ChannelName,
                        string.Format("0x{0:X16}", ulMask)));
                    new ClearSystemErrors().Execute(_FChannel);
                }
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgInstrumentStatusCheckError, ex.Message));
                bError = true;
            }

            return bError;
        }

        /// <summary>
        /// Gets or sets the IP address or key code, or verifies or programs the firmware, of the
        /// instrument named in the InstSetupInfo of the worker argument. Values read are written
        /// into that InstSetupInfo and sent back with COMM_INST_FEEDBACK.
        /// </summary>
        public void GetSetIPAddress(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            InstSetupInfo info = workerArgs.Argument as InstSetupInfo;
            if (info == null)
            {
                return;
            }

            _ChannelName = info.ChannelName;
            _ChannelType = info.ChannelType;

            if (!OpenCommunicationChannel(worker))
            {
                return;
            }

            try
            {
                if (info.EnumOperationType == EOperationType.Get_IP_Address)
                {
                    try
                    {
                        ReadInstrumentAddress(info);
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgIPGet, info.IPAddressString));
                        ReportFeedback(worker, info);
                    }
                    catch (Exception ex)
                    {
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrIPGet, ex.Message));
                    }
                }
                else if (info.EnumOperationType == EOperationType.Set_IP_Address)
                {
                    try
                    {
                        SetInstrumentIPAddress setAddress = new SetInstrumentIPAddress();
                        setAddress.Address = IPAddress.Parse(info.IPAddressString);
                        setAddress.NetMask = IPAddress.Parse(info.NetMask);
                        setAddress.Gateway = IPAddress.Parse(info.GatewayAddressString);
                        setAddress.Execute(_FChannel);
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgIPSet, info.IPAddressString));
                        ReportFeedback(worker, info);
                    }
                    catch (Exception ex)
                    {
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrIPSet, ex.Message));
                    }
                }
                else if (info.EnumOperationType == EOperationType.Get_KeyCode)
                {
                    try
                    {
                        GetKeyCode getKeyCode = new GetKeyCode();
                        getKeyCode.Execute(_FChannel);
                        info.KeyCode = getKeyCode.KeyCode;
                        ReadInstrumentAddress(info);
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgKeyCodeGet, info.KeyCode));
                        ReportFeedback(worker, info);
                    }
                    catch (Exception ex)
                    {
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrKeyCodeGet, ex.Message));
                    }
                }
                else if (info.EnumOperationType == EOperationType.Update_KeyCode)
                {
                    try
                    {
                        SetKeyCode setKeyCode = new SetKeyCode();
                        setKeyCode.KeyCode = info.KeyCode;
                        setKeyCode.Execute(_FChannel);
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgKeyCodeSet, info.KeyCode));
                    }
                    catch (Exception ex)
                    {
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrKeyCodeSet, ex.Message));
                    }
                }
                else if (info.EnumOperationType == EOperationType.FlashVerify
                    || info.EnumOperationType == EOperationType.FlashProgram)
                {
                    bool bVerifyOnly = (info.EnumOperationType == EOperationType.FlashVerify);
                    new FlashLoaderProgram(_FChannel, info.FlashPackage, bVerifyOnly).UploadFirmware(worker, workerArgs);
                }
            }
            finally
            {
                CloseF63xxCommunicationChannel(true);
            }
        }

        #endregion

        #region Private methods: channel and identity

        /// <summary>
        /// True when the channel is open.
        /// </summary>
        private bool IsChannelOpen()
        {
            return _FChannel != null && _StatusInfo.EnumChannelOpenStatus == EChannelOpenStatus.Open;
        }

        /// <summary>
        /// Opens the channel named by ChannelName and ChannelType, unless it is open already, and
        /// checks with an echo that an instrument answers. A failure is reported and leaves the
        /// channel closed.
        /// </summary>
        private bool OpenCommunicationChannel(BackgroundWorker worker)
        {
            if (IsChannelOpen())
            {
                return true;
            }

            ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgOpenCommunication, ChannelName));
            try
            {
                if (IsSerialChannel(ChannelType))
                {
                    _FChannel = new FChannelSerial(ChannelName);
                }
                else
                {
                    _FChannel = new FChannelNetwork(ChannelName);
                }
                _FChannel.Open();

                EchoTest echo = new EchoTest();
                echo.EchoData = ECHO_DATA;
                echo.Execute(_FChannel);

                _StatusInfo.EnumChannelOpenStatus = EChannelOpenStatus.Open;
                return true;
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrOpenCommunication, ChannelName, ex.Message));
                CloseF63xxCommunicationChannel(true);
                return false;
            }
        }

        /// <summary>
        /// True when the channel type text names the serial channel: any EChannelType name, in any
        /// case. Everything else is the network channel.
        /// </summary>
        private static bool IsSerialChannel(string sChannelType)
        {
            EChannelType eChannelType;
            if (!string.IsNullOrEmpty(sChannelType)
                && Enum.TryParse(sChannelType.Trim(), true, out eChannelType))
            {
                return eChannelType == EChannelType.Serial;
            }
            return false;
        }

        /// <summary>
        /// Reads the instrument's model, enhanced rating, CPU id, firmware version and options into
        /// InstrumentIdentifierInfo.
        /// </summary>
        private bool FillInstrumentIdentifier(BackgroundWorker worker)
        {
            ReportStatus(worker, SR.MsgCheckingInstrumentDetails);
            try
            {
                ReadHardwarePresent hardware = new ReadHardwarePresent();
                hardware.Execute(_FChannel);

                _InstrumentIdentifierInfo.InstER = hardware.HasCapability(EHardwareOptions.F6351);
                _InstrumentIdentifierInfo.IsSvSubscriptionAvailable = hardware.HasCapability(EHardwareOptions.F6885);
                _InstrumentIdentifierInfo.IsVariableBatteryAvailable = hardware.HasCapability(EHardwareOptions.F6825);
                _InstrumentIdentifierInfo.InstType = Helpers.GetF6MacInstrumentType(hardware.ModelID, _InstrumentIdentifierInfo.InstER);
                _InstrumentIdentifierInfo.InstCpuId = hardware.CPUID.ToString(CultureInfo.InvariantCulture);
                _InstrumentIdentifierInfo.InstFwVersion = hardware.FirmwareVersionString;

                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgGetInstrumentType, _InstrumentIdentifierInfo.InstType));
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgGetCpuId, _InstrumentIdentifierInfo.InstCpuId));
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgGetFwDetail, _InstrumentIdentifierInfo.InstFwVersion));
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgGetInstrumentOption, hardware.Capability, ChannelName));
                return true;
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrGetInstrumentType, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Opens the channel and reads the identity, then checks that the instrument is of the
        /// configured type. On any failure the channel is closed and false is returned.
        /// </summary>
        private bool OpenAndCheckInstrument(BackgroundWorker worker)
        {
            if (!OpenCommunicationChannel(worker))
            {
                return false;
            }

            if (!FillInstrumentIdentifier(worker))
            {
                CloseF63xxCommunicationChannel(true);
                return false;
            }

            string sExpected = ConfigRow.InstrumentType;
            string sFound = _InstrumentIdentifierInfo.InstType;
            if (!string.Equals(sExpected, sFound, StringComparison.OrdinalIgnoreCase))
            {
                ReportStatus(worker, SR.MsgErrWrongInstrumentType(ConfigRow.RowNumber, ChannelName, sFound));
                // Same model, other rating: say which way the rating differs.
                if (string.Equals(sExpected.TrimEnd('e', 'E'), sFound.TrimEnd('e', 'E'), StringComparison.OrdinalIgnoreCase))
                {
                    ReportStatus(worker, _InstrumentIdentifierInfo.InstER ? SR.MsgInstEnhRInputNonEnhR : SR.MsgInstNonEnhRInputEnhR);
                }
                CloseF63xxCommunicationChannel(true);
                return false;
            }
            return true;
        }

        #endregion

        #region Private methods: configuration

        /// <summary>
        /// Configures the sources of the row: basic configuration with the source names,
        /// front-panel configuration, each source's range, and the SV subscription when the row
        /// plays back SV streams. A failure marks the source status Error and closes the channel.
        /// </summary>
        private void ConfigureSources(BackgroundWorker worker)
        {
            if (!OpenAndCheckInstrument(worker))
            {
                _StatusInfo.EnumChannelSourceStatus = EStatus.Error;
                return;
            }

            bool bConfigured = SetBasicConfiguration(worker)
                && SetFrontPanelConfiguration(worker)
                && SetSourceRanges(worker)
                && SetSVSubscription(worker);

            if (bConfigured)
            {
                ReportStatus(worker, SR.MsgCompletedConfiguration);
            }
            else
            {
                _StatusInfo.EnumChannelSourceStatus = EStatus.Error;
                CloseF63xxCommunicationChannel(true);
            }
        }

        /// <summary>
        /// Configures the battery of the row and turns it on.
        /// </summary>
        private void ConfigureBattery(BackgroundWorker worker)
        {
            if (!OpenAndCheckInstrument(worker))
            {
                _StatusInfo.EnumChannelBatteryStatus = EStatus.Error;
                return;
            }

            SetBatteryVoltage(worker, true);
        }

        /// <summary>
        /// Source names of the detail rows: entry i is row i's name, or empty; always 12 entries.
        /// </summary>
        private string[] GetDetailSourceNames()
        {
            string[] arSourceNames = new string[Constants.FP_F6X_MAX_SOURCES];
            for (int i = 0; i < arSourceNames.Length; i++)
            {
                arSourceNames[i] = string.Empty;
                if (SourceDetails != null && i < SourceDetails.Count && !string.IsNullOrEmpty(SourceDetails[i].SourceName))
                {
                    arSourceNames[i] = SourceDetails[i].SourceName;
                }
            }
            return arSourceNames;
        }

        /// <summary>
        /// Sends the extended basic configuration with the source names and the enhanced rating of
        /// the row, and keeps the names with their row index.
        /// </summary>
        private bool SetBasicConfiguration(BackgroundWorker worker)
        {
            string[] arSourceNames = GetDetailSourceNames();
            string[] arSrcNameUIIdx = new string[arSourceNames.Length];
            for (int i = 0; i < arSourceNames.Length; i++)
            {
                arSrcNameUIIdx[i] = string.IsNullOrEmpty(arSourceNames[i]) ? string.Empty : i.ToString(CultureInfo.InvariantCulture);
            }

            _SourcesAndStatus = new F6MacSourcesAndStatusInfo();
            _SourcesAndStatus.SourceDataInfo = Helpers.CreateSourceNamesAndindex(arSrcNameUIIdx, arSourceNames);
            _SourcesAndStatus.NumberOfSources = _SourcesAndStatus.GetUniqueSourcenames().Length;

            try
            {
                ProtestExtendedBasicConfiguration basicConfiguration = new ProtestExtendedBasicConfiguration(arSourceNames.Length);
                basicConfiguration.SourceNames = arSourceNames;
                basicConfiguration.UseEnhancedRatingsIfAvailable = (byte)(Helpers.IsEnhancedInstrument(ConfigRow.InstrumentType) ? 1 : 0);
                basicConfiguration.SlaveSourceMask = _SourcesAndStatus.SlaveSourceMask;
                basicConfiguration.Execute(_FChannel);

                if (!basicConfiguration.ConfigurationValid)
                {
                    ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrorConfigInst, ChannelName));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrExtBasicConfig, ex.GetType().Name, ChannelName, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Sends the front-panel configuration: filler entries first where the layout needs them,
        /// then one source per detail row in the lowest range of its range table. Keeps the
        /// returned source status.
        /// </summary>
        private bool SetFrontPanelConfiguration(BackgroundWorker worker)
        {
            ReportStatus(worker, SR.MsgFPConfig);
            try
            {
                FrontPanelConfiguration fpConfiguration = new FrontPanelConfiguration();
                fpConfiguration.SourceNames = GetDetailSourceNames();
                fpConfiguration.BaseFrequency = BASE_FREQUENCY;
                fpConfiguration.RequestEnhancedRatings = Helpers.IsEnhancedInstrument(ConfigRow.InstrumentType);

                int nFillerRows = Helpers.GetFillerRows(ConfigRow.InstrumentType, ConfigRow.Sources);
                for (int i = 0; i < nFillerRows; i++)
                {
                    FpSrcCfg filler = new FpSrcCfg();
                    filler.FrontPanelLabel = string.Empty;
                    fpConfiguration.SourceConfigurations.Add(filler);
                }

                for (int i = 0; i < SourceDetails.Count; i++)
                {
                    FpSrcCfg sourceCfg = new FpSrcCfg();
                    sourceCfg.FrontPanelLabel = SourceDetails[i].SourceName ?? string.Empty;
                    sourceCfg.Frequency = BASE_FREQUENCY;
                    sourceCfg.Range = (int)Math.Round(GetLowestRange(SourceDetails[i].RangeSource) * 1000000);
                    fpConfiguration.SourceConfigurations.Add(sourceCfg);
                }

                fpConfiguration.Execute(_FChannel);

                _SourcesAndStatus.CreateFrontPanelStatusInfo(fpConfiguration.SourceStatus, fpConfiguration.SourceConfigurations,
                    ConfigRow.InstrumentType, ConfigRow.Sources);
                return true;
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgFPConfigError, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Steps each used source from its present range to its detail row's range, up or down as
        /// often as the row's range table says, and checks the range the instrument reports.
        /// </summary>
        private bool SetSourceRanges(BackgroundWorker worker)
        {
            for (int i = 0; i < SourceDetails.Count; i++)
            {
                Configurations.InstConfigDetailRow detailRow = SourceDetails[i];
                int nSrcIndex = _SourcesAndStatus.GetSourceIndex(i);
                if (nSrcIndex < 0 || string.IsNullOrEmpty(detailRow.SrcRange))
                {
                    continue;
                }

                string sLabel = Helpers.GetFpSourceLabel(_SourcesAndStatus.FrontPanelSourceStatusInfo, nSrcIndex);
                ValueLookupDataTable rangeTable = GetRangeTable(detailRow.RangeSource);
                if (rangeTable == null)
                {
                    ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrRangeDirection, detailRow.RangeSource, detailRow.SrcRange));
                    return false;
                }

                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgSourceConfiguration, sLabel, detailRow.SrcRange));
                try
                {
                    double dNewRange = VoltageCurrentConstants.GetVoltageCurrentValue(detailRow.SrcRange) * 1000000;
                    EDirection eDirection;
                    int nTimes;
                    rangeTable.GetDirectionAndTimes(_SourcesAndStatus.GetSourceRange(nSrcIndex), dNewRange, out eDirection, out nTimes);

                    for (int n = 0; n < nTimes; n++)
                    {
                        FrontPanelSourceRangeUpDown rangeUpDown = new FrontPanelSourceRangeUpDown();
                        rangeUpDown.SourceIndex = (short)nSrcIndex;
                        rangeUpDown.UpButton = (eDirection == EDirection.Direction_Up);
                        rangeUpDown.Execute(_FChannel);
                        _SourcesAndStatus.FrontPanelSourceStatusInfo.AddStatus(nSrcIndex, rangeUpDown.SourceStatus);
                    }

                    if (Math.Abs(_SourcesAndStatus.GetSourceRange(nSrcIndex) - dNewRange) >= 1)
                    {
                        ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgInstrumentSourceRangeError, sLabel));
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrSrcRangeGet, sLabel, ex.Message));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Range lookup table named by a detail row's RangeSource, or null when there is none.
        /// </summary>
        private static ValueLookupDataTable GetRangeTable(string sRangeSource)
        {
            if (string.IsNullOrEmpty(sRangeSource))
            {
                return null;
            }

            Type rangeTableType = typeof(ValueLookupDataTable).Assembly.GetType(typeof(ValueLookupDataTable).Namespace + "." + sRangeSource);
            if (rangeTableType == null || !typeof(ValueLookupDataTable).IsAssignableFrom(rangeTableType))
            {
                return null;
            }
            return (ValueLookupDataTable)Activator.CreateInstance(rangeTableType);
        }

        /// <summary>
        /// Lowest value of a range table, the range a source starts in; 0 without a table.
        /// </summary>
        private static double GetLowestRange(string sRangeSource)
        {
            ValueLookupDataTable rangeTable = GetRangeTable(sRangeSource);
            double dLowest = 0;
            if (rangeTable != null)
            {
                dLowest = double.MaxValue;
                foreach (DataRow row in rangeTable.Rows)
                {
                    dLowest = Math.Min(dLowest, VoltageCurrentConstants.GetVoltageCurrentValue(row["CodeId"].ToString()));
                }
            }
            return dLowest;
        }

        /// <summary>
        /// When the row plays back SV streams: maps each source to its stream value and configures
        /// each stream. Rows without playback need nothing.
        /// </summary>
        private bool SetSVSubscription(BackgroundWorker worker)
        {
            if (!ConfigRow.PlaybackMode)
            {
                return true;
            }

            if (!_InstrumentIdentifierInfo.IsSvSubscriptionAvailable)
            {
                ReportStatus(worker, SR.MsgSVSubscriptionNotPossible);
                return false;
            }

            ReportStatus(worker, SR.MsgSVSubscriptionConfig);
            try
            {
                int nDelay = Constants.DEFAULT_SUBSCRIPTION_DELAY;
                int nLostPacketTolerance = Constants.DEFAULT_LOST_PACKET_TOLERANCE;
                if (_SVPlaybackConfig != null && _SVPlaybackConfig.Rows.Count > 0)
                {
                    Configurations.SVPlaybackConfigRow playbackRow = (Configurations.SVPlaybackConfigRow)_SVPlaybackConfig.Rows[0];
                    nDelay = playbackRow.Delay;
                    nLostPacketTolerance = playbackRow.LostPacketTolerance;
                }

                SVSubscriptionConfigure subscription = new SVSubscriptionConfigure();
                subscription.SamplesToDelay = (uint)(nDelay * Constants.DEFAULT_SAMPLES_PER_SECOND / 1000);
                subscription.PacketLossTolerance = (uint)nLostPacketTolerance;
                for (int i = 0; i < SourceDetails.Count && i < subscription.SourceMap.Length; i++)
                {
                    Configurations.InstConfigDetailRow detailRow = SourceDetails[i];
                    int nStream;
                    int nIndex = Array.IndexOf(SV_STREAM_VALUES, detailRow.SVSrc);
                    if (!string.IsNullOrEmpty(detailRow.SourceName) && nIndex >= 0
                        && int.TryParse(detailRow.StreamRowNumberStr, out nStream))
                    {
                        subscription.SourceMap[i].Stream = (uint)nStream;
                        subscription.SourceMap[i].Index = (uint)nIndex;
                    }
                }
                subscription.Execute(_FChannel);
            }
            catch (Exception ex)
            {
                ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrSVSubscriptionConfig, ex.Message));
                return false;
            }

            if (_StreamDetails == null)
            {
                return true;
            }

            foreach (Configurations.StreamDetailRow streamRow in _StreamDetails)
            {
                if (string.IsNullOrEmpty(streamRow.SampleValueId))
                {
                    continue;
                }

                try
                {
                    SVSubscriptionStream stream = new SVSubscriptionStream();
                    stream.StreamNumber = (ushort)streamRow.RowNumber;
                    stream.VoltScalePrimary = streamRow.IsVoltPrimaryNull() ? 0 : (uint)streamRow.VoltPrimary;
                    stream.VoltScaleSecondary = streamRow.IsVoltSecondaryNull() ? 0 : (uint)streamRow.VoltSecondary;
                    stream.CurrentScalePrimary = streamRow.IsCurrentPrimaryNull() ? 0 : (uint)streamRow.CurrentPrimary;
                    stream.CurrentScaleSecondary = streamRow.IsCurrentSecondaryNull() ? 0 : (uint)streamRow.CurrentSecondary;
                    stream.SvId = streamRow.SampleValueId;
                    stream.SvIdLength = (ushort)streamRow.SampleValueId.Length;
                    // SV multicast addresses are 01-0C-CD-04-xx-xx; the row holds the last two bytes.
                    stream.SvMAC = new byte[] { 0x01, 0x0C, 0xCD, 0x04,
                        streamRow.IsMACByte5Null() ? (byte)0 : byte.Parse(streamRow.MACByte5, NumberStyles.HexNumber),
                        streamRow.IsMACByte6Null() ? (byte)0 : byte.Parse(streamRow.MACByte6, NumberStyles.HexNumber) };
                    stream.Execute(_FChannel);
                    ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgSVSubscriptionStream, streamRow.SampleValueId));
                }
                catch (Exception ex)
                {
                    ReportStatus(worker, Helpers.BuildFormattedString(SR.MsgErrSVSubscriptionStream, ex.Message));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Battery preset for a Battery_Table amplitude (0, 48, 125 or 250 volts).
        /// </summary>
        private static EBatteryAmplitude GetPresetBatteryAmplitude(int nAmplitude)
        {
            switch (nAmplitude)
            {
                case 48:
                    return EBatteryAmplitude.Battery_48;
                case 125:
                    return EBatteryAmplitude.Battery_125;
                case 250:
                    return EBatteryAmplitude.Battery_250;
                default:
                    return EBatteryAmplitude.Battery_0;
            }
        }

        #endregion

        #region Private methods: reports

        /// <summary>
        /// Text of one system error bit: bits 0-31 are F6X800 errors, bits 32-63 F6X900 errors.
        /// </summary>
        private static string GetSystemErrorText(int nBit)
        {
            string[] arLoErrors =
            {
                SR.MsgSystemLoOvertemp1, SR.MsgSystemLoOvertemp2, SR.MsgSystemLoOvertemp3,
                SR.MsgSystemLoOvertemp4, SR.MsgSystemLoOvertemp5, SR.MsgSystemLoOvertemp6,
                SR.MsgSystemLo12VFail, SR.MsgSystemLoFanFlow, SR.MsgSystemLoHvHeartbeat,
                SR.MsgSystemLoOpenGround, SR.MsgSystemLoSrcDisabled, SR.MsgSystemLoWaveUnderrun,
                SR.MsgSystemLoLogicOut, SR.MsgSystemLoLostPPS, SR.MsgSystemLoModeError,
                SR.MsgSystemLoIMonitor, SR.MsgSystemLoVMonitor
            };
            string[] arHiErrors =
            {
                SR.MsgSystemHiNoF6800, SR.MsgSystemHiNoF6810, SR.MsgSystemHiNoF6812,
                SR.MsgSystemHiNoF6860, SR.MsgSystemHiNoF6909, SR.MsgSystemHiNoF6910,
                SR.MsgSystemHiNoAIM, SR.MsgSystemHiNoAnalogBrd, SR.MsgSystemHiNoDigitalBrd,
                SR.MsgSystemHiLRClip, SR.MsgSystemHiRev0Protocol, SR.MsgSystemHiTimerMissing
            };

            if (nBit < 32)
            {
                string sText = nBit < arLoErrors.Length ? arLoErrors[nBit] : SR.MsgErrCommDefault;
                return Helpers.BuildFormattedString(SR.MsgSystemLo, sText);
            }
            else
            {
                string sText = (nBit - 32) < arHiErrors.Length ? arHiErrors[nBit - 32] : SR.MsgErrCommDefault;
                return Helpers.BuildFormattedString(SR.MsgSystemHi, sText);
            }
        }

        /// <summary>
        /// Reports a message line through COMM_INST_STATUS; nothing without a worker.
        /// </summary>
        private static void ReportStatus(BackgroundWorker worker, string sMsg)
        {
            if (worker != null)
            {
                worker.ReportProgress(Constants.COMM_INST_STATUS, sMsg);
            }
        }

        /// <summary>
        /// Sends the InstSetupInfo back through COMM_INST_FEEDBACK; nothing without a worker.
        /// </summary>
        private static void ReportFeedback(BackgroundWorker worker, InstSetupInfo info)
        {
            if (worker != null)
            {
                worker.ReportProgress(Constants.COMM_INST_FEEDBACK, info);
            }
        }

        /// <summary>
        /// Reads the instrument's IP address, mask and gateway into info: the channel dialog writes
        /// them into its address boxes from every feedback.
        /// </summary>
        private void ReadInstrumentAddress(InstSetupInfo info)
        {
            GetInstrumentIPAddress getAddress = new GetInstrumentIPAddress();
            getAddress.Execute(_FChannel);
            info.IPAddressString = getAddress.Address.ToString();
            info.NetMask = getAddress.NetMask.ToString();
            info.GatewayAddressString = getAddress.Gateway.ToString();
        }

        #endregion
    }
}
