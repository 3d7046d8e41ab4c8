/*
 * A modal Windows Forms dialog that lets the user pick an instrument channel, either a serial port
 * or a four-octet Ethernet address, and run tool operations over it. The operations are reading or
 * writing the instrument's IP address, mask and gateway, reading or updating a key code, and
 * verifying or programming a firmware package. Each operation button checks the channel with
 * IsChannelNameValid, disables every button, and writes the operation type and its data into the
 * shared _InstSetupInfo. It then starts bwGetSet, whose DoWork hands that request to
 * CommunicationManager.GetSetIPAddress. Progress reports arrive on the UI thread: status strings
 * and FlashStatus values go to the log, and InstSetupInfo feedback refreshes the address boxes.
 * RunWorkerCompleted turns the buttons back on; OK stores the chosen channel in the public
 * properties and Cancel clears them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using MultiF63xxDataLib;
using MultiF63xxController.LocalizedStrings;
using Syncfusion.Windows.Forms.Tools;

namespace MultiF63xxController
{
	/// <summary>
	/// The designer turns the control box off, so OK and Cancel are the buttons that set
	/// DialogResult and close the dialog.
	/// </summary>
	public class ChannelDetailsForm : Form
	{
		/// <summary>
		/// Created on the first operation and reused for every later one. bwGetSet_DoWork does
		/// nothing while this is null, and RunWorkerCompleted reads its ErrorException after a
		/// cancelled run.
		/// </summary>
		private CommunicationManager _CommunicationManager;

        private Button btnOK;
        private Button btnCancel;
        private TabControl tabControlChannel;
        private TabPage tabPageIpGetSet;
        private Button btnIPSet;
        private Button btnIpGet;
        /// <summary>
        /// The designer sets WorkerReportsProgress and WorkerSupportsCancellation on this worker.
        /// ProgressChanged and CancelAsync depend on those two settings.
        /// </summary>
        private BackgroundWorker bwGetSet;
        private GroupBox groupBoxLog;
        private TextBox txtF6ToolsLog;
        private Button btnKeyCodeUpdate;
        private TextBox txtKeyCode;
        private Label lblKeyCode;
        private GroupBox grpBoxKeyCode;
        private Button btnKeyCodeGet;
        private GroupBox grpFirmwareUpgrade;
        private Button btnProgram;
        private Label lblFile;
        private Button btnVerify;
        private TextBox txtFirmware;
        private Button btnBrowse;
        private GroupBox grpGetSetIpAddress;
        private Label label13;
        private Label label14;
        private Label label15;
        /// <summary>
        /// Gateway octet boxes. Like the other octet boxes, the designer limits each one to 0 to
        /// 255.
        /// </summary>
        private IntegerTextBox iPGateway4;
        private IntegerTextBox iPGateway3;
        private IntegerTextBox iPGateway2;
        private IntegerTextBox iPGateway1;
        private Label lblGatewayAddress;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Subnet mask octet boxes. They are filled from worker feedback and read back by
        /// GetSetAddressData.
        /// </summary>
        private IntegerTextBox iIPMask4;
        private IntegerTextBox iIPMask3;
        private IntegerTextBox iIPMask2;
        private IntegerTextBox iIPMask1;
        /// <summary>
        /// Instrument IP octet boxes used by Get/Set. They are separate from the channel octet
        /// boxes that choose where to connect.
        /// </summary>
        private IntegerTextBox iIPAddr4;
        private IntegerTextBox iIPAddr3;
        private IntegerTextBox iIPAddr2;
        private IntegerTextBox iIPAddr1;
        private Label lblIpMask;
        private Label lblF6ToolsIpAddress;
        private GroupBox grpBoxInstDetails;
        private RadioButton rbSerial;
        private Label label9;
        private RadioButton rbEthernet;
        private Label label10;
        private ComboBox comboBoxSerialPort;
        private Label label11;
        /// <summary>
        /// Channel octet boxes. They are enabled only while Ethernet is selected, and
        /// ValidateEthernet reads their IntegerValue.
        /// </summary>
        private IntegerTextBox txtIPAddr1Channel;
        private IntegerTextBox txtIPAddr4Channel;
        private IntegerTextBox txtIPAddr2Channel;
        private IntegerTextBox txtIPAddr3Channel;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// ReadSerial and ReadEthernet each empty the other of these two fields. Right after a
		/// read, at most one of them is non-empty, and GetSetAddressData relies on that.
		/// </summary>
		private string _selectedSerialPort = string.Empty;
		private string _selectedIpAddress = string.Empty;
		private EChannelType _enumChannelType = EChannelType.Ethernet;
        private string _setGetIpAddress = string.Empty;
        private string _setGetGatewayAddress = string.Empty;
		/// <summary>
		/// Row number passed to the constructor. GetSetAddressData copies it into InstrumentNum.
		/// </summary>
		private int UnitNumber = -1;

		/// <summary>
		/// One request object is shared by all operations and passed as the worker argument. Each
		/// button overwrites only the fields it needs, so values such as KeyCode or FlashPackage
		/// from an earlier operation stay in it.
		/// </summary>
		private InstSetupInfo _InstSetupInfo = new InstSetupInfo();
        /// <summary>
        /// Only the Browse dialog sets this field. Text typed directly into txtFirmware is never
        /// read back.
        /// </summary>
        private string m_sFirmwareFile = string.Empty;

		#region Public Properties
		public EChannelType EnumChannelType
		{
			get { return _enumChannelType; }
		}
		public string SelectedIpAddress
		{
			get { return _selectedIpAddress; }
		}
		public string SelectedSerialPort
		{
			get { return _selectedSerialPort; }
		}
        public string SetGetIpAddress
        {
            get { return _setGetIpAddress; }
        }
        public string SetGetGatewayAddress
        {
            get { return _setGetGatewayAddress; }
        }
		#endregion

		#region Constructor, Destructor

		/// <summary>
		/// Handlers are attached after InitializeComponent creates the controls and before
		/// InitializeDefaults runs. This order means the radio changes made while setting defaults
		/// also run through MakeChannelVisible. sChannelName must not be null, because
		/// InitializeDefaults reads its Length.
		/// </summary>
		public ChannelDetailsForm(int nRow, string sChannelName, string sChannelType)
		{
			InitializeComponent();

            UnitNumber = nRow;
			// Set once here and left alone by every handler.
			_InstSetupInfo.EnumSourceType = ESourceType.F6Tools;

			btnOK.Click			+= new EventHandler(btnOK_Click);
			btnCancel.Click		+= new EventHandler(btnCancel_Click);
            btnIPSet.Click      += new EventHandler(btnIPSet_Click);
            btnIpGet.Click      += new EventHandler(btnIpGet_Click);
            btnBrowse.Click     += new EventHandler(btnBrowse_Click);
            btnProgram.Click    += new EventHandler(btnProgram_Click);
            btnVerify.Click     += new EventHandler(btnVerify_Click);
            btnKeyCodeGet.Click += new EventHandler(btnKeyCodeGet_Click);
            btnKeyCodeUpdate.Click += new EventHandler(btnKeyCodeUpdate_Click);

            rbEthernet.CheckedChanged += new EventHandler(RbEthernet_CheckedChanged);
            rbSerial.CheckedChanged += new EventHandler(RbSerial_CheckedChanged);
            comboBoxSerialPort.DropDown += new EventHandler(ComboBoxSerialPort_DropDown);

            bwGetSet.DoWork += new DoWorkEventHandler(bwGetSet_DoWork);
            bwGetSet.ProgressChanged += new ProgressChangedEventHandler(bwGetSet_ProgressChanged);
            bwGetSet.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetSet_RunWorkerCompleted);

            txtF6ToolsLog.Clear();

            InitializeLiterals();

			InitializeDefaults(sChannelName, sChannelType);
		}

		#endregion

		#region Controls Events

        private void RbSerial_CheckedChanged(object sender, EventArgs e)
        {
            MakeChannelVisible();
        }

        private void RbEthernet_CheckedChanged(object sender, EventArgs e)
        {
            MakeChannelVisible();
        }

        private void ComboBoxSerialPort_DropDown(object sender, EventArgs e)
        {
            InitializeComboBox();
        }

        /// <summary>
        /// Clears the selection and the items, then refills the list from Helpers.GetSerialPorts
        /// each time the list drops down. The list therefore shows the ports present at that
        /// moment; if there are none, it stays empty.
        /// </summary>
        private void InitializeComboBox()
        {
            comboBoxSerialPort.SelectedIndex = -1;
            comboBoxSerialPort.Items.Clear();

            string[] portNames = Helpers.GetSerialPorts();
            if (portNames.Length > 0)
            {
                for (int portCntr = 0; portCntr < portNames.Length; portCntr++)
                {
                    comboBoxSerialPort.Items.Add(portNames[portCntr]);
                }
            }
        }

        /// <summary>
        /// Get and Set follow the same path and differ only in EnumOperationType. GetSetAddressData
        /// copies the IP, mask and gateway boxes into the request for both. If the channel check
        /// fails, the method returns before ShowButtons, so the buttons stay enabled.
        /// </summary>
        private void btnIpGet_Click(object sender, EventArgs e)
        {
            if (!IsChannelNameValid())
            {
                MessageBox.Show(SR.MsgChannelMissing);
                return;
            }

            ShowButtons(false);

            InitializeCommunicationManager();

            _InstSetupInfo.EnumOperationType = EOperationType.Get_IP_Address;

            GetSetAddressData();
            ExecuteGetSetIpAddress();
        }

        private void btnIPSet_Click(object sender, EventArgs e)
        {
            if (!IsChannelNameValid())
            {
                MessageBox.Show(SR.MsgChannelMissing);
                return;
            }

            ShowButtons(false);

            InitializeCommunicationManager();

            _InstSetupInfo.EnumOperationType = EOperationType.Set_IP_Address;

            GetSetAddressData();
            ExecuteGetSetIpAddress();
        }

        /// <summary>
        /// The channel is checked before the key code. An invalid channel therefore shows its
        /// message even when the box is empty. A blank or whitespace-only code does nothing, and
        /// the buttons stay enabled.
        /// </summary>
        private void btnKeyCodeUpdate_Click(object sender, EventArgs e)
        {
            string sKeycode = txtKeyCode.Text.Trim();

            if (!IsChannelNameValid())
            {
                MessageBox.Show(SR.MsgChannelMissing);
                return;
            }

            if (!string.IsNullOrEmpty(sKeycode))
            {
                ShowButtons(false);

                InitializeCommunicationManager();
                InitializeChannelInInstInfo();

                _InstSetupInfo.EnumOperationType = EOperationType.Update_KeyCode;
                _InstSetupInfo.KeyCode = sKeycode;

                ExecuteGetSetIpAddress();
            }
        }
        /// <summary>
        /// Only the channel and the operation type are set. KeyCode in the request still holds any
        /// value from an earlier Update until feedback arrives.
        /// </summary>
        private void btnKeyCodeGet_Click(object sender, EventArgs e)
        {
            if (!IsChannelNameValid())
            {
                MessageBox.Show(SR.MsgChannelMissing);
                return;
            }

            ShowButtons(false);

            InitializeCommunicationManager();
            InitializeChannelInInstInfo();

             _InstSetupInfo.EnumOperationType = EOperationType.Get_KeyCode;

            ExecuteGetSetIpAddress();
        }

        /// <summary>
        /// The buttons are disabled before the file check and turned back on if it fails. The file
        /// must have been chosen with Browse and must still exist when the button is clicked.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (!IsChannelNameValid())
            {
                MessageBox.Show(SR.MsgChannelMissing);
                return;
            }

            ShowButtons(false);

            if (!VerifyFirmwarePackageFile())
            {
                ShowButtons(true);
                return;
            }

            InitializeCommunicationManager();
            InitializeChannelInInstInfo();

            _InstSetupInfo.EnumOperationType = EOperationType.FlashVerify;
            _InstSetupInfo.FlashPackage = m_sFirmwareFile;

            ExecuteGetSetIpAddress();
        }

        /// <summary>
        /// Same steps as Verify with FlashProgram as the operation. Both send the same
        /// m_sFirmwareFile path.
        /// </summary>
        private void btnProgram_Click(object sender, EventArgs e)
        {
            if (!IsChannelNameValid())
            {
                MessageBox.Show(SR.MsgChannelMissing);
                return;
            }

            ShowButtons(false);

            if (!VerifyFirmwarePackageFile())
            {
                ShowButtons(true);
                return;
            }

            InitializeCommunicationManager();
            InitializeChannelInInstInfo();

            _InstSetupInfo.EnumOperationType = EOperationType.FlashProgram;
            _InstSetupInfo.FlashPackage = m_sFirmwareFile;

            ExecuteGetSetIpAddress();
        }

		/// <summary>
		/// ChannelType is stored here as the localized SR.StrSerial or SR.StrEthernet text.
		/// GetSetAddressData instead stores _enumChannelType.ToString().
		/// </summary>
		private void InitializeChannelInInstInfo()
		{
			// The channel is taken from the current selection on every call, so the key code and
			// firmware buttons reach the port or address chosen now.
			if (!IsChannelNameValid())
			{
				return;
			}

            if (rbSerial.Checked)
            {
                _InstSetupInfo.ChannelType = SR.StrSerial;
                _InstSetupInfo.ChannelName = _selectedSerialPort;
            }
            else
            {
                _InstSetupInfo.ChannelType = SR.StrEthernet;
                _InstSetupInfo.ChannelName = _selectedIpAddress;
            }
		}

        /// <summary>
        /// If the dialog is cancelled, the previous m_sFirmwareFile and the text box are left
        /// unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = MultiF63xxDataLib.LocalizedStrings.SR.FirmwareUpdateDialog_FirmwarePackageFilter;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileNames.Length > 0)
                {
                    m_sFirmwareFile      = openFileDialog.FileName;
                    txtFirmware.Text     = m_sFirmwareFile;
                }
            }
        }

        /// <summary>
        /// Returns false and shows a message when no package was chosen or the file has since been
        /// removed. Callers then turn the buttons back on.
        /// </summary>
        private bool VerifyFirmwarePackageFile()
        {
            if (string.IsNullOrEmpty(m_sFirmwareFile) || !File.Exists(m_sFirmwareFile))
            {
                MessageBox.Show(SR.ChannelDetailsForm_NoFwPkg);
                return false;
            }
            return true;
        }

		/// <summary>
		/// ReadChannelName both stores and validates the channel. If validation fails, the dialog
		/// stays open, but the properties already hold the values just read.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (!ReadChannelName())
			{
				MessageBox.Show(SR.MsgChannel);				
				return;
			}

			DialogResult = DialogResult.OK;
			Close();		
		}

		/// <summary>
		/// All four results are cleared, so a caller that reads the properties after Cancel gets
		/// empty strings.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			_selectedSerialPort = string.Empty;
			_selectedIpAddress	= string.Empty;
            _setGetIpAddress = string.Empty;
            _setGetGatewayAddress = string.Empty;
			DialogResult = DialogResult.Cancel;

			Close();
		}

        #endregion

		#region Private Methods

		/// <summary>
		/// Creates the communication manager if it does not exist yet.
		/// </summary>
		private void InitializeCommunicationManager()
		{
			// Creating the manager once keeps it, and its ErrorException, shared across all
			// operations run from this dialog.
			if (null == _CommunicationManager)
			{
				_CommunicationManager = new CommunicationManager();
			}
		}

        /// <summary>
        /// Default the channel selection to the stored channel's type if the channel name is
        /// already defined. Otherwise, default the channel selection to Ethernet.
        /// </summary>
		private void InitializeDefaults(string sChannelName, string sChannelType)
		{
			if (sChannelName.Length > 0)
			{
				InitializeChannelSelectionType(sChannelName, sChannelType);
			}
			else
			{
				MakeEthernetVisible();
			}
		}

		/// <summary>
		/// An empty sChannelType is treated as Serial; any other value is parsed through
		/// EnumHelper. Ethernet splits the stored name into the four channel boxes. Serial reloads
		/// the port list and selects the matching entry.
		/// </summary>
		private void InitializeChannelSelectionType(string sChannelName, string sChannelType)
		{			
			// Enable/Disable the serial and/or ethernet channel selections
			EChannelType enumChannelType = string.IsNullOrEmpty(sChannelType) ? 
				EChannelType.Serial : EnumHelper<EChannelType>.Parse(sChannelType);

			if (enumChannelType == EChannelType.Ethernet)
			{
				MakeEthernetVisible();

                // initialize address contorl
                Address addr = new Address(sChannelName);
                if (null != addr)
                {
                    txtIPAddr1Channel.Text = addr.Addr1;
                    txtIPAddr2Channel.Text = addr.Addr2;
                    txtIPAddr3Channel.Text = addr.Addr3;
                    txtIPAddr4Channel.Text = addr.Addr4;

                    // The name is stored as it was passed in, not rebuilt from the four boxes.
                    _selectedIpAddress = sChannelName;
                }

			}
			else
			{
				MakeSerialVisible();
                InitializeComboBox();

                // select a specific serial port
                int portIndex = -1;
                // Only sChannelName is upper-cased, so "com3" matches an item "COM3" but not
                // "Com3". If several items match, the last one wins; if none match, portIndex
                // stays -1.
                for (int portCntr = 0; portCntr < comboBoxSerialPort.Items.Count; portCntr++)
                {
                    //Selection is case sensitive

                    //this should be okay. The items in the combo box will be either
                    //IP or COM. The parsing is case sensitive and therefore IP will never 
                    //match the sChannelName
                    string strComboBox = comboBoxSerialPort.Items[portCntr].ToString();
                    if (sChannelName.ToUpper() == strComboBox)
                    {
                        portIndex = portCntr;
                    }
                }
                // An index of -1 leaves the combo box with no selected item.
                comboBoxSerialPort.SelectedIndex = portIndex;

                // Read back from the combo box, so this holds the listed port's spelling rather
                // than sChannelName.
                _selectedSerialPort = comboBoxSerialPort.Text;

            }
            this.Refresh();
		}

        /// <summary>
        /// Initializes literals using the localized string resources file.
        /// </summary>
        private void InitializeLiterals()
        {
            this.Text = SR.ChannelDetailsForm_Title;
            rbSerial.Text = SR.ChannelDetailsForm_rbSerial;
            rbEthernet.Text = SR.ChannelDetailsForm_rbEthernet;
            btnOK.Text = SR.MainForm_OK;
            btnCancel.Text = SR.MainForm_Cancel;

            tabPageIpGetSet.Text = SR.ChannelDetailsForm_tabPageIpGetSet;
            lblF6ToolsIpAddress.Text = SR.ChannelDetailsForm_lblF6ToolsIpAddress;
            lblIpMask.Text = SR.ChannelDetailsForm_lblIpMask;
            lblGatewayAddress.Text = SR.ChannelDetailsForm_lblGatewayAddress;

            grpBoxKeyCode.Text = SR.ChannelDetailsForm_grpBoxKeyCode;
            lblKeyCode.Text = SR.ChannelDetailsForm_lblKeyCode;

            grpFirmwareUpgrade.Text = SR.ChannelDetailsForm_grpFirmwareUpgrade;
            lblFile.Text = SR.ChannelDetailsForm_lblFile;

            groupBoxLog.Text = SR.ChannelDetailsForm_groupBoxLog;

            btnIpGet.Text = SR.ChannelDetailsForm_btnIpGet;
            btnIPSet.Text = SR.ChannelDetailsForm_btnIpSet;
            btnKeyCodeUpdate.Text = SR.ChannelDetailsForm_btnKeyCodeUpdate;
            btnKeyCodeGet.Text = SR.ChannelDetailsForm_btnKeyCodeGet;
            btnBrowse.Text = SR.ChannelDetailsForm_btnBrowse;
            btnVerify.Text = SR.ChannelDetailsForm_btnVerify;
            btnProgram.Text = SR.ChannelDetailsForm_btnProgram;
        }

		/// <summary>
		/// Both radio handlers come here. The result depends only on rbEthernet.Checked, so the
		/// events from the button being checked and the one being cleared lead to the same branch.
		/// </summary>
		private void MakeChannelVisible()
		{
			if (rbEthernet.Checked)
			{
				MakeEthernetVisible();
			}
			else
			{
				MakeSerialVisible();
			}
		}

		/// <summary>
		/// Switches the stored type and the radio state, disables the channel octet boxes and
		/// enables the port list.
		/// </summary>
		private void MakeSerialVisible()
		{
			_enumChannelType = EChannelType.Serial;

			rbSerial.Checked	= true;
			rbEthernet.Checked	= false;

            txtIPAddr1Channel.Enabled = false;
            txtIPAddr2Channel.Enabled = false;
            txtIPAddr3Channel.Enabled = false;
            txtIPAddr4Channel.Enabled = false;

			comboBoxSerialPort.Enabled = true;
			
            // default the serial port combo box to be visible with the first item selected
			int length = comboBoxSerialPort.Text.Length;
			// With empty text, the first port is selected if any are listed; for example, three
			// ports give index 0. Existing text is highlighted instead of replaced.
			if (length == 0)
			{
				if (comboBoxSerialPort.Items.Count > 0)
				{
					comboBoxSerialPort.SelectedIndex = 0;
				}
			}
			else
			{
				comboBoxSerialPort.Select(0, length);
			}

			comboBoxSerialPort.Focus();
			this.Refresh();
		}

		/// <summary>
		/// Only disables the port list. Its text and selection are kept, so switching back to
		/// Serial restores them.
		/// </summary>
		private void MakeEthernetVisible()
		{
			_enumChannelType = EChannelType.Ethernet;

			rbEthernet.Checked	= true;
			rbSerial.Checked	= false;

            txtIPAddr1Channel.Enabled = true;
            txtIPAddr2Channel.Enabled = true;
            txtIPAddr3Channel.Enabled = true;
            txtIPAddr4Channel.Enabled = true;

			comboBoxSerialPort.Enabled = false;
		}

		/// <summary>
		/// If neither radio button is checked, nothing is stored and the method returns false.
		/// </summary>
		private bool ReadChannelName()
		{
			bool bValid = false;

			// fetch the string that the user typed in and save it in _selectedSerialPort
			// or _selectedIpAddress
			if (rbEthernet.Checked)
			{
				ReadEthernet();

				// make sure the textbox has valid strings in it before leaving this method
				bValid = ValidateEthernet();
			}
			else if (rbSerial.Checked)
			{
				ReadSerial();

				// make sure the textbox has valid strings in it before leaving this method
				bValid = ValidateSerial();
			}
			return bValid;
		}

		/// <summary>
		/// Read the text in the serial port combo box and save it to memory.
		/// </summary>
		private void ReadSerial()
		{
			_selectedIpAddress = string.Empty;
			_selectedSerialPort = comboBoxSerialPort.Text;

			_enumChannelType = EChannelType.Serial;
		}
		/// <summary>
		/// The four channel box texts are joined through Address, and its AddressString becomes the
		/// selected address.
		/// </summary>
		private void ReadEthernet()
		{
			_selectedSerialPort = string.Empty;

			Address address = new Address(txtIPAddr1Channel.Text, 
				                          txtIPAddr2Channel.Text,
				                          txtIPAddr3Channel.Text,
				                          txtIPAddr4Channel.Text);

			_selectedIpAddress = address.AddressString;
			_enumChannelType = EChannelType.Ethernet;
		}

		private bool ValidateEthernet()
		{
			bool bValidated = false;

			if ((txtIPAddr1Channel.IntegerValue > 0L) ||
				(txtIPAddr2Channel.IntegerValue > 0L) ||
				(txtIPAddr3Channel.IntegerValue > 0L) ||
				(txtIPAddr4Channel.IntegerValue > 0L))
			{
				bValidated = true;
			}

			return bValidated;
		}

		/// <summary>
		/// Any non-empty combo text passes, including text the user typed that is not in the list.
		/// </summary>
		private bool ValidateSerial()
		{
			bool bValidated = false;

			if (_selectedSerialPort.Length > 0)
			{
				bValidated = true;
			}

			return bValidated;
		}

        /// <summary>
        /// Runs on the worker thread and must not touch controls. The manager receives the worker
        /// and the event args, whose Argument is _InstSetupInfo, and reports back through
        /// ReportProgress.
        /// </summary>
        private void bwGetSet_DoWork(object sender, DoWorkEventArgs e)
        {
            if (null != _CommunicationManager)
            {
                _CommunicationManager.GetSetIPAddress(sender as BackgroundWorker, e);
            }
        }

        /// <summary>
        /// ProgressPercentage chooses the payload. COMM_INST_STATUS carries a string or a
        /// FlashStatus for the log, and COMM_INST_FEEDBACK carries an InstSetupInfo for the address
        /// boxes. Any other value or payload type is ignored.
        /// </summary>
        private void bwGetSet_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == Constants.COMM_INST_STATUS)
            {
                if (null != e.UserState)
                {
                    if (e.UserState is string)
                    {
                        // UserState is assumed to be a status message to be displayed

                        DisplayMessage(e.UserState as string);
                        return;
                    }
                    else if (e.UserState is FlashStatus)
                    {
                        // UserState is assumed to be the firmware upgrade status

                        FlashStatus oStatus = (FlashStatus)e.UserState;

                        // check existing statuses first.
                        if (oStatus.FlashProgress != EFlashProgress.Reject)
                        {
                            // Every flash state other than Reject is logged as it is.
                            DisplayMessage(oStatus.Message);
                        }
                        else 
                        {
                            if (oStatus != null && string.IsNullOrEmpty(oStatus.Message) == false)
                            {
                                DisplayMessage(oStatus.Message);
                            }
                            // On Reject, the detail text is logged if present, then the failure
                            // line. CancelWorker then sets CancellationPending on the worker.
                            DisplayMessage(MultiF63xxDataLib.LocalizedStrings.SR.FirmwareUpdateDialog_Unsuccessful);
                            CancelWorker();
                        }

                        return;
                    }
                }
            }
            else if (e.ProgressPercentage == Constants.COMM_INST_FEEDBACK)
            {
                object oUserFeedback = e.UserState;

                if ((null != oUserFeedback) && (oUserFeedback is InstSetupInfo))
                {
                    InstSetupInfo oInfo = oUserFeedback as InstSetupInfo;

                    // Mask and gateway are refreshed first. DisplayIPAddresses then writes the IP
                    // into both the tool and channel boxes.
                    Address subnetMask = new Address(oInfo.NetMask);
                    iIPMask1.Text = subnetMask.Addr1;
                    iIPMask2.Text = subnetMask.Addr2;
                    iIPMask3.Text = subnetMask.Addr3;
                    iIPMask4.Text = subnetMask.Addr4;

                    Address gateway = new Address(oInfo.GatewayAddressString);
                    iPGateway1.Text = gateway.Addr1;
                    iPGateway2.Text = gateway.Addr2;
                    iPGateway3.Text = gateway.Addr3;
                    iPGateway4.Text = gateway.Addr4;

                    DisplayIPAddresses(oInfo);
                    // After a successful Set, the user is told to reboot the instrument before the
                    // new address is used.
                    if (oInfo.EnumOperationType == EOperationType.Set_IP_Address)
                    {
                        MessageBox.Show(SR.MsgPleaseReboot);
                    }

                    if (oInfo.EnumOperationType == EOperationType.Get_KeyCode)
                    {
                        // The key code box is filled from the shared request object
                        // _InstSetupInfo, not from oInfo.
                        txtKeyCode.Text = _InstSetupInfo.KeyCode;
                    }

                    Refresh();
                }
            }
        }

        /// <summary>
        /// The buttons are turned back on in every case. A cancelled run also shows the manager's
        /// ErrorException.
        /// </summary>
        private void bwGetSet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (_CommunicationManager != null)
                {
                    MessageBox.Show(_CommunicationManager.ErrorException.ToString());
                }
            }
            ShowButtons(true);
        }

        /// <summary>
        /// RunWorkerAsync throws if the worker is still busy. Because the buttons stay disabled
        /// until RunWorkerCompleted, a second start cannot be requested.
        /// </summary>
        private void ExecuteGetSetIpAddress()
        {
            bwGetSet.RunWorkerAsync(_InstSetupInfo);
        }
        
        /// <summary>
        /// CancelAsync only sets CancellationPending. It needs WorkerSupportsCancellation, which
        /// the designer enables.
        /// </summary>
        private void CancelWorker()
        {
            if (bwGetSet.IsBusy)
            {
                bwGetSet.CancelAsync();
            }
        }

        /// <summary>
        /// Writes the returned address into both the tool boxes and the channel boxes and sets
        /// _selectedIpAddress. This happens even when the request went over a serial port, and the
        /// radio selection does not change.
        /// </summary>
        private void DisplayIPAddresses(InstSetupInfo oInfo)
        {
            Address ipAddress = new Address(oInfo.IPAddressString);

            // Default to enter from the IP File
            iIPAddr1.Text = ipAddress.Addr1;
            iIPAddr2.Text = ipAddress.Addr2;
            iIPAddr3.Text = ipAddress.Addr3;
            iIPAddr4.Text = ipAddress.Addr4;

            // Write it into the Channel Control ( coming from a SerialPort scan)
            txtIPAddr1Channel.Text = ipAddress.Addr1;
            txtIPAddr2Channel.Text = ipAddress.Addr2;
            txtIPAddr3Channel.Text = ipAddress.Addr3;
            txtIPAddr4Channel.Text = ipAddress.Addr4;

            _selectedIpAddress = oInfo.IPAddressString;

            Address gateway = new Address(oInfo.GatewayAddressString);
            iPGateway1.Text = gateway.Addr1;
            iPGateway2.Text = gateway.Addr2;
            iPGateway3.Text = gateway.Addr3;
            iPGateway4.Text = gateway.Addr4;

        }

        private bool IsChannelNameValid()
        {
            if (!ReadChannelName())
            {
                return false;
            }

            // Check to see if the Channel is defined
            string sChannelName = string.Empty;
            if (_enumChannelType == EChannelType.Serial)
            {
                sChannelName = _selectedSerialPort;
            }
            else
            {
                sChannelName = _selectedIpAddress;
            }

            if (string.IsNullOrEmpty(sChannelName))
            {
                return false;
            }

            if (sChannelName.Trim() == "0.0.0.0")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the unit number, IP, mask and gateway boxes into the request. The channel name is
        /// the serial port when one is stored; otherwise it is rebuilt from the channel boxes. This
        /// relies on IsChannelNameValid having just emptied the unselected field, so the choice
        /// matches the checked radio button.
        /// </summary>
        private void GetSetAddressData()
        {
            // get the user entered IPAddress :
            Address ipAddress = new Address(iIPAddr1.Text, iIPAddr2.Text, iIPAddr3.Text, iIPAddr4.Text);

            _InstSetupInfo.InstrumentNum = UnitNumber;
            _InstSetupInfo.IPAddressString = ipAddress.AddressString;

            Address subnetMask = new Address(iIPMask1.Text, iIPMask2.Text, iIPMask3.Text, iIPMask4.Text);
            _InstSetupInfo.NetMask = subnetMask.AddressString;

            Address gateway = new Address(iPGateway1.Text, iPGateway2.Text, iPGateway3.Text, iPGateway4.Text);
            _InstSetupInfo.GatewayAddressString = gateway.AddressString;

            if (_selectedSerialPort.Length > 0)
            {
                _InstSetupInfo.ChannelName = _selectedSerialPort;
            }
            else
            {
                Address cannelAddress = new Address(txtIPAddr1Channel.Text,
                                                    txtIPAddr2Channel.Text,
                                                    txtIPAddr3Channel.Text,
                                                    txtIPAddr4Channel.Text);
                _InstSetupInfo.ChannelName = cannelAddress.AddressString;
            }

            _InstSetupInfo.ChannelType = _enumChannelType.ToString();

        }
        /// <summary>
        /// Appends the message and a newline, scrolls to the end and repaints at once.
        /// </summary>
        private void DisplayMessage(string sMsg)
        {
            txtF6ToolsLog.AppendText(sMsg);
            txtF6ToolsLog.AppendText(Environment.NewLine);
            txtF6ToolsLog.ScrollToCaret();
            txtF6ToolsLog.Refresh();
        }
        /// <summary>
        /// All nine buttons change together, OK and Cancel included, so the dialog cannot be closed
        /// while an operation runs.
        /// </summary>
        private void ShowButtons(bool bShow)
        {
            btnOK.Enabled = bShow;
            btnCancel.Enabled = bShow;

            btnIpGet.Enabled = bShow;
            btnIPSet.Enabled = bShow;

            btnKeyCodeUpdate.Enabled = bShow;
            btnKeyCodeGet.Enabled = bShow;

            btnBrowse.Enabled = bShow;
            btnVerify.Enabled = bShow;
            btnProgram.Enabled = bShow;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated Code
        /// <summary>
        /// Designer-built layout. Button, label and title texts set here are replaced by
        /// InitializeLiterals, and each octet box is limited to 0 to 255 with a starting value of
        /// 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelDetailsForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageIpGetSet = new System.Windows.Forms.TabPage();
            this.grpGetSetIpAddress = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.iPGateway4 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iPGateway3 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.btnIPSet = new System.Windows.Forms.Button();
            this.iPGateway2 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.btnIpGet = new System.Windows.Forms.Button();
            this.iPGateway1 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.lblGatewayAddress = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.iIPMask4 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPMask3 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPMask2 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPMask1 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPAddr4 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPAddr3 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPAddr2 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.iIPAddr1 = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.lblIpMask = new System.Windows.Forms.Label();
            this.lblF6ToolsIpAddress = new System.Windows.Forms.Label();
            this.grpBoxInstDetails = new System.Windows.Forms.GroupBox();
            this.rbSerial = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.rbEthernet = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxSerialPort = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtIPAddr1Channel = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.txtIPAddr4Channel = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.txtIPAddr2Channel = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.txtIPAddr3Channel = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.grpFirmwareUpgrade = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnProgram = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.btnVerify = new System.Windows.Forms.Button();
            this.txtFirmware = new System.Windows.Forms.TextBox();
            this.grpBoxKeyCode = new System.Windows.Forms.GroupBox();
            this.btnKeyCodeGet = new System.Windows.Forms.Button();
            this.lblKeyCode = new System.Windows.Forms.Label();
            this.btnKeyCodeUpdate = new System.Windows.Forms.Button();
            this.txtKeyCode = new System.Windows.Forms.TextBox();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.txtF6ToolsLog = new System.Windows.Forms.TextBox();
            this.bwGetSet = new System.ComponentModel.BackgroundWorker();
            this.tabControlChannel.SuspendLayout();
            this.tabPageIpGetSet.SuspendLayout();
            this.grpGetSetIpAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr1)).BeginInit();
            this.grpBoxInstDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr1Channel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr4Channel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr2Channel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr3Channel)).BeginInit();
            this.grpFirmwareUpgrade.SuspendLayout();
            this.grpBoxKeyCode.SuspendLayout();
            this.groupBoxLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(169, 662);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(469, 662);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageIpGetSet);
            this.tabControlChannel.Location = new System.Drawing.Point(12, 12);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(846, 644);
            this.tabControlChannel.TabIndex = 0;
            // 
            // tabPageIpGetSet
            // 
            this.tabPageIpGetSet.Controls.Add(this.grpGetSetIpAddress);
            this.tabPageIpGetSet.Controls.Add(this.grpBoxInstDetails);
            this.tabPageIpGetSet.Controls.Add(this.grpFirmwareUpgrade);
            this.tabPageIpGetSet.Controls.Add(this.grpBoxKeyCode);
            this.tabPageIpGetSet.Controls.Add(this.groupBoxLog);
            this.tabPageIpGetSet.Location = new System.Drawing.Point(4, 22);
            this.tabPageIpGetSet.Name = "tabPageIpGetSet";
            this.tabPageIpGetSet.Size = new System.Drawing.Size(838, 618);
            this.tabPageIpGetSet.TabIndex = 1;
            this.tabPageIpGetSet.Text = "ChannelType/Tools";
            this.tabPageIpGetSet.UseVisualStyleBackColor = true;
            // 
            // grpGetSetIpAddress
            // 
            this.grpGetSetIpAddress.Controls.Add(this.label13);
            this.grpGetSetIpAddress.Controls.Add(this.label14);
            this.grpGetSetIpAddress.Controls.Add(this.label15);
            this.grpGetSetIpAddress.Controls.Add(this.iPGateway4);
            this.grpGetSetIpAddress.Controls.Add(this.iPGateway3);
            this.grpGetSetIpAddress.Controls.Add(this.btnIPSet);
            this.grpGetSetIpAddress.Controls.Add(this.iPGateway2);
            this.grpGetSetIpAddress.Controls.Add(this.btnIpGet);
            this.grpGetSetIpAddress.Controls.Add(this.iPGateway1);
            this.grpGetSetIpAddress.Controls.Add(this.lblGatewayAddress);
            this.grpGetSetIpAddress.Controls.Add(this.label8);
            this.grpGetSetIpAddress.Controls.Add(this.label7);
            this.grpGetSetIpAddress.Controls.Add(this.label6);
            this.grpGetSetIpAddress.Controls.Add(this.label5);
            this.grpGetSetIpAddress.Controls.Add(this.label4);
            this.grpGetSetIpAddress.Controls.Add(this.label3);
            this.grpGetSetIpAddress.Controls.Add(this.iIPMask4);
            this.grpGetSetIpAddress.Controls.Add(this.iIPMask3);
            this.grpGetSetIpAddress.Controls.Add(this.iIPMask2);
            this.grpGetSetIpAddress.Controls.Add(this.iIPMask1);
            this.grpGetSetIpAddress.Controls.Add(this.iIPAddr4);
            this.grpGetSetIpAddress.Controls.Add(this.iIPAddr3);
            this.grpGetSetIpAddress.Controls.Add(this.iIPAddr2);
            this.grpGetSetIpAddress.Controls.Add(this.iIPAddr1);
            this.grpGetSetIpAddress.Controls.Add(this.lblIpMask);
            this.grpGetSetIpAddress.Controls.Add(this.lblF6ToolsIpAddress);
            this.grpGetSetIpAddress.Location = new System.Drawing.Point(21, 111);
            this.grpGetSetIpAddress.Name = "grpGetSetIpAddress";
            this.grpGetSetIpAddress.Size = new System.Drawing.Size(795, 119);
            this.grpGetSetIpAddress.TabIndex = 33;
            this.grpGetSetIpAddress.TabStop = false;
            this.grpGetSetIpAddress.Text = "Get/Set IP Address";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(351, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 20);
            this.label13.TabIndex = 48;
            this.label13.Text = ".";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(265, 91);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 20);
            this.label14.TabIndex = 39;
            this.label14.Text = ".";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(185, 91);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 20);
            this.label15.TabIndex = 37;
            this.label15.Text = ".";
            // 
            // iPGateway4
            // 
            this.iPGateway4.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iPGateway4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPGateway4.IntegerValue = 0;
            this.iPGateway4.Location = new System.Drawing.Point(371, 88);
            this.iPGateway4.MaxValue = 255;
            this.iPGateway4.Metrocolor = System.Drawing.Color.Empty;
            this.iPGateway4.MinValue = 0;
            this.iPGateway4.Name = "iPGateway4";
            this.iPGateway4.NullString = "";
            this.iPGateway4.Size = new System.Drawing.Size(55, 20);
            this.iPGateway4.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iPGateway4.TabIndex = 43;
            this.iPGateway4.Text = "0";
            this.iPGateway4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iPGateway3
            // 
            this.iPGateway3.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iPGateway3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPGateway3.IntegerValue = 0;
            this.iPGateway3.Location = new System.Drawing.Point(291, 88);
            this.iPGateway3.MaxValue = 255;
            this.iPGateway3.Metrocolor = System.Drawing.Color.Empty;
            this.iPGateway3.MinValue = 0;
            this.iPGateway3.Name = "iPGateway3";
            this.iPGateway3.NullString = "";
            this.iPGateway3.Size = new System.Drawing.Size(55, 20);
            this.iPGateway3.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iPGateway3.TabIndex = 41;
            this.iPGateway3.Text = "0";
            this.iPGateway3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnIPSet
            // 
            this.btnIPSet.Location = new System.Drawing.Point(677, 68);
            this.btnIPSet.Name = "btnIPSet";
            this.btnIPSet.Size = new System.Drawing.Size(100, 23);
            this.btnIPSet.TabIndex = 14;
            this.btnIPSet.Text = ">> Set";
            this.btnIPSet.UseVisualStyleBackColor = true;
            // 
            // iPGateway2
            // 
            this.iPGateway2.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iPGateway2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPGateway2.IntegerValue = 0;
            this.iPGateway2.Location = new System.Drawing.Point(205, 88);
            this.iPGateway2.MaxValue = 255;
            this.iPGateway2.Metrocolor = System.Drawing.Color.Empty;
            this.iPGateway2.MinValue = 0;
            this.iPGateway2.Name = "iPGateway2";
            this.iPGateway2.NullString = "";
            this.iPGateway2.Size = new System.Drawing.Size(55, 20);
            this.iPGateway2.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iPGateway2.TabIndex = 36;
            this.iPGateway2.Text = "0";
            this.iPGateway2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnIpGet
            // 
            this.btnIpGet.Location = new System.Drawing.Point(677, 32);
            this.btnIpGet.Name = "btnIpGet";
            this.btnIpGet.Size = new System.Drawing.Size(100, 23);
            this.btnIpGet.TabIndex = 13;
            this.btnIpGet.Text = "<< Get";
            this.btnIpGet.UseVisualStyleBackColor = true;
            // 
            // iPGateway1
            // 
            this.iPGateway1.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iPGateway1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPGateway1.IntegerValue = 0;
            this.iPGateway1.Location = new System.Drawing.Point(124, 88);
            this.iPGateway1.MaxValue = 255;
            this.iPGateway1.Metrocolor = System.Drawing.Color.Empty;
            this.iPGateway1.MinValue = 0;
            this.iPGateway1.Name = "iPGateway1";
            this.iPGateway1.NullString = "";
            this.iPGateway1.Size = new System.Drawing.Size(55, 20);
            this.iPGateway1.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iPGateway1.TabIndex = 35;
            this.iPGateway1.Text = "0";
            this.iPGateway1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGatewayAddress
            // 
            this.lblGatewayAddress.AutoSize = true;
            this.lblGatewayAddress.Location = new System.Drawing.Point(17, 92);
            this.lblGatewayAddress.Name = "lblGatewayAddress";
            this.lblGatewayAddress.Size = new System.Drawing.Size(93, 13);
            this.lblGatewayAddress.TabIndex = 47;
            this.lblGatewayAddress.Text = "Gateway Address:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(351, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 20);
            this.label8.TabIndex = 46;
            this.label8.Text = ".";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(265, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 20);
            this.label7.TabIndex = 45;
            this.label7.Text = ".";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(185, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 20);
            this.label6.TabIndex = 44;
            this.label6.Text = ".";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(351, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 20);
            this.label5.TabIndex = 42;
            this.label5.Text = ".";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(265, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 20);
            this.label4.TabIndex = 40;
            this.label4.Text = ".";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(185, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 20);
            this.label3.TabIndex = 38;
            this.label3.Text = ".";
            // 
            // iIPMask4
            // 
            this.iIPMask4.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPMask4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPMask4.IntegerValue = 0;
            this.iIPMask4.Location = new System.Drawing.Point(371, 58);
            this.iIPMask4.MaxValue = 255;
            this.iIPMask4.Metrocolor = System.Drawing.Color.Empty;
            this.iIPMask4.MinValue = 0;
            this.iIPMask4.Name = "iIPMask4";
            this.iIPMask4.NullString = "";
            this.iIPMask4.Size = new System.Drawing.Size(55, 20);
            this.iIPMask4.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPMask4.TabIndex = 34;
            this.iIPMask4.Text = "0";
            this.iIPMask4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPMask3
            // 
            this.iIPMask3.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPMask3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPMask3.IntegerValue = 0;
            this.iIPMask3.Location = new System.Drawing.Point(291, 58);
            this.iIPMask3.MaxValue = 255;
            this.iIPMask3.Metrocolor = System.Drawing.Color.Empty;
            this.iIPMask3.MinValue = 0;
            this.iIPMask3.Name = "iIPMask3";
            this.iIPMask3.NullString = "";
            this.iIPMask3.Size = new System.Drawing.Size(55, 20);
            this.iIPMask3.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPMask3.TabIndex = 33;
            this.iIPMask3.Text = "0";
            this.iIPMask3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPMask2
            // 
            this.iIPMask2.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPMask2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPMask2.IntegerValue = 0;
            this.iIPMask2.Location = new System.Drawing.Point(205, 58);
            this.iIPMask2.MaxValue = 255;
            this.iIPMask2.Metrocolor = System.Drawing.Color.Empty;
            this.iIPMask2.MinValue = 0;
            this.iIPMask2.Name = "iIPMask2";
            this.iIPMask2.NullString = "";
            this.iIPMask2.Size = new System.Drawing.Size(55, 20);
            this.iIPMask2.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPMask2.TabIndex = 32;
            this.iIPMask2.Text = "0";
            this.iIPMask2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPMask1
            // 
            this.iIPMask1.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPMask1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPMask1.IntegerValue = 0;
            this.iIPMask1.Location = new System.Drawing.Point(124, 58);
            this.iIPMask1.MaxValue = 255;
            this.iIPMask1.Metrocolor = System.Drawing.Color.Empty;
            this.iIPMask1.MinValue = 0;
            this.iIPMask1.Name = "iIPMask1";
            this.iIPMask1.NullString = "";
            this.iIPMask1.Size = new System.Drawing.Size(55, 20);
            this.iIPMask1.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPMask1.TabIndex = 31;
            this.iIPMask1.Text = "0";
            this.iIPMask1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPAddr4
            // 
            this.iIPAddr4.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPAddr4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPAddr4.IntegerValue = 0;
            this.iIPAddr4.Location = new System.Drawing.Point(371, 30);
            this.iIPAddr4.MaxValue = 255;
            this.iIPAddr4.Metrocolor = System.Drawing.Color.Empty;
            this.iIPAddr4.MinValue = 0;
            this.iIPAddr4.Name = "iIPAddr4";
            this.iIPAddr4.NullString = "";
            this.iIPAddr4.Size = new System.Drawing.Size(55, 20);
            this.iIPAddr4.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPAddr4.TabIndex = 30;
            this.iIPAddr4.Text = "0";
            this.iIPAddr4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPAddr3
            // 
            this.iIPAddr3.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPAddr3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPAddr3.IntegerValue = 0;
            this.iIPAddr3.Location = new System.Drawing.Point(291, 28);
            this.iIPAddr3.MaxValue = 255;
            this.iIPAddr3.Metrocolor = System.Drawing.Color.Empty;
            this.iIPAddr3.MinValue = 0;
            this.iIPAddr3.Name = "iIPAddr3";
            this.iIPAddr3.NullString = "";
            this.iIPAddr3.Size = new System.Drawing.Size(55, 20);
            this.iIPAddr3.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPAddr3.TabIndex = 29;
            this.iIPAddr3.Text = "0";
            this.iIPAddr3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPAddr2
            // 
            this.iIPAddr2.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPAddr2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPAddr2.IntegerValue = 0;
            this.iIPAddr2.Location = new System.Drawing.Point(205, 28);
            this.iIPAddr2.MaxValue = 255;
            this.iIPAddr2.Metrocolor = System.Drawing.Color.Empty;
            this.iIPAddr2.MinValue = 0;
            this.iIPAddr2.Name = "iIPAddr2";
            this.iIPAddr2.NullString = "";
            this.iIPAddr2.Size = new System.Drawing.Size(55, 20);
            this.iIPAddr2.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPAddr2.TabIndex = 28;
            this.iIPAddr2.Text = "0";
            this.iIPAddr2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // iIPAddr1
            // 
            this.iIPAddr1.BackGroundColor = System.Drawing.SystemColors.Window;
            this.iIPAddr1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iIPAddr1.IntegerValue = 0;
            this.iIPAddr1.Location = new System.Drawing.Point(124, 30);
            this.iIPAddr1.MaxValue = 255;
            this.iIPAddr1.Metrocolor = System.Drawing.Color.Empty;
            this.iIPAddr1.MinValue = 0;
            this.iIPAddr1.Name = "iIPAddr1";
            this.iIPAddr1.NullString = "";
            this.iIPAddr1.Size = new System.Drawing.Size(55, 20);
            this.iIPAddr1.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.iIPAddr1.TabIndex = 27;
            this.iIPAddr1.Text = "0";
            this.iIPAddr1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIpMask
            // 
            this.lblIpMask.AutoSize = true;
            this.lblIpMask.Location = new System.Drawing.Point(17, 62);
            this.lblIpMask.Name = "lblIpMask";
            this.lblIpMask.Size = new System.Drawing.Size(49, 13);
            this.lblIpMask.TabIndex = 26;
            this.lblIpMask.Text = "IP Mask:";
            // 
            // lblF6ToolsIpAddress
            // 
            this.lblF6ToolsIpAddress.AutoSize = true;
            this.lblF6ToolsIpAddress.Location = new System.Drawing.Point(17, 32);
            this.lblF6ToolsIpAddress.Name = "lblF6ToolsIpAddress";
            this.lblF6ToolsIpAddress.Size = new System.Drawing.Size(61, 13);
            this.lblF6ToolsIpAddress.TabIndex = 25;
            this.lblF6ToolsIpAddress.Text = "IP Address:";
            // 
            // grpBoxInstDetails
            // 
            this.grpBoxInstDetails.Controls.Add(this.rbSerial);
            this.grpBoxInstDetails.Controls.Add(this.label9);
            this.grpBoxInstDetails.Controls.Add(this.rbEthernet);
            this.grpBoxInstDetails.Controls.Add(this.label10);
            this.grpBoxInstDetails.Controls.Add(this.comboBoxSerialPort);
            this.grpBoxInstDetails.Controls.Add(this.label11);
            this.grpBoxInstDetails.Controls.Add(this.txtIPAddr1Channel);
            this.grpBoxInstDetails.Controls.Add(this.txtIPAddr4Channel);
            this.grpBoxInstDetails.Controls.Add(this.txtIPAddr2Channel);
            this.grpBoxInstDetails.Controls.Add(this.txtIPAddr3Channel);
            this.grpBoxInstDetails.Location = new System.Drawing.Point(21, 21);
            this.grpBoxInstDetails.Name = "grpBoxInstDetails";
            this.grpBoxInstDetails.Size = new System.Drawing.Size(795, 84);
            this.grpBoxInstDetails.TabIndex = 32;
            this.grpBoxInstDetails.TabStop = false;
            this.grpBoxInstDetails.Text = "$Instrument Details";
            // 
            // rbSerial
            // 
            this.rbSerial.AutoSize = true;
            this.rbSerial.Location = new System.Drawing.Point(20, 19);
            this.rbSerial.Name = "rbSerial";
            this.rbSerial.Size = new System.Drawing.Size(51, 17);
            this.rbSerial.TabIndex = 33;
            this.rbSerial.TabStop = true;
            this.rbSerial.Text = "Serial";
            this.rbSerial.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(342, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 20);
            this.label9.TabIndex = 43;
            this.label9.Text = ".";
            // 
            // rbEthernet
            // 
            this.rbEthernet.AutoSize = true;
            this.rbEthernet.Location = new System.Drawing.Point(20, 54);
            this.rbEthernet.Name = "rbEthernet";
            this.rbEthernet.Size = new System.Drawing.Size(65, 17);
            this.rbEthernet.TabIndex = 34;
            this.rbEthernet.TabStop = true;
            this.rbEthernet.Text = "Ethernet";
            this.rbEthernet.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(261, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 20);
            this.label10.TabIndex = 42;
            this.label10.Text = ".";
            // 
            // comboBoxSerialPort
            // 
            this.comboBoxSerialPort.FormattingEnabled = true;
            this.comboBoxSerialPort.Location = new System.Drawing.Point(124, 15);
            this.comboBoxSerialPort.Name = "comboBoxSerialPort";
            this.comboBoxSerialPort.Size = new System.Drawing.Size(222, 21);
            this.comboBoxSerialPort.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(185, 51);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 20);
            this.label11.TabIndex = 41;
            this.label11.Text = ".";
            // 
            // txtIPAddr1Channel
            // 
            this.txtIPAddr1Channel.BackGroundColor = System.Drawing.SystemColors.Window;
            this.txtIPAddr1Channel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIPAddr1Channel.IntegerValue = 0;
            this.txtIPAddr1Channel.Location = new System.Drawing.Point(124, 51);
            this.txtIPAddr1Channel.MaxValue = 255;
            this.txtIPAddr1Channel.Metrocolor = System.Drawing.Color.Empty;
            this.txtIPAddr1Channel.MinValue = 0;
            this.txtIPAddr1Channel.Name = "txtIPAddr1Channel";
            this.txtIPAddr1Channel.NullString = "";
            this.txtIPAddr1Channel.Size = new System.Drawing.Size(55, 20);
            this.txtIPAddr1Channel.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtIPAddr1Channel.TabIndex = 37;
            this.txtIPAddr1Channel.Text = "0";
            this.txtIPAddr1Channel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIPAddr4Channel
            // 
            this.txtIPAddr4Channel.BackGroundColor = System.Drawing.SystemColors.Window;
            this.txtIPAddr4Channel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIPAddr4Channel.IntegerValue = 0;
            this.txtIPAddr4Channel.Location = new System.Drawing.Point(362, 51);
            this.txtIPAddr4Channel.MaxValue = 255;
            this.txtIPAddr4Channel.Metrocolor = System.Drawing.Color.Empty;
            this.txtIPAddr4Channel.MinValue = 0;
            this.txtIPAddr4Channel.Name = "txtIPAddr4Channel";
            this.txtIPAddr4Channel.NullString = "";
            this.txtIPAddr4Channel.Size = new System.Drawing.Size(55, 20);
            this.txtIPAddr4Channel.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtIPAddr4Channel.TabIndex = 40;
            this.txtIPAddr4Channel.Text = "0";
            this.txtIPAddr4Channel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIPAddr2Channel
            // 
            this.txtIPAddr2Channel.BackGroundColor = System.Drawing.SystemColors.Window;
            this.txtIPAddr2Channel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIPAddr2Channel.IntegerValue = 0;
            this.txtIPAddr2Channel.Location = new System.Drawing.Point(200, 51);
            this.txtIPAddr2Channel.MaxValue = 255;
            this.txtIPAddr2Channel.Metrocolor = System.Drawing.Color.Empty;
            this.txtIPAddr2Channel.MinValue = 0;
            this.txtIPAddr2Channel.Name = "txtIPAddr2Channel";
            this.txtIPAddr2Channel.NullString = "";
            this.txtIPAddr2Channel.Size = new System.Drawing.Size(55, 20);
            this.txtIPAddr2Channel.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtIPAddr2Channel.TabIndex = 38;
            this.txtIPAddr2Channel.Text = "0";
            this.txtIPAddr2Channel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIPAddr3Channel
            // 
            this.txtIPAddr3Channel.BackGroundColor = System.Drawing.SystemColors.Window;
            this.txtIPAddr3Channel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIPAddr3Channel.IntegerValue = 0;
            this.txtIPAddr3Channel.Location = new System.Drawing.Point(281, 51);
            this.txtIPAddr3Channel.MaxValue = 255;
            this.txtIPAddr3Channel.Metrocolor = System.Drawing.Color.Empty;
            this.txtIPAddr3Channel.MinValue = 0;
            this.txtIPAddr3Channel.Name = "txtIPAddr3Channel";
            this.txtIPAddr3Channel.NullString = "";
            this.txtIPAddr3Channel.Size = new System.Drawing.Size(55, 20);
            this.txtIPAddr3Channel.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtIPAddr3Channel.TabIndex = 39;
            this.txtIPAddr3Channel.Text = "0";
            this.txtIPAddr3Channel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpFirmwareUpgrade
            // 
            this.grpFirmwareUpgrade.Controls.Add(this.btnBrowse);
            this.grpFirmwareUpgrade.Controls.Add(this.btnProgram);
            this.grpFirmwareUpgrade.Controls.Add(this.lblFile);
            this.grpFirmwareUpgrade.Controls.Add(this.btnVerify);
            this.grpFirmwareUpgrade.Controls.Add(this.txtFirmware);
            this.grpFirmwareUpgrade.Location = new System.Drawing.Point(21, 313);
            this.grpFirmwareUpgrade.Margin = new System.Windows.Forms.Padding(2);
            this.grpFirmwareUpgrade.Name = "grpFirmwareUpgrade";
            this.grpFirmwareUpgrade.Padding = new System.Windows.Forms.Padding(2);
            this.grpFirmwareUpgrade.Size = new System.Drawing.Size(795, 113);
            this.grpFirmwareUpgrade.TabIndex = 32;
            this.grpFirmwareUpgrade.TabStop = false;
            this.grpFirmwareUpgrade.Text = "Firmware Upgrade";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(677, 27);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 23);
            this.btnBrowse.TabIndex = 32;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // btnProgram
            // 
            this.btnProgram.Location = new System.Drawing.Point(677, 85);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(100, 23);
            this.btnProgram.TabIndex = 31;
            this.btnProgram.Text = "Program";
            this.btnProgram.UseVisualStyleBackColor = true;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(17, 32);
            this.lblFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(26, 13);
            this.lblFile.TabIndex = 30;
            this.lblFile.Text = "File:";
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(677, 56);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(100, 23);
            this.btnVerify.TabIndex = 17;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            // 
            // txtFirmware
            // 
            this.txtFirmware.Location = new System.Drawing.Point(124, 29);
            this.txtFirmware.Margin = new System.Windows.Forms.Padding(2);
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.Size = new System.Drawing.Size(536, 20);
            this.txtFirmware.TabIndex = 17;
            // 
            // grpBoxKeyCode
            // 
            this.grpBoxKeyCode.Controls.Add(this.btnKeyCodeGet);
            this.grpBoxKeyCode.Controls.Add(this.lblKeyCode);
            this.grpBoxKeyCode.Controls.Add(this.btnKeyCodeUpdate);
            this.grpBoxKeyCode.Controls.Add(this.txtKeyCode);
            this.grpBoxKeyCode.Location = new System.Drawing.Point(21, 235);
            this.grpBoxKeyCode.Margin = new System.Windows.Forms.Padding(2);
            this.grpBoxKeyCode.Name = "grpBoxKeyCode";
            this.grpBoxKeyCode.Padding = new System.Windows.Forms.Padding(2);
            this.grpBoxKeyCode.Size = new System.Drawing.Size(795, 74);
            this.grpBoxKeyCode.TabIndex = 31;
            this.grpBoxKeyCode.TabStop = false;
            this.grpBoxKeyCode.Text = "Key Code ";
            // 
            // btnKeyCodeGet
            // 
            this.btnKeyCodeGet.Location = new System.Drawing.Point(677, 46);
            this.btnKeyCodeGet.Name = "btnKeyCodeGet";
            this.btnKeyCodeGet.Size = new System.Drawing.Size(100, 23);
            this.btnKeyCodeGet.TabIndex = 31;
            this.btnKeyCodeGet.Text = "<< Get";
            this.btnKeyCodeGet.UseVisualStyleBackColor = true;
            // 
            // lblKeyCode
            // 
            this.lblKeyCode.AutoSize = true;
            this.lblKeyCode.Location = new System.Drawing.Point(17, 32);
            this.lblKeyCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeyCode.Name = "lblKeyCode";
            this.lblKeyCode.Size = new System.Drawing.Size(56, 13);
            this.lblKeyCode.TabIndex = 30;
            this.lblKeyCode.Text = "Key Code:";
            // 
            // btnKeyCodeUpdate
            // 
            this.btnKeyCodeUpdate.Location = new System.Drawing.Point(677, 11);
            this.btnKeyCodeUpdate.Name = "btnKeyCodeUpdate";
            this.btnKeyCodeUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnKeyCodeUpdate.TabIndex = 17;
            this.btnKeyCodeUpdate.Text = ">> Update";
            this.btnKeyCodeUpdate.UseVisualStyleBackColor = true;
            // 
            // txtKeyCode
            // 
            this.txtKeyCode.Location = new System.Drawing.Point(124, 17);
            this.txtKeyCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtKeyCode.Name = "txtKeyCode";
            this.txtKeyCode.Size = new System.Drawing.Size(318, 20);
            this.txtKeyCode.TabIndex = 17;
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Controls.Add(this.txtF6ToolsLog);
            this.groupBoxLog.Location = new System.Drawing.Point(21, 431);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(795, 184);
            this.groupBoxLog.TabIndex = 16;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Log";
            // 
            // txtF6ToolsLog
            // 
            this.txtF6ToolsLog.Location = new System.Drawing.Point(8, 19);
            this.txtF6ToolsLog.Multiline = true;
            this.txtF6ToolsLog.Name = "txtF6ToolsLog";
            this.txtF6ToolsLog.ReadOnly = true;
            this.txtF6ToolsLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtF6ToolsLog.Size = new System.Drawing.Size(769, 159);
            this.txtF6ToolsLog.TabIndex = 0;
            // 
            // bwGetSet
            // 
            this.bwGetSet.WorkerReportsProgress = true;
            this.bwGetSet.WorkerSupportsCancellation = true;
            // 
            // ChannelDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 697);
            this.ControlBox = false;
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelDetailsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel Details";
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageIpGetSet.ResumeLayout(false);
            this.grpGetSetIpAddress.ResumeLayout(false);
            this.grpGetSetIpAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPGateway1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPMask1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iIPAddr1)).EndInit();
            this.grpBoxInstDetails.ResumeLayout(false);
            this.grpBoxInstDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr1Channel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr4Channel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr2Channel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr3Channel)).EndInit();
            this.grpFirmwareUpgrade.ResumeLayout(false);
            this.grpFirmwareUpgrade.PerformLayout();
            this.grpBoxKeyCode.ResumeLayout(false);
            this.grpBoxKeyCode.PerformLayout();
            this.groupBoxLog.ResumeLayout(false);
            this.groupBoxLog.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
