using System;
using System.Windows.Forms;
using MultiF63xxController.LocalizedStrings;
using MultiF63xxDataLib;

namespace MultiF63xxController
{
    /// <summary>
    /// Edits the SV subscription settings: the playback delay and the number of lost packets that
    /// are tolerated. Both start at the library defaults; the caller reads them back after OK.
    /// </summary>
    public partial class ConfigurationForm : Form
    {
        public ConfigurationForm()
        {
            InitializeComponent();
            InitializeLiterals();
            SVPlaybackDelay = Constants.DEFAULT_SUBSCRIPTION_DELAY;
            SVLostPacketsCount = Constants.DEFAULT_LOST_PACKET_TOLERANCE;
        }

        /// <summary>
        /// SV subscription playback delay.
        /// </summary>
        public int SVPlaybackDelay
        {
            get { return (int)nudSvSubs.Value; }
            set { nudSvSubs.Value = value; }
        }

        /// <summary>
        /// Number of lost SV packets that are tolerated.
        /// </summary>
        public int SVLostPacketsCount
        {
            get { return (int)nudLostPacket.Value; }
            set { nudLostPacket.Value = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeLiterals()
        {
            this.Text = SR.ConfigurationForm_Title;
            this.lblSvSubs.Text = SR.ConfigurationForm_SvSubs;
            this.lblLostPacket.Text = SR.ConfigurationForm_LostPacket;
            this.btnOK.Text = SR.MainForm_OK;
            this.btnCancel.Text = SR.MainForm_Cancel;
        }
    }
}
