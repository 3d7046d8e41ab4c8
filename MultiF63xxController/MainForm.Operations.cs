/*
 * Runs the instrument operations for the main form: two background workers for configuration and
 * status checks, instrument discovery, the button enable rules, the message log, and the on-screen
 * texts. For discovery, DiscoverChannels collects serial ports and Ethernet addresses,
 * GetChannelIdentifierDetails registers them with the shared _CommunicationManager and calls
 * ExecuteInstrumentConfiguration, and DoDiscoveryCompletionTasks turns the channels that reported
 * a CPU id into new configuration rows. The bWInstrument and bwErrors workers report Constants
 * progress codes, which the ProgressChanged handlers map to the status label, the log, an abort or
 * completion. _InstSetupInfo's source and operation types are set before each configuration run
 * starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using MultiF63xxDataLib;
using Syncfusion.Windows.Forms.Grid;
using System.IO;

namespace MultiF63xxController
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region "Instrument Medthods"

        /// <summary>
        /// Ends any open update batch on both grids so that UpdateIdentifiers' changes are painted.
        /// The channels are then closed and emptied so the next operation starts with no registered
        /// channels, and every operation button and both grids are enabled again.
        /// </summary>
        private void DoFillIdentifierTasks()
        {
            gdbgConfigDetails.EndUpdate();
            gdbgInstConfig.EndUpdate();
            InitializeChannelSourceStatusToOff();
            UpdateIdentifiers();
            CloseCommunicationChannels();
            ClearCommunicationChannels();
            EnableDisableForAllOperations(true);
        }

        /// <summary>
        /// _CommunicationManager is only created on the first discovery in
        /// GetChannelIdentifierDetails, so it can still be null here.
        /// </summary>
        private void ClearCommunicationChannels()
        {
            if (_CommunicationManager != null)
            {
                _CommunicationManager.ClearChannels();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Cancellation is checked only once, before the work is handed
        /// over. The worker and its event args are passed on so the manager can report progress
        /// codes and mark the run cancelled. With no manager nothing happens, and the run completes
        /// as not cancelled.
        /// </summary>
        private void bWInstrument_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            if (_CommunicationManager != null)
            {
                BackgroundWorker worker = sender as BackgroundWorker;
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    _CommunicationManager.SetInstrumentConfigurations(sender as BackgroundWorker, e);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. PROGRESS puts the text in the status
        /// label, STATUS appends it to the log, ABORT finishes the configuration as cancelled and
        /// asks the worker to stop, and COMPLETE clears the label. Any other code is ignored.
        /// </summary>
        private void bWInstrument_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == Constants.COMM_INST_PROGRESS)
            {
                if (e.UserState != null)
                {
                    // The as-cast yields null when the state is not a string, which leaves the
                    // label empty.
                    lblStatusMessage.Text = e.UserState as string;
                    // Refresh repaints the label at once rather than waiting for the next paint
                    // cycle.
                    lblStatusMessage.Refresh();
                }
            }
            else if (e.ProgressPercentage == Constants.COMM_INST_STATUS)
            {
                if (e.UserState != null && e.UserState is string)
                {

                    DisplayMessage(e.UserState as string);
                }
            }
            else if (e.ProgressPercentage == Constants.COMM_INST_ABORT)
            {
                // The cancelled-state cleanup runs before CancelAsync. CancelAsync only sets
                // CancellationPending, so the worker keeps running until the manager notices the
                // request.
                PostCompleteInstrumentConfiguration(true);
                if (sender is BackgroundWorker)
                {
                    (sender as BackgroundWorker).CancelAsync();
                }
            }
            else if (e.ProgressPercentage == Constants.COMM_INST_COMPLETE)
            {
                lblStatusMessage.Text = string.Empty;
                lblStatusMessage.Refresh();
            }
        }

        /// <summary>
        /// e.Cancelled is true only when DoWork set e.Cancel. In that case any exception the
        /// manager stored is shown as text, and CancelInstrumentConfiguration runs only while
        /// channels are still registered. A normal finish goes to
        /// PostCompleteInstrumentConfiguration.
        /// </summary>
        private void bWInstrument_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (_CommunicationManager != null && _CommunicationManager.ErrorException != null)
                {
                    MessageBox.Show(_CommunicationManager.ErrorException.ToString());
                }
                if (_CommunicationManager != null && _CommunicationManager.F6xCommunicationChannels.Count > 0)
                {
                    CancelInstrumentConfiguration();
                }
            }
            else
            {
                // This branch is only reached when e.Cancelled is false, so false is passed.
                PostCompleteInstrumentConfiguration(e.Cancelled);
            }
        }

        #endregion /* Instrument Medthods */

        #region "Check Error Methods"

        /// <summary>
        /// Marks the form as processing before starting. If bwErrors is already running, no second
        /// run starts, but the processing flag is still set.
        /// </summary>
        private void ExecuteCheckError()
        {
            SetProcessingInstruments(true);
            if (bwErrors.IsBusy != true)
            {
                // Start the asynchronous operation.
                bwErrors.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Requests cancellation of bwErrors, which has no effect if it is not running, and clears
        /// the processing flag. Only with bError true does it also show the error message, close
        /// and clear all channels, reset both source and battery status to off, and re-enable every
        /// operation.
        /// </summary>
        private void CancelCheckError(bool bError)
        {
            bwErrors.CancelAsync();
            SetProcessingInstruments(false);
            if (bError == true)
            {
                MessageBox.Show(LocalizedStrings.SR.MsgErrorAndClose);
                CloseCommunicationChannels();
                ClearCommunicationChannels();
                InitializeChannelSourceStatusToOff();
                InitializeChannelBatteryStatusToOff();
                EnableDisableForAllOperations(true);
                gdbgInstConfig.Refresh();
            }
        }

        /// <summary>
        /// After a normal check, the status column matching the current source type is refreshed.
        /// Any other type, such as ESourceType.Any, updates nothing. The processing flag is cleared
        /// on both paths.
        /// </summary>
        private void PostCheckError(bool bCancel)
        {
            if (bCancel == false)
            {
                if (_InstSetupInfo.EnumSourceType == ESourceType.Source)
                {
                    UpdateSourceStatus();
                }
                else if (_InstSetupInfo.EnumSourceType == ESourceType.Battery)
                {
                    UpdateBatteryStatus();
                }
            }
            else
            {
                CancelCheckError(false);
            }
            SetProcessingInstruments(false);
        }

        /// <summary>
        /// The manager polls the instruments and reports through this worker. With no manager there
        /// is nothing to poll, so the worker is asked to cancel and returns at once.
        /// </summary>
        private void bwErrors_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_CommunicationManager != null)
            {
                _CommunicationManager.CheckInstrumentStatus(sender as BackgroundWorker, e);
            }
            else
            {
                bwErrors.CancelAsync();
            }
        }

        /// <summary>
        /// STATUS text is appended to the log. An ERROR report with a null state triggers the full
        /// teardown in CancelCheckError(true). An ERROR report with any state object is ignored
        /// here.
        /// </summary>
        private void bwErrors_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == Constants.COMM_INST_STATUS)
            {
                if (e.UserState != null && e.UserState is string)
                {
                    DisplayMessage(e.UserState as string); 
                }
            }
            else if (e.ProgressPercentage == Constants.COMM_INST_ERROR)
            {
                if (e.UserState == null)
                {
                    CancelCheckError(true);
                }
            }
        }

        /// <summary>
        /// A cancelled run shows any stored exception and then does the light cancel without
        /// teardown. A finished run refreshes the status through PostCheckError.
        /// </summary>
        private void bwErrors_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (_CommunicationManager != null && _CommunicationManager.ErrorException != null)
                {
                    MessageBox.Show(_CommunicationManager.ErrorException.ToString());
                }
                CancelCheckError(false);
            }
            else
            {
                PostCheckError(e.Cancelled);
            }
        }

        #endregion /* CheckError Methods */

        #region "Button Click Handler and Management Methods"

        /// <summary>
        /// The SV playback table is handled as a single-row settings store. With no row, the dialog
        /// opens with its own defaults and OK adds a row and accepts it. With one row, the dialog
        /// is prefilled and OK edits that row in place. With two or more rows, the dialog opens
        /// without prefill and OK changes nothing.
        /// </summary>
        private void btnPlaybackConfig_Click(object sender, EventArgs e)
        {
            int iNumRows = _configurationDs.ConfigurationsDs.SVPlaybackConfig.Rows.Count;

            ConfigurationForm oConfigurationForm = new ConfigurationForm();

            MultiF63xxDataLib.DataSet.Configurations.SVPlaybackConfigRow row = null;
            if (iNumRows == 1)
            {
                row = (MultiF63xxDataLib.DataSet.Configurations.SVPlaybackConfigRow)_configurationDs.ConfigurationsDs.SVPlaybackConfig.Rows[0];
                oConfigurationForm.SVPlaybackDelay = row.Delay;
                oConfigurationForm.SVLostPacketsCount = row.LostPacketTolerance;
            }

            if (oConfigurationForm.ShowDialog(this) == DialogResult.OK)
            {
                if (iNumRows == 0)
                {
                    _configurationDs.ConfigurationsDs.SVPlaybackConfig.AddSVPlaybackConfigRow(oConfigurationForm.SVPlaybackDelay, oConfigurationForm.SVLostPacketsCount);
                    _configurationDs.ConfigurationsDs.AcceptChanges();
                }
                else if (iNumRows == 1)
                {
                    // The row is edited in place, and unlike the add branch no AcceptChanges
                    // follows, so the row keeps its Modified state.
                    row.Delay = oConfigurationForm.SVPlaybackDelay;
                    row.LostPacketTolerance = oConfigurationForm.SVLostPacketsCount;
                }
            }
        }
        #endregion /* End Button Click Handler and Management Methods */

        #region "Messages"

        /// <summary>
        /// An empty log has nothing to clear or save, so both buttons are disabled.
        /// </summary>
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            richTextBoxCtrl.Clear();
            btnSaveLog.Enabled = false;
            btnClearLog.Enabled = false;
            richTextBoxCtrl.Refresh();
        }

        /// <summary>
        /// The form's SaveFileDialog helper takes the default log folder from settings, a caption
        /// resource key and the filter. The file is written only if the log has text and a name was
        /// returned. The control's Text property is written, which is the plain text without RTF
        /// formatting, and an existing file is overwritten.
        /// </summary>
        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty;
            strFileName = SaveFileDialog(Properties.Settings.Default.LogPath, "msgLogFileCaption", "rtf files (*.rtf)|*.rtf|All files (*.*)|*.*");
            if ((richTextBoxCtrl.Text.Length > 0) && (strFileName.Length > 0))
            {
                using (StreamWriter sw = new StreamWriter(strFileName))
                {
                    sw.Write(richTextBoxCtrl.Text);
                }
            }
        }

        /// <summary>
        /// Keeps the Clear and Save buttons in step with whether the log has text, whether the text
        /// was typed, appended or cleared.
        /// </summary>
        private void richTextBoxCtrl_TextChanged(object sender, EventArgs e)
        {
            if (richTextBoxCtrl.Text.Length > 0)
            {
                btnClearLog.Enabled = true;
                btnSaveLog.Enabled = true;
            }
            else
            {
                btnClearLog.Enabled = false;
                btnSaveLog.Enabled = false;
            }
        }

        #endregion /* Messages */

        #region Discovery Methods

        /// <summary>
        /// A null or empty result shows the "undetected instruments" message. Otherwise the found
        /// channels are registered and a discovery run starts.
        /// </summary>
        private void btnDiscovery_Click(object sender, EventArgs e)
        {
            List<DiscoveryChannelInfo> possibleChannels = DiscoverChannels();

            if (possibleChannels != null && possibleChannels.Count > 0)
            {
                GetChannelIdentifierDetails(possibleChannels);
            }
            else
            {
                MessageBox.Show(LocalizedStrings.SR.MsgUndectedInstruments);
            }
        }
        #endregion // Discovery Methods

        #region Verification of Instrument cpuid & main fw
        /// <summary>
        /// Needs at least one configuration row. The operation type tells the configuration run to
        /// read each instrument's identifiers for any source type, and open channels are closed
        /// first.
        /// </summary>
        private void btnFillInstrumentIdentifiers_Click(object sender, EventArgs e)
        {
            if (_configurationDs.InstrumentConfigurationDataTable.Count == 0)
            {
                MessageBox.Show(LocalizedStrings.SR.MsgNoConfigurations);
                return;
            }

            _InstSetupInfo.EnumSourceType = ESourceType.Any;
            _InstSetupInfo.EnumOperationType = EOperationType.FillInstrumentIdentifier;

            CloseCommunicationChannels();
            ExecuteInstrumentConfiguration();
        }

        #endregion

        #region private methods

        /// <summary>
        /// This method is used to scan system ports
        /// </summary>
        private List<DiscoveryChannelInfo> DiscoverChannels()
        {
            // Serial ports are added first, then any addresses from the Ethernet dialog if it
            // closes with OK. Cancelling the dialog leaves only serial entries. The list order
            // becomes the channel numbers in GetChannelIdentifierDetails: for example, COM1, COM3
            // and one IP address become channels 1, 2 and 3.
            oLog.Info("DiscoveryChannels Started");
            List<DiscoveryChannelInfo> channelInfo = new List<DiscoveryChannelInfo>();

            // Check CommPorts
            string[] possibleSerialPorts = null;
            possibleSerialPorts = Helpers.GetSerialPorts();

            // A null port list skips the serial step and still offers the Ethernet dialog.
            if (possibleSerialPorts != null)
            {
                for (int i = 0; i < possibleSerialPorts.Length; i++)
                {
                    AddDiscoveryChannel(channelInfo, possibleSerialPorts[i], EChannelType.Serial);
                }
            }

            GetEthernetForm frm = new GetEthernetForm();

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
               List< string> addresses = frm.DiscoveredIpAddresses;

                if (addresses != null && addresses.Count> 0)
                {
                    foreach (string address in addresses)
                    {
                        AddDiscoveryChannel(channelInfo, address, EChannelType.Ethernet);
                    }
                }
            }


            // Repaints the form after the modal dialog has closed over it.
            this.Refresh();
            oLog.Info("DiscoveryChannels Ended");

            return channelInfo;
        }


        /// <summary>
        /// Logs each candidate and appends it. Names are not checked for duplicates, so the same
        /// name given twice becomes two channels.
        /// </summary>
        private static void AddDiscoveryChannel(List<DiscoveryChannelInfo> channelInfo, string channelName, EChannelType eChannelType)
        {
            oLog.InfoFormat("ChannelType {0}, ChannelName {1}", eChannelType.ToString(), channelName);

            channelInfo.Add(new DiscoveryChannelInfo(eChannelType, channelName));
        }

        /// <summary>
        /// Reuses the existing manager after closing and clearing its channels, or creates one on
        /// first use. The setup is marked as discovery for any source type, and each candidate is
        /// added with a 1-based channel number matching its list position.
        /// </summary>
        private void GetChannelIdentifierDetails(List<DiscoveryChannelInfo> possibleChannels)
        {
            int iCommChannelCount = possibleChannels.Count;
            if (_CommunicationManager != null)
            {
                CloseCommunicationChannels();
                _CommunicationManager.ClearChannels();
            }

            if (_CommunicationManager == null)
            {
                _CommunicationManager = new CommunicationManager();
            }
            _InstSetupInfo.EnumSourceType = ESourceType.Any;
            _InstSetupInfo.EnumOperationType = EOperationType.InstrumentDiscovery;
            for (int iIndex = 0; iIndex < iCommChannelCount; iIndex++)
            {
                _CommunicationManager.AddChannel(iIndex + 1, possibleChannels[iIndex].ChannelName, possibleChannels[iIndex].ChannelType);
            }

            DisplayMessage(LocalizedStrings.SR.MsgDiscoveryStarted);
            ExecuteInstrumentConfiguration();
        }

        /// <summary>
        /// Channels whose CPU id is empty are treated as having no instrument and are left out of
        /// the candidate table. All channels are closed and cleared before the selection dialog
        /// opens. If no candidates remain, the "undetected" message is shown. The completion
        /// message is logged and all buttons are re-enabled even when there is no manager.
        /// </summary>
        private void DoDiscoveryCompletionTasks()
        {
            gdbgConfigDetails.EndUpdate();
            gdbgInstConfig.EndUpdate();
            bool bMaxConfigurationsExceeded = false;
            bool bMaximumAchieved = false;

            if (_CommunicationManager != null)
            {
                int instrumentCount = _CommunicationManager.F6xCommunicationChannels.Count;
                MultiF63xxDataLib.DataSet.Configurations.InstrumentDataTable DetailDt = null;
                DetailDt = new MultiF63xxDataLib.DataSet.Configurations.InstrumentDataTable();
                MultiF63xxDataLib.DataSet.Configurations.InstrumentRow DetailRow = null;

                F6xCommunication communicationChannel = null;
                for (int iCommChannel = 0; iCommChannel < instrumentCount; iCommChannel++)
                {
                    communicationChannel = _CommunicationManager.F6xCommunicationChannels[iCommChannel];
                    // A non-empty CpuId is the only test for a responding instrument.
                    if (communicationChannel.InstrumentIdentifierInfo.InstCpuId != string.Empty)
                    {
                        DetailRow = DetailDt.NewInstrumentRow();
                        DetailRow.Address = communicationChannel.ChannelName;
                        DetailRow.GivenName = string.Empty;
                        DetailRow.InstrumentType = communicationChannel.InstrumentIdentifierInfo.InstType;
                        DetailRow.EnhancedRating = false;
                        DetailRow.PlaybackMode = communicationChannel.InstrumentIdentifierInfo.IsSvSubscriptionAvailable;
                        DetailRow.CpuId = communicationChannel.InstrumentIdentifierInfo.InstCpuId;
                        DetailRow.FwVersion = communicationChannel.InstrumentIdentifierInfo.InstFwVersion;
                        DetailRow.Select = false;
                        DetailDt.AddInstrumentRow(DetailRow);
                    }
                } // end for

                DetailDt.AcceptChanges();
                CloseCommunicationChannels();
                ClearCommunicationChannels();
                if (DetailDt.Count > 0)
                {
                    DiscoveryForm discoveryDlg = new DiscoveryForm(DetailDt);
                    if (discoveryDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // New rows are numbered from the current row count. For a limit of 10 with
                        // 8 rows present, selecting three instruments adds rows 9 and 10 and sets
                        // the exceeded flag for the third.
                        int InstConfigIndex = _configurationDs.InstrumentConfigurationDataTable.Count;

                        // When the table is already exactly full, every selected row is skipped.
                        // Only the "maximum reached" message is shown, because it takes precedence
                        // over "exceeded" at the end.
                        if (InstConfigIndex == Constants.MAX_CONFIGURATION_COUNT)
                        {
                            bMaximumAchieved = true;
                        }
                        if (discoveryDlg.InstrumentDT.Count > 0)
                        {
                            MultiF63xxDataLib.DataSet.Configurations.InstrumentConfigurationRow ConfigurationRow = null;
                            gdbgInstConfig.BeginUpdate();

                            // Binding is suspended while rows are added in bulk, and resumed only
                            // after AcceptChanges, so the grid rebinds once.
                            gdbgInstConfig.Binder.SuspendBinding();

                            foreach (MultiF63xxDataLib.DataSet.Configurations.InstrumentRow row in discoveryDlg.InstrumentDT)
                            {
                                if (row.Select)
                                {
                                    if (InstConfigIndex < Constants.MAX_CONFIGURATION_COUNT)
                                    {
                                        ConfigurationRow = _configurationDs.InstrumentConfigurationDataTable.NewInstrumentConfigurationRow();
                                        // Upper-casing turns "com3" into "COM3" so the "COM"
                                        // prefix check classifies it as serial. Any other address
                                        // is stored as Ethernet.
                                        string address = row.Address.ToUpper();
                                        ConfigurationRow.GivenName = row.GivenName;
                                        ConfigurationRow.RowNumber = ++InstConfigIndex;
                                        ConfigurationRow.ChannelName = address;
                                        ConfigurationRow.InstrumentType = row.InstrumentType;
                                        ConfigurationRow.EnhancedRating = false;
                                        ConfigurationRow.PlaybackMode = row.PlaybackMode;
                                        ConfigurationRow.CpuId = row.CpuId;
                                        ConfigurationRow.FwVersion = row.FwVersion;
                                        if (address.StartsWith("COM"))
                                        {
                                            ConfigurationRow.ChannelType = EnumHelper<EChannelType>.GetName(EChannelType.Serial);
                                        }
                                        else
                                        {
                                            ConfigurationRow.ChannelType = EnumHelper<EChannelType>.GetName(EChannelType.Ethernet);
                                        }
                                        // New rows start with no sources, no transient and both
                                        // selections off. Status texts are empty until a check
                                        // runs.
                                        ConfigurationRow.Sources = string.Empty;
                                        ConfigurationRow.Transient = false;
                                        ConfigurationRow.Enable = false;
                                        ConfigurationRow.EnableBattery = false;
                                        ConfigurationRow.TransientType = string.Empty;
                                        ConfigurationRow.Status = string.Empty;
                                        ConfigurationRow.BatteryStatus = string.Empty;
                                        _configurationDs.InstrumentConfigurationDataTable.AddInstrumentConfigurationRow(ConfigurationRow);
                                    }
                                    else
                                    {
                                        bMaxConfigurationsExceeded = true;
                                    }
                                }
                            }

                            _configurationDs.InstrumentConfigurationDataTable.AcceptChanges();
                            gdbgInstConfig.Binder.ResumeBinding();
                            gdbgInstConfig.EndUpdate();
                            gdbgInstConfig.Refresh();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(LocalizedStrings.SR.MsgUndectedInstruments);
                }
            }
            DisplayMessage(LocalizedStrings.SR.MsgDiscoveryCompleted);
            EnableDisableForAllOperations(true);

            if (bMaximumAchieved == true)
            {
                MessageBox.Show(Helpers.BuildFormattedString(LocalizedStrings.SR.MsgIsMaximum, Constants.MAX_CONFIGURATION_COUNT));
            }
            else if (bMaxConfigurationsExceeded == true)
            {
                MessageBox.Show(Helpers.BuildFormattedString(LocalizedStrings.SR.MsgExceededMaximum, Constants.MAX_CONFIGURATION_COUNT));
            }
        }

        #endregion private methods

        #region "Button Operations"

        /// <summary>
        /// The deactivate button follows bEnable, and the three source action buttons get the
        /// opposite state. While "disable all" is offered, configure, select and deselect are not,
        /// and the reverse.
        /// </summary>
        private void EnableDisableDeactivateSource(bool bEnable)
        {
            btnDeactivateAllInstruments.Enabled = bEnable;

            if (bEnable == true)
            {
                btnConfigure.Enabled = false;
                btnEnableSources.Enabled = false;
                btnDisableSources.Enabled = false;
            }
            else
            {
                btnConfigure.Enabled = true;
                btnEnableSources.Enabled = true;
                btnDisableSources.Enabled = true;
            }
        }

        /// <summary>
        /// Same inverse rule for the battery buttons: while "all batteries off" is available,
        /// configure, select and deselect batteries are disabled.
        /// </summary>
        private void EnableDisableDeactivateBattery(bool bEnable)
        {
            btnAllBatteriesOff.Enabled = bEnable;
            if (bEnable == true)
            {
                btnConfigureBatteries.Enabled = false;
                btnSelectBatteries.Enabled = false;
                btnDisableBatteries.Enabled = false;
               
            }
            else
            {
                btnConfigureBatteries.Enabled = true;
                btnSelectBatteries.Enabled = true;
                btnDisableBatteries.Enabled = true;
            }
        }

        private void EnableDisableMiscButtons(bool bEnable)
        {
            btnDiscovery.Enabled = bEnable;
            btnFillInstrumentIdentifiers.Enabled = bEnable;
        }

        /// <summary>
        /// Sets every source and battery button, both identifier buttons and both grids to one
        /// state.
        /// </summary>
        private void EnableDisableForAllOperations(bool bEnable)
        {
            btnEnableSources.Enabled = bEnable;
            btnDisableSources.Enabled = bEnable;
            btnConfigure.Enabled = bEnable;
            btnDeactivateAllInstruments.Enabled = bEnable;
            btnFillInstrumentIdentifiers.Enabled = bEnable;
            btnDiscovery.Enabled = bEnable;
            btnSelectBatteries.Enabled = bEnable;
            btnDisableBatteries.Enabled = bEnable;
            btnConfigureBatteries.Enabled = bEnable;
            btnAllBatteriesOff.Enabled = bEnable;
            gdbgInstConfig.Enabled = bEnable;
            gdbgConfigDetails.Enabled = bEnable;
        }

        /// <summary>
        /// Only the CpuId and FwVersion of every configuration row are blanked. Status columns are
        /// left unchanged.
        /// </summary>
        private void ClearOffIdentifierDetailsAndStatus()
        {
            foreach (MultiF63xxDataLib.DataSet.Configurations.InstrumentConfigurationRow row in _configurationDs.InstrumentConfigurationDataTable)
            {
                row.CpuId = string.Empty;
                row.FwVersion = string.Empty;
            }
        }
        /// <summary>
        /// Activity is inferred from button state. If any one of the four buttons is disabled, an
        /// operation is assumed to be running. This depends on other methods disabling these
        /// buttons while operations run.
        /// </summary>
        private bool IsInstrumentActive()
        {
            if (btnConfigure.Enabled == false || btnConfigureBatteries.Enabled == false || btnDiscovery.Enabled == false || btnFillInstrumentIdentifiers.Enabled == false)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Grid data rows are walked from 1 to RowCount. Deselecting clears every row. Selecting
        /// checks only rows whose channel type, sources, F6 type and communication cells are all
        /// filled. A numbered row missing any of them keeps its current value and triggers one
        /// warning after the loop. Rows with an empty row number are skipped silently.
        /// </summary>
        private void EnableAllSources(bool bEnable)
        {
            gdbgInstConfig.BeginUpdate();
            gdbgConfigDetails.BeginUpdate();
            bool bIsFilled = true;
            for (int iRow = 1; iRow <= gdbgInstConfig.Model.RowCount; iRow++)
            {
                if (bEnable == false)
                {
                    gdbgInstConfig[iRow, _colEnable].Text = Boolean.FalseString;
                }
                else
                {
                    if ((gdbgInstConfig[iRow, _colChannelType].Text.Equals(string.Empty) == false) &&
                        (gdbgInstConfig[iRow, _colSources].Text.Equals(string.Empty) == false) &&
                        (gdbgInstConfig[iRow, _colF6Type].Text.Equals(string.Empty) == false) &&
                        (gdbgInstConfig[iRow, _colCommunication].Text.Equals(string.Empty) == false))
                    {

                        gdbgInstConfig[iRow, _colEnable].Text = Boolean.TrueString;
                    }
                    else if (gdbgInstConfig[iRow, _colRowNumber].Text.Equals(string.Empty) == false)
                    {
                        bIsFilled = false;
                    }
                }
            }
            gdbgConfigDetails.EndUpdate();
            gdbgInstConfig.EndUpdate();
            gdbgInstConfig.Refresh();
            if (bIsFilled == false)
            {
                MessageBox.Show(LocalizedStrings.SR.MsgNotAbleToEnableAllSources);
            }
        }

        /// <summary>
        /// Unlike EnableAllSources, the sources column is not required here. Instead the F6 type
        /// must accept a battery according to Helpers.IsBatteryValidForInstrument, and the
        /// configuration's battery settings must pass IsBatteryValid.
        /// </summary>
        private void EnableAllBatteries(bool bEnable)
        {
            gdbgInstConfig.BeginUpdate();
            gdbgConfigDetails.BeginUpdate();

            bool bAnyBatteryInvalid = false;
            // Rows that fail the column or instrument-type checks keep their current battery
            // selection. bAnyBatteryInvalid is set when a row fails IsBatteryValid, and that row's
            // battery is deselected.
            for (int iRow = 1; iRow <= gdbgInstConfig.Model.RowCount; iRow++)
            {
                if (bEnable == false)
                {
                    gdbgInstConfig[iRow, _colEnableBattery].Text = Boolean.FalseString;
                }
                else if (gdbgInstConfig[iRow, _colChannelType].Text.Equals(string.Empty) == false &&
                     gdbgInstConfig[iRow, _colF6Type].Text.Equals(string.Empty) == false &&
                     gdbgInstConfig[iRow, _colCommunication].Text.Equals(string.Empty) == false &&
                     Helpers.IsBatteryValidForInstrument(gdbgInstConfig[iRow, _colF6Type].Text))
                {
                    int iInstConfigId = 0;
                    // Rows that reach this point need a numeric configuration id. Convert.ToInt32
                    // throws a FormatException on empty or non-numeric text.
                    iInstConfigId = Convert.ToInt32(gdbgInstConfig[iRow, _colInstConfigId].Text);
                    if (_configurationDs.IsBatteryValid(iInstConfigId))
                    {
                        gdbgInstConfig[iRow, _colEnableBattery].Text = Boolean.TrueString;
                    }
                    else
                    {
                        bAnyBatteryInvalid = true;
                        gdbgInstConfig[iRow, _colEnableBattery].Text = Boolean.FalseString;
                    }
                }
            }
            gdbgConfigDetails.EndUpdate();
            gdbgInstConfig.EndUpdate();
            gdbgInstConfig.Refresh();
            // A single warning covers all rows whose battery amplitude check failed.
            if (bAnyBatteryInvalid == true)
            {
                MessageBox.Show(LocalizedStrings.SR.MsgBatteryAmplitudeNotSpecified);
            }
        }

        /// <summary>
        /// Shows or hides the whole battery group box. The battery buttons inside it keep their
        /// enabled state.
        /// </summary>
        private void ShowHideBattery(bool bEnable)
        {
            grpBoxBattery.Visible = bEnable;
        }

        #endregion /* Button Operations */

        #region Localize Text

        /// <summary>
        /// Only assigns texts, so calling it again re-reads the current LocalizedStrings values.
        /// The title is followed by the entry assembly's version in parentheses.
        /// </summary>
        private void InitializeLiterals()
        {
            // All the text which is displayed on screen are initialized here.

            this.Text = String.Format("{0} ({1})", LocalizedStrings.SR.MainForm_Title, System.Reflection.Assembly.GetEntryAssembly().GetName().Version);
            labelInstruments.Text = LocalizedStrings.SR.MainForm_lblInstrument;
            chkHideInstDetails.Text = LocalizedStrings.SR.MainForm_chkHideDetails;

            gbColCommunication.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColComm;
            gbColGivenName.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColLabel;
            gbColF6Type.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColF6Type;
            gbColSources.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColSrcConfig;
            gbColTransient.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColTransient;
            gbColTransientType.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColTransType;
            gbColEnable.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColSelSrc;
            gbColEnableBattery.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColSelBatt;
            gbColPlaybackMode.HeaderText = LocalizedStrings.SR.MainFormGridInst_ColSvSubs;
            gbColStatus.HeaderText = LocalizedStrings.SR.MainFormGridInst_SrcStatus;
            gbColStatusBattery.HeaderText = LocalizedStrings.SR.MainFormGridInst_BattStatus;
            gbColFwVersion.HeaderText = LocalizedStrings.SR.MainFormGridInst_FwVer;
            gbColCpuId.HeaderText = LocalizedStrings.SR.MainFormGridInst_CpuID;

            btnPlaybackConfig.Text = LocalizedStrings.SR.MainForm_btnSVSubsConfig;

            btnEnableSources.Text = LocalizedStrings.SR.MainForm_btnSelAllSources;
            btnDisableSources.Text = LocalizedStrings.SR.MainForm_btnDeselAllSources;
            btnDiscovery.Text = LocalizedStrings.SR.MainForm_btnDiscover;
            btnFillInstrumentIdentifiers.Text = LocalizedStrings.SR.MainForm_btnVerify;
            btnSelectBatteries.Text = LocalizedStrings.SR.MainForm_btnSelAllBatt;
            btnDisableBatteries.Text = LocalizedStrings.SR.MainForm_btnDeselAllBatt;
            btnConfigure.Text = LocalizedStrings.SR.MainForm_btnConfigAndEnable;
            btnDeactivateAllInstruments.Text = LocalizedStrings.SR.MainForm_btnDisableAll;
            btnConfigureBatteries.Text = LocalizedStrings.SR.MainForm_btnConfigAndEnableBatt;
            btnAllBatteriesOff.Text = LocalizedStrings.SR.MainForm_btnDisableAllBatt;

            tabPageSrcDetail.Text = LocalizedStrings.SR.MainForm_SourceDetails;
            gColSrcName.HeaderText = LocalizedStrings.SR.MainFormGridSrc_Src;
            gColSrcRange.HeaderText = LocalizedStrings.SR.MainFormGridSrc_Ranges;
            gColSVId.HeaderText = LocalizedStrings.SR.MainFormGridSrc_SvId;
            gColSVSrc.HeaderText = LocalizedStrings.SR.MainFormGridSrc_SvSrc;
            gColSrcOnOff.HeaderText = LocalizedStrings.SR.MainFormGridSrc_Enable;

            lblMessages.Text = LocalizedStrings.SR.MainForm_MsgTitle;
            btnClearLog.Text = LocalizedStrings.SR.MainForm_btnClearMsg;
            btnSaveLog.Text = LocalizedStrings.SR.MainForm_btnSaveMsg;

            grpBoxBattery.Text = LocalizedStrings.SR.MainForm_Battery;
            radioButtonBatteryPreSet.Text = LocalizedStrings.SR.MainForm_PreSet;
            radioButtonBatteryVariable.Text = LocalizedStrings.SR.MainForm_Variable;

            //Menu
            fileToolStripMenuItem.Text = LocalizedStrings.SR.Menu_fileToolStripMenuItem; ;
            openToolStripMenuItem.Text = LocalizedStrings.SR.Menu_openToolStripMenuItem;
            saveToolStripMenuItem.Text = LocalizedStrings.SR.Menu_saveToolStripMenuItem;
            exitToolStripMenuItem.Text = LocalizedStrings.SR.Menu_exitToolStripMenuItem;
            toolsToolStripMenuItem.Text = LocalizedStrings.SR.Menu_ToolsToolStripMenuItem;
            optionsToolStripMenuItem.Text = LocalizedStrings.SR.Menu_optionsToolStripMenuItem;
            helpToolStripMenuItem.Text = LocalizedStrings.SR.Menu_helpToolStripMenuItem;
            indexToolStripMenuItem.Text = LocalizedStrings.SR.Menu_indexToolStripMenuItem;
            licenseToolStripMenuItem.Text = LocalizedStrings.SR.Menu_licenseToolStripMenuItem;
            aboutToolStripMenuItem.Text = LocalizedStrings.SR.Menu_aboutToolStripMenuItem;

            toolStripButtonOpen.Text = LocalizedStrings.SR.Button_toolStripButtonOpen;
            toolStripButtonSaveAs.Text = LocalizedStrings.SR.Button_toolStripButtonSaveAs;
            toolStripButtonHelp.Text = LocalizedStrings.SR.Button_toolStripButtonHelp;
        }
        #endregion

        #region "Main Form Cleanup"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not on
            // finalization. The base Form is disposed on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion /* Main Form Cleanup */

    }
}
