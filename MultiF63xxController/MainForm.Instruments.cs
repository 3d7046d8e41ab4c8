/*
 * Drives instrument setup from two grids: gdbgInstConfig holds one row per channel and
 * gdbgConfigDetails holds detail rows for the selected row, both backed by _configurationDs.
 * ExecuteInstrumentConfiguration chooses a path from _InstSetupInfo's operation type and source
 * type. On that path it validates rows, loads rows into _CommunicationManager as channels, freezes
 * both grids with BeginUpdate and passes _InstSetupInfo to the bWInstrument background worker. The
 * cancel path and DoInstrumentCompletionTasks end those updates and copy each channel's status
 * back into its configuration row. Status cells hold localized text from _StatusDataTable, which
 * the IsAny checks map back to EStatus values to set toggles, row removal and the polling timer.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Resources;
using System.Reflection;
using MultiF63xxDataLib;
using static MultiF63xxDataLib.DataSet.Configurations;
using MultiF63xxController.LocalizedStrings;
using log4net;

namespace MultiF63xxController
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decides whether a row of gdbgInstConfig now has enough data to commit the grid and call
        /// CheckForConfigDetailsData. F6 type, sources, transient and transient type are collected
        /// first. For the column being edited (colIndex), cellValue is used instead of the cell's
        /// Text. Example: sources "F6350_6LowI_6I" with transient "True" and an empty transient
        /// type commits nothing. Any other sources value with transient "False" commits.
        /// </summary>
        private void CheckIfDataComplete(int rowIndex, int colIndex, string cellValue)
        {
            string strF6Type = string.Empty;
            string strSources = string.Empty;
            string strTransient = string.Empty;
            string strTransientType = string.Empty;

            // Row 0 and any index above RowCount are ignored, so nothing is committed for them.
            if (rowIndex > 0 && rowIndex <= this.gdbgInstConfig.Model.RowCount)
            {
                // Each of the four blocks follows the same rule: the edited column takes
                // cellValue, and any other column takes its cell text. An empty cell leaves the
                // local string empty.
                if (colIndex != _colF6Type)
                {
                    if (!this.gdbgInstConfig[rowIndex, _colF6Type].Text.Equals(string.Empty))
                    {
                        strF6Type = this.gdbgInstConfig[rowIndex, _colF6Type].Text;
                    }
                }
                else
                {
                    strF6Type = cellValue;
                }
                if (colIndex != _colSources)
                {
                    if (!this.gdbgInstConfig[rowIndex, _colSources].Text.Equals(string.Empty))
                    {
                        strSources = this.gdbgInstConfig[rowIndex, _colSources].Text;
                    }
                }
                else
                {
                    strSources = cellValue;
                }
                if (colIndex != _colTransient)
                {
                    if (!this.gdbgInstConfig[rowIndex, _colTransient].Text.Equals(string.Empty))
                    {
                        strTransient = this.gdbgInstConfig[rowIndex, _colTransient].Text;
                    }
                }
                else
                {
                    strTransient = cellValue;
                }
                if (colIndex != _colTransientType)
                {
                    if (!this.gdbgInstConfig[rowIndex, _colTransientType].Text.Equals(string.Empty))
                    {
                        strTransientType = this.gdbgInstConfig[rowIndex, _colTransientType].Text;
                    }
                }
                else
                {
                    strTransientType = cellValue;
                }

                // Channel type and communication are always read from the cell text, even when
                // colIndex is one of those columns. Both must be non-empty, along with F6 type and
                // sources, before any commit happens.
                if (!this.gdbgInstConfig[rowIndex, _colChannelType].Text.Equals(string.Empty)
                    && !this.gdbgInstConfig[rowIndex, _colCommunication].Text.Equals(string.Empty)
                    && strF6Type.Length > 0
                    && strSources.Length > 0)
                {
                    // For any sources value other than this one, a non-empty transient value is
                    // enough. Transient type is not consulted.
                    if (strSources != "F6350_6LowI_6I")
                    {
                        if (strTransient.Length > 0)
                        {
                            this.gdbgInstConfig.CommitChanges();
                            CheckForConfigDetailsData();
                        }
                    }
                    else
                    {
                        if (strTransient.Length > 0)
                        {
                            // The comparison is exact and case-sensitive. Any other non-empty
                            // transient text, such as "False", commits without needing a transient
                            // type.
                            if (strTransient == "True")
                            {
                                if (strTransientType.Length > 0)
                                {
                                    this.gdbgInstConfig.CommitChanges();
                                    CheckForConfigDetailsData();
                                }
                            }
                            else
                            {
                                this.gdbgInstConfig.CommitChanges();
                                CheckForConfigDetailsData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies every row of gdbgConfigDetails into the dataset through
        /// SaveConfigurationDetailRows, passing the grid row index as the detail row number.
        /// Nothing is written when configRow is null or fails ValidateRowForSource, which shows its
        /// own message boxes. Any exception is shown as ex.ToString() in a message box instead of
        /// propagating.
        /// </summary>
        private void WriteDetailsToDataSet(InstrumentConfigurationRow configRow)
        {
            try
            {
                if (configRow != null)
                {
                    if(ValidateRowForSource(configRow))
                    {
                        int rowCount = this.gdbgConfigDetails.Model.RowCount;
                        string strSrc = string.Empty;
                        string strRangesOrTargetSens = string.Empty;
                        bool bOnOff = false;
                        string strRangeSource = string.Empty;
                        string strSVID = string.Empty;
                        string strSVSource = string.Empty;
                        string strSVStreamNumber = string.Empty;

                        // Grid rows are 1-based here. Row 1 is saved as detail row 1, and so on up
                        // to RowCount.
                        for (int i = 1; i <= rowCount; i++)
                        {
                            // Per-row values are reset so nothing carries over from the previous
                            // row. strSVID and strSVSource are not reset here, but they are
                            // overwritten from the grid on every pass.
                            strSrc = string.Empty;
                            strRangesOrTargetSens = string.Empty;
                            bOnOff = false;
                            strRangeSource = string.Empty;
                            strSVStreamNumber = string.Empty;

                            strRangesOrTargetSens = this.gdbgConfigDetails[i, _colDetailRanges].Text;
                            // An empty On/Off cell counts as false. Non-empty text goes through
                            // Convert.ToBoolean, which throws FormatException for anything that
                            // does not parse as true or false. That exception ends the whole loop.
                            if (!this.gdbgConfigDetails[i, _colDetailOnOff].Text.Equals(string.Empty))
                            {
                                bOnOff = Convert.ToBoolean(this.gdbgConfigDetails[i, _colDetailOnOff].Text);
                            }

                            strSrc = this.gdbgConfigDetails[i, _colDetailSrc].Text;
                            strRangeSource = this.gdbgConfigDetails[i, _colDetailRangeSource].Text;

                            strSVID = this.gdbgConfigDetails[i, _colDetailSVID].Text;
                            strSVSource = this.gdbgConfigDetails[i, _colDetailSVSrc].Text;

                            // A stream number is looked up only for a non-empty SV ID. If the
                            // lookup returns zero or less, strSVStreamNumber stays empty.
                            if (!string.IsNullOrEmpty(strSVID))
                            {
                                int svStreamNum = this._configurationDs.GetStreamRowNumber(configRow, strSVID);
                                if (svStreamNum > 0)
                                {
                                    strSVStreamNumber = svStreamNum.ToString();
                                }
                            }
                            else
                            {
                                strSVStreamNumber = string.Empty;
                            }

                            // Each call writes one detail row for configRow. Rows saved in earlier
                            // iterations stay saved if a later row throws.
                            this._configurationDs.SaveConfigurationDetailRows(configRow, i, strRangesOrTargetSens, bOnOff, strSrc, strRangeSource, strSVID, strSVSource, strSVStreamNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached on any exception from the loop. Later grid rows are then not written,
                // and the method returns normally.
                MessageBox.Show(ex.ToString()); 
            }
        }

        /// <summary>
        /// Empties the dataset while both grids have painting and data binding suspended. The grids
        /// therefore do not react to the dataset while ClearDataSet runs. Resumption is done in
        /// exact reverse order of suspension, so each BeginUpdate and SuspendBinding is paired with
        /// its own EndUpdate and ResumeBinding.
        /// </summary>
        private void ClearExistingDataInDataSet()
        {
            this.gdbgInstConfig.BeginUpdate();
            this.gdbgInstConfig.Binder.SuspendBinding();
            this.gdbgConfigDetails.BeginUpdate();
            this.gdbgConfigDetails.Binder.SuspendBinding();
            this._configurationDs.ClearDataSet();
            this.gdbgConfigDetails.Binder.ResumeBinding();
            this.gdbgConfigDetails.EndUpdate();
            this.gdbgInstConfig.Binder.ResumeBinding();
            this.gdbgInstConfig.EndUpdate();
        }

        /// <summary>
        /// Creates _CommunicationManager on first use, marks every source or battery as unset, then
        /// adds channels for the chosen source type. It returns false without touching any channel
        /// when EnumSourceType is neither Source nor Battery, for example Any. Otherwise it returns
        /// whatever the configure step reports.
        /// </summary>
        private bool ConfigureInstruments()
        {
            bool bConfigCheck = false;

            if (this._CommunicationManager == null)
            {
                this._CommunicationManager = new CommunicationManager();
            }
            if (_InstSetupInfo.EnumSourceType == ESourceType.Source)
            {
                this._CommunicationManager.SetAllSourcesAsUnset();
                bConfigCheck = this.ConfigureSources();
            }
            else if (_InstSetupInfo.EnumSourceType == ESourceType.Battery)
            {
                this._CommunicationManager.SetAllBatteriesAsUnset();
                bConfigCheck = this.ConfigureBattery();
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Adds or updates one channel for each row whose Enable flag is set. Each call passes the
        /// row's detail rows, its stream details and the shared SVPlaybackConfig table. It returns
        /// true when at least one row is enabled. Rows are not validated here;
        /// ExecuteInstrumentConfiguration calls ValidateInstruments first.
        /// </summary>
        private bool ConfigureSources()
        {
            bool bConfigCheck = false;

            foreach (InstrumentConfigurationRow row in this._configurationDs.InstrumentConfigurationDataTable)
            {
                if (row != null)
                {
                    if (row.Enable)
                    {
                        bConfigCheck = true;

                        InstConfigDetailDataTable configDetails = null;
                        configDetails = this._configurationDs.GetConfigDetails(row);

                        StreamDetailDataTable streamDetails = null;
                        streamDetails = this._configurationDs.GetStreamDetail(row);

                        SVPlaybackConfigDataTable playbackConfig = null;
                        // The same playback configuration table is passed for every enabled row.
                        playbackConfig = this._configurationDs.ConfigurationsDs.SVPlaybackConfig;

                        this._CommunicationManager.AddUpdateChannel(row, configDetails, streamDetails, playbackConfig);
                    }
                }
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Adds or updates one channel for each row with EnableBattery set whose battery data
        /// passes IsBatteryValid, passing that row's battery amplitude row. An enabled row with
        /// invalid battery data is skipped silently here. It returns true only when at least one
        /// row was added.
        /// </summary>
        private bool ConfigureBattery()
        {
            bool bConfigCheck = false;

            foreach (InstrumentConfigurationRow row in this._configurationDs.InstrumentConfigurationDataTable)
            {
                if (row != null)
                {
                    if (row.EnableBattery)
                    {
                        if (this._configurationDs.IsBatteryValid(row.InstConfigId))
                        {
                            bConfigCheck = true;

                            BatteryAmplitudeRow bamp = this._configurationDs.GetBatteryAmplitudeRow(row.InstConfigId);

                            StreamDetailDataTable streamDetails = null;
                            streamDetails = this._configurationDs.GetStreamDetail(row);

                            SVPlaybackConfigDataTable playbackConfig = null;
                            playbackConfig = this._configurationDs.ConfigurationsDs.SVPlaybackConfig;

                            this._CommunicationManager.AddUpdateChannel(row, bamp, streamDetails, playbackConfig);
                        }
                    }
                }
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Prepares channels for the identifier lookup, and only when EnumSourceType is Any. Every
        /// row with a non-empty channel name is added regardless of its Enable or EnableBattery
        /// flags, with only the row itself passed. It returns false when the source type is not Any
        /// or no row has a channel name.
        /// </summary>
        private bool ConfigureForInstrumentIdentifiers()
        {
            bool bConfigCheck = false;

            if (this._CommunicationManager == null)
            {
                this._CommunicationManager = new CommunicationManager();
            }

            if(_InstSetupInfo.EnumSourceType == ESourceType.Any)
            {
                this._CommunicationManager.SetAllSourcesAsUnset();

                foreach (InstrumentConfigurationRow row in this._configurationDs.InstrumentConfigurationDataTable)
                {
                    if (row != null)
                    {
                        if (!string.IsNullOrEmpty(row.ChannelName))
                        {
                            bConfigCheck = true;

                            this._CommunicationManager.AddUpdateChannel(row);
                        }
                    }
                }
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Dispatches validation by source type. Any other source type, including Any, returns
        /// false.
        /// </summary>
        private bool ValidateInstruments()
        {
            bool bConfigCheck = false;

            if(_InstSetupInfo.EnumSourceType == ESourceType.Source)
            {
                bConfigCheck = ValidateInstrumentSources();
            }
            else if (_InstSetupInfo.EnumSourceType == ESourceType.Battery)
            {
                bConfigCheck = ValidateInstrumentBattery();
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Returns false at the first enabled row that fails ValidateRowForSource, after that row's
        /// messages are shown; later rows are not checked. With no enabled rows the result is true,
        /// and ConfigureSources then reports that nothing was enabled.
        /// </summary>
        private bool ValidateInstrumentSources()
        {
            bool bConfigCheck = true;

            foreach (InstrumentConfigurationRow row in this._configurationDs.InstrumentConfigurationDataTable)
            {
                if (row.Enable)
                {
                    if (!ValidateRowForSource(row))
                    {
                        bConfigCheck = false;
                        break;
                    }
                }
            }

            return bConfigCheck;

        }

        /// <summary>
        /// Same rule as the source check, applied to rows with EnableBattery through
        /// ValidateRowForBattery. It stops at the first failing row and returns true when none are
        /// enabled.
        /// </summary>
        private bool ValidateInstrumentBattery()
        {
            bool bConfigCheck = true;

            foreach (InstrumentConfigurationRow row in this._configurationDs.InstrumentConfigurationDataTable)
            {
                if (row.EnableBattery)
                {
                    if (!ValidateRowForBattery(row))
                    {
                        bConfigCheck = false;
                        break;
                    }
                }
            }

            return bConfigCheck;

        }

        /// <summary>
        /// For each communication channel, finds the grid row whose InstConfigId cell text equals
        /// the channel's InstConfigId and passes the channel's source or battery status to
        /// SetRowStatus. A channel with no matching grid row is skipped. For ESourceType.Any the
        /// source status is read, but SetRowStatus writes nothing for Any.
        /// </summary>
        private void SetInstrumentStatus(ESourceType enumSourceType)
        {
            if (this._CommunicationManager != null)
            {
                int f6Count = this._CommunicationManager.F6xCommunicationChannels.Count;

                EStatus enumStatus = EStatus.Off;

                string strInstType = string.Empty;

                for (int i = 0; i < f6Count; i++)
                {
                    strInstType = this._CommunicationManager.F6xCommunicationChannels[i].ConfigRow.InstrumentType;


                    if (enumSourceType == ESourceType.Source || enumSourceType == ESourceType.Any)
                    {
                        enumStatus = this._CommunicationManager.F6xCommunicationChannels[i].StatusInfo.EnumChannelSourceStatus;
                    }
                    else if (enumSourceType == ESourceType.Battery)
                    {
                        enumStatus = this._CommunicationManager.F6xCommunicationChannels[i].StatusInfo.EnumChannelBatteryStatus;
                    }

                    int rowInGrid = 0;

                    // Every data row, 1 to RowCount, is searched.
                    for (int j = 1; j <= this.gdbgInstConfig.Model.RowCount; j++)
                    {
                        if (!this.gdbgInstConfig[j, _colInstConfigId].Text.Equals(string.Empty))
                        {
                            if (this._CommunicationManager.F6xCommunicationChannels[i].ConfigRow.InstConfigId.ToString() == this.gdbgInstConfig[j, _colInstConfigId].Text)
                            {
                                rowInGrid = j;
                                break;
                            }
                        }
                    }

                    if (rowInGrid > 0)
                    {
                        SetRowStatus(rowInGrid, enumStatus, enumSourceType, strInstType);
                    }
                }
            }
        }

        /// <summary>
        /// Turns an EStatus into localized text through _StatusDataTable and writes it to the
        /// source or battery status column of the given grid row. A battery Off shows the Off text
        /// only for the F63xA instrument type and is blank for any other type. Any source type
        /// other than Source or Battery writes nothing.
        /// </summary>
        private void SetRowStatus(int row, EStatus enumStatus, ESourceType enumSourceType, string f6InstType)
        {
            string strStatus = string.Empty;

            if (enumStatus == EStatus.On)
            {
                strStatus = this._StatusDataTable.GetStringBasedOnCode("On");
            }
            else if (enumStatus == EStatus.Off)
            {
                if (enumSourceType == ESourceType.Source)
                {
                    strStatus = this._StatusDataTable.GetStringBasedOnCode("Off");
                }
                else if (enumSourceType == ESourceType.Battery)
                {
                    // The instrument type string is compared with the enum member's name, so the
                    // row must store exactly that name.
                    if (f6InstType == EnumHelper<EF6InstType>.GetName(EF6InstType.F63xA))
                    {
                        strStatus = this._StatusDataTable.GetStringBasedOnCode("Off");
                    }
                    else
                    {
                        strStatus = string.Empty;
                    }
                }
            }
            else if (enumStatus == EStatus.Error)
            {
                strStatus = this._StatusDataTable.GetStringBasedOnCode("Error");
            }

            if (enumSourceType == ESourceType.Source)
            {
                this.gdbgInstConfig[row, _colSourceStatus].Text = strStatus;
            }
            else if (enumSourceType == ESourceType.Battery)
            {
                this.gdbgInstConfig[row, _colBatteryStatus].Text = strStatus;
            }
        }

        /// <summary>
        /// Writes the localized Off text into the source status cell of every grid row, inside
        /// BeginUpdate and EndUpdate so the grid repaints once.
        /// </summary>
        private void InitializeChannelSourceStatusToOff()
        {
            this.gdbgInstConfig.BeginUpdate();

            if (this.gdbgInstConfig.Model.RowCount > 0)
            {
                for (int i = 1; i <= this.gdbgInstConfig.Model.RowCount; i++)
                {
                    this.gdbgInstConfig[i, this._colSourceStatus].Text = this._StatusDataTable.GetStringBasedOnCode("Off");
                }
            }

            this.gdbgInstConfig.EndUpdate();
        }

        /// <summary>
        /// Same as the source version, for the battery status column.
        /// </summary>
        private void InitializeChannelBatteryStatusToOff()
        {
            this.gdbgInstConfig.BeginUpdate();

            if (this.gdbgInstConfig.Model.RowCount > 0)
            {
                for (int i = 1; i <= this.gdbgInstConfig.Model.RowCount; i++)
                {
                    this.gdbgInstConfig[i, this._colBatteryStatus].Text = this._StatusDataTable.GetStringBasedOnCode("Off");
                }
            }

            this.gdbgInstConfig.EndUpdate();
        }

        /// <summary>
        /// Closes every channel through _CommunicationManager. The flag it passes is true only for
        /// ConfigureInstrument and DeActivateInstrument operations, and false for identifier
        /// filling and discovery.
        /// </summary>
        private void CloseCommunicationChannels()
        {
            if (this._CommunicationManager != null)
            {
                bool bChangeISSOff = false;
                if (_InstSetupInfo.EnumOperationType == EOperationType.ConfigureInstrument || _InstSetupInfo.EnumOperationType == EOperationType.DeActivateInstrument)
                {
                    bChangeISSOff = true;
                }
                else
                {
                    bChangeISSOff = false;
                }

                this._CommunicationManager.CloseCommunicationChannels(bChangeISSOff);
            }
        }

        /// <summary>
        /// Checks one row for source configuration and returns false if any check fails. The checks
        /// do not stop at the first failure, so one row can raise up to four message boxes.
        /// Example: a row with no channel name and no sources shows two messages.
        /// </summary>
        private bool ValidateRowForSource(InstrumentConfigurationRow configRow)
        {
            bool bConfigCheck = true;

            if (string.IsNullOrEmpty(configRow.ChannelName))
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgChannelMissing,
                    configRow.RowNumber,
                    configRow.ChannelName));
            }

            if (string.IsNullOrEmpty(configRow.InstrumentType))
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgInstrumentTypeNeedsData,
                    configRow.RowNumber,
                    configRow.ChannelName));
            }

            if (string.IsNullOrEmpty(configRow.Sources))
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgSourcesNeedsData,
                    configRow.RowNumber,
                    configRow.ChannelName));
            }

            // This applies only to sources "F6350_6LowI_6I" with Transient set. Only a null
            // TransientType fails; an empty string passes.
            if (configRow.TransientType == null
                && !string.IsNullOrEmpty(configRow.Sources)
                && configRow.Sources == "F6350_6LowI_6I"
                && configRow.Transient)
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgTransientTypeNeedsData,
                    configRow.RowNumber,
                    configRow.ChannelName));
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Battery counterpart of ValidateRowForSource. It requires a channel name, an instrument
        /// type and battery amplitude data accepted by IsBatteryValid, and shows one message per
        /// failed check. The missing-channel message uses MsgChannelNameNeedsData rather than
        /// MsgChannelMissing.
        /// </summary>
        private bool ValidateRowForBattery(InstrumentConfigurationRow configRow)
        {
            bool bConfigCheck = true;

            if (string.IsNullOrEmpty(configRow.ChannelName))
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgChannelNameNeedsData,
                    configRow.RowNumber,
                    configRow.ChannelName));
            }

            if (string.IsNullOrEmpty(configRow.InstrumentType))
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgInstrumentTypeNeedsData,
                    configRow.RowNumber,
                    configRow.ChannelName));
            }

            if (!_configurationDs.IsBatteryValid(configRow.InstConfigId))
            {
                bConfigCheck = false;
                MessageBox.Show(MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgBatteryAmplitudeInvalid,
                  configRow.RowNumber,
                    configRow.ChannelName));
            }

            return bConfigCheck;
        }

        /// <summary>
        /// Runs ExecuteCheckError while holding a lock on the form instance. Concurrent callers
        /// that lock the same instance therefore run it one at a time.
        /// </summary>
        private void CheckInstrumentStatus()
        {
            lock (this)
            {
                ExecuteCheckError();
            }
        }

        /// <summary>
        /// Builds the grid's tooltip from MsgMain, passing a newline for each of its three format
        /// arguments.
        /// </summary>
        private void DisplayToolTip()
        {
            string ttipMain = "\n";

            string strDisplay = MultiF63xxDataLib.Helpers.BuildFormattedString(LocalizedStrings.SR.MsgMain,
           ttipMain, ttipMain, ttipMain);

            this.toolTipMain.SetToolTip(this.gdbgInstConfig, strDisplay);
        }

        private void SetProcessingInstruments(bool bValue)
        {
            this._bProcessingInstruments = bValue;
        }

        /// <summary>
        /// Returns true at the first grid row whose source status text maps back through
        /// _StatusDataTable to the On code. The cell text is reverse-mapped to a code and parsed as
        /// EStatus. Empty cells are skipped, and an empty grid returns false.
        /// </summary>
        private bool IsAnySourceStatusOn()
        {
            bool bCheck = false;
            for (int i = 1; i <= this.gdbgInstConfig.Model.RowCount; i++)
            {
                if (!this.gdbgInstConfig[i, this._colSourceStatus].Text.Equals(string.Empty))
                {
                    string strStatus = this.gdbgInstConfig[i, this._colSourceStatus].Text;

                    string statusCode = this._StatusDataTable.GetCodeBasedOnString(strStatus);

                    EStatus enumStatus = EnumHelper<EStatus>.Parse(statusCode);

                    if (enumStatus == EStatus.On)
                    {
                        bCheck = true;
                        break;
                    }
                }
            }

            return bCheck;
        }

        /// <summary>
        /// Same reverse lookup as IsAnySourceStatusOn, applied to the battery status column.
        /// </summary>
        private bool IsAnyBatteryStatusOn()
        {
            bool bCheck = false;
            for (int i = 1; i <= this.gdbgInstConfig.Model.RowCount; i++)
            {
                if (!this.gdbgInstConfig[i, this._colBatteryStatus].Text.Equals(string.Empty))
                {
                    string strStatus = this.gdbgInstConfig[i, this._colBatteryStatus].Text;

                    string statusCode = this._StatusDataTable.GetCodeBasedOnString(strStatus);

                    EStatus enumStatus = EnumHelper<EStatus>.Parse(statusCode);

                    if (enumStatus == EStatus.On)
                    {
                        bCheck = true;
                        break;
                    }
                }
            }

            return bCheck;
        }

        /// <summary>
        /// Returns true at the first source status cell whose text maps to EStatus.Error. Empty
        /// cells are skipped.
        /// </summary>
        private bool IsAnySourceStatusError()
        {
            bool bCheck = false;
            for (int i = 1; i <= this.gdbgInstConfig.Model.RowCount; i++)
            {
                if (!this.gdbgInstConfig[i, this._colSourceStatus].Text.Equals(string.Empty))
                {
                    string strStatus = this.gdbgInstConfig[i, this._colSourceStatus].Text;

                    string statusCode = this._StatusDataTable.GetCodeBasedOnString(strStatus);

                    EStatus enumStatus = EnumHelper<EStatus>.Parse(statusCode);

                    if (enumStatus == EStatus.Error)
                    {
                        bCheck = true;
                        break;
                    }
                }
            }

            return bCheck;
        }

        /// <summary>
        /// Battery counterpart of IsAnySourceStatusError. It stops at the first row whose battery
        /// status maps to Error.
        /// </summary>
        private bool IsAnyBatteryStatusError()
        {
            bool bCheck = false;
            for (int i = 1; i <= this.gdbgInstConfig.Model.RowCount; i++)
            {
                if (!this.gdbgInstConfig[i, this._colBatteryStatus].Text.Equals(string.Empty))
                {
                    string strStatus = this.gdbgInstConfig[i, this._colBatteryStatus].Text;

                    string statusCode = this._StatusDataTable.GetCodeBasedOnString(strStatus);

                    EStatus enumStatus = EnumHelper<EStatus>.Parse(statusCode);

                    if (enumStatus == EStatus.Error)
                    {
                        bCheck = true;
                        break;
                    }
                }
            }

            return bCheck;
        }

        /// <summary>
        /// Appends the message on its own line to the log box. It then scrolls to the caret and
        /// repaints at once, so the new line is visible before control returns.
        /// </summary>
        private void DisplayMessage(string msg)
        {
            richTextBoxCtrl.AppendText(msg);
            richTextBoxCtrl.AppendText("\n");
            richTextBoxCtrl.ScrollToCaret();
            richTextBoxCtrl.Refresh();
        }


        /// <summary>
        /// Copies each channel's source status, as the EStatus member name, into the Status field
        /// of its configuration row. A channel without a configuration row is skipped. The grid is
        /// refreshed afterwards so the updated rows are repainted.
        /// </summary>
        private void UpdateSourceStatus()
        {
            this.gdbgInstConfig.BeginUpdate();

            if (this._CommunicationManager != null)
            {
                F6xCommunication f6Comm = null;

                int count = this._CommunicationManager.F6xCommunicationChannels.Count;

                for (int i = 0; i < count; i++)
                {
                    f6Comm = this._CommunicationManager.F6xCommunicationChannels[i];

                    if (f6Comm != null && f6Comm.ConfigRow != null)
                    {
                        f6Comm.ConfigRow.Status = f6Comm.StatusInfo.EnumChannelSourceStatus.ToString();
                    }
                }
            }

            this.gdbgInstConfig.EndUpdate();

            this.gdbgInstConfig.Refresh();
        }

        /// <summary>
        /// Same as UpdateSourceStatus, but writes each channel's battery status into the row's
        /// BatteryStatus field.
        /// </summary>
        private void UpdateBatteryStatus()
        {
            this.gdbgInstConfig.BeginUpdate();

            if (this._CommunicationManager != null)
            {
                F6xCommunication f6Comm = null;

                int count = this._CommunicationManager.F6xCommunicationChannels.Count;

                for (int i = 0; i < count; i++)
                {
                    f6Comm = this._CommunicationManager.F6xCommunicationChannels[i];

                    if (f6Comm != null && f6Comm.ConfigRow != null)
                    {
                        f6Comm.ConfigRow.BatteryStatus = f6Comm.StatusInfo.EnumChannelBatteryStatus.ToString();
                    }
                }
            }

            this.gdbgInstConfig.EndUpdate();

            this.gdbgInstConfig.Refresh();
        }

        /// <summary>
        /// Copies each channel's CPU id and firmware version, as read from the instrument, into its
        /// configuration row, then refreshes the grid.
        /// </summary>
        private void UpdateIdentifiers()
        {
            this.gdbgInstConfig.BeginUpdate();

            if (this._CommunicationManager != null)
            {
                F6xCommunication f6Comm = null;

                int count = this._CommunicationManager.F6xCommunicationChannels.Count;

                for (int i = 0; i < count; i++)
                {
                    f6Comm = this._CommunicationManager.F6xCommunicationChannels[i];

                    if (f6Comm != null && f6Comm.ConfigRow != null)
                    {
                        f6Comm.ConfigRow.CpuId = f6Comm.InstrumentIdentifierInfo.InstCpuId;
                        f6Comm.ConfigRow.FwVersion = f6Comm.InstrumentIdentifierInfo.InstFwVersion;
                    }
                }
            }

            this.gdbgInstConfig.EndUpdate();

            this.gdbgInstConfig.Refresh();
        }

        /// <summary>
        /// Starts the polling timer only when _CommunicationManager exists and reports at least one
        /// active channel. Otherwise the timer is left as it is.
        /// </summary>
        private void instrumentCheckTimer_Start()
        {
            bool bActive = false;

            if (this._CommunicationManager != null)
            {
                bActive = this._CommunicationManager.CheckAnyChannelIsActive();
            }

            if (bActive)
            {
                this.instrumentCheckTimer.Start();
            }
        }

        /// <summary>
        /// Each tick runs the locked status check.
        /// </summary>
        private void instrumentCheckTimer_Tick(object sender, EventArgs e)
        {
            CheckInstrumentStatus();
        }

        /// <summary>
        /// Stop is called only when the timer is running.
        /// </summary>
        private void instrumentCheckTimer_Stop()
        {
            if (this.instrumentCheckTimer.Enabled == true)
            {
                this.instrumentCheckTimer.Stop();
            }
        }

        /// <summary>
        /// Entry point for every instrument operation. It always renumbers channels first, and it
        /// stops the polling timer first when the source type is Source. Each branch that starts
        /// the worker first disables the UI and calls BeginUpdate on both grids.
        /// DoInstrumentCompletionTasks or the cancel path must later pair those calls with
        /// EndUpdate. A branch that returns early starts no worker and leaves the UI enabled.
        /// </summary>
        private void ExecuteInstrumentConfiguration()
        {
            if (_InstSetupInfo.EnumSourceType == ESourceType.Source)
            {
                instrumentCheckTimer_Stop();
            }
            RenumberChannelNumbers();
            if (_InstSetupInfo.EnumOperationType == EOperationType.ConfigureInstrument)
            {
                // When validation fails, only the validation messages are shown and no channel is
                // configured.
                if (ValidateInstruments())
                {
                    // A false result means no row qualified for the chosen source type. The user
                    // is told and the worker is not started.
                    bool bConfigCheck = this.ConfigureInstruments();
                    if (!bConfigCheck)
                    {
                        MessageBox.Show(LocalizedStrings.SR.MsgNoInstrumentEnabled);
                        return;
                    }
                    
                    this.EnableDisableForAllOperations(false);
                    this.gdbgInstConfig.BeginUpdate();
                    this.gdbgConfigDetails.BeginUpdate();
                    // RunWorkerAsync throws InvalidOperationException if bWInstrument is still
                    // busy with an earlier run.
                    this.bWInstrument.RunWorkerAsync(_InstSetupInfo);
                }
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.DeActivateInstrument)
            {
                this.EnableDisableForAllOperations(false);
                this.gdbgInstConfig.BeginUpdate();
                this.gdbgConfigDetails.BeginUpdate();
                this.bWInstrument.RunWorkerAsync(_InstSetupInfo);
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.FillInstrumentIdentifier)
            {
                // Existing identifiers and status are cleared, and open channels are closed and
                // removed, before fresh channels are built from the rows with channel names.
                ClearOffIdentifierDetailsAndStatus();
                if (this._CommunicationManager != null)
                {
                    CloseCommunicationChannels(); 
                    this._CommunicationManager.ClearChannels();
                }
                bool bConfigCheck = this.ConfigureForInstrumentIdentifiers();
                if (!bConfigCheck)
                {
                    MessageBox.Show(LocalizedStrings.SR.MsgNoInstrumentToFindIdentifier);
                    return;
                }

                this.EnableDisableForAllOperations(false);
                this.gdbgInstConfig.BeginUpdate();
                this.gdbgConfigDetails.BeginUpdate();
                this.bWInstrument.RunWorkerAsync(_InstSetupInfo);
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.InstrumentDiscovery)
            {
                this.EnableDisableForAllOperations(false);
                this.gdbgInstConfig.BeginUpdate();
                this.gdbgConfigDetails.BeginUpdate();
                this.bWInstrument.RunWorkerAsync(_InstSetupInfo);
            }
        }

        /// <summary>
        /// CancelAsync only sets the worker's cancellation request. The completion steps below run
        /// immediately on this thread rather than after the worker has stopped. The identifier and
        /// discovery branches end the grid updates begun in ExecuteInstrumentConfiguration, close
        /// and clear channels, and log a cancellation message.
        /// </summary>
        private void CancelInstrumentConfiguration()
        {
            bWInstrument.CancelAsync();
            if (_InstSetupInfo.EnumOperationType == EOperationType.ConfigureInstrument 
                || _InstSetupInfo.EnumOperationType == EOperationType.DeActivateInstrument)
            {
                DoInstrumentCompletionTasks();
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.FillInstrumentIdentifier)
            {
                this.gdbgInstConfig.EndUpdate();
                this.gdbgConfigDetails.EndUpdate();
                CloseCommunicationChannels();
                ClearCommunicationChannels();

                DisplayMessage(LocalizedStrings.SR.MsgFillIdentifierCancelled);
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.InstrumentDiscovery)
            {
                this.gdbgInstConfig.EndUpdate();
                this.gdbgConfigDetails.EndUpdate();
                CloseCommunicationChannels();
                ClearCommunicationChannels();

                DisplayMessage(LocalizedStrings.SR.MsgDiscoveryCancelled);
            }
        }

        /// <summary>
        /// Runs the completion steps that match the operation type in _InstSetupInfo. An operation
        /// type outside these four does nothing.
        /// </summary>
        private void PostCompleteInstrumentConfiguration(bool bCancelled)
        {
            if (_InstSetupInfo.EnumOperationType == EOperationType.ConfigureInstrument
                    || _InstSetupInfo.EnumOperationType == EOperationType.DeActivateInstrument)
            {
                DoInstrumentCompletionTasks();
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.FillInstrumentIdentifier)
            {
                DoFillIdentifierTasks();
            }
            else if (_InstSetupInfo.EnumOperationType == EOperationType.InstrumentDiscovery)
            {
                DoDiscoveryCompletionTasks();
            }
        }

        /// <summary>
        /// Ends the grid updates begun in ExecuteInstrumentConfiguration. It then copies channel
        /// status into the configuration rows: source status for Any or Source, battery status for
        /// Battery. After that it runs the activate or deactivate follow-up, whose checks read the
        /// grid's status cells.
        /// </summary>
        private void DoInstrumentCompletionTasks()
        {
            this.gdbgConfigDetails.EndUpdate();
            this.gdbgInstConfig.EndUpdate();

            if (_InstSetupInfo.EnumSourceType == ESourceType.Any ||
                _InstSetupInfo.EnumSourceType == ESourceType.Source)
            {
                UpdateSourceStatus();
            }
            else if (_InstSetupInfo.EnumSourceType == ESourceType.Battery)
            {
                UpdateBatteryStatus();
            }

            if (_InstSetupInfo.EnumOperationType == EOperationType.ConfigureInstrument 
                || _InstSetupInfo.EnumOperationType == EOperationType.DeActivateInstrument)
            {
                DoActivateDeactivateTasks();
            }

        }

        /// <summary>
        /// Sets the UI state after an activate or deactivate run from the grid's status cells. An
        /// Error in either status column closes and clears all channels, resets both columns to Off
        /// and re-enables the UI. Otherwise the deactivate toggles follow whether any source or
        /// battery is On. Row removal is blocked while anything is On. If nothing is On, channels
        /// are closed and the UI is re-enabled.
        /// </summary>
        private void DoActivateDeactivateTasks()
        {
            bool bAnyMissingChannelOrError = false;
            if (IsAnySourceStatusError() || IsAnyBatteryStatusError())
            {
                bAnyMissingChannelOrError = true;
            }

            if (bAnyMissingChannelOrError)
            {
                MessageBox.Show(LocalizedStrings.SR.MsgErrorAndClose);
                              
                CloseCommunicationChannels();
                ClearCommunicationChannels();
                InitializeChannelSourceStatusToOff();
                InitializeChannelBatteryStatusToOff();
                EnableDisableForAllOperations(true);
                this.gdbgInstConfig.Refresh();
                return;
            }

            bool bAnySourceIsOn = false;
            bool bAnyBatteryIsOn = false;

            bAnySourceIsOn = IsAnySourceStatusOn();
            bAnyBatteryIsOn = IsAnyBatteryStatusOn();

            //set the toggle buttons to move deactivate instrument state.
            if (bAnySourceIsOn)
            {
                EnableDisableDeactivateSource(true);
            }
            else
            {
                EnableDisableDeactivateSource(false);
            }

            //set the toggle buttons to move deactivate instrument state.
            if (bAnyBatteryIsOn)
            {
                EnableDisableDeactivateBattery(true);
            }
            else
            {
                EnableDisableDeactivateBattery(false);
            }

            // While any channel is On, rows cannot be removed from the instrument grid.
            if (bAnySourceIsOn || bAnyBatteryIsOn)
            {
                this.gdbgInstConfig.EnableRemove = false;
            }

            // With nothing On there is nothing to keep open, so channels are closed and cleared,
            // and row removal is allowed again.
            if (!bAnySourceIsOn && !bAnyBatteryIsOn)
            {
                EnableDisableForAllOperations(true);

                CloseCommunicationChannels();
                ClearCommunicationChannels();

                this.gdbgInstConfig.EnableRemove = true;
            }

            // Polling starts only when a source is On. A run where only batteries are On leaves
            // the timer stopped.
            if (bAnySourceIsOn)
            {
                instrumentCheckTimer_Start();
            }
        }
    }
}
