/*
 * Keeps one in-memory list of F6xCommunication channels, matched by the InstConfigId of each
 * channel's configuration row, and runs bulk operations over that list. Callers build the list
 * through the AddUpdateChannel overloads or AddChannel. They then run SetInstrumentConfigurations,
 * CheckInstrumentStatus or GetSetIPAddress on a BackgroundWorker, and these report progress with
 * the Constants.COMM_INST_* codes. The worker methods catch instrument exceptions, store them in
 * ErrorException and set the worker's Cancel flag instead of rethrowing, so the caller has to read
 * ErrorException after the worker finishes. Status checks and shutdown act only on channels whose
 * StatusInfo shows them Open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Manages F6X communication channels.
    /// </summary>
    public class CommunicationManager
    {
        /// <summary>
        /// Communication channels
        /// </summary>
        private List<F6xCommunication> _F6xCommunicationChannels = new List<F6xCommunication>();

        /// <summary>
        /// Holds the last exception caught by a worker method; this class only assigns it and never
        /// resets it, so a value can remain from an earlier run.
        /// </summary>
        private Exception _ErrorException;
        /// <summary>
        /// Constructor
        /// </summary>
        public CommunicationManager()
        {
        }

        /// <summary>
        /// Gets F6x Communication channels
        /// </summary>
        public List<F6xCommunication> F6xCommunicationChannels
        {
            get { return _F6xCommunicationChannels; }
        }

        /// <summary>
        /// Gets exception that occurred while communicating with the instruments.
        /// </summary>
        public Exception ErrorException
        {
            get
            {
                return _ErrorException;
            }

            private set
            {
                _ErrorException = value;
            }
        }

        /// <summary>
        /// Adds / Updates a channel.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="detailTable"></param>
        /// <param name="streamTable"></param>
        public void AddUpdateChannel(DataSet.Configurations.InstrumentConfigurationRow row, DataSet.Configurations.InstConfigDetailDataTable detailTable, DataSet.Configurations.StreamDetailDataTable streamTable, DataSet.Configurations.SVPlaybackConfigDataTable subscriptionConfigTable)
        {

            // Looks up by InstConfigId first, so calling again with the same configuration updates
            // the existing channel instead of adding a duplicate.
            F6xCommunication channel = null;
            channel = GetChannel(row.InstConfigId);

            // is the channel already defined
            if (channel == null)
            {
                // InitializeStatus is called before the channel is added, so along this path it
                // runs once for each new channel.
                channel = new F6xCommunication(row, detailTable, streamTable, subscriptionConfigTable);
                if (channel != null)
                {
                    channel.InitializeStatus();
                    _F6xCommunicationChannels.Add(channel);
                }
            }
            // the channel is being updated
            else
            {
                // On update only the configuration row and detail table are replaced; the stream
                // and subscription tables passed in are used only when the channel is first
                // created.
                channel.ConfigRow = row;
                channel.SourceDetails = detailTable;
            }
        }
        /// <summary>
        /// Same add-or-update flow as the detail-table overload, but the channel is built from a
        /// battery row, and an update replaces the configuration row and the battery row.
        /// </summary>
        public void AddUpdateChannel(DataSet.Configurations.InstrumentConfigurationRow row, DataSet.Configurations.BatteryAmplitudeRow oBatteryRow, DataSet.Configurations.StreamDetailDataTable streamTable, DataSet.Configurations.SVPlaybackConfigDataTable subscriptionConfigTable)
        {

            F6xCommunication channel = null;
            channel = GetChannel(row.InstConfigId);

            // is the channel already defined
            if (channel == null)
            {
                channel = new F6xCommunication(row, oBatteryRow, streamTable, subscriptionConfigTable);
                if (channel != null)
                {
                    channel.InitializeStatus();
                    _F6xCommunicationChannels.Add(channel);
                }
            }
            // the channel is being updated
            else
            {
                channel.ConfigRow = row;
                channel.BatteryRow = oBatteryRow;
            }
        }

        /// <summary>
        /// Adds a channel from the configuration row alone; if a channel with the same InstConfigId
        /// already exists, nothing is changed.
        /// </summary>
        public void AddUpdateChannel(DataSet.Configurations.InstrumentConfigurationRow row)
        {
            F6xCommunication channel = null;
            channel = GetChannel(row.InstConfigId);
            if (channel == null)
            {
                channel = new F6xCommunication(row);
                if (channel != null)
                {
                    channel.InitializeStatus();
                    _F6xCommunicationChannels.Add(channel);
                }
            }
        }

        /// <summary>
        /// Adds without looking up any existing channel, so repeated calls with the same unit
        /// number and name add separate entries.
        /// </summary>
        public void AddChannel(int unitNumber, string channelName,
            EChannelType eChannelType)
        {
            F6xCommunication channel = null;
            channel = new F6xCommunication(unitNumber, channelName, eChannelType);
            if (channel != null)
            {
                channel.InitializeStatus();
                _F6xCommunicationChannels.Add(channel);
            }
        }

        /// <summary>
        /// Does nothing when no channel matches instId or when the matching channel has no
        /// configuration row.
        /// </summary>
        public void UpdateRowNumber(int instId, int rowNumber)
        {
            F6xCommunication channel = null;
            channel = GetChannel(instId);
            if (channel != null && channel.ConfigRow != null)
                channel.ConfigRow.RowNumber = rowNumber;
        }

        public void ClearChannels()
        {
            _F6xCommunicationChannels.Clear();
        }

        /// <summary>
        /// Closes communication channels
        /// </summary>
        public void CloseCommunicationChannels(bool bUnsetSources)
        {
            if (_F6xCommunicationChannels.Count > 0)
            {
                for (int i = 0; i < _F6xCommunicationChannels.Count; i++)
                {
                    // Closed channels are skipped, so their sources and battery are not touched.
                    if (_F6xCommunicationChannels[i].StatusInfo.EnumChannelOpenStatus == EChannelOpenStatus.Open)
                    {
                        // When asked, sources and then battery voltage are switched off while the
                        // channel is still open, before it is closed.
                        if (bUnsetSources)
                        {
                            _F6xCommunicationChannels[i].SetF63xxSourcesOff(null);
                            _F6xCommunicationChannels[i].SetBatteryVoltage(null, false);
                        }
                        _F6xCommunicationChannels[i].CloseF63xxCommunicationChannel(true);
                    }
                }
            }
        }

        /// <summary>
        /// Removes a communication channel from the list.
        /// </summary>
        /// <param name="instrumentId"></param>
        public void RemoveChannel(int instrumentId)
        {
            // GetChannel returns null when no channel matches; List.Remove(null) then finds
            // nothing and returns false, so an unknown id changes nothing.
            F6xCommunication remChannel = GetChannel(instrumentId);
            _F6xCommunicationChannels.Remove(remChannel);
        }

        /// <summary>
        /// Checks to see if any channels are active.
        /// </summary>
        /// <returns></returns>
        public bool CheckAnyChannelIsActive()
        {
            // Returns true as soon as one Open channel has its source or battery status On; an
            // empty list, or a list with only closed channels, gives false.
            bool activeChannel = false;

            int channelCount = _F6xCommunicationChannels.Count;
            for (int i = 0; i < channelCount; i++)
            {
                if (_F6xCommunicationChannels[i].StatusInfo.EnumChannelOpenStatus == EChannelOpenStatus.Open)
                {
                    if ((_F6xCommunicationChannels[i].StatusInfo.EnumChannelSourceStatus == EStatus.On) ||
                        _F6xCommunicationChannels[i].StatusInfo.EnumChannelBatteryStatus == EStatus.On)
                    {
                        activeChannel = true;
                        break;
                    }
                }
            }
            return activeChannel;
        }


        /// <summary>
        /// Sets the status of all sources to unset.  This
        /// is done before attempting to set the source status.
        /// </summary>
        public void SetAllSourcesAsUnset()
        {
            // Resets the source status and flag on every channel, whether open or closed.
            for (int i = 0; i < _F6xCommunicationChannels.Count; i++)
            {
                _F6xCommunicationChannels[i].StatusInfo.EnumChannelSourceStatus = EStatus.Off;
                _F6xCommunicationChannels[i].StatusInfo.IsSourceSet = false;
            }
        }

        /// <summary>
        /// Sets the status of all batteries to unset.  This
        /// is done before attempting to set the battery status.
        /// </summary>
        public void SetAllBatteriesAsUnset()
        {
            // Same reset for the battery status and flag, again on every channel.
            for (int i = 0; i < _F6xCommunicationChannels.Count; i++)
            {
                _F6xCommunicationChannels[i].StatusInfo.EnumChannelBatteryStatus = EStatus.Off;
                _F6xCommunicationChannels[i].StatusInfo.IsBatterySet = false;
            }
        }

        /// <summary>
        /// Sets instrument configuration
        /// </summary>
        public void SetInstrumentConfigurations(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            // Cancellation is checked only once, before any channel is touched; after that both
            // loops run to completion unless a channel call throws.
            try
            {
                // check the background worker
                if (worker.CancellationPending)
                {
                    workerArgs.Cancel = true;
                    return;
                }

                // loop through the channels and set the configurations
                int count = _F6xCommunicationChannels.Count;
                string msg = string.Empty;
                for (int i = 0; i < count; i++)
                {
                    // Progress text carries a 1-based position and the total; with three channels,
                    // the second one reports 2 and 3.
                    msg = Helpers.BuildFormattedString(LocalizedStrings.SR.MsgProcessingStatus, new object[] { i + 1, count });
                    worker.ReportProgress(Constants.COMM_INST_PROGRESS, msg);
                    _F6xCommunicationChannels[i].SetChannelConfigaration(worker, workerArgs);
                }

                // the sources can be turned on only after the configurations have been
                // set on all the instruments.
                count = _F6xCommunicationChannels.Count;
                // Channels whose open status is not Open after the configuration pass are skipped
                // here, and no progress is reported for them.
                for (int i = 0; i < count; i++)
                {
                    if (_F6xCommunicationChannels[i].StatusInfo.EnumChannelOpenStatus == EChannelOpenStatus.Open)
                    {
                        msg = Helpers.BuildFormattedString(LocalizedStrings.SR.MsgProcessingStatusSources, new object[] { i + 1, count });
                        worker.ReportProgress(Constants.COMM_INST_PROGRESS, msg);
                        _F6xCommunicationChannels[i].SetChannelSourcesOn(worker, workerArgs);
                    }

                }
                // COMPLETE is reported only when both passes finish; after an exception the catch
                // below leaves the worker cancelled without this report.
                worker.ReportProgress(Constants.COMM_INST_COMPLETE);
            }
            catch (Exception ex)
            {
                // The first channel that throws stops all remaining work in both passes; the
                // exception is kept for the caller instead of being rethrown.
                _ErrorException = ex;
                workerArgs.Cancel = true;

            }
        }

        /// <summary>
        /// Polls only channels whose source is On and whose channel is Open, asking each one for
        /// its instrument error messages.
        /// </summary>
        public void CheckInstrumentStatus(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            // check the background worker
            if (worker.CancellationPending)
            {
                workerArgs.Cancel = true;

                return;
            }
            // loop through the channels and check the status
            int count = _F6xCommunicationChannels.Count;
            for (int i = 0; i < count; i++)
            {
                if (_F6xCommunicationChannels[i].StatusInfo.EnumChannelSourceStatus == EStatus.On &&
                    _F6xCommunicationChannels[i].StatusInfo.EnumChannelOpenStatus == EChannelOpenStatus.Open)
                {
                    bool bInstErrorOcurred = false;
                    try
                    {
                        bInstErrorOcurred = _F6xCommunicationChannels[i].GetInstrumentErrorMessages(worker);
                    }
                    catch (Exception ex)
                    {
                        // A thrown exception is handled like an instrument-reported error for this
                        // channel, and the loop goes on to the next channel even though Cancel is
                        // now set.
                        _ErrorException = ex;
                        workerArgs.Cancel = true;
                        bInstErrorOcurred = true;
                    }
                    // if the instrument is reporting an error then
                    // set an error
                    if (bInstErrorOcurred)
                    {
                        // A failing channel has its source status set to Error and is closed, so
                        // CheckAnyChannelIsActive no longer finds its source On.
                        _F6xCommunicationChannels[i].StatusInfo.EnumChannelSourceStatus = EStatus.Error;
                        _F6xCommunicationChannels[i].CloseF63xxCommunicationChannel(true);
                    }
                }
            }
            // COMPLETE is reported even when an exception was caught above, unlike in
            // SetInstrumentConfigurations.
            worker.ReportProgress(Constants.COMM_INST_COMPLETE, "");
        }

        /// <summary>
        /// Gets a communication channel for a specific instrument.
        /// </summary>
        /// <param name="instrumentId">F6X instrument ID</param>
        /// <returns></returns>
        public F6xCommunication GetChannel(int instrumentId)
        {
            F6xCommunication channel = null;
            // Scans the whole list without stopping, so if two channels share an InstConfigId the
            // later one is returned; channels without a configuration row never match, and null
            // means no match.
            for (int i = 0; i < _F6xCommunicationChannels.Count; i++)
            {
                if (_F6xCommunicationChannels[i].ConfigRow != null &&
                    _F6xCommunicationChannels[i].ConfigRow.InstConfigId == instrumentId)
                {
                    channel = _F6xCommunicationChannels[i];
                }
            }
            return channel;
        }

        public void GetSetIPAddress(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            // Works through a new F6xCommunication built with no arguments, not through any
            // channel in the list, so the list is left unchanged.
            F6xCommunication channel = new F6xCommunication();
            try
            {
                if (worker.CancellationPending)
                {
                    workerArgs.Cancel = true;
                    return;
                }
                // Exceptions here take the same path as in SetInstrumentConfigurations: they are
                // stored in ErrorException, Cancel is set, and COMPLETE is not reported.
                channel.GetSetIPAddress(worker, workerArgs);
                worker.ReportProgress(Constants.COMM_INST_COMPLETE);
            }
            catch (Exception ex)
            {
                _ErrorException = ex;
                workerArgs.Cancel = true;
            }
        }
    }
}
