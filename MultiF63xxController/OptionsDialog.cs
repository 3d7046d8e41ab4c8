/*
 * Lets the user view and choose three folders, for load, save and log, held in application
 * settings. On form load it reads each setting, fills an empty one with the application folder
 * (creating that folder if it is missing), keeps a copy in a field and shows the path in a
 * read-only text box. Each browse button opens a folder picker seeded with the current setting and
 * writes a non-empty choice both to its text box and straight into Settings.Default. The Close
 * button persists all settings with Save, while btnCancel_Click writes the copies taken on load
 * back into the settings.
 */
using MultiF63xxController.LocalizedStrings;
using MultiF63xxController.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace MultiF63xxController
{
    public partial class OptionsDialog : Form
    {
        /// <summary>
        /// Copies of the three folder settings taken in OptionsDialog_Load, after any empty one has
        /// been given its default; they are what btnCancel_Click restores.
        /// </summary>
        private string _loadPath = string.Empty;
        private string _savePath = string.Empty;
        private string _logPath = string.Empty;
        private string _licenseURL = string.Empty;

        public OptionsDialog()
        {
            // InitializeLiterals must run after InitializeComponent, because it sets Text on
            // controls that InitializeComponent creates.
            InitializeComponent();
            InitializeLiterals();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Save persists what the browse handlers wrote into Settings.Default, plus any
            // defaults filled in on load; without it those changes stay in memory only.
            MultiF63xxController.Properties.Settings.Default.Save();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The browse handlers wrote straight into Settings.Default, so the folders read on load
            // are put back.
            MultiF63xxController.Properties.Settings.Default.LoadPath = _loadPath;
            MultiF63xxController.Properties.Settings.Default.SavePath = _savePath;
            MultiF63xxController.Properties.Settings.Default.LogPath = _logPath;
            this.Close();
        }

        private void OptionsDialog_Load(object sender, EventArgs e)
        {
            _loadPath = MultiF63xxController.Properties.Settings.Default.LoadPath;
            _savePath = MultiF63xxController.Properties.Settings.Default.SavePath;
            // An empty setting is replaced with the application folder, created if absent, and the
            // copy then takes that folder, so a later restore keeps the default rather than going
            // back to empty. Example: LoadPath "" becomes the application folder in both the
            // setting and _loadPath.
            if (_loadPath.Length == 0)
            {
                MultiF63xxController.Properties.Settings.Default.LoadPath = F6MacHelper.GetApplicationFolder();
                if (!Directory.Exists(MultiF63xxController.Properties.Settings.Default.LoadPath))
                {
                    Directory.CreateDirectory(MultiF63xxController.Properties.Settings.Default.LoadPath);
                }
                _loadPath = MultiF63xxController.Properties.Settings.Default.LoadPath;
            }
            txtLoadPath.Text = _loadPath;
            if (_savePath.Length == 0)
            {
                MultiF63xxController.Properties.Settings.Default.SavePath = F6MacHelper.GetApplicationFolder();
                if (!Directory.Exists(MultiF63xxController.Properties.Settings.Default.SavePath))
                {
                    Directory.CreateDirectory(MultiF63xxController.Properties.Settings.Default.SavePath);
                }
                _savePath = MultiF63xxController.Properties.Settings.Default.SavePath;
            }
            txtSavePath.Text = _savePath;

            // Log Path
            _logPath = MultiF63xxController.Properties.Settings.Default.LogPath ?? string.Empty;

            if (_logPath.Length == 0)
            {
                MultiF63xxController.Properties.Settings.Default.LogPath = F6MacHelper.GetApplicationFolder();
                if (!Directory.Exists(MultiF63xxController.Properties.Settings.Default.LogPath))
                {
                    Directory.CreateDirectory(MultiF63xxController.Properties.Settings.Default.LogPath);
                }
                _logPath = MultiF63xxController.Properties.Settings.Default.LogPath;
            }
            txtLogPath.Text = _logPath;
        }

        /// <summary>
        /// Handle user clicking on Load Browse button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();

            // The localized prompt is shown above the folder tree.
            fbDialog.Description = SR.MsgLoadPath;

            string strSelectedPath = MultiF63xxController.Properties.Settings.Default.LoadPath;

            // Seeding SelectedPath with the current setting opens the picker at that folder.
            fbDialog.SelectedPath = strSelectedPath;

            if (fbDialog.ShowDialog() == DialogResult.OK)
            {
                // Only a non-empty choice is taken, so OK with no path leaves both the text box
                // and the setting unchanged.
                if (fbDialog.SelectedPath.Length > 0)
                {
                    txtLoadPath.Text = fbDialog.SelectedPath;
                    MultiF63xxController.Properties.Settings.Default.LoadPath = fbDialog.SelectedPath;
                }
            }
            // Dispose follows the if, so the picker is released whether the user chose OK or
            // cancelled.
            fbDialog.Dispose();
        }

        /// <summary>
        /// Handle user clicking on Save Browse button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveBrowse_Click(object sender, EventArgs e)
        {
            // Same flow as btnLoadBrowse_Click, applied to SavePath and txtSavePath.
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();

            fbDialog.Description = SR.MsgSavePath;

            string strSelectedPath = MultiF63xxController.Properties.Settings.Default.SavePath;

            fbDialog.SelectedPath = strSelectedPath;

            if (fbDialog.ShowDialog() == DialogResult.OK)
            {
                if (fbDialog.SelectedPath.Length > 0)
                {
                    txtSavePath.Text = fbDialog.SelectedPath;
                    MultiF63xxController.Properties.Settings.Default.SavePath = fbDialog.SelectedPath;
                }
            }
            fbDialog.Dispose();
        }

        /// <summary>
        /// Handle user clicking on Log Browse button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogBrowse_Click(object sender, EventArgs e)
        {
            // Same flow as btnLoadBrowse_Click, applied to LogPath and txtLogPath.
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();

            fbDialog.Description = SR.MsgLogPath;

            string strSelectedPath = MultiF63xxController.Properties.Settings.Default.LogPath;

            fbDialog.SelectedPath = strSelectedPath;

            if (fbDialog.ShowDialog() == DialogResult.OK)
            {
                if (fbDialog.SelectedPath.Length > 0)
                {
                    txtLogPath.Text = fbDialog.SelectedPath;
                    MultiF63xxController.Properties.Settings.Default.LogPath = fbDialog.SelectedPath;
                }
            }
            fbDialog.Dispose();
        }

        private void InitializeLiterals()
        {
            // Captions come from SR and replace the fixed texts set in InitializeComponent; the
            // Close button reuses the main form's Close string.
            this.Text = SR.OptionsDialog_Title;
            this.grpBoxPaths.Text = SR.OptionsDialog_grpBoxPaths;
            this.lblLoadPath.Text = SR.OptionsDialog_LoadPath;
            this.lblSavePath.Text = SR.OptionsDialog_SavePath;
            this.lblLogPath.Text = SR.OptionsDialog_LogPath;
            this.btnOK.Text = SR.MainForm_Close;
        }
    }
}
