/*
 * Drives CommunicationManager against a simulated F6 instrument on loopback in the order the forms
 * use it: rows go into a ConfigurationDataSet, AddUpdateChannel registers them, then
 * SetInstrumentConfigurations, GetSetIPAddress or CheckInstrumentStatus runs on the test thread
 * with a BackgroundWorker whose progress reports are collected. Assertions read the channel's
 * StatusInfo, the simulator's state and the collected reports. xUnit builds a new instance per
 * test, so each test gets a fresh simulator, dataset, manager and report list, and Dispose closes
 * the manager's channels before the simulator goes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MultiF63xxDataLib;
using MultiF63xxDataLib.DataSet;
using MultiF63xxDataLib.LocalizedStrings;
using Obsaro.Communications;
using Obsaro.F6.Protocol;
using Xunit;

namespace MultiF63xx.Tests
{
    /// <summary>
    /// F6xCommunication through CommunicationManager as MainForm and ChannelDetailsForm call it,
    /// against the simulator on loopback. The manager is called directly with a worker that reports
    /// progress, so the reports arrive before each call returns.
    /// </summary>
    [Collection(SimulatorFixture.CollectionName)]
    public sealed class CommunicationTests : IDisposable
    {
        /// <summary>
        /// The simulator answers on loopback, so every configuration row and every channel-details
        /// request uses this address as its channel name.
        /// </summary>
        private const string LOOPBACK = "127.0.0.1";

        /// <summary>
        /// Created per test instance, so simulator state such as ReceivedCommands or
        /// SystemErrorMask never carries over between tests.
        /// </summary>
        private readonly SimulatorFixture m_oSim = new SimulatorFixture();
        private readonly ConfigurationDataSet m_oDataSet = new ConfigurationDataSet();
        private readonly CommunicationManager m_oManager = new CommunicationManager();
        /// <summary>
        /// WorkerReportsProgress has to be true because BackgroundWorker.ReportProgress throws
        /// InvalidOperationException when it is false.
        /// </summary>
        private readonly BackgroundWorker m_oWorker = new BackgroundWorker { WorkerReportsProgress = true };
        /// <summary>
        /// Holds every report in arrival order, whatever its tag, so tests can check status strings
        /// as well as FlashStatus or InstSetupInfo payloads.
        /// </summary>
        private readonly List<ProgressChangedEventArgs> m_aoReports = new List<ProgressChangedEventArgs>();

        public CommunicationTests()
        {
            // The handler only appends, so the list is the single record of what the manager
            // reported during the test.
            m_oWorker.ProgressChanged += (sender, e) => m_aoReports.Add(e);
        }

        public void Dispose()
        {
            // Runs before the simulator is disposed, so the channels are shut while their peer is
            // still up.
            m_oManager.CloseCommunicationChannels(true);
            m_oSim.Dispose();
        }

        #region Helpers

        private List<string> Messages
        {
            // Only reports tagged COMM_INST_STATUS count as messages; the as cast turns a
            // non-string payload under that tag into a null entry, not an exception.
            get { return m_aoReports.Where(e => e.ProgressPercentage == Constants.COMM_INST_STATUS).Select(e => e.UserState as string).ToList(); }
        }

        private Configurations.InstrumentConfigurationRow AddInstrument(string sType, string sSources)
        {
            Configurations.InstrumentConfigurationRow row = m_oDataSet.InstrumentConfigurationDataTable.NewInstrumentConfigurationRow();
            // One past the current count, so the first row gets 1 and the second 2; the wrong-type
            // test formats this number into the message it expects.
            row.RowNumber = m_oDataSet.InstrumentConfigurationDataTable.Count + 1;
            row.ChannelName = LOOPBACK;
            // The channel type is stored as the enum value's name text, as the data tests read
            // "Serial" back for a serial row.
            row.ChannelType = EnumHelper<EChannelType>.GetName(EChannelType.Ethernet);
            row.InstrumentType = sType;
            row.Sources = sSources;
            row.Enable = true;
            m_oDataSet.InstrumentConfigurationDataTable.AddInstrumentConfigurationRow(row);
            return row;
        }

        /// <summary>
        /// Performs one configuration pass over the manager's channels for the given source kind
        /// and operation, synchronously, the way MainForm's worker would.
        /// </summary>
        private void Run(ESourceType eSourceType, EOperationType eOperationType)
        {
            InstSetupInfo oInfo = new InstSetupInfo();
            oInfo.EnumSourceType = eSourceType;
            oInfo.EnumOperationType = eOperationType;
            m_oManager.SetInstrumentConfigurations(m_oWorker, new DoWorkEventArgs(oInfo));
            // Any exception the manager recorded fails the test here; problems meant for the user
            // must show up as status messages instead, which is what the wrong-type test relies
            // on.
            Assert.Null(m_oManager.ErrorException);
        }

        /// <summary>
        /// Performs a channel-details request such as IP address, key code or flash verify on the
        /// loopback instrument.
        /// </summary>
        private InstSetupInfo RunChannelDetails(EOperationType eOperationType, InstSetupInfo oInfo = null)
        {
            // When a caller passes oInfo, that same object is filled in and returned, so a Get can
            // reuse the object of an earlier Update and read the result from its properties.
            oInfo = oInfo ?? new InstSetupInfo { ChannelName = LOOPBACK, ChannelType = "Ethernet" };
            oInfo.EnumOperationType = eOperationType;
            m_oManager.GetSetIPAddress(m_oWorker, new DoWorkEventArgs(oInfo));
            Assert.Null(m_oManager.ErrorException);
            return oInfo;
        }

        /// <summary>
        /// Configures and turns on an F6350 row: VA one range up (150 V), VB configured off.
        /// </summary>
        private F6xCommunication ConfigureF6350()
        {
            Configurations.InstrumentConfigurationRow row = AddInstrument("F6350", "F6350_3V_3I");
            // Detail row 1 is stored on at range V_150; this single save also stores the other
            // default detail rows, as the data tests show.
            m_oDataSet.SaveConfigurationDetailRows(row, 1, "V_150", true, "VA", "F6350_V_3C_75", null, null, null);
            // Row 2 is stored off, so VB must stay off on the instrument.
            m_oDataSet.SaveConfigurationDetailRows(row, 2, "V_75", false, "VB", "F6350_V_3C_75", null, null, null);
            // The channel takes the detail and stream tables as they are now, so both saves above
            // must come first.
            m_oManager.AddUpdateChannel(row, m_oDataSet.GetConfigDetails(row), m_oDataSet.GetStreamDetail(row), m_oDataSet.ConfigurationsDs.SVPlaybackConfig);
            Run(ESourceType.Source, EOperationType.ConfigureInstrument);
            // Looked up by InstConfigId after the pass so the caller can inspect the status the
            // manager kept for this row.
            return m_oManager.GetChannel(row.InstConfigId);
        }

        #endregion

        [Fact]
        public void ConfigureTurnsSourcesOnAndDeactivateTurnsThemOff()
        {
            F6xCommunication oChannel = ConfigureF6350();
            Assert.Equal(EStatus.On, oChannel.StatusInfo.EnumChannelSourceStatus);
            Assert.Equal(EChannelOpenStatus.Open, oChannel.StatusInfo.EnumChannelOpenStatus);
            // Configuring a source also switches the instrument's system output on; deactivating
            // switches it off again at 249.
            Assert.True(m_oSim.Simulator.SystemOutputOn);
            Assert.True(m_oSim.Simulator.Sources[0].On);
            // 150 V appears as 150 × 1,000,000 = 150000000, the same 1,000,000 scaling the
            // range-table test applies to its values.
            Assert.Equal(150000000, m_oSim.Simulator.Sources[0].Range);
            Assert.False(m_oSim.Simulator.Sources[1].On);
            // Reaches the user only through a status report, so it is read from Messages.
            Assert.Contains(SR.MsgCompletedConfiguration, Messages);

            Run(ESourceType.Source, EOperationType.DeActivateInstrument);

            Assert.Equal(EStatus.Off, oChannel.StatusInfo.EnumChannelSourceStatus);
            Assert.False(m_oSim.Simulator.SystemOutputOn);
        }

        [Fact]
        public void BatteryGoesOnAtTheVariableAmplitudeAndOff()
        {
            Configurations.InstrumentConfigurationRow row = AddInstrument("F6350", "F6350_3V_3I");
            // Amplitude 110 with variable amplitude selected, so the simulator is expected to go
            // on at 110, not at the preset value.
            m_oDataSet.SaveBatteryAmplitudeRow(row, 110, 48, true, true, true, false);
            // A battery channel is registered with the battery row in place of the detail table.
            m_oManager.AddUpdateChannel(row, m_oDataSet.GetBatteryAmplitudeRow(row.InstConfigId), m_oDataSet.GetStreamDetail(row), m_oDataSet.ConfigurationsDs.SVPlaybackConfig);

            // ESourceType.Battery touches only the battery, so EnumChannelBatteryStatus changes
            // while the source status is not checked here.
            Run(ESourceType.Battery, EOperationType.ConfigureInstrument);
            F6xCommunication oChannel = m_oManager.GetChannel(row.InstConfigId);
            Assert.Equal(EStatus.On, oChannel.StatusInfo.EnumChannelBatteryStatus);
            Assert.True(m_oSim.Simulator.BatteryOn);
            Assert.Equal(110, m_oSim.Simulator.BatteryAmplitude);

            Run(ESourceType.Battery, EOperationType.DeActivateInstrument);
            Assert.Equal(EStatus.Off, oChannel.StatusInfo.EnumChannelBatteryStatus);
            Assert.False(m_oSim.Simulator.BatteryOn);
        }

        [Fact]
        public void SystemErrorDuringStatusCheckMarksChannelErrorAndClosesIt()
        {
            // The channel is configured and open first, so the status check has a live channel to
            // poll.
            F6xCommunication oChannel = ConfigureF6350();
            // Arms an error mask on the simulator that the next status poll will read.
            m_oSim.RaiseSystemError(0x1);

            // No setup info is passed; the check runs over the channels the manager already holds.
            m_oManager.CheckInstrumentStatus(m_oWorker, new DoWorkEventArgs(null));

            Assert.Equal(EStatus.Error, oChannel.StatusInfo.EnumChannelSourceStatus);
            Assert.Equal(EChannelOpenStatus.Closed, oChannel.StatusInfo.EnumChannelOpenStatus);
            // The expected message is built with the same helper and resource texts that the
            // manager's message is compared against.
            Assert.Contains(Helpers.BuildFormattedString(SR.MsgSystemLo, SR.MsgSystemLoOvertemp1), Messages);
            // A mask of 0 afterwards means the error was cleared on the instrument as part of the
            // check.
            Assert.Equal(0, m_oSim.Simulator.SystemErrorMask);
        }

        [Fact]
        public void FillIdentifiersGivesCpuIdAndFirmware()
        {
            // Set before the run so the identifiers read back are known values: 4711 becomes the
            // text "4711" and version 1.2.3 the text "1.2.3".
            m_oSim.Simulator.CpuId = 4711;
            m_oSim.Simulator.FirmwareVersion = new Version(1, 2, 3);
            Configurations.InstrumentConfigurationRow row = AddInstrument("F6350", "F6350_3V_3I");
            // Only the row is given; reading identifiers needs no detail, stream or playback
            // tables.
            m_oManager.AddUpdateChannel(row);

            Run(ESourceType.Any, EOperationType.FillInstrumentIdentifier);

            F6xCommunication oChannel = m_oManager.GetChannel(row.InstConfigId);
            Assert.Equal("4711", oChannel.InstrumentIdentifierInfo.InstCpuId);
            Assert.Equal("1.2.3", oChannel.InstrumentIdentifierInfo.InstFwVersion);
            Assert.Equal("F6350", oChannel.InstrumentIdentifierInfo.InstType);
            // Reading identifiers leaves the channel closed afterwards rather than keeping it
            // open.
            Assert.Equal(EChannelOpenStatus.Closed, oChannel.StatusInfo.EnumChannelOpenStatus);
        }

        [Fact]
        public void RowOfAnotherInstrumentTypeIsRefused()
        {
            // The row claims an F6300 while the simulator reports an F6350.
            Configurations.InstrumentConfigurationRow row = AddInstrument("F6300", "F6300_6I");
            m_oManager.AddUpdateChannel(row, m_oDataSet.GetConfigDetails(row), m_oDataSet.GetStreamDetail(row), m_oDataSet.ConfigurationsDs.SVPlaybackConfig);

            Run(ESourceType.Source, EOperationType.ConfigureInstrument);

            F6xCommunication oChannel = m_oManager.GetChannel(row.InstConfigId);
            // The message names the row number, the address and the type actually found.
            Assert.Contains(SR.MsgErrWrongInstrumentType(row.RowNumber, LOOPBACK, "F6350"), Messages);
            Assert.Equal(EStatus.Error, oChannel.StatusInfo.EnumChannelSourceStatus);
            Assert.Equal(EChannelOpenStatus.Closed, oChannel.StatusInfo.EnumChannelOpenStatus);
            // Nothing is sent to the instrument once the type mismatch is detected, so output
            // stays off.
            Assert.False(m_oSim.Simulator.SystemOutputOn);
        }

        [Fact]
        public void IPAddressSetIsReadBack()
        {
            // Address, mask and gateway go in as dotted-quad strings and are expected back in the
            // same form.
            InstSetupInfo oSet = new InstSetupInfo { ChannelName = LOOPBACK, ChannelType = "Ethernet",
                IPAddressString = "10.1.2.3", NetMask = "255.255.0.0", GatewayAddressString = "10.1.0.1" };
            RunChannelDetails(EOperationType.Set_IP_Address, oSet);

            // A fresh info object is used so the values asserted below can only have come from the
            // instrument.
            InstSetupInfo oGet = RunChannelDetails(EOperationType.Get_IP_Address);

            Assert.Equal("10.1.2.3", oGet.IPAddressString);
            Assert.Equal("255.255.0.0", oGet.NetMask);
            Assert.Equal("10.1.0.1", oGet.GatewayAddressString);
            // The filled-in info object itself is reported as COMM_INST_FEEDBACK, which is how
            // ChannelDetailsForm gets its result; the check compares by reference.
            Assert.Contains(m_aoReports, e => e.ProgressPercentage == Constants.COMM_INST_FEEDBACK && e.UserState == oGet);
        }

        [Fact]
        public void KeyCodeUpdatedIsReadBack()
        {
            InstSetupInfo oInfo = new InstSetupInfo { ChannelName = LOOPBACK, ChannelType = "Ethernet", KeyCode = "ABCD-1234" };
            RunChannelDetails(EOperationType.Update_KeyCode, oInfo);
            // The key code is cleared on the same object so the assertion proves it was read back
            // and not left over from the update.
            oInfo.KeyCode = string.Empty;

            RunChannelDetails(EOperationType.Get_KeyCode, oInfo);

            Assert.Equal("ABCD-1234", oInfo.KeyCode);
        }

        /// <summary>
        /// Writes a firmware package: 116 header bytes, their little-endian word sum, then data.
        /// </summary>
        private string WritePackage(bool bGoodChecksum)
        {
            // 116 bytes is 29 whole 4-byte words, so the checksum loop below reads the header
            // without a partial word at the end.
            byte[] abHeader = new byte[116];
            Encoding.ASCII.GetBytes("F6 test package").CopyTo(abHeader, 0);
            string[] asVersion = { m_oSim.Simulator.FlashName, m_oSim.Simulator.FlashVersion, m_oSim.Simulator.FlashDate, m_oSim.Simulator.FlashTime };
            for (int i = 0; i < asVersion.Length; i++)
            {
                // Name, version, date and time of the simulator's flash go at offsets 50, 59, 68
                // and 77, nine bytes apart; the package therefore carries exactly the version the
                // instrument reports.
                Encoding.ASCII.GetBytes(asVersion[i]).CopyTo(abHeader, 50 + 9 * i);
            }
            uint uiChecksum = 0;
            // Words are read with BitConverter, which uses the machine's byte order, and the uint
            // sum wraps on overflow because C# arithmetic is unchecked by default.
            for (int i = 0; i < abHeader.Length; i += 4)
            {
                uiChecksum += BitConverter.ToUInt32(abHeader, i);
            }
            // GetTempFileName creates an empty file; File.Create below truncates and rewrites it.
            string sFile = Path.GetTempFileName();
            using (BinaryWriter oWriter = new BinaryWriter(File.Create(sFile)))
            {
                oWriter.Write(abHeader);
                // BinaryWriter writes the uint little-endian; adding 1 gives a checksum that
                // cannot match the header.
                oWriter.Write(bGoodChecksum ? uiChecksum : uiChecksum + 1);
                // Eight arbitrary data bytes follow the checksum.
                oWriter.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            }
            return sFile;
        }

        [Fact]
        public void FlashVerifyComparesThePackageWithTheInstrument()
        {
            string sFile = WritePackage(true);
            try
            {
                // The package file is deleted in finally even when the request fails an assertion.
                RunChannelDetails(EOperationType.FlashVerify, new InstSetupInfo { ChannelName = LOOPBACK, ChannelType = "Ethernet", FlashPackage = sFile });
            }
            finally
            {
                File.Delete(sFile);
            }

            // Exactly one FlashStatus must carry the VersionVerify step; Single fails on none or
            // several.
            FlashStatus oVerify = m_aoReports.Select(e => e.UserState).OfType<FlashStatus>().Single(s => s.FlashProgress == EFlashProgress.VersionVerify);
            // The header built by WritePackage copies the simulator's own flash fields, so package
            // and instrument show the same text on both sides of the message.
            string sVersion = "F6FW:2.1.3  20240101-120000";
            Assert.Equal(SR.FirmwareUpdateDialog_VersionMatch(sVersion, sVersion, Environment.NewLine), oVerify.Message);
            // The flash loader command must have reached the instrument for the version to be
            // compared.
            Assert.Contains((byte)EF6CommandNumber.FlashLoader, m_oSim.Simulator.ReceivedCommands);
        }

        [Fact]
        public void PackageWithBadChecksumIsRefusedBeforeAnythingIsFlashed()
        {
            string sFile = WritePackage(false);
            try
            {
                RunChannelDetails(EOperationType.FlashVerify, new InstSetupInfo { ChannelName = LOOPBACK, ChannelType = "Ethernet", FlashPackage = sFile });
            }
            finally
            {
                File.Delete(sFile);
            }

            // The checksum refusal is reported as a FlashStatus message rather than thrown.
            Assert.Contains(m_aoReports, e => e.UserState is FlashStatus && ((FlashStatus)e.UserState).Message == SR.FirmwareUpdateDialog_PkgChecksumFailed);
            // The package is checked before any flash loader command goes out, so the simulator
            // never sees one.
            Assert.DoesNotContain((byte)EF6CommandNumber.FlashLoader, m_oSim.Simulator.ReceivedCommands);
        }

        [Fact]
        public void NoInstrumentAtTheAddressReportsTheOpenError()
        {
            // Binding a UDP socket to port 0 gets a free loopback port that has an open socket
            // behind it which never replies.
            using (Socket oMute = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                oMute.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                // Every network channel opened after this uses the mute port, so the instrument
                // cannot be reached.
                FChannelNetwork.Port = ((IPEndPoint)oMute.LocalEndPoint).Port;
                Configurations.InstrumentConfigurationRow row = AddInstrument("F6350", "F6350_3V_3I");
                m_oManager.AddUpdateChannel(row, m_oDataSet.GetConfigDetails(row), m_oDataSet.GetStreamDetail(row), m_oDataSet.ConfigurationsDs.SVPlaybackConfig);

                Run(ESourceType.Source, EOperationType.ConfigureInstrument);

                // The message is formatted with a marker in place of the error detail and cut at
                // the marker, leaving the fixed text before the detail to match as a prefix
                // whatever error the socket reports.
                string sOpenError = string.Format(SR.MsgErrOpenCommunication, LOOPBACK, "\u0001").Split('\u0001')[0];
                Assert.Contains(Messages, m => m.StartsWith(sOpenError));
                Assert.Equal(EChannelOpenStatus.Closed, m_oManager.GetChannel(row.InstConfigId).StatusInfo.EnumChannelOpenStatus);

                // A firmware version request that no instrument answers fails and says so.
                FChannelNetwork oChannel = new FChannelNetwork(LOOPBACK);
                // Opens a channel to the mute port by hand to test the flash loader without the
                // manager.
                oChannel.Open();
                PackageVersion oVersion;
                // Passes the worker so the failure is also reported as progress, checked at 428.
                Assert.False(new FlashLoaderProgram(oChannel, null, true).FlashLoaderVersion(oChannel, m_oWorker, out oVersion));
                oChannel.Close();
                Assert.Contains(m_aoReports, e => e.UserState is FlashStatus && ((FlashStatus)e.UserState).FlashProgress == EFlashProgress.Error);
            }
        }
    }
}
