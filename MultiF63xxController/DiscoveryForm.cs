using System;
using System.Windows.Forms;
using MultiF63xxController.LocalizedStrings;
using MultiF63xxDataLib.DataSet;

namespace MultiF63xxController
{
    /// <summary>
    /// Lists the instruments found by a discovery. The user ticks Select for the instruments to
    /// keep and may give each one a name; the caller reads the ticked rows from InstrumentDT after
    /// OK.
    /// </summary>
    public partial class DiscoveryForm : Form
    {
        private Configurations.InstrumentDataTable _instrumentDT;

        public DiscoveryForm(Configurations.InstrumentDataTable instrumentDT)
        {
            InitializeComponent();
            InitializeLiterals();
            _instrumentDT = instrumentDT;
            dgvInstruments.DataSource = _instrumentDT;
        }

        /// <summary>
        /// The discovered instruments, with the user's Select and Given Name.
        /// </summary>
        public Configurations.InstrumentDataTable InstrumentDT
        {
            get { return _instrumentDT; }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll(true);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            SelectAll(false);
        }

        private void SelectAll(bool select)
        {
            CommitGridEdit();
            foreach (Configurations.InstrumentRow row in _instrumentDT)
            {
                row.Select = select;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CommitGridEdit();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Writes a cell still being edited into the table.
        /// </summary>
        private void CommitGridEdit()
        {
            dgvInstruments.EndEdit();
            BindingContext[_instrumentDT].EndCurrentEdit();
        }

        private void InitializeLiterals()
        {
            this.Text = SR.DiscoveryForm_Title;
            this.lblInstruments.Text = SR.DiscoveryForm_lblInstruments;
            this.btnSelectAll.Text = SR.DiscoveryForm_btnSelectAll;
            this.btnClearAll.Text = SR.DiscoveryForm_btnClearAll;
            this.colSelect.HeaderText = SR.DiscoveryForm_ColSelect;
            this.colChannelName.HeaderText = SR.DiscoveryForm_ColChannelName;
            this.colGivenName.HeaderText = SR.DiscoveryForm_ColGivenName;
            this.colF6Type.HeaderText = SR.DiscoveryForm_ColF6Type;
            this.colEnhRating.HeaderText = SR.DiscoveryForm_ColEnhRating;
            this.colSvSubscriptions.HeaderText = SR.DiscoveryForm_ColSvSubscriptions;
            this.colCpuId.HeaderText = SR.DiscoveryForm_ColCpuId;
            this.colFwVer.HeaderText = SR.DiscoveryForm_ColFwVer;
            this.btnOK.Text = SR.MainForm_OK;
            this.btnCancel.Text = SR.MainForm_Cancel;
        }
    }
}
