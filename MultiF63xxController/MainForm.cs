/*
 * Backs the main window that edits, saves and applies multi-instrument configuration sessions.
 * Menu and toolbar handlers lead to a few session routines. Opening a file stops the timer, closes
 * the channels, clears _configurationDs, loads the file into it and resets both grids. Startup
 * runs in a fixed order: the constructor applies default settings and checks the license, then the
 * Load handler builds the grids. Each configure or deactivate button writes a source kind and an
 * operation into the shared _InstSetupInfo before calling ExecuteInstrumentConfiguration.
 */
#region ----- Using Directive ------

using System;
using System.Data;
using System.Windows.Forms;

using MultiF63xxDataLib;
using System.Diagnostics;
using System.Reflection;
using log4net;
using log4net.Config;
using System.Configuration;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.Licensing;
using Syncfusion.Licensing;
using Obsaro.Utilities;
using Obsaro.Core;
using System.IO;


#endregion

namespace MultiF63xxController
{
    /// <summary>
    /// This class implements the user interface for the F6 instrument configuration.
    /// 
    /// </summary>

    public partial class MainForm : System.Windows.Forms.Form
    {
        #region ----- Class Fields -----  
        /// <summary>
        /// Holds the path from the last open dialog. It is empty when the dialog is cancelled, and
        /// OpenSavedSession checks its length to decide whether to replace the session.
        /// </summary>
        private string _openFileName = string.Empty;
        private string _saveFileName = string.Empty;
        /// <summary>
        /// Holds the whole session. LoadDataSet fills it, SaveDataSet writes it out, and the
        /// configure handlers read its row count to refuse an empty session.
        /// </summary>
        private ConfigurationDataSet _configurationDs = new ConfigurationDataSet();
        /// <summary>
        /// Not created in this code, so every use here first checks it for null.
        /// </summary>
        private MultiF63xxDataLib.CommunicationManager _CommunicationManager;

        /// <summary>
        /// Each of these tables is created once with the form and kept for its lifetime.
        /// </summary>
        private DataTable _InstrumentTypeDataTable = new F6TypeDataTable();
        private DataTable _F6350SourcesDataTable = new F6350SourcesDataTable();
        private DataTable _F6300SourcesDataTable = new F6300SourcesDataTable();
 
        private bool _bProcessingInstruments = false;
        private bool _bPreSetBatteryVolts = false;
        private StatusDataTable _StatusDataTable = new StatusDataTable();
        private DataTable _TransientTypeTable = new TransientTypeDataTable();
        private DataTable _F6300EnhSourcesDataTable = new F6300EnhSourcesDataTable();
        
        private DataTable _F6350_V_3C_75 = new F6350_V_3C_75();
        private DataTable _F6350_V_2C_75 = new F6350_V_2C_75();
        private DataTable _F6350_I_3C_7Pt5 = new F6350_I_3C_7Pt5();
        private DataTable _F6350_I_2C_7Pt5 = new F6350_I_2C_7Pt5();
        private DataTable _F6350_I_2C_0Pt5 = new F6350_I_2C_0Pt5();
        private DataTable _F6350_I_5C_7Pt5 = new F6350_I_5C_7Pt5();
        private DataTable _F6350_I_3C_8Pt75 = new F6350_I_3C_8Pt75();
        private DataTable _F6350_I_2C_8Pt75 = new F6350_I_2C_8Pt75();
        private DataTable _F6350_I_5C_8Pt75 = new F6350_I_5C_8Pt75();
        private DataTable _F6350_T_3C_15 = new F6350_T_3C_15();
        private DataTable _F6350_T_2C_15 = new F6350_T_2C_15();
        private DataTable _F6350_T_2C_0Pt75 = new F6350_T_2C_0Pt75();
        private DataTable _F6350_T_5C_15 = new F6350_T_5C_15();
        private DataTable _F6350_T_3C_17Pt5 = new F6350_T_3C_17Pt5();
        private DataTable _F6350_T_2C_17Pt5 = new F6350_T_2C_17Pt5();
        private DataTable _F6350_T_5C_17Pt5 = new F6350_T_5C_17Pt5();
        
        private DataTable _F6300_I_4C_7Pt5 = new F6300_I_4C_7Pt5();
        private DataTable _F6300_I_3C_7Pt5 = new F6300_I_3C_7Pt5();
        private DataTable _F6300_T_4C_15 = new F6300_T_4C_15();
        private DataTable _F6300_T_3C_15 = new F6300_T_3C_15();

        private DataTable _F6300_I_2C_8Pt75 = new F6300_I_2C_8Pt75();
        private DataTable _F6300_I_3C_8Pt75 = new F6300_I_3C_8Pt75();
        private DataTable _F6300_I_4C_8Pt75 = new F6300_I_4C_8Pt75();
        private DataTable _F6300_T_2C_17Pt5 = new F6300_T_2C_17Pt5();
        private DataTable _F6300_T_3C_17Pt5 = new F6300_T_3C_17Pt5();
        private DataTable _F6300_T_4C_17Pt5 = new F6300_T_4C_17Pt5();

        private Battery_Table _BatteryTable = new Battery_Table();

        private AmplifierInputTable _AmplifierInputTable = new AmplifierInputTable();

        private SVSourcesDataTable _svSourceTable = new SVSourcesDataTable();

        /// <summary>
        /// Column indexes in gdbgInstConfig start at 1, as does the row loop in
        /// btnDisableBattery_Click. They must match the layout built by the main grid initializers,
        /// or cell reads and writes land in the wrong column.
        /// </summary>
        private readonly int _colCommunication = 1;
        private readonly int _colCommDetails = 2;
        private readonly int _colGivenName = 3;

        private readonly int _colF6Type = 4;
        private readonly int _colERDepricated = 5;
        private readonly int _colSources = 6;
        private readonly int _colTransient = 7;
        private readonly int _colTransientType = 8;
        private readonly int _colEnable = 9;
        private readonly int _colEnableBattery = 10;
        private readonly int _colSelectPlayback = 11;
        private readonly int _colSVSubscriptionDetails = 12;
        private readonly int _colSourceStatus = 13;
        private readonly int _colBatteryStatus = 14;
        private readonly int _colFwVersion = 15;
        private readonly int _colCpuId = 16;
        private readonly int _colChannelType = 17;
        private readonly int _colRowNumber = 18;
        private readonly int _colInstConfigId = 19;
        private readonly int _colSvAmplifierInput = 20;

        /// <summary>
        /// Column indexes in gdbgConfigDetails. They are numbered apart from the main grid, so
        /// index 1 names a different column there.
        /// </summary>
        private readonly int _colDetailSrc = 1;
        private readonly int _colDetailRanges = 2;
        private readonly int _colDetailSVID = 3;
        private readonly int _colDetailSVSrc = 4;
        private readonly int _colDetailOnOff = 5;
        private readonly int _colDetailRowNumber = 6;
        private readonly int _colDetailRangeSource = 7;
        private readonly int _colDetailId = 8;
        private readonly int _colDetailSVStreamRowNumber = 9;

        /// <summary>
        /// Holds the pending source kind and operation. Button handlers set both before
        /// ExecuteInstrumentConfiguration, and InitializeInstSetup resets them to none.
        /// </summary>
        InstSetupInfo _InstSetupInfo = new InstSetupInfo();
        #endregion
        public MainForm()
        {
            // Runs first so the grids, buttons and log box exist before any later step touches
            // them.
            InitializeComponent();
            
            SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");

            // Applies the default paths, checks the license and clears the pending operation.
            // log4net is set up from the application configuration only on the next line, after
            // this returns.
            ApplicationInitialization();
            XmlConfigurator.Configure();
            InitializeLiterals();
        }
        #region ----  UI Controls Event Handlers ---- 

        /// <summary>
        /// Set only by the license checks. It stays false when a pre-release build has expired,
        /// when the product license check fails, or when the check throws before setting it.
        /// </summary>
        public bool IsLicensed { get; private set; }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenSavedSession();
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveSession();
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CloseSession();
            Close();
        }
        private void toolStripButtonOpen_Click(object sender, System.EventArgs e)
        {
            OpenSavedSession();
        }
        private void toolStripButtonSaveAs_Click(object sender, System.EventArgs e)
        {
            SaveSession();
        }

        private void toolStripButtonHelp_Click(object sender, System.EventArgs e)
        {
            ShowSessionHelp();
        }
        private void indexToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowSessionHelp();
        }

        /// <summary>
        /// Shows the license dialog for the current product info. If product info exists but still
        /// has no activation key afterwards, the form closes. When a pre-release build skipped the
        /// product check, _ProductInfo is null and the form stays open.
        /// </summary>
        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new LicenseDialog(_ProductInfo);
            dialog.ShowDialog(this);

            if (_ProductInfo != null && string.IsNullOrEmpty(_ProductInfo.ActivationKey))
                this.Close();
        }
        /// <summary>
        /// Created only in VerifyProductLicense, so it stays null on the alpha and beta paths.
        /// </summary>
        private ProductInfo _ProductInfo;
        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string message = LocalizedStrings.SR.MsgDescription;
            string productType = LocalizedStrings.SR.MsgProductType;
            ConfigAboutBox about = new ConfigAboutBox(message, productType);
            about.ShowDialog(this);
            // ShowDialog does not dispose the form when it closes, so the about box is disposed
            // here by hand.
            about.Dispose();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsDialog oDialog = new OptionsDialog();
            oDialog.ShowDialog(this);
            // Disposed explicitly for the same reason as the about box.
            oDialog.Dispose();
        }
        #endregion

        #region ---- File Tasks -----

        /// <summary>
        /// Open an existing Session of Instrument Configurations
        /// </summary>
        private void OpenSavedSession()
        {
            // Opens in the LoadPath setting. The result is empty on cancel, and then the current
            // session stays untouched.
            _openFileName = FileOpenDialog(Properties.Settings.Default.LoadPath, 
                LocalizedStrings.SR.MsgOpenFileCaption);
            if (_openFileName.Length > 0)
            {
                // The old session is torn down in this order: stop the timer, close and clear the
                // channels (switching the outputs off after a configure or deactivate run), then
                // reset the setup state. This happens before the data set is cleared and the new
                // file is loaded, so no timer tick or channel touches rows that are being replaced.
                instrumentCheckTimer_Stop();
                if (_CommunicationManager != null)
                {
                    CloseCommunicationChannels();
                    _CommunicationManager.ClearChannels();
                }
                // Clears any leftover source kind and operation, so the new session starts with no
                // pending configure or deactivate run.
                InitializeInstSetup();
                ClearExistingDataInDataSet();
                richTextBoxCtrl.Text = string.Empty;
                btnClearLog.Enabled = false;
                btnSaveLog.Enabled = false;
                // Deactivate buttons stay off until a run re-enables them.
                EnableDisableDeactivateSource(false);
                EnableDisableDeactivateBattery(false);
                // Both grids are emptied before the load, so no rows from the old session stay
                // visible.
                gdbgInstConfig.Model.RowCount = 0;
                gdbgConfigDetails.Model.RowCount = 0;
                // Loads the file into the data set, which was already cleared, and then commits
                // the main grid.
                _configurationDs.LoadDataSet(_openFileName);
                gdbgInstConfig.CommitChanges();
                // Resets the source and battery status cells to off for the newly loaded rows.
                InitializeChannelSourceStatusToOff();
                InitializeChannelBatteryStatusToOff();
                SetConfigurationMaximum();
                // The first row is selected only when the file held at least one configuration. An
                // empty file leaves both grids empty.
                if (_configurationDs.InstrumentConfigurationDataTable.Count > 0)
                {
                    SelectFirstRowInstConfigGrid();
                }
            }
        }

        /// <summary>
        /// OpenFileDialog box to select a saved session.
        /// </summary>
        public string FileOpenDialog(string path, string caption)
        {
            // Creates a missing folder first so the dialog can open in it. With RestoreDirectory
            // set, the process working directory returns to its old value after the dialog closes.
            string file = string.Empty;
            OpenFileDialog dialog = new OpenFileDialog();
            if (Directory.Exists(path))
            {
                dialog.InitialDirectory = path;
            }
            else
            {
                Directory.CreateDirectory(path);
                dialog.InitialDirectory = path;
            }

            dialog.Title = caption;
            dialog.Filter = LocalizedStrings.SR.MainForm_OpenFileFilter;
            dialog.RestoreDirectory = true;

            // Anything other than OK, such as Cancel, returns the empty string set above.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                file = dialog.FileName;
            }

            return file;
        }

        /// <summary>
        /// SaveFile Dialog box to save the current session.
        /// </summary>
        private string SaveFileDialog(string path, string caption, string filter)
        {
            // Uses the same folder handling as FileOpenDialog, but the filter comes from the
            // caller and RestoreDirectory is not set.
            string file = string.Empty;
            SaveFileDialog dialog = new SaveFileDialog();
            if (Directory.Exists(path))
            {
                dialog.InitialDirectory = path;
            }
            else
            {
                Directory.CreateDirectory(path);
                dialog.InitialDirectory = path;
            }

            dialog.Filter = filter;
            dialog.Title = caption;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                file = dialog.FileName;
            }
            return file;
        }
        /// <summary>
        /// Save a session of instrument configurations
        /// </summary>
        private void SaveSession()
        {
            _saveFileName = SaveFileDialog(Properties.Settings.Default.SavePath, 
                LocalizedStrings.SR.MsgSaveFileDialog, LocalizedStrings.SR.MainForm_SaveFileFilter);
            // A cancelled dialog gives an empty name, so no file is written.
            if (_saveFileName.Length > 0)
            {
                _configurationDs.SaveDataSet(_saveFileName);
            }
        }

        /// <summary>
        /// Saves settings first so path changes persist even if closing the channels fails. The
        /// timer stops before the channels close, so no tick uses a closed channel. The Exit menu
        /// calls this and then Close, which raises FormClosing and runs this routine a second time.
        /// </summary>
        private void CloseSession()
        {
            Properties.Settings.Default.Save();
            instrumentCheckTimer_Stop();
            CloseCommunicationChannels();
        }

        private void ShowSessionHelp()
        {
            // Process.Start opens the help file path with whatever viewer the system associates
            // with it.
            Process.Start(Constants.HelpFile);
        }

        #endregion

        #region ---- Application Initialization Tasks ---- 

        private void InitializeResource()
        {
        }
 
        /// <summary>
        /// Each path setting that is empty becomes the application folder and is saved at once;
        /// non-empty values are left alone. The load and save folders are created if missing, but
        /// the log folder is only assigned.
        /// </summary>
        private void InitializeSettings()
        {
            if (Properties.Settings.Default.LoadPath.Length == 0)
            {
                Properties.Settings.Default.LoadPath = F6MacHelper.GetApplicationFolder();
                if (!Directory.Exists(Properties.Settings.Default.LoadPath))
                {
                    Directory.CreateDirectory(Properties.Settings.Default.LoadPath);
                }
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.SavePath.Length == 0)
            {
                Properties.Settings.Default.SavePath = F6MacHelper.GetApplicationFolder();
                if (!Directory.Exists(Properties.Settings.Default.SavePath))
                {
                    Directory.CreateDirectory(Properties.Settings.Default.SavePath);
                }
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.LogPath.Length == 0)
            {
                Properties.Settings.Default.LogPath = F6MacHelper.GetApplicationFolder();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Settings come before the license check, and the pending operation is reset last.
        /// </summary>
        private void ApplicationInitialization()
        {
            InitializeResource();
            InitializeSettings();
            VerifyLicense();
            InitializeInstSetup();
        }

        #endregion

        #region ---- Application Grid and Messages Initialization Tasks ----- 

        private void InitializeGrid()
        {
            // The main grid is built before the detail grid.
            InitializeMainGrid();
            InitializeChildGrid();
        }
 
        private void InitializeInstSetup()
        {
            // None in both fields means no operation is pending.
            _InstSetupInfo.EnumSourceType = ESourceType.seTypeNone;
            _InstSetupInfo.EnumOperationType = EOperationType.eotOperationNone;
        }

        #endregion

        #region ---- Application License Verification Tasks ----- 

        /// <summary>
        /// A -FORCELICENSE switch anywhere in the command line, in any letter case after ToUpper,
        /// skips the pre-release grace period. A beta build counts as licensed for 120 days after
        /// compilation and an alpha build for 45. For example, a beta compiled 130 days ago shows
        /// the expiry message and returns, leaving IsLicensed false and skipping the product check.
        /// Release builds, and forced runs, go on to VerifyProductLicense. Any exception is only
        /// shown in a message box.
        /// </summary>
        private void VerifyLicense()
        {
            try
            {
                if (!Environment.CommandLine.ToUpper().Contains("-FORCELICENSE"))
                {
                    // Beta is tested first, so a build flagged as both gets the 120-day limit.
                    if (AttributesHelper.IsBeta)
                    {
                        if (DateTime.Now.Subtract(CompileDateTimeHelper.CompilationDateTime) >
                            System.TimeSpan.FromDays(120))
                        {
                            string sMsg = Helpers.BuildFormattedString(LocalizedStrings.SR.MsgBetaProductExpired,
                                AttributesHelper.VersionString);
                            System.Windows.Forms.MessageBox.Show(null, sMsg, LocalizedStrings.SR.MsgBetaExpired,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        IsLicensed = true;
                    }
                    else if (AttributesHelper.IsAlpha)
                    {
                        if (DateTime.Now.Subtract(CompileDateTimeHelper.CompilationDateTime) >
                            System.TimeSpan.FromDays(45))
                        {
                            string sMsg = Helpers.BuildFormattedString(LocalizedStrings.SR.MsgAlphaProductExpired,
                                AttributesHelper.VersionString);
                            System.Windows.Forms.MessageBox.Show(null, sMsg, LocalizedStrings.SR.MsgAlphaExpired,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        IsLicensed = true;
                    }
                }

                // Reached by release builds, forced runs, and pre-release builds still inside
                // their grace period, which skip the check because IsLicensed is already true.
                if (!IsLicensed)
                {
                    VerifyProductLicense();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.MsgErrInLicenseVerification + "  " +
                    ex.ToString());
            }
        }

        /// <summary>
        /// Builds the product info from the application name and version and the entry assembly's
        /// major and minor numbers, then asks the license object whether the application is
        /// licensed. A failure only shows a message; startup continues. Afterwards the activation
        /// key and validity from NewLicensing are copied into _ProductInfo, which the license menu
        /// later reads.
        /// </summary>
        private void VerifyProductLicense()
        {
            _ProductInfo = new ProductInfo();
            _ProductInfo.ProductName = System.Windows.Forms.Application.ProductName;
            _ProductInfo.ProductVersion = System.Windows.Forms.Application.ProductVersion;
            var f = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            _ProductInfo.MajorVersion = f.Major;
            _ProductInfo.MinorVersion = f.Minor;
            _ProductInfo.IsLicenseActivated = false;

            F6MultiAmpConfigLicense flic = new F6MultiAmpConfigLicense(_ProductInfo);

            flic.oProductInfo = _ProductInfo;
            NewLicensing.ProductName = _ProductInfo.ProductName;
            IsLicensed = flic.IsApplicationLicensed();
            if (!IsLicensed)
            {
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.MsgDoNotHaveValidLicense);
            }

            _ProductInfo.ActivationKey = NewLicensing.ActivationKey;
            _ProductInfo.IsLicenseActivated = NewLicensing.LicenseIsValid;
        }


        #endregion

        #region ---- Instrument Configuration Tasks ----

        /// <summary>
        /// Runs after the constructor. It builds the grids, empties the log and disables its
        /// buttons because there is nothing to clear or save yet, and hides the battery controls
        /// with both deactivate actions off.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            InitializeGrid();
            richTextBoxCtrl.Clear();
            btnClearLog.Enabled = false;
            btnSaveLog.Enabled = false;
            ShowHideBattery(false);
            EnableDisableDeactivateSource(false);
            EnableDisableDeactivateBattery(false);
        }

        /// <summary>
        /// Refuses to run with no configuration rows. Otherwise it queues a source configure run.
        /// </summary>
        private void btnConfigure_Click(object sender, System.EventArgs e)
        {
            if (_configurationDs.InstrumentConfigurationDataTable.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.MsgNoConfigurations);
                return;
            }
            _InstSetupInfo.EnumSourceType = ESourceType.Source;
            _InstSetupInfo.EnumOperationType = EOperationType.ConfigureInstrument;
            ExecuteInstrumentConfiguration();
        }

        private void btnDeactivateAllInstruments_Click(object sender, System.EventArgs e)
        {
            // Only the deactivate path stops the instrument check timer before running.
            instrumentCheckTimer_Stop();
            _InstSetupInfo.EnumSourceType = ESourceType.Source;
            _InstSetupInfo.EnumOperationType = EOperationType.DeActivateInstrument;
            ExecuteInstrumentConfiguration();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseSession();
        }

        private void btnEnableBatteries_Click(object sender, EventArgs e)
        {
            EnableAllBatteries(true);
        }

        /// <summary>
        /// Writes the text "False" into the enable-battery cell of each row from 1 to RowCount. The
        /// BeginUpdate and EndUpdate pairs hold off painting during the loop, and Refresh repaints
        /// once at the end. btnDisableBatteries_Click takes the other route, through
        /// EnableAllBatteries(false).
        /// </summary>
        private void btnDisableBattery_Click(object sender, EventArgs e)
        {
            gdbgInstConfig.BeginUpdate();
            gdbgConfigDetails.BeginUpdate();
            for (int row = 1; row <= gdbgInstConfig.Model.RowCount; row++)
            {
                gdbgInstConfig[row, _colEnableBattery].Text = bool.FalseString;
            }
            gdbgConfigDetails.EndUpdate();
            gdbgInstConfig.EndUpdate();
            gdbgInstConfig.Refresh();
        }

        /// <summary>
        /// Uses the same empty-session check as the source configure button, but queues a battery
        /// run.
        /// </summary>
        private void btnConfigureBatteries_Click(object sender, EventArgs e)
        {
            if (_configurationDs.InstrumentConfigurationDataTable.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.MsgNoConfigurations);
                return;
            }
            _InstSetupInfo.EnumSourceType = ESourceType.Battery;
            _InstSetupInfo.EnumOperationType = EOperationType.ConfigureInstrument;
            ExecuteInstrumentConfiguration();
        }

        /// <summary>
        /// Unlike the configure buttons, this neither checks for rows nor stops the timer.
        /// </summary>
        private void btnAllBattriesOff_Click(object sender, System.EventArgs e)
        {
            _InstSetupInfo.EnumSourceType = ESourceType.Battery;
            _InstSetupInfo.EnumOperationType = EOperationType.DeActivateInstrument;
            ExecuteInstrumentConfiguration();
        }

        private void btnEnableSources_Click(object sender, EventArgs e)
        {
            EnableAllSources(true);
        }

        private void btnDisableSources_Click(object sender, EventArgs e)
        {
            EnableAllSources(false);
        }

        private void btnDisableBatteries_Click(object sender, EventArgs e)
        {
            EnableAllBatteries(false);
        }
        /// <summary>
        /// Called only from the Load handler, so the event handlers are attached once per form.
        /// Widths and covered ranges are set before the handlers are wired and the data sources are
        /// bound last.
        /// </summary>
        private void InitializeMainGrid()
        {
            gdbgInstConfig.ResizeRowsBehavior = GridResizeCellsBehavior.ResizeSingle | GridResizeCellsBehavior.IgnoreHeaders;
            gdbgInstConfig.WantTabKey = true;
            gdbgInstConfig.Model.Options.WrapCellBehavior = GridWrapCellBehavior.WrapRow;
            gdbgInstConfig.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.GrayWhenLostFocus;
            InitializeColumnWidthsMainGrid();
            InitializeCoveredRangesMainGrid(0);
            gdbgInstConfig.Model.QueryCellInfo += new GridQueryCellInfoEventHandler(gdbgInstConfigModel_QueryCellInfo);
            gdbgInstConfig.Model.SelectionChanged += new GridSelectionChangedEventHandler(gdbgInstConfigModel_SelectionChanged);
            InitializeDataSourcesMainGrid();
        }

        /// <summary>
        /// Takes the top row of the active selected range. Only rows from 1 to RowCount refresh the
        /// detail and battery data, so selecting the header row 0 does nothing. Any exception is
        /// shown in a message box that names this handler instead of being thrown.
        /// </summary>
        private void gdbgInstConfigModel_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            try
            {
                GridRangeInfoList selectedRanges;
                gdbgInstConfig.Model.Selections.GetSelectedRanges(out selectedRanges, true);
                int intCurrentRow = selectedRanges.ActiveRange.Top;
                if (intCurrentRow > 0 && intCurrentRow <= gdbgInstConfig.Model.RowCount)
                {
                    CheckForConfigDetailsData();
                    CheckForBatteryData();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("gdbgInstConfigModel_SelectionChanged" + ex.ToString());
            }
        }
        #endregion
    }
}
