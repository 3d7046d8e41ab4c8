/*
 * Drives MainForm's instrument jobs through its private handlers against a simulator listening on
 * loopback, and checks both the grid's cells and the simulator's own state. xUnit makes a new
 * instance for each test, so each test gets a fresh simulator fixture and window from the field
 * initializers. Tests add rows straight into the window's data set, then call a handler by name
 * through Click, which pumps messages until a condition holds while FormHarness answers or closes
 * every modal window. Dialog work (channel details, discovery, stream details) is scripted on the
 * dialog's own message loop through Script. The texts of all modal windows seen pile up in
 * m_asModals, which tests assert empty or search, and Dispose closes the window before the
 * simulator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MultiF63xxController;
using MultiF63xxController.LocalizedStrings;
using MultiF63xxController.Properties;
using MultiF63xxDataLib;
using MultiF63xxDataLib.DataSet;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using DataLibSR = MultiF63xxDataLib.LocalizedStrings.SR;

namespace MultiF63xx.Tests
{
    /// <summary>
    /// The window's instrument jobs, run from its own handlers behind the licence check, against
    /// the simulator on loopback.
    /// </summary>
    [Collection(SimulatorFixture.CollectionName)]
    public sealed class InstrumentJobTests : IDisposable
    {
        /// <summary>
        /// Channel name given to rows that must reach the simulator; discovery settings are pointed
        /// at it as well.
        /// </summary>
        private const string LOOPBACK = "127.0.0.1";
        /// <summary>
        /// One-based column indexes of the instrument grid as read through Grid[row, col];
        /// MainFormTests uses the same numbers, so a change of the window's column order has to be
        /// made in both places.
        /// </summary>
        private const int COL_STATUS = 13;
        private const int COL_BATTERY_STATUS = 14;
        private const int COL_FW_VERSION = 15;
        private const int COL_CPU_ID = 16;
        private const int COL_CHANNEL_TYPE = 17;
        /// <summary>
        /// Data part of the firmware package from WritePackage; the programming test expects these
        /// bytes back in the simulator's flash at address 0.
        /// </summary>
        private static readonly byte[] PACKAGE_DATA = { 1, 2, 3, 4, 5, 6, 7, 8 };

        private readonly SimulatorFixture m_oSim = new SimulatorFixture();
        /// <summary>
        /// OpenMainForm drops the licence message it answers, so m_asModals starts empty and
        /// Assert.Empty checks only what the test's own steps raised.
        /// </summary>
        private readonly MainForm m_oForm = FormHarness.OpenMainForm();
        private readonly List<string> m_asModals = new List<string>();

        public void Dispose()
        {
            // The exit theory can already have disposed the window; closing otherwise runs under
            // WithModals so any message box the close raises is closed and Dispose cannot block.
            if (!m_oForm.IsDisposed)
                FormHarness.WithModals(() => m_oForm.Close());
            m_oSim.Dispose();
        }

        #region Helpers

        private ConfigurationDataSet DataSet
        {
            // Private fields are read by name through reflection; a renamed field makes GetField
            // return null and the read fails with a NullReferenceException.
            get { return FormHarness.Field<ConfigurationDataSet>(m_oForm, "_configurationDs"); }
        }

        private GridDataBoundGrid Grid
        {
            get { return FormHarness.Field<GridDataBoundGrid>(m_oForm, "gdbgInstConfig"); }
        }

        /// <summary>
        /// RowNumber is the next one after the rows already there, e.g. the third added row gets 3;
        /// rows default to enabled with one F6350 source set on loopback over Ethernet.
        /// </summary>
        private Configurations.InstrumentConfigurationRow AddRow(bool bEnable = true, string sChannel = LOOPBACK)
        {
            Configurations.InstrumentConfigurationRow row = DataSet.InstrumentConfigurationDataTable.NewInstrumentConfigurationRow();
            row.RowNumber = DataSet.InstrumentConfigurationDataTable.Count + 1;
            row.ChannelName = sChannel;
            row.ChannelType = "Ethernet";
            row.InstrumentType = "F6350";
            row.Sources = "F6350_3V_3I";
            row.Enable = bEnable;
            DataSet.InstrumentConfigurationDataTable.AddInstrumentConfigurationRow(row);
            return row;
        }

        /// <summary>Runs a step of the window, answering every modal window (onModal first).</summary>
        private void Run(Action step, Func<Form, bool> onModal = null)
        {
            // Modal texts from every step are appended, so Seen reports all of them when a later
            // assertion fails.
            m_asModals.AddRange(FormHarness.WithModals(step, onModal));
        }

        /// <summary>Clicks a button's handler (none: only waits) and pumps until the condition holds.</summary>
        private bool Click(string sHandler, Func<bool> until, Func<Form, bool> onModal = null)
        {
            bool bDone = false;
            Run(() =>
            {
                // With no handler the step only pumps, for changes made by the window's own timer;
                // a handler is called with a null sender and EventArgs.Empty, as its button would
                // call it.
                if (sHandler != null)
                    FormHarness.Call(m_oForm, sHandler, null, EventArgs.Empty);
                // Pump runs inside the WithModals step so the modal-closing timer keeps ticking
                // while it waits; it returns false after its 30 second limit.
                bDone = FormHarness.Pump(until);
            }, onModal);
            return bDone;
        }

        /// <summary>Texts of the modal windows seen so far.</summary>
        private string Seen
        {
            get { return string.Join("\n", m_asModals); }
        }

        private bool Idle()
        {
            // Waiting for the instrument BackgroundWorker to stop as well as for the grid text
            // keeps a test from going on while the job is still running.
            return !FormHarness.Field<System.ComponentModel.BackgroundWorker>(m_oForm, "bWInstrument").IsBusy;
        }

        /// <summary>
        /// Runs script on the dialog from its own message loop, as a user working in it; the message
        /// boxes it raises are answered meanwhile.
        /// </summary>
        private static bool Script<T>(Form f, Action<T> script) where T : Form
        {
            // Returning false for other windows lets callers chain scripts with || and lets the
            // harness close anything no script took.
            if (!(f is T))
                return false;
            // The script is queued onto the dialog's message loop instead of running inside the
            // harness timer's tick, so the tick returns and the timer can answer the message boxes
            // the script causes; returning true keeps the harness from closing the dialog itself.
            f.BeginInvoke(new Action(() =>
            {
                try
                {
                    script((T)f);
                }
                finally
                {
                    // Closing in finally ends the modal dialog even when the script throws, so the
                    // step does not wait on it.
                    f.Close();
                }
            }));
            return true;
        }

        /// <summary>Presses a channel dialog button and waits until the dialog's worker is done.</summary>
        private static void Press(ChannelDetailsForm f, string sButton)
        {
            FormHarness.Field<Button>(f, sButton).PerformClick();
            // The wait result is not checked: when OK stays disabled the call just spends the full
            // timeout and the script reads whatever the dialog shows then.
            FormHarness.Pump(() => FormHarness.Field<Button>(f, "btnOK").Enabled);
        }

        /// <summary>The four octet boxes named by sFormat ("iIPAddr{0}"): written when sAddress is given, read always.</summary>
        private static string Octets(Form f, string sFormat, string sAddress = null)
        {
            string[] asOctets = (sAddress ?? string.Empty).Split('.');
            for (int i = 1; i <= 4; i++)
            {
                if (sAddress != null)
                    FormHarness.Field<Control>(f, string.Format(sFormat, i)).Text = asOctets[i - 1];
            }
            return string.Join(".", Enumerable.Range(1, 4).Select(i => FormHarness.Field<Control>(f, string.Format(sFormat, i)).Text));
        }

        #endregion

        [Fact]
        public void ConfigureAndDisableAllInstruments()
        {
            AddRow();

            // Seen is passed as the failure message so a failed wait shows which message boxes
            // appeared.
            Assert.True(Click("btnConfigure_Click", () => Grid[1, COL_STATUS].Text == "On"), Seen);

            Assert.True(m_oSim.Simulator.SystemOutputOn);
            Assert.True(m_oSim.Simulator.Sources[0].On);
            // Configuring sources starts the periodic status check timer; switching everything off
            // stops it again.
            Assert.True(FormHarness.Field<Timer>(m_oForm, "instrumentCheckTimer").Enabled);

            Assert.True(Click("btnDeactivateAllInstruments_Click", () => Idle() && Grid[1, COL_STATUS].Text == "Off"), Seen);
            Assert.False(m_oSim.Simulator.SystemOutputOn);
            Assert.False(FormHarness.Field<Timer>(m_oForm, "instrumentCheckTimer").Enabled);
            Assert.Empty(m_asModals);
        }

        [Fact]
        public void ConfigureAndDisableAllBatteries()
        {
            // The row is disabled for sources, so only the battery job acts on it; the saved
            // amplitude 110 is what the simulator must end up with.
            Configurations.InstrumentConfigurationRow row = AddRow(false);
            row.EnableBattery = true;
            DataSet.SaveBatteryAmplitudeRow(row, 110, 48, true, true, true, false);

            Assert.True(Click("btnConfigureBatteries_Click", () => Grid[1, COL_BATTERY_STATUS].Text == "On"), Seen);
            Assert.True(m_oSim.Simulator.BatteryOn);
            Assert.Equal(110, m_oSim.Simulator.BatteryAmplitude);
            // The battery job alone leaves the status check timer stopped.
            Assert.False(FormHarness.Field<Timer>(m_oForm, "instrumentCheckTimer").Enabled);

            Assert.True(Click("btnAllBattriesOff_Click", () => Idle() && Grid[1, COL_BATTERY_STATUS].Text == "Off"), Seen);
            Assert.False(m_oSim.Simulator.BatteryOn);
            Assert.Empty(m_asModals);
        }

        [Fact]
        public void StatusCheckMarksRowErrorAndClosesItsChannelOnSystemError()
        {
            AddRow();
            Assert.True(Click("btnConfigure_Click", () => Grid[1, COL_STATUS].Text == "On"));
            // The channel is taken before the error so its state can be checked after the window
            // has reacted.
            F6xCommunication oChannel = FormHarness.Field<CommunicationManager>(m_oForm, "_CommunicationManager").F6xCommunicationChannels.Single();

            m_oSim.RaiseSystemError(0x1);

            // No handler is clicked: the window's own status check has to notice the error and
            // mark the row.
            Assert.True(Click(null, () => Grid[1, COL_STATUS].Text == "Error"), Seen);
            Assert.Equal(EChannelOpenStatus.Closed, oChannel.StatusInfo.EnumChannelOpenStatus);
        }

        [Theory]
        [InlineData("exitToolStripMenuItem_Click")]
        [InlineData("openToolStripMenuItem_Click")]
        public void ExitAndOpeningAnotherSessionSwitchSourcesAndBatteryOffFirst(string sHandler)
        {
            Configurations.InstrumentConfigurationRow row = AddRow();
            row.EnableBattery = true;
            DataSet.SaveBatteryAmplitudeRow(row, 110, 48, true, true, true, false);
            Assert.True(Click("btnConfigure_Click", () => Grid[1, COL_STATUS].Text == "On"));
            Assert.True(Click("btnConfigureBatteries_Click", () => Idle() && Grid[1, COL_BATTERY_STATUS].Text == "On"));
            // The temporary file holds an empty data set and is the session the open dialog gets;
            // any modal window that is not a file dialog makes AnswerFileDialog return false and
            // is closed.
            string sSession = Path.GetTempFileName();
            new ConfigurationDataSet().SaveDataSet(sSession);

            // The condition holds at once, so the step is the handler's own run; the checks below
            // rely on its work having finished when it returns.
            Click(sHandler, () => true, f => FormHarness.AnswerFileDialog(f, sSession));

            File.Delete(sSession);
            // Exit disposes the window and opening the empty session leaves no rows; in both cases
            // outputs and battery must already be off on the simulator.
            Assert.True(m_oForm.IsDisposed || Grid.Model.RowCount == 0, Seen);
            Assert.False(m_oSim.Simulator.SystemOutputOn);
            Assert.False(m_oSim.Simulator.BatteryOn);
        }

        [Fact]
        public void VerifyInstrumentsFillsCpuIdAndFirmwareOfEveryRowWithAChannel()
        {
            AddRow(false);
            // The second row has no channel and a stale CPU id, which verification must clear to
            // empty instead of keeping.
            AddRow(false, string.Empty).CpuId = "stale";

            Assert.True(Click("btnFillInstrumentIdentifiers_Click", () => Idle() && Grid[1, COL_CPU_ID].Text.Length > 0));

            Assert.Equal("123456", Grid[1, COL_CPU_ID].Text);
            Assert.Equal("2.1.3", Grid[1, COL_FW_VERSION].Text);
            Assert.Equal(string.Empty, Grid[2, COL_CPU_ID].Text);
            // No channel stays in the communication manager after verification.
            Assert.Empty(FormHarness.Field<CommunicationManager>(m_oForm, "_CommunicationManager").F6xCommunicationChannels);
        }

        /// <summary>
        /// Discovery finds the simulator on the network and, once ticked and named in the discovery
        /// dialog, adds it as a row; with 16 rows already there, nothing is added.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(16)]
        public void DiscoverInstrumentsAddsTheSelectedInstrumentsUpToSixteenRows(int nRows)
        {
            for (int i = 0; i < nRows; i++)
                AddRow(false, "10.0.0." + (i + 1));
            // Discovery settings are shared by all tests, so they are restored in finally even
            // when the step fails.
            string sAddress = Settings.Default.DiscoveryAddress;
            int nPort = Settings.Default.DiscoveryPort;
            Settings.Default.DiscoveryAddress = LOOPBACK;
            Settings.Default.DiscoveryPort = m_oSim.Port;
            try
            {
                // GetEthernetForm opens first and is accepted once its OK is enabled; then
                // DiscoveryForm selects all found instruments and names the first "Bench"; the
                // wait lasts until the worker is idle and btnDiscovery is enabled again.
                Click("btnDiscovery_Click", () => Idle() && FormHarness.Field<Button>(m_oForm, "btnDiscovery").Enabled, f =>
                    Script<GetEthernetForm>(f, e =>
                    {
                        FormHarness.Pump(() => FormHarness.Field<Button>(e, "btnOK").Enabled);
                        FormHarness.Field<Button>(e, "btnOK").PerformClick();
                    })
                    || Script<DiscoveryForm>(f, d =>
                    {
                        FormHarness.Field<Button>(d, "btnSelectAll").PerformClick();
                        d.InstrumentDT[0].GivenName = "Bench";
                        FormHarness.Field<Button>(d, "btnOK").PerformClick();
                    }));
            }
            finally
            {
                Settings.Default.DiscoveryAddress = sAddress;
                Settings.Default.DiscoveryPort = nPort;
            }

            // Traced: nRows 0 gives 1 row, nRows 16 gives Math.Min(17, 16) = 16 rows.
            Assert.Equal(Math.Min(nRows + 1, Constants.MAX_CONFIGURATION_COUNT), Grid.Model.RowCount);
            if (nRows == Constants.MAX_CONFIGURATION_COUNT)
            {
                // With a full table the window shows the maximum message instead of adding a row.
                Assert.Contains(m_asModals, m => m.Contains(Helpers.BuildFormattedString(SR.MsgIsMaximum, Constants.MAX_CONFIGURATION_COUNT)));
                return;
            }
            Configurations.InstrumentConfigurationRow row = DataSet.InstrumentConfigurationDataTable.Single();
            // CPU id and firmware of the added row come from the simulator through discovery.
            Assert.Equal(new[] { LOOPBACK, "Ethernet", "Bench", "F6350", "123456", "2.1.3" },
                new[] { row.ChannelName, row.ChannelType, row.GivenName, row.InstrumentType, row.CpuId, row.FwVersion });
        }

        [Fact]
        public void ChannelDetailsWritesTheChosenIpAddressOrSerialPortBackToTheRow()
        {
            // A row with only default values, so the dialog starts from no channel.
            DataSet.InstrumentConfigurationDataTable.AddInstrumentConfigurationRow(DataSet.InstrumentConfigurationDataTable.NewInstrumentConfigurationRow());

            // Column 2 is the channel details cell; clicking it opens ChannelDetailsForm, scripted
            // here to type the loopback address and press OK.
            Run(() => Grid.PerformCellClick(1, 2), f => Script<ChannelDetailsForm>(f, c =>
            {
                Octets(c, "txtIPAddr{0}Channel", LOOPBACK);
                FormHarness.Field<Button>(c, "btnOK").PerformClick();
            }));
            Assert.Equal(new[] { LOOPBACK, "Ethernet" }, new[] { Grid[1, 1].Text, Grid[1, COL_CHANNEL_TYPE].Text });

            // The dialog opens on the row's own network channel, which Ok takes as it is.
            DialogResult eResult = DialogResult.None;
            Run(() => Grid.PerformCellClick(1, 2), f => Script<ChannelDetailsForm>(f, c =>
            {
                FormHarness.Field<Button>(c, "btnOK").PerformClick();
                eResult = c.DialogResult;
            }));
            Assert.Equal(DialogResult.OK, eResult);
            Assert.Equal(new[] { LOOPBACK, "Ethernet" }, new[] { Grid[1, 1].Text, Grid[1, COL_CHANNEL_TYPE].Text });

            // Choosing serial with COM3 rewrites both the channel name and the channel type of the
            // row.
            Run(() => Grid.PerformCellClick(1, 2), f => Script<ChannelDetailsForm>(f, c =>
            {
                FormHarness.Field<RadioButton>(c, "rbSerial").Checked = true;
                FormHarness.Field<ComboBox>(c, "comboBoxSerialPort").Text = "COM3";
                FormHarness.Field<Button>(c, "btnOK").PerformClick();
            }));
            Assert.Equal(new[] { "COM3", "Serial" }, new[] { Grid[1, 1].Text, Grid[1, COL_CHANNEL_TYPE].Text });
        }

        [Fact]
        public void ChannelDetailsGetsAndSetsTheIpAddressAndUpdatesAndGetsTheKeyCode()
        {
            AddRow(false);
            string sKeyCode = null, sGot = null, sLog = null;

            Run(() => Grid.PerformCellClick(1, 2), f => Script<ChannelDetailsForm>(f, c =>
            {
                TextBox oKeyCode = FormHarness.Field<TextBox>(c, "txtKeyCode");
                oKeyCode.Text = "ABCD-1234";
                // Each Press waits for the dialog's worker, so the key code is written to the
                // simulator before the box is cleared and read back.
                Press(c, "btnKeyCodeUpdate");
                oKeyCode.Text = string.Empty;
                Press(c, "btnKeyCodeGet");
                sKeyCode = oKeyCode.Text;
                Press(c, "btnIpGet");
                // Address, mask and gateway are joined with "/" into one string for a single
                // assertion.
                sGot = Octets(c, "iIPAddr{0}") + "/" + Octets(c, "iIPMask{0}") + "/" + Octets(c, "iPGateway{0}");

                // A key code asked of a serial port that is not there must go to that port; the
                // row's network channel is then chosen again, and the next operation goes to it.
                FormHarness.Field<RadioButton>(c, "rbSerial").Checked = true;
                FormHarness.Field<ComboBox>(c, "comboBoxSerialPort").Text = "COM3";
                // The request goes to the absent COM3, whose open attempt the log must name.
                Press(c, "btnKeyCodeGet");
                FormHarness.Field<RadioButton>(c, "rbEthernet").Checked = true;
                sLog = FormHarness.Field<TextBox>(c, "txtF6ToolsLog").Text;
                // New address values are written and set on the simulator, which the assertions
                // below read back.
                Octets(c, "iIPAddr{0}", "10.1.2.3");
                Octets(c, "iIPMask{0}", "255.255.0.0");
                Octets(c, "iPGateway{0}", "10.1.0.1");
                Press(c, "btnIPSet");
                // Cancel leaves the row as it was, so the grid still shows loopback at the end.
                FormHarness.Field<Button>(c, "btnCancel").PerformClick();
            }));

            Assert.Equal("ABCD-1234", m_oSim.Simulator.KeyCode);
            Assert.Equal("ABCD-1234", sKeyCode);
            Assert.Equal("127.0.0.1/255.255.255.0/192.168.0.1", sGot);
            Assert.Contains(Helpers.BuildFormattedString(DataLibSR.MsgOpenCommunication, "COM3"), sLog);
            Assert.Equal(new[] { "10.1.2.3", "255.255.0.0", "10.1.0.1" },
                new[] { m_oSim.Simulator.Address, m_oSim.Simulator.NetMask, m_oSim.Simulator.Gateway }.Select(a => a.ToString()));
            // Setting the address raises a reboot message, which the harness closes.
            Assert.Contains(m_asModals, m => m.Contains(SR.MsgPleaseReboot));
            Assert.Equal(LOOPBACK, Grid[1, 1].Text);
        }

        /// <summary>
        /// Writes a firmware package of the simulator's version: 116 header bytes (boot structure at
        /// 0x100, data at 0), their little-endian word sum, then 8 data bytes.
        /// </summary>
        private string WritePackage()
        {
            // The four ASCII strings start at offsets 50, 59, 68 and 77 (50 + 9 * i) and the value
            // 0x100 sits at 88; the checksum adds all 29 four-byte words of the header, wrapping
            // on overflow, in the host's byte order.
            byte[] abHeader = new byte[116];
            string[] asVersion = { m_oSim.Simulator.FlashName, m_oSim.Simulator.FlashVersion, m_oSim.Simulator.FlashDate, m_oSim.Simulator.FlashTime };
            for (int i = 0; i < asVersion.Length; i++)
                Encoding.ASCII.GetBytes(asVersion[i]).CopyTo(abHeader, 50 + 9 * i);
            BitConverter.GetBytes(0x100u).CopyTo(abHeader, 88);
            uint uiChecksum = 0;
            for (int i = 0; i < abHeader.Length; i += 4)
                uiChecksum += BitConverter.ToUInt32(abHeader, i);
            string sFile = Path.GetTempFileName();
            // File layout: 116 header bytes, 4 checksum bytes, then the 8 data bytes, 128 bytes in
            // all.
            File.WriteAllBytes(sFile, abHeader.Concat(BitConverter.GetBytes(uiChecksum)).Concat(PACKAGE_DATA).ToArray());
            return sFile;
        }

        [Fact]
        public void ChannelDetailsVerifiesAndProgramsAFirmwarePackageWithProgressInItsLog()
        {
            AddRow(false);
            string sPackage = WritePackage(), sLog = null;

            Run(() => Grid.PerformCellClick(1, 2), f => Script<ChannelDetailsForm>(f, c =>
            {
                // Browse opens a file dialog; Script returns false for it, so the || answer types
                // the package path.
                Press(c, "btnBrowse");
                Press(c, "btnVerify");
                Press(c, "btnProgram");
                sLog = FormHarness.Field<TextBox>(c, "txtF6ToolsLog").Text;
                FormHarness.Field<Button>(c, "btnCancel").PerformClick();
            }) || FormHarness.AnswerFileDialog(f, sPackage));
            File.Delete(sPackage);

            // The package was built from the simulator's own flash fields, so the installed and
            // package versions in the log are the same text.
            string sVersion = "F6FW:2.1.3  20240101-120000";
            Assert.Contains(DataLibSR.FirmwareUpdateDialog_VersionMatch(sVersion, sVersion, Environment.NewLine), sLog);
            Assert.EndsWith(DataLibSR.FirmwareUpdateDialog_Complete + Environment.NewLine, sLog);
            // The package's data bytes are written at flash address 0.
            Assert.Equal(PACKAGE_DATA, m_oSim.Simulator.FlashMemory[0]);
            Assert.Equal(24, m_oSim.Simulator.FlashMemory[0x100].Length);
        }

        /// <summary>
        /// The stream dialog refuses a MAC byte that is not hexadecimal, then saves the amplifier
        /// input and the streams; the saved SV id is offered in the detail grid.
        /// </summary>
        [Fact]
        public void StreamDetailsAreValidatedSavedAndOfferedAsSvIds()
        {
            Configurations.InstrumentConfigurationRow row = AddRow(false);
            string sDefault = null;

            // Column 12 opens StreamDetailsForm, scripted below.
            Run(() => Grid.PerformCellClick(1, 12), f => Script<StreamDetailsForm>(f, d =>
            {
                ComboBox oInput = FormHarness.Field<ComboBox>(d, "cmbAmplifierInput");
                sDefault = oInput.SelectedValue as string;
                GridDataBoundGrid oStreams = FormHarness.Field<GridDataBoundGrid>(d, "gdbgStreamDetail");
                // "ZZ" as MAC byte of row 1 makes OK refuse with the invalid hex message and the
                // dialog stays open, so the script goes on editing.
                oStreams.PerformCellEdit(1, 2, "ZZ");
                FormHarness.Field<Button>(d, "btnOK").PerformClick();
                string[] asStream = { "0A", "1B", "sv_one", "1000", "1", "2000", "2" };
                for (int i = 0; i < asStream.Length; i++)
                    oStreams.PerformCellEdit(1, i < 1 ? 2 : i + 3, asStream[i]);
                oInput.SelectedValue = "AmpInput_50Hz_4000";
                FormHarness.Field<Button>(d, "btnOK").PerformClick();
            }));

            Assert.Equal("AmpInput_60Hz_4800", sDefault);
            Assert.Contains(m_asModals, m => m.Contains(Helpers.BuildFormattedString(SR.MsgInvalidHexNumber, "1", SR.StrMacAddress, "ZZ")));
            Configurations.StreamDetailRow stream = DataSet.GetStreamDetail(row).First();
            // The SV id is stored in upper case ("sv_one" becomes "SV_ONE") and the four numbers
            // as integers.
            Assert.Equal(new object[] { "0A", "1B", "SV_ONE", 1000, 1, 2000, 2 },
                new object[] { stream.MACByte5, stream.MACByte6, stream.SampleValueId, stream.CurrentPrimary, stream.CurrentSecondary, stream.VoltPrimary, stream.VoltSecondary });
            Assert.Equal("AmpInput_50Hz_4000", row.SVPlaybackAmplifierInput);
            GridDataBoundGrid oDetails = FormHarness.Field<GridDataBoundGrid>(m_oForm, "gdbgConfigDetails");
            // The detail grid's SV id cell offers the saved id through the CodeId column of its
            // data source.
            Assert.Contains("SV_ONE", ((System.Data.DataTable)oDetails[1, 3].DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r["CodeId"]));
        }
    }
}
