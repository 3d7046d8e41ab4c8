/*
 * Runs a modal dialog that edits, for one instrument configuration, the amplifier input choice and
 * a fixed-size grid of stream detail rows. Each row holds two editable MAC address bytes, a sample
 * value ID, and primary and secondary current and voltage values. On load, the grid is bound to
 * the configuration's stream detail table, and values from a second configuration, if one is
 * given, are then laid over it. OK checks that both MAC byte columns hold hexadecimal text, then
 * saves the combo value and every grid row back through the data set. Cancel closes the dialog
 * without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System.Linq;

using MultiF63xxDataLib;
using MultiF63xxDataLib.DataSet;
using MultiF63xxController.LocalizedStrings;

namespace MultiF63xxController
{
    /// <summary>
    /// class StreamDetailsForm
    /// </summary>
    public class StreamDetailsForm : Form
    {
        /// <summary>
        /// Gets or sets instrument configuration data table.
        /// </summary>
        private ConfigurationDataSet oConfigurationDS;

        /// <summary>
        /// Gets or sets the instrument configruation row.
        /// </summary>
        private Configurations.InstrumentConfigurationRow oInstrumentConfigurationRow;

        /// <summary>
        /// Gets or sets the SV details of the previous configruation.
        /// </summary>
        private Configurations.InstrumentConfigurationRow oInstrumentConfigurationWithSVDetails;

        /// <summary>
        /// Owns the binding source created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Label lblAmpInput;
        private BindingSource streamDetailBindingSource;
        private Label lblStreamDetail;
        private Button btnCancel;
        private Button btnOK;
        private ComboBox cmbAmplifierInput;
        /// <summary>
        /// Its column 0 is the row header and columns 1 to 9 follow the order in GridBoundColumns,
        /// which is the numbering the _col fields rely on.
        /// </summary>
        private GridDataBoundGrid gdbgStreamDetail;
        private GridBoundColumn gbcPartialMacAddr;
        private GridBoundColumn gbcMac5;
        private GridBoundColumn gbcColon;
        private GridBoundColumn gbcMac6;
        private GridBoundColumn gbcSampleValueId;
        private GridBoundColumn gbcIPrimary;
        private GridBoundColumn gbcISecondary;
        private GridBoundColumn gbcVPrimary;
        private GridBoundColumn gbcVSecondary;

        /// <summary>
        /// Gets or sets amplifier input information object
        /// </summary>
        private AmplifierInputTable oAmplifierInputTable { get; set; }

        #region THIS_CLASS_MEMBER_VARIABLES
        /// <summary>
        /// Grid column indices that must match the bound column order set up in
        /// InitializeComponent; index 0 is left to the row header.
        /// </summary>
        private int _colPartialMac = 1;
        private int _colMac5 = 2;
        private int _colColon = 3;
        private int _colMac6 = 4;
        private int _colSVId = 5;

        private int _colIPrimary = 6;

        private int _colISecondary = 7;
        private int _colVPrimary = 8;
        private int _colVSecondary = 9;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public StreamDetailsForm(AmplifierInputTable ampInputTable, ConfigurationDataSet configDataSet, Configurations.InstrumentConfigurationRow oConfigRow, Configurations.InstrumentConfigurationRow oConfigRowWithSVDetails)
        {
            // Must run before InitializeLiterals, because that method sets text on controls that
            // are only created here.
            InitializeComponent();
            oAmplifierInputTable = ampInputTable;
            oConfigurationDS = configDataSet;
            oInstrumentConfigurationRow = oConfigRow;
            oInstrumentConfigurationWithSVDetails = oConfigRowWithSVDetails;
            InitializeLiterals();
        }

        /// <summary>
        /// Ok button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // When validation fails the dialog stays open; IsMacAddressValid has already shown a
            // message for each bad cell.
            if (IsDataValid())
            {
                // The result is set before saving, so Close returns OK to the caller once
                // WriteStreamDetails has stored the rows.
                DialogResult = DialogResult.OK;
                WriteStreamDetails();
                Close();
            }
        }

        /// <summary>
        /// Cancel button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so the data set keeps whatever it held before the dialog
            // opened.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StreamDetailsForm_Load(object sender, EventArgs e)
        {
            // The combo and grid must be set up before any value is applied, because the saved
            // amplifier input and the bound rows need the data source and column layout in place.
            InitializeComboBox();
            InitializeGrid();

            if (oConfigurationDS != null)
            {
                // A non-empty saved value replaces the default chosen in InitializeComboBox; an
                // empty value keeps that default.
                if (!String.IsNullOrEmpty(oInstrumentConfigurationRow.SVPlaybackAmplifierInput))
                {
                    cmbAmplifierInput.SelectedValue = oInstrumentConfigurationRow.SVPlaybackAmplifierInput;
                }

                // Binding replaces the grid contents, so it has to come before the overlay from
                // the previous configuration.
                ReadStreamDetails(oInstrumentConfigurationRow);

                if (oInstrumentConfigurationWithSVDetails != null)
                {
                    // Runs after binding, so its non-null values win over those just read from
                    // this configuration.
                    CopyFromPreviousSVDetails();
                }
            }

            Refresh();
        }

        private void CopyFromPreviousSVDetails()
        {
            // Stream detail row i of the other configuration fills grid row i + 1; for example,
            // its first row lands in grid row 1.
            Configurations.StreamDetailRow[] StreamDetailRows = oInstrumentConfigurationWithSVDetails.GetStreamDetailRows();
            int numRows = StreamDetailRows.Count();

            // A non-empty amplifier input from the other configuration overrides both the default
            // and this configuration's saved value.
            if (!String.IsNullOrEmpty(oInstrumentConfigurationWithSVDetails.SVPlaybackAmplifierInput))
            {
                cmbAmplifierInput.SelectedValue = oInstrumentConfigurationWithSVDetails.SVPlaybackAmplifierInput;
            }

            gdbgStreamDetail.BeginUpdate();
            for (int i = 0; i < numRows; i++)
            {
                Configurations.StreamDetailRow currRow = StreamDetailRows[i];
                int newGridRow = (i + 1); // first row is the header, skip it

                // Only non-null fields are copied, so a null value leaves the cell as bound; the
                // sample value ID column is not copied here.
                if (!currRow.IsMACByte5Null()) { gdbgStreamDetail[newGridRow, _colMac5].Text = currRow.MACByte5; }
                if (!currRow.IsMACByte6Null()) { gdbgStreamDetail[newGridRow, _colMac6].Text = currRow.MACByte6; }

                if (!currRow.IsCurrentPrimaryNull()) { gdbgStreamDetail[newGridRow, _colIPrimary].Text = currRow.CurrentPrimary.ToString(); }
                if (!currRow.IsVoltPrimaryNull()) { gdbgStreamDetail[newGridRow, _colVPrimary].Text = currRow.VoltPrimary.ToString(); }

                if (!currRow.IsCurrentSecondaryNull()) { gdbgStreamDetail[newGridRow, _colISecondary].Text = currRow.CurrentSecondary.ToString(); }
                if (!currRow.IsVoltSecondaryNull()) { gdbgStreamDetail[newGridRow, _colVSecondary].Text = currRow.VoltSecondary.ToString(); }

            }
            gdbgStreamDetail.EndUpdate();
        }



        /// <summary>
        /// Grid cell information setting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdbgStreamDetail_PrepareViewStyleInfo(object sender, GridPrepareViewStyleInfoEventArgs e)
        {
            // For every data row, the row header cell in column 0 is drawn as a header showing its
            // row number, so grid row 3 shows "3".
            if (e.RowIndex <= gdbgStreamDetail.Model.RowCount)
            {
                for (int i = 1; i <= gdbgStreamDetail.Model.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColIndex == 0)
                    {
                        e.Style.CellType = "Header";
                        e.Style.Text = Convert.ToString(i);
                    }
                }
            }
        }

        private void Model_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {

            // Runs for every cell query; the fixed text and colon columns are forced to static and
            // read-only in each data row, so they cannot be edited.
            if (e.RowIndex > 0 && e.RowIndex <= gdbgStreamDetail.Model.RowCount)
            {
                if (e.ColIndex == _colPartialMac)
                {
                    e.Style.CellType = "Static";
                    e.Style.Text = "01:0c:cd:04: ";
                    e.Style.Clickable = false;
                    e.Style.ReadOnly = true;
                }
                else if (e.ColIndex == _colColon)
                {
                    e.Style.CellType = "Static";
                    e.Style.Text = ":";
                    e.Style.Clickable = false;
                    e.Style.ReadOnly = true;
                }
                else if (e.ColIndex == _colSVId)
                {
                    // Limits the sample value ID typed into a cell to 35 characters.
                    e.Style.MaxLength = 35;
                }
            }
        }

        /// <summary>
        /// Initializes amplifier and ComboBoxes.
        /// </summary>
        private void InitializeComboBox()
        {
            // Items show DataString while SelectedValue and the stored configuration value use
            // CodeId.
            cmbAmplifierInput.DataSource = oAmplifierInputTable;
            cmbAmplifierInput.DisplayMember = "DataString";
            cmbAmplifierInput.ValueMember = "CodeId";

            // The default selection, used when neither configuration holds an amplifier input.
            cmbAmplifierInput.SelectedValue = "AmpInput_60Hz_4800";
            cmbAmplifierInput.Refresh();

        }

        /// <summary>
        /// Initializes grids
        /// </summary>
        private void InitializeGrid()
        {
            InitilializeGridWidths();
            gdbgStreamDetail.Model.QueryCellInfo += Model_QueryCellInfo;

        }

        /// <summary>
        /// Initializes the widths of fields in the grid.
        /// </summary>
        private void InitilializeGridWidths()
        {
            // Widths are in pixels and indexed by the same column numbers as the _col fields.
            gdbgStreamDetail.Model.ColWidths[_colPartialMac] = 85;
            gdbgStreamDetail.Model.ColWidths[_colMac5] = 35;
            gdbgStreamDetail.Model.ColWidths[_colColon] = 10;
            gdbgStreamDetail.Model.ColWidths[_colMac6] = 35;
            gdbgStreamDetail.Model.ColWidths[_colSVId] = 150;
            gdbgStreamDetail.Model.ColWidths[_colIPrimary] = 100;
            gdbgStreamDetail.Model.ColWidths[_colISecondary] = 100;
            gdbgStreamDetail.Model.ColWidths[_colVPrimary] = 100;
            gdbgStreamDetail.Model.ColWidths[_colVSecondary] = 100;

            gdbgStreamDetail.Model.RowHeights[0] = 35;

            // Merges header row cells from column 1 to 4, so one header spans the fixed text, both
            // MAC bytes and the colon.
            gdbgStreamDetail.Model.CoveredRanges.Add(GridRangeInfo.Cells(0, _colPartialMac, 0, _colMac6));

            // The grid always shows this many rows, the same count that validation and saving loop
            // over.
            gdbgStreamDetail.Model.RowCount = Constants.MAX_STREAM_DETAIL_ROWS;
        }

        /// <summary>
        /// To verify whether the user has enterted valid data or not.
        /// </summary>
        /// <returns></returns>
        private bool IsDataValid()
        {
            // Column 5 must pass before column 6 is checked, so a bad byte in column 5 hides any
            // messages for column 6.
            bool isValid = IsMacAddressValid(_colMac5);
            if (!isValid) { return isValid; }
            
            isValid = IsMacAddressValid(_colMac6);
            return isValid;
        }

        /// <summary>
        /// Validation of data that user has entered.
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool IsMacAddressValid(int col)
        {
            bool isValid = true;
            // Every row is checked rather than stopping at the first error, so several messages
            // can appear one after another.
            for (int i = 1; i <= Constants.MAX_STREAM_DETAIL_ROWS; i++)
            {
                string macByte = gdbgStreamDetail[i, col].Text;
                // Empty cells are allowed and skipped.
                if (!String.IsNullOrEmpty(macByte))
                {
                    if (!Helpers.IsHexadecimal(macByte))
                    {
                        // The message names the grid row number, the MAC address label and the
                        // rejected text.
                        MessageBox.Show(Helpers.BuildFormattedString(SR.MsgInvalidHexNumber, i.ToString(), SR.StrMacAddress, macByte));
                        isValid = false;
                    }

                }
            }
            return isValid;
        }

        /// <summary>
        /// Reading the Stream detail data from database.
        /// </summary>
        /// <param name="oConfigRow"></param>
        private void ReadStreamDetails(Configurations.InstrumentConfigurationRow oConfigRow)
        {
            if(oConfigRow != null)
            {
                // When the data set returns no table, the grid keeps its unbound rows.
                Configurations.StreamDetailDataTable streamDetailsDataTable = oConfigurationDS.GetStreamDetail(oConfigRow);

                if (streamDetailsDataTable != null)
                {
                    gdbgStreamDetail.BeginUpdate();
                    // Columns are matched to the table through each bound column's MappingName.
                    gdbgStreamDetail.DataSource = streamDetailsDataTable;
                    gdbgStreamDetail.EndUpdate();
                    gdbgStreamDetail.Refresh();
                }
            }
        }

        /// <summary>
        /// Writing stream detail data to database.
        /// </summary>
        private void WriteStreamDetails()
        {
            if (oInstrumentConfigurationRow != null)
            {
                // Looking up the typed text makes SelectedIndex -1 when no item matches exactly,
                // which leaves SelectedValue null.
                string textValue = cmbAmplifierInput.Text;
                cmbAmplifierInput.SelectedIndex = cmbAmplifierInput.FindStringExact(textValue);
                // Empty text or text with no matching item stores an empty string; otherwise the
                // matching CodeId is stored.
                oInstrumentConfigurationRow.SVPlaybackAmplifierInput = textValue.Length > 0 && cmbAmplifierInput.SelectedValue != null ? cmbAmplifierInput.SelectedValue.ToString() : String.Empty;

                gdbgStreamDetail.BeginUpdate();

                // Saves each grid row by its 1-based index, including rows whose cells are all
                // empty.
                for (int i = 1; i <= Constants.MAX_STREAM_DETAIL_ROWS; i++)
                {
                    string macByte5 = gdbgStreamDetail[i, _colMac5].Text;
                    string macByte6 = gdbgStreamDetail[i, _colMac6].Text;
                    string svId = gdbgStreamDetail[i, _colSVId].Text;

                    string currPri = gdbgStreamDetail[i, _colIPrimary].Text;
                    string voltPri = gdbgStreamDetail[i, _colVPrimary].Text;
                    string currSec = gdbgStreamDetail[i, _colISecondary].Text;
                    string voltSec = gdbgStreamDetail[i, _colVSecondary].Text;

                    // Sample value IDs are upper-cased before saving, so "ab1" is stored as "AB1".
                    if (!String.IsNullOrEmpty(svId))
                    {
                        svId = svId.ToUpper();
                    }

                    // Values are passed as the cell text, so conversion of the numeric columns is
                    // left to SaveStreamDetailRows.
                    oConfigurationDS.SaveStreamDetailRows(oInstrumentConfigurationRow, i, macByte5, macByte6, svId, currPri, currSec, voltPri, voltSec);
                }

                gdbgStreamDetail.EndUpdate();
            }
        }

        /// <summary>
        /// Setting literals from resource file.
        /// </summary>
        private void InitializeLiterals()
        {
            // Replaces the designer's fixed texts with resource strings; the colon column header
            // is left as set in the designer.
            Text = SR.StreamDetailsForm_Title;
            lblAmpInput.Text = SR.StreamDetailsForm_AmplifierInput;
            lblStreamDetail.Text = SR.StreamDetailsForm_StreamDetail;

            gbcPartialMacAddr.HeaderText = SR.StreamDetailsForm_gbcPartialMacAddr;
            gbcMac5.HeaderText = SR.StreamDetailsForm_gbcMac5;
            gbcMac6.HeaderText = SR.StreamDetailsForm_gbcMac6;
            gbcSampleValueId.HeaderText = SR.StreamDetailsForm_gbcSampleValueId;
            gbcIPrimary.HeaderText = SR.StreamDetailsForm_gbcIPrimary;
            gbcISecondary.HeaderText = SR.StreamDetailsForm_gbcISecondary;
            gbcVPrimary.HeaderText = SR.StreamDetailsForm_gbcVPrimary;
            gbcVSecondary.HeaderText = SR.StreamDetailsForm_gbcVSecondary;

            btnOK.Text = SR.MainForm_OK;
            btnCancel.Text = SR.MainForm_Cancel;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only during explicit disposal and not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls, grid styles and bound columns, and wires the OK, Cancel, Load and
        /// PrepareViewStyleInfo handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            this.lblAmpInput = new Label();
            this.lblStreamDetail = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.cmbAmplifierInput = new ComboBox();
            this.gdbgStreamDetail = new GridDataBoundGrid();
            this.gbcPartialMacAddr = new GridBoundColumn();
            this.gbcMac5 = new GridBoundColumn();
            this.gbcColon = new GridBoundColumn();
            this.gbcMac6 = new GridBoundColumn();
            this.gbcSampleValueId = new GridBoundColumn();
            this.gbcIPrimary = new GridBoundColumn();
            this.gbcISecondary = new GridBoundColumn();
            this.gbcVPrimary = new GridBoundColumn();
            this.gbcVSecondary = new GridBoundColumn();
            this.streamDetailBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.gdbgStreamDetail)).BeginInit();
            ((ISupportInitialize)(this.streamDetailBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAmpInput
            // 
            this.lblAmpInput.AutoSize = true;
            this.lblAmpInput.Location = new Point(51, 26);
            this.lblAmpInput.Margin = new Padding(4, 0, 4, 0);
            this.lblAmpInput.Name = "lblAmpInput";
            this.lblAmpInput.Size = new Size(101, 17);
            this.lblAmpInput.TabIndex = 0;
            this.lblAmpInput.Text = "Amplifier Input:";
            // 
            // lblStreamDetail
            // 
            this.lblStreamDetail.AutoSize = true;
            this.lblStreamDetail.Location = new Point(51, 68);
            this.lblStreamDetail.Margin = new Padding(4, 0, 4, 0);
            this.lblStreamDetail.Name = "lblStreamDetail";
            this.lblStreamDetail.Size = new Size(93, 17);
            this.lblStreamDetail.TabIndex = 0;
            this.lblStreamDetail.Text = "Stream Detail";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(431, 304);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(198, 304);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cmbAmplifierInput
            // 
            this.cmbAmplifierInput.FormattingEnabled = true;
            this.cmbAmplifierInput.Location = new Point(188, 26);
            this.cmbAmplifierInput.Name = "cmbAmplifierInput";
            this.cmbAmplifierInput.Size = new Size(375, 24);
            this.cmbAmplifierInput.TabIndex = 6;
            // 
            // gdbgStreamDetail
            // 
            this.gdbgStreamDetail.AllowDragSelectedCols = true;
            gridBaseStyle1.Name = "Column Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = false;
            gridBaseStyle1.StyleInfo.Font.Bold = false;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle2.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle2.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle2.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle2.StyleInfo.CellType = "Header";
            gridBaseStyle2.StyleInfo.Font.Bold = true;
            gridBaseStyle2.StyleInfo.Interior = new BrushInfo(SystemColors.Control);
            gridBaseStyle2.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle3.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle3.StyleInfo.Interior = new BrushInfo(SystemColors.Window);
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle4.StyleInfo.Enabled = true;
            gridBaseStyle4.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            this.gdbgStreamDetail.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.gdbgStreamDetail.EnableAddNew = false;
            this.gdbgStreamDetail.EnableRemove = false;
            this.gdbgStreamDetail.GridBoundColumns.AddRange(new GridBoundColumn[] {
            this.gbcPartialMacAddr,
            this.gbcMac5,
            this.gbcColon,
            this.gbcMac6,
            this.gbcSampleValueId,
            this.gbcIPrimary,
            this.gbcISecondary,
            this.gbcVPrimary,
            this.gbcVSecondary});
            this.gdbgStreamDetail.Location = new Point(54, 99);
            this.gdbgStreamDetail.Name = "gdbgStreamDetail";
            this.gdbgStreamDetail.OptimizeInsertRemoveCells = true;
            this.gdbgStreamDetail.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gdbgStreamDetail.Size = new Size(854, 173);
            this.gdbgStreamDetail.SmartSizeBox = false;
            this.gdbgStreamDetail.SortBehavior = GridSortBehavior.DoubleClick;
            this.gdbgStreamDetail.TabIndex = 7;
            this.gdbgStreamDetail.Text = "gridDataBoundGrid1";
            this.gdbgStreamDetail.UseListChangedEvent = true;
            this.gdbgStreamDetail.UseRightToLeftCompatibleTextBox = true;
            this.gdbgStreamDetail.PrepareViewStyleInfo += new GridPrepareViewStyleInfoEventHandler(this.gdbgStreamDetail_PrepareViewStyleInfo);
            // 
            // gbcPartialMacAddr
            // 
            this.gbcPartialMacAddr.HeaderText = "MAC Address";
            this.gbcPartialMacAddr.ReadOnly = true;
            this.gbcPartialMacAddr.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            this.gbcPartialMacAddr.StyleInfo.CellType = "Static";
            this.gbcPartialMacAddr.StyleInfo.Clickable = false;
            this.gbcPartialMacAddr.StyleInfo.Interior = new BrushInfo(SystemColors.InactiveCaption);
            this.gbcPartialMacAddr.StyleInfo.Text = "\"01:0c:cd:04: \"";
            // 
            // gbcMac5
            // 
            this.gbcMac5.MappingName = "MACByte5";
            this.gbcMac5.StyleInfo.CellValueType = typeof(string);
            this.gbcMac5.StyleInfo.MaxLength = 2;
            // 
            // gbcColon
            // 
            this.gbcColon.ReadOnly = true;
            this.gbcColon.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            this.gbcColon.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            this.gbcColon.StyleInfo.CellType = "Static";
            this.gbcColon.StyleInfo.Clickable = false;
            this.gbcColon.StyleInfo.Interior = new BrushInfo(SystemColors.InactiveCaption);
            this.gbcColon.StyleInfo.Text = ":";
            // 
            // gbcMac6
            // 
            this.gbcMac6.MappingName = "MACByte6";
            this.gbcMac6.StyleInfo.MaxLength = 2;
            // 
            // gbcSampleValueId
            // 
            this.gbcSampleValueId.HeaderText = "Sample Value Id";
            this.gbcSampleValueId.MappingName = "SampleValueId";
            // 
            // gbcIPrimary
            // 
            this.gbcIPrimary.HeaderText = "I Pri";
            this.gbcIPrimary.MappingName = "CurrentPrimary";
            this.gbcIPrimary.StyleInfo.CellValueType = typeof(int);
            // 
            // gbcISecondary
            // 
            this.gbcISecondary.HeaderText = "I Sec";
            this.gbcISecondary.MappingName = "CurrentSecondary";
            this.gbcISecondary.StyleInfo.CellValueType = typeof(int);
            // 
            // gbcVPrimary
            // 
            this.gbcVPrimary.HeaderText = "V Pri";
            this.gbcVPrimary.MappingName = "VoltPrimary";
            this.gbcVPrimary.StyleInfo.CellValueType = typeof(int);
            // 
            // gbcVSecondary
            // 
            this.gbcVSecondary.HeaderText = "V Sec";
            this.gbcVSecondary.MappingName = "VoltSecondary";
            this.gbcVSecondary.StyleInfo.CellValueType = typeof(int);
            // 
            // streamDetailBindingSource
            // 
            this.streamDetailBindingSource.DataMember = "StreamDetail";
            this.streamDetailBindingSource.DataSource = typeof(Configurations);
            // 
            // StreamDetailsForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(974, 357);
            this.ControlBox = false;
            this.Controls.Add(this.gdbgStreamDetail);
            this.Controls.Add(this.cmbAmplifierInput);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblStreamDetail);
            this.Controls.Add(this.lblAmpInput);
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StreamDetailsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SV Subscription Stream";
            this.Load += new EventHandler(this.StreamDetailsForm_Load);
            ((ISupportInitialize)(this.gdbgStreamDetail)).EndInit();
            ((ISupportInitialize)(this.streamDetailBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
