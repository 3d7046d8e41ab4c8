/*
 * Exercises MainForm's local jobs (sessions, grid editing, battery panel, dialogs, menus) as a
 * user would, behind the licence check and without an instrument. The constructor points the load,
 * save and log settings at a fresh temporary folder before the window opens; the window itself
 * opens lazily through Form on first use. Each step goes through Run, which opens the window first
 * so the licence message is not counted, and collects the texts of every modal window in
 * m_asModals. Grid work uses the grid's Perform methods or its inner DataGridView for picks and
 * ticks. Dispose closes the window, restores and saves the settings, and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MultiF63xxController;
using MultiF63xxController.LocalizedStrings;
using MultiF63xxController.Properties;
using MultiF63xxDataLib;
using MultiF63xxDataLib.DataSet;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace MultiF63xx.Tests
{
    /// <summary>
    /// The window's local jobs, run as a user runs them (menus, buttons, grid cells, dialogs)
    /// behind the licence check. The load, save and log folders point at a temporary folder.
    /// </summary>
    [Collection(FormHarness.CollectionName)]
    public sealed class MainFormTests : IDisposable
    {
        /// <summary>
        /// One-based columns of the instrument grid; the two COL_DETAIL_ values are columns of the
        /// detail grid.
        /// </summary>
        private const int COL_COMM_DETAILS = 2;
        private const int COL_GIVEN_NAME = 3;
        private const int COL_F6_TYPE = 4;
        private const int COL_SOURCES = 6;
        private const int COL_TRANSIENT = 7;
        private const int COL_TRANSIENT_TYPE = 8;
        private const int COL_ENABLE = 9;
        private const int COL_ENABLE_BATTERY = 10;
        private const int COL_STATUS = 13;
        private const int COL_FW_VERSION = 15;
        private const int COL_CPU_ID = 16;
        private const int COL_DETAIL_RANGES = 2;
        private const int COL_DETAIL_ON_OFF = 5;

        /// <summary>
        /// A new GUID in "N" form gives each test instance its own folder.
        /// </summary>
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "MainFormTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Taken before the constructor overwrites the settings, so Dispose can put them back.
        /// </summary>
        private readonly string[] m_asPaths = { Settings.Default.LoadPath, Settings.Default.SavePath, Settings.Default.LogPath };
        private readonly List<string> m_asModals = new List<string>();
        private MainForm m_oForm;

        public MainFormTests()
        {
            // The settings change before the window opens, since Form only opens it on first use.
            Directory.CreateDirectory(m_sFolder);
            Settings.Default.LoadPath = m_sFolder;
            Settings.Default.SavePath = m_sFolder;
            Settings.Default.LogPath = m_sFolder;
        }

        public void Dispose()
        {
            // m_oForm is null when a test never used Form and disposed after the licence and exit
            // tests.
            if (m_oForm != null && !m_oForm.IsDisposed)
                FormHarness.WithModals(() => m_oForm.Close());
            Settings.Default.LoadPath = m_asPaths[0];
            Settings.Default.SavePath = m_asPaths[1];
            Settings.Default.LogPath = m_asPaths[2];
            // Saving writes the restored folders, undoing what the exit and preferences tests
            // persisted.
            Settings.Default.Save();
            Directory.Delete(m_sFolder, true);
        }

        #region Helpers

        private MainForm Form
        {
            // StartWithoutLicenceIsRefused sets m_oForm itself so it can keep the start messages.
            get { return m_oForm ?? (m_oForm = FormHarness.OpenMainForm()); }
        }

        private GridDataBoundGrid Grid
        {
            get { return FormHarness.Field<GridDataBoundGrid>(Form, "gdbgInstConfig"); }
        }

        private GridDataBoundGrid Details
        {
            get { return FormHarness.Field<GridDataBoundGrid>(Form, "gdbgConfigDetails"); }
        }

        private ConfigurationDataSet DataSet
        {
            get { return FormHarness.Field<ConfigurationDataSet>(Form, "_configurationDs"); }
        }

        private Configurations.BatteryAmplitudeRow Battery
        {
            // Single throws unless exactly one battery row exists.
            get { return DataSet.BatteryAmplitudeDataTable.Single(); }
        }

        private T Part<T>(string sName)
        {
            return FormHarness.Field<T>(Form, sName);
        }

        /// <summary>Runs a step of the window, answering every modal window (onModal first).</summary>
        private void Run(Action step, Func<Form, bool> onModal = null)
        {
            // The window opens (and its licence message is answered) before the step.
            Assert.NotNull(Form);
            m_asModals.AddRange(FormHarness.WithModals(step, onModal));
        }

        /// <summary>Answers the channel details dialog with the loopback address.</summary>
        private static bool AnswerChannelDetails(Form f)
        {
            // Other windows return false and are closed by the harness.
            if (!(f is ChannelDetailsForm))
                return false;
            // The four octets go to the boxes txtIPAddr1Channel to txtIPAddr4Channel.
            string[] asOctets = { "127", "0", "0", "1" };
            for (int i = 0; i < asOctets.Length; i++)
                FormHarness.Field<Control>(f, "txtIPAddr" + (i + 1) + "Channel").Text = asOctets[i];
            FormHarness.Field<Button>(f, "btnOK").PerformClick();
            return true;
        }

        /// <summary>
        /// Fills the add-new row as a user does: F6 type (picked in the grid's own view, the way a
        /// mouse pick goes), given name, channel (through its dialog) and, when given, sources.
        /// </summary>
        private void AddInstrument(string sType, string sSources = null)
        {
            // The add-new row is one past the current rows, e.g. row 1 in an empty grid.
            int nRow = Grid.Model.RowCount + 1;
            Run(() =>
            {
                PickInView(Grid, nRow, COL_F6_TYPE, sType);
                // Picking the type creates the row; the pump waits until the grid counts it and
                // shows the type.
                Assert.True(FormHarness.Pump(() => Grid.Model.RowCount == nRow && Grid[nRow, COL_F6_TYPE].Text == sType));
                // Rows are named "Bench " plus their number, which later tests assert, e.g. "Bench
                // 2".
                Assert.True(Grid.PerformCellEdit(nRow, COL_GIVEN_NAME, "Bench " + nRow));
                // The channel cell opens ChannelDetailsForm, answered by AnswerChannelDetails, so
                // the row's channel becomes 127.0.0.1.
                Grid.PerformCellClick(nRow, COL_COMM_DETAILS);
                if (sSources != null)
                    Assert.True(Grid.PerformCloseDropDown(nRow, COL_SOURCES, sSources));
            }, AnswerChannelDetails);
        }

        /// <summary>
        /// Picks a value from a cell's drop-down in the grid's view: the view's cell becomes current,
        /// its editing combo box shows, the value is chosen and the drop-down closes.
        /// </summary>
        private static void PickInView(GridDataBoundGrid oGrid, int nRow, int nCol, string sValue)
        {
            DataGridView oView = CurrentInView(oGrid, nRow, nCol);
            // The view counts from zero: grid row 1, column 4 becomes column index 3, row index 0.
            FormHarness.Call(oView, "OnCellClick", new DataGridViewCellEventArgs(nCol - 1, nRow - 1));
            ComboBox oCombo = Assert.IsAssignableFrom<ComboBox>(oView.EditingControl);
            // A click on the view's combo cell must open its drop-down, as a mouse pick does.
            Assert.True(oCombo.DroppedDown);
            oCombo.SelectedValue = sValue;
            oCombo.DroppedDown = false;
        }

        /// <summary>
        /// Ticks a check box in the grid's view: its content is clicked, as a mouse click does, and the
        /// messages are pumped until the view has left the edit that the click began.
        /// </summary>
        private static void TickInView(GridDataBoundGrid oGrid, int nRow, int nCol)
        {
            DataGridView oView = CurrentInView(oGrid, nRow, nCol);
            FormHarness.Call(oView, "OnCellContentClick", new DataGridViewCellEventArgs(nCol - 1, nRow - 1));
            // Waiting until the edit ends makes the ticked value committed before the next step
            // reads it.
            Assert.True(FormHarness.Pump(() => !oView.IsCurrentCellInEditMode));
        }

        /// <summary>Makes a cell of the grid's view current (which selects its row) and returns the view.</summary>
        private static DataGridView CurrentInView(GridDataBoundGrid oGrid, int nRow, int nCol)
        {
            // Single throws unless the grid holds exactly one DataGridView.
            DataGridView oView = oGrid.Controls.OfType<DataGridView>().Single();
            oView.CurrentCell = oView.Rows[nRow - 1].Cells[nCol - 1];
            return oView;
        }

        private void Click(string sButton, Func<Form, bool> onModal = null)
        {
            Run(() => Part<Button>(sButton).PerformClick(), onModal);
        }

        private void Choose(string sMenuItem, Func<Form, bool> onModal = null)
        {
            // ToolStripItem covers both menu items and tool strip buttons, so one helper serves
            // File menu items and toolbar buttons.
            Run(() => Part<ToolStripItem>(sMenuItem).PerformClick(), onModal);
        }

        /// <summary>Types an amplitude into the variable box and leaves it.</summary>
        private void EnterAmplitude(string sAmplitude)
        {
            TextBox oText = Part<TextBox>("textBoxBatteryVariable");
            Run(() =>
            {
                // Validating is called directly with fresh, uncancelled arguments; leaving the box
                // by a real focus move is checked separately.
                FormHarness.Call(Form, "textBoxBatteryVariable_Click", oText, EventArgs.Empty);
                oText.Text = sAmplitude;
                FormHarness.Call(Form, "textBoxBatteryVariable_Validating", oText, new CancelEventArgs());
            });
        }

        /// <summary>Saves the session through File > Save As and reads the file back.</summary>
        private ConfigurationDataSet SaveAsAndReadBack()
        {
            string sSaved = Path.Combine(m_sFolder, "saved.json");
            // The Save As dialog is answered with saved.json in the test folder, and the file is
            // read into a new data set to check what was written.
            Choose("toolStripButtonSaveAs", f => FormHarness.AnswerFileDialog(f, sSaved));
            ConfigurationDataSet oBack = new ConfigurationDataSet();
            oBack.LoadDataSet(sSaved);
            return oBack;
        }

        private string WriteSession()
        {
            // One F6300 row whose status is saved as "On"; opening it must show "Off".
            ConfigurationDataSet oSession = new ConfigurationDataSet();
            Configurations.InstrumentConfigurationRow row = oSession.InstrumentConfigurationDataTable.NewInstrumentConfigurationRow();
            row.RowNumber = 1;
            row.ChannelName = "127.0.0.1";
            row.ChannelType = "Ethernet";
            row.GivenName = "Bench A";
            row.InstrumentType = "F6300";
            row.Sources = "F6300_6I";
            row.Status = "On";
            oSession.InstrumentConfigurationDataTable.AddInstrumentConfigurationRow(row);
            string sFile = Path.Combine(m_sFolder, "session.json");
            oSession.SaveDataSet(sFile);
            return sFile;
        }

        #endregion

        [Fact]
        public void StartWithoutLicenceIsRefused()
        {
            List<string> messages;
            // The window is stored so Dispose closes it, and the out messages keep the licence
            // text.
            m_oForm = FormHarness.OpenMainForm(out messages);
            Assert.False(m_oForm.IsLicensed);
            Assert.Contains(messages, m => m.Contains("valid license"));
        }

        [Fact]
        public void OpenASavedSessionAndSaveIt()
        {
            string sFile = WriteSession();
            // The open dialog is answered with the session written above.
            Choose("openToolStripMenuItem", f => FormHarness.AnswerFileDialog(f, sFile));
            Assert.Equal(1, Grid.Model.RowCount);
            Assert.Equal("Bench A", Grid[1, COL_GIVEN_NAME].Text);
            Assert.Equal("Off", Grid[1, COL_STATUS].Text);
            // Six detail rows are shown for the F6300_6I source set.
            Assert.Equal(6, Details.Model.RowCount);

            Configurations.InstrumentConfigurationRow row = SaveAsAndReadBack().InstrumentConfigurationDataTable.Single();
            // The saved session holds the status as the window shows it, "Off", not the "On" of
            // the file opened.
            Assert.Equal(new[] { "Bench A", "F6300", "F6300_6I", "Off" }, new[] { row.GivenName, row.InstrumentType, row.Sources, row.Status });
        }

        [Fact]
        public void CancelledFileDialogsLeaveTheSessionAndTheFolderAsTheyAre()
        {
            AddInstrument("F6300");
            // No answer is given, so both file dialogs are closed as cancelled.
            Choose("toolStripButtonOpen");
            Choose("saveToolStripMenuItem");
            Assert.Equal("Bench 1", Grid[1, COL_GIVEN_NAME].Text);
            // Nothing was written to the save folder.
            Assert.Empty(Directory.GetFiles(m_sFolder));
        }

        [Fact]
        public void EditInstrumentRowsInTheGrid()
        {
            AddInstrument("F6350");
            // An F6350 row offers the F6350 source table.
            Assert.Same(FormHarness.Field<DataTable>(Form, "_F6350SourcesDataTable"), Grid[1, COL_SOURCES].DataSource);
            Run(() =>
            {
                Assert.True(Grid.PerformCloseDropDown(1, COL_SOURCES, "F6350_6LowI_6I"));
                // The transient type stays read-only until transient is set, after which it offers
                // the transient type table.
                Assert.True(Grid[1, COL_TRANSIENT_TYPE].ReadOnly);
                Assert.True(Grid.PerformCloseDropDown(1, COL_TRANSIENT, bool.TrueString));
                Assert.Same(FormHarness.Field<DataTable>(Form, "_TransientTypeTable"), Grid[1, COL_TRANSIENT_TYPE].DataSource);
                Assert.True(Grid.PerformCloseDropDown(1, COL_TRANSIENT_TYPE, "Type_High"));
                TickInView(Grid, 1, COL_ENABLE);
                TickInView(Grid, 1, COL_ENABLE_BATTERY);
            });
            Configurations.InstrumentConfigurationRow row = DataSet.InstrumentConfigurationDataTable.Single();
            Assert.Equal(new object[] { "Bench 1", "127.0.0.1", "F6350", "F6350_6LowI_6I", true, "Type_High", true, true },
                new object[] { row.GivenName, row.ChannelName, row.InstrumentType, row.Sources, row.Transient, row.TransientType, row.Enable, row.EnableBattery });

            // Another type clears the row's sources and offers its own list; the F6300 has no battery.
            Run(() => Assert.True(Grid.PerformCloseDropDown(1, COL_F6_TYPE, "F6300")));
            // Changing the type to F6300 clears the sources to null.
            Assert.Null(row.Sources);
            Assert.Same(FormHarness.Field<DataTable>(Form, "_F6300SourcesDataTable"), Grid[1, COL_SOURCES].DataSource);
            // The battery cell of an F6300 row refuses the edit.
            Assert.False(Grid.PerformCellEdit(1, COL_ENABLE_BATTERY, bool.TrueString));
        }

        [Fact]
        public void AddAndDeleteRowsUpToSixteen()
        {
            Run(() =>
            {
                // Each pick fills the add-new row, so sixteen picks fill the table and a pick in
                // row 17 is refused.
                for (int nRow = 1; nRow <= Constants.MAX_CONFIGURATION_COUNT; nRow++)
                    Assert.True(Grid.PerformCloseDropDown(nRow, COL_F6_TYPE, "F6300"));
                Assert.False(Grid.PerformCloseDropDown(17, COL_F6_TYPE, "F6300"));
                // After deleting row 2 there are 15 rows, and naming the add-new row 16 brings the
                // table back to sixteen.
                Assert.True(Grid.PerformDeleteRow(2));
                Assert.True(Grid.PerformCellEdit(16, COL_GIVEN_NAME, "Last"));
            });
            Assert.Equal(Constants.MAX_CONFIGURATION_COUNT, DataSet.InstrumentConfigurationDataTable.Count);
            // With sixteen rows the grid offers no add-new row.
            Assert.False(Grid.EnableAddNew);
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedInstrumentRow()
        {
            AddInstrument("F6300");
            AddInstrument("F6350");
            // Delete with row 1 current removes "Bench 1", leaving the second instrument.
            Run(() => FormHarness.Call(CurrentInView(Grid, 1, COL_GIVEN_NAME), "OnKeyDown", new KeyEventArgs(Keys.Delete)));
            Assert.Equal(1, Grid.Model.RowCount);
            Assert.Equal("Bench 2", SaveAsAndReadBack().InstrumentConfigurationDataTable.Single().GivenName);
        }

        [Fact]
        public void EditSourceDetailsWritesTheDetailRowsToTheDataSet()
        {
            AddInstrument("F6350", "F6350_3V_3I");
            // The three-voltage, three-current set fills Constants.MAX_DETAIL_ROWS detail rows.
            Assert.Equal(Constants.MAX_DETAIL_ROWS, Details.Model.RowCount);
            Run(() =>
            {
                Assert.True(Details.PerformCloseDropDown(1, COL_DETAIL_RANGES, Constants.V_150));
                // A current source offers the current ranges of its own range table only.
                Assert.False(Details.PerformCloseDropDown(7, COL_DETAIL_RANGES, Constants.V_150));
                // Row 2 is switched off and keeps its range, V_75.
                Assert.True(Details.PerformCellEdit(2, COL_DETAIL_ON_OFF, bool.FalseString));
            });
            // Ordered by RowNumber so index 0 is detail row 1.
            Configurations.InstConfigDetailRow[] aoRows = DataSet.InstConfigDetailDataTable.OrderBy(r => r.RowNumber).ToArray();
            Assert.Equal(Constants.MAX_DETAIL_ROWS, aoRows.Length);
            Assert.Equal(new object[] { "VA", Constants.V_150, true }, new object[] { aoRows[0].SourceName, aoRows[0].SrcRange, aoRows[0].SrcOnOff });
            Assert.Equal(new object[] { "VB", Constants.V_75, false }, new object[] { aoRows[1].SourceName, aoRows[1].SrcRange, aoRows[1].SrcOnOff });

            // A row whose SV ID no stream holds any longer gets no stream number from the row above.
            Configurations.InstrumentConfigurationRow row = DataSet.InstrumentConfigurationDataTable.Single();
            // Stream 2 holds SV_A; detail row 1 points at SV_A with stream "2", detail row 2 at
            // SV_OLD, which no stream holds.
            DataSet.SaveStreamDetailRows(row, 2, "01", "02", "SV_A", "1", "1", "1", "1");
            DataSet.SaveConfigurationDetailRows(row, 1, Constants.V_150, true, "VA", "F6350_V_3C_75", "SV_A", "VA", "2");
            DataSet.SaveConfigurationDetailRows(row, 2, Constants.V_75, false, "VB", "F6350_V_3C_75", "SV_OLD", "VB", "2");
            Run(() =>
            {
                // The details are shown again from the data set, and a range change on row 1 makes
                // the window write the detail rows back.
                FormHarness.Call(Form, "DisplayConfigDetailData", row);
                Assert.True(Details.PerformCloseDropDown(1, COL_DETAIL_RANGES, Constants.V_300));
            });
            Assert.Equal(new[] { "2", string.Empty }, new[] { aoRows[0].StreamRowNumberStr, aoRows[1].StreamRowNumberStr });
        }

        [Fact]
        public void BatteryPanelStoresPresetOrVariableAmplitudeAndRefusesAnInvalidOne()
        {
            AddInstrument("F6350");
            // An F6350 row shows the battery panel.
            Assert.True(Part<GroupBox>("grpBoxBattery").Visible);
            ComboBox oPreset = Part<ComboBox>("comboBoxBatteryPreSet");
            Run(() =>
            {
                FormHarness.Call(Form, "comboBoxBatteryPreSet_Click", oPreset, EventArgs.Empty);
                FormHarness.Call(Form, "comboBoxBatteryPreSet_SelectionChangeCommitted", oPreset, EventArgs.Empty);
                oPreset.SelectedItem = "125";
            });
            Assert.Equal(125, Battery.PreSetAmplitude);
            Assert.False(Battery.SelectVariableAmplitude);

            Run(() => Part<RadioButton>("radioButtonBatteryVariable").PerformClick());
            Assert.True(Battery.SelectVariableAmplitude);
            EnterAmplitude("120");
            Assert.Equal(120, Battery.Amplitude);
            // Four refused values: too small, too large, not whole and not a number; each gives
            // one message and the amplitude stays 120.
            foreach (string sInvalid in new[] { "5", "301", "12.5", "abc" })
                EnterAmplitude(sInvalid);
            Assert.Equal(120, Battery.Amplitude);
            Assert.Equal(4, m_asModals.Count(m => m.Contains(SR.MsgInvalidBatteryAmplitude)));

            // Left by a real focus move, an invalid amplitude shows its message once, and the focus goes back to the box.
            TextBox oText = Part<TextBox>("textBoxBatteryVariable");
            Run(() =>
            {
                oText.Focus();
                // A real focus move is needed here, so the pump waits until the box has the focus.
                Assert.True(FormHarness.Pump(() => oText.Focused));
                oText.Text = "500";
                Part<Button>("btnConfigureBatteries").Focus();
                // The condition never holds, so this pumps the full 2 seconds to let the focus and
                // validation messages run.
                FormHarness.Pump(() => false, 2000);
            });
            // Only one more message appears, making five in all.
            Assert.Equal(5, m_asModals.Count(m => m.Contains(SR.MsgInvalidBatteryAmplitude)));
            Assert.True(oText.Focused);
            Assert.Equal(120, Battery.Amplitude);
        }

        [Fact]
        public void SelectAndDeselectAllSourcesAndBatteries()
        {
            AddInstrument("F6350", "F6350_3V_3I");
            // Naming row 2 leaves an unfinished row without type or channel, which enabling all
            // sources cannot enable.
            Run(() => Grid.PerformCellEdit(2, COL_GIVEN_NAME, "Unfinished"));

            Click("btnEnableSources");
            Assert.Equal(new[] { bool.TrueString, bool.FalseString }, new[] { Grid[1, COL_ENABLE].Text, Grid[2, COL_ENABLE].Text });
            Assert.Contains(m_asModals, m => m.Contains(SR.MsgNotAbleToEnableAllSources));
            Click("btnDisableSources");
            Assert.Equal(bool.FalseString, Grid[1, COL_ENABLE].Text);

            // The battery's preset amplitude is still 0, which is not a valid amplitude.
            Click("btnSelectBatteries");
            Assert.Equal(bool.FalseString, Grid[1, COL_ENABLE_BATTERY].Text);
            Assert.Contains(m_asModals, m => m.Contains(SR.MsgBatteryAmplitudeNotSpecified));
            Run(() =>
            {
                // Row 1 is selected so the battery panel edits its battery, then variable
                // amplitude is chosen.
                Grid.PerformCellClick(1, COL_GIVEN_NAME);
                Part<RadioButton>("radioButtonBatteryVariable").PerformClick();
            });
            // 48 is accepted, so selecting batteries now ticks row 1.
            EnterAmplitude("48");
            Click("btnSelectBatteries");
            Assert.Equal(bool.TrueString, Grid[1, COL_ENABLE_BATTERY].Text);
            Click("btnDisableBatteries");
            Assert.Equal(bool.FalseString, Grid[1, COL_ENABLE_BATTERY].Text);
        }

        [Fact]
        public void SvSubscriptionConfigurationIsStoredInOneSVPlaybackConfigRow()
        {
            var aoShown = new List<int>();
            // Records the delay shown, raises it by 500, sets the lost packet count to 5 and
            // accepts; the second opening must show the first result.
            Func<Form, bool> answer = f =>
            {
                ConfigurationForm oDialog = f as ConfigurationForm;
                if (oDialog == null)
                    return false;
                aoShown.Add(oDialog.SVPlaybackDelay);
                oDialog.SVPlaybackDelay = oDialog.SVPlaybackDelay + 500;
                oDialog.SVLostPacketsCount = 5;
                FormHarness.Field<Button>(f, "btnOK").PerformClick();
                return true;
            };
            Click("btnPlaybackConfig", answer);
            Click("btnPlaybackConfig", answer);
            // Single proves the second OK updated the same row instead of adding one.
            Configurations.SVPlaybackConfigRow row = (Configurations.SVPlaybackConfigRow)DataSet.ConfigurationsDs.SVPlaybackConfig.Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { Constants.DEFAULT_SUBSCRIPTION_DELAY, Constants.DEFAULT_SUBSCRIPTION_DELAY + 500 }, aoShown);
            // The delay was raised twice: default + 500 + 500.
            Assert.Equal(new[] { Constants.DEFAULT_SUBSCRIPTION_DELAY + 1000, 5 }, new[] { row.Delay, row.LostPacketTolerance });
        }

        [Fact]
        public void ClearAndSaveTheMessageLog()
        {
            // The first start: no log folder has been chosen yet.
            Settings.Default.LogPath = string.Empty;
            RichTextBox oLog = Part<RichTextBox>("richTextBoxCtrl");
            FormHarness.Call(Form, "DisplayMessage", "Instrument 1 configured");
            string sFile = Path.Combine(m_sFolder, "messages.log");
            // The file dialog is answered with messages.log in the test folder; the file must
            // equal the log box text.
            Click("btnSaveLog", f => FormHarness.AnswerFileDialog(f, sFile));
            Assert.Equal(oLog.Text, File.ReadAllText(sFile));
            Assert.Contains("Instrument 1 configured", oLog.Text);

            Click("btnClearLog");
            Assert.Equal(string.Empty, oLog.Text);
            // An empty log leaves nothing to save, so the save button is disabled.
            Assert.False(Part<Button>("btnSaveLog").Enabled);
        }

        [Fact]
        public void HideInstrumentDetailsHidesTheCpuIdAndFirmwareColumns()
        {
            CheckBox oHide = Part<CheckBox>("chkHideInstDetails");
            // Setting Checked runs the window's handler at once; no modal window is expected, so
            // no Run is needed.
            oHide.Checked = true;
            Assert.True(Grid.Model.HideCols[COL_CPU_ID] && Grid.Model.HideCols[COL_FW_VERSION]);
            oHide.Checked = false;
            Assert.False(Grid.Model.HideCols[COL_CPU_ID] || Grid.Model.HideCols[COL_FW_VERSION]);
        }

        [Fact]
        public void PreferencesFoldersAreKeptAfterARestart()
        {
            // The queue hands the three browse dialogs their folders in order load, save, log; the
            // array copy is kept because Dequeue empties the queue.
            var asFolders = new Queue<string>(new[] { "load", "save", "log" }.Select(s => Path.Combine(m_sFolder, s)));
            foreach (string sFolder in asFolders)
                Directory.CreateDirectory(sFolder);
            var asChosen = asFolders.ToArray();
            Choose("optionsToolStripMenuItem", f =>
            {
                OptionsDialog oOptions = f as OptionsDialog;
                if (oOptions != null)
                {
                    // Each browse dialog runs while this handler is not, so it is answered below.
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        foreach (string sButton in new[] { "btnLoadBrowse", "btnSaveBrowse", "btnLogBrowse" })
                            FormHarness.Field<Button>(f, sButton).PerformClick();
                        FormHarness.Field<Button>(f, "btnOK").PerformClick();
                    }));
                    return true;
                }
                // Mono shows a folder browser as a form that holds its dialog in "owner".
                if (f.GetType().Name != "DialogForm")
                    return false;
                // The dialog form keeps its FolderBrowserDialog in the field "owner", whose path
                // is set before accepting.
                FormHarness.Field<FolderBrowserDialog>(f, "owner").SelectedPath = asFolders.Dequeue();
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
            // Reload reads the persisted settings, showing that OK saved the chosen folders.
            Settings.Default.Reload();
            Assert.Equal(asChosen, new[] { Settings.Default.LoadPath, Settings.Default.SavePath, Settings.Default.LogPath });
        }

        [Fact]
        public void AboutShowsTheProductAndItsVersion()
        {
            Choose("aboutToolStripMenuItem");
            // Single checks that the about box was the only modal window.
            string sAbout = m_asModals.Single();
            Assert.Contains(SR.ConfigAboutBox_Title, sAbout);
            // ToString(2) gives major.minor, e.g. "1.4" for version 1.4.0.0.
            Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(2), sAbout);
        }

        [Fact]
        public void LicenseShowsNoActivationAndTheWindowThenCloses()
        {
            bool bDeactivateEnabled = true;
            // Returning false closes the licence dialog after its button state is read; without a
            // licence the window then closes.
            Choose("licenseToolStripMenuItem", f =>
            {
                if (f is LicenseDialog)
                    bDeactivateEnabled = FormHarness.Field<Button>(f, "btnDeactivateLicense").Enabled;
                return false;
            });
            Assert.Contains(SR.LicenseDialog_Title, m_asModals.Single());
            Assert.False(bDeactivateEnabled);
            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void ExitSavesTheSettingsAndClosesTheWindow()
        {
            // The reference is taken first so IsDisposed is checked on the window that exit
            // closed.
            MainForm oForm = Form;
            // SavePath is changed without saving; Reload then shows that exit saved the settings.
            Settings.Default.SavePath = Path.Combine(m_sFolder, "sessions");
            Choose("exitToolStripMenuItem");
            Assert.True(oForm.IsDisposed);
            Settings.Default.Reload();
            Assert.Equal(Path.Combine(m_sFolder, "sessions"), Settings.Default.SavePath);
        }
    }
}
