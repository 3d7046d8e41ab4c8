/*
 * Drives two Syncfusion grids on the main form: the instrument configuration grid, which is bound
 * to the configuration dataset's instrument table, and a child grid of configuration details. The
 * QueryCellInfo handlers work out each cell's editor, lookup list and read-only state from the
 * other cells in the same row, such as instrument type, source and transient flag, so these
 * choices are rebuilt whenever a cell is queried rather than stored. Edit events (a drop-down
 * closing, the current cell changing, clicks on the two detail columns) go through the
 * ChangeDataFor… helpers and CheckIfDataComplete, then through CheckForBatteryData. The channel
 * and stream dialogs write their results back into the row or the dataset. Row enter and delete
 * events refresh the detail area, the add-new limit and the communication manager's channels, and
 * most handlers show any exception in a message box.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MultiF63xxDataLib;
using static MultiF63xxDataLib.DataSet.Configurations;
using System.Linq;

namespace MultiF63xxController
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Styles cells of the instrument grid on demand, and only for data rows. The Sources
        /// column gets a lookup list chosen by the row's instrument type. The Transient Type column
        /// gets its list only for the two F6350 types with a BALANCED source and the transient flag
        /// set, and is blanked and read-only otherwise. The battery column is a checkbox only when
        /// Helpers.IsBatteryValidForInstrument accepts the type. Every other column keeps its
        /// default style.
        /// </summary>
        private void gdbgInstConfigModel_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {

            try
            {
                //Make sure that this is not header row, Footer is             
                if (e.RowIndex > 0 && e.RowIndex <= gdbgInstConfig.Model.RowCount)
                {
                    string strF6Type = string.Empty;
                    EF6InstType eF6Type = EF6InstType.NONE;

                    //User is performing action on the source column
                    //determine if we should change the contents of the cell
                    if (e.ColIndex == _colSources)
                    {
                        // The type text is taken only when the cell is non-empty, so a row with no
                        // instrument type skips the parse and keeps the column's default list.
                        if (!gdbgInstConfig[e.RowIndex, _colF6Type].Text.Equals(string.Empty))
                        {
                            strF6Type = gdbgInstConfig[e.RowIndex, _colF6Type].Text;
                        }
                        if (!string.IsNullOrEmpty(strF6Type))
                            eF6Type = EnumHelper<EF6InstType>.Parse(strF6Type);

                        if (!string.IsNullOrEmpty(strF6Type))
                        {
                            //Initialize the cell to based upon the selected instrument type
                            if (eF6Type == EF6InstType.F6350_MACHINE ||
                                eF6Type == EF6InstType.F6350_SALICORE)
                            {
                                // Both F6350 variants share one source list, while the F6300 and
                                // the enhanced F6300 each have their own. Any other value, NONE
                                // included, leaves the default data source in place. Each list
                                // shows DataString and stores CodeId.
                                e.Style.DataSource = _F6350SourcesDataTable;
                                e.Style.DisplayMember = "DataString";
                                e.Style.ValueMember = "CodeId";
                            }
                            else if (eF6Type == EF6InstType.F6300_MACHINE)
                            {
                                e.Style.DataSource = _F6300SourcesDataTable;
                                e.Style.DisplayMember = "DataString";
                                e.Style.ValueMember = "CodeId";
                            }
                            else if (eF6Type == EF6InstType.F6300ENH_MACHINE)
                            {
                                e.Style.DataSource = _F6300EnhSourcesDataTable;
                                e.Style.DisplayMember = "DataString";
                                e.Style.ValueMember = "CodeId";
                            }

                        }
                    }
                    else if (e.ColIndex == _colTransientType)
                    {
                        // The Transient Type cell depends on three other cells of the row:
                        // instrument type, source and transient flag. Each is read only when its
                        // cell is non-empty.
                        string strSource = string.Empty;
                        bool bTransient = false;
                        //Only the 6350 can produce 'Transients' - Therefore
                        if (!gdbgInstConfig[e.RowIndex, _colF6Type].Text.Equals(string.Empty))
                            {
                                strF6Type = gdbgInstConfig[e.RowIndex, _colF6Type].Text;
                            }
                        if (!string.IsNullOrEmpty(strF6Type))
                            eF6Type = EnumHelper<EF6InstType>.Parse(strF6Type);

                        if (!gdbgInstConfig[e.RowIndex, _colSources].Text.Equals(string.Empty))
                            {
                                strSource = gdbgInstConfig[e.RowIndex, _colSources].Text;
                            }

                        if (!gdbgInstConfig[e.RowIndex, _colTransient].Text.Equals(string.Empty))
                            {
                                // Convert.ToBoolean accepts "True" or "False" in any letter case.
                                // Any other text throws FormatException, which the catch below
                                // reports.
                                bTransient = Convert.ToBoolean(gdbgInstConfig[e.RowIndex, _colTransient].Text);
                            }

                        // While either the type or the source is still empty, the cell keeps its
                        // default style: it gets neither the transient list nor the read-only
                        // blanking.
                        if (!string.IsNullOrEmpty(strF6Type) &&
                            !string.IsNullOrEmpty(strSource))
                        {
                            //Only the 6350 can produce 'Transients' - Therefore
                           if (eF6Type == EF6InstType.F6350_MACHINE   ||
                               eF6Type == EF6InstType.F6350_SALICORE)
                           {
                                // The source text is parsed as an EF6350Src only on the F6350
                                // branch, because the other instruments draw their sources from
                                // other lists.
                                EF6350Src eSourceType = EnumHelper<EF6350Src>.Parse(strSource);
                                // For example, F6350_MACHINE with source BALANCED and transient
                                // True offers _TransientTypeTable. The same row with transient
                                // False, or with any other source, shows an empty read-only cell.
                                if (eSourceType == EF6350Src.BALANCED && bTransient == true)
                                {
                                    e.Style.DataSource = _TransientTypeTable;
                                    e.Style.DisplayMember = "DataString";
                                    e.Style.ValueMember = "CodeId";
                                }
                                else
                                {
                                    // The text is cleared along with the list, so a transient type
                                    // chosen earlier is no longer shown once the conditions stop
                                    // holding.
                                    e.Style.DataSource = null;
                                    e.Style.ReadOnly = true;
                                    e.Style.Text = string.Empty;
                                }
                            }
                            else
                            {
                                // Instruments other than the F6350 always get an empty, read-only
                                // transient type cell once their type and source are set.
                                e.Style.DataSource = null;
                                e.Style.ReadOnly = true;
                                e.Style.Text = string.Empty;
                            }
                        }
                    }
                    else if (e.ColIndex == _colEnableBattery)
                    {
                        if (!gdbgInstConfig[e.RowIndex, _colF6Type].Text.Equals(string.Empty))
                        {
                            strF6Type = gdbgInstConfig[e.RowIndex, _colF6Type].Text;
                        }
                        if (!string.IsNullOrEmpty(strF6Type) &&
                            Helpers.IsBatteryValidForInstrument(strF6Type))
                        {
                            // Unsupported instruments get an empty, non-clickable text box, so the
                            // battery option cannot be toggled for them. This matches what
                            // DisplayCellAsText does for the details grid.
                            e.Style.CellType = "CheckBox";
                            e.Style.Clickable = true;
                        }
                        else
                        {
                            e.Style.CellType = "TextBox";
                            e.Style.Text = string.Empty;
                            e.Style.Clickable = false;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // The handler name is put in front of the exception text so the message shows
                // which grid event failed.
                MessageBox.Show("InstConfigModel_QueryCellInfo" + ex.ToString());
            }
        }


        /// <summary>
        /// Scrolls the grid so that the newly activated cell is visible.
        /// </summary>
        private void gdbgInstConfig_CurrentCellActivated(object sender, EventArgs e)
        {
            GridCurrentCell objCurCell = gdbgInstConfig.CurrentCell;

            objCurCell.ScrollInView();
        }


        /// <summary>
        /// Runs after rows have been removed; channel removal happens earlier, in RowsDeleting. The
        /// add-new limit is re-evaluated because the row count has dropped.
        /// </summary>
        private void gdbgInstConfig_RowsDeleted(object sender, GridRowRangeEventArgs e)
        {
            //Update Max Configurations
            SetConfigurationMaximum();
            // DataTable.AcceptChanges commits the pending edits in the battery amplitude table,
            // and rows marked Deleted are removed from the table for good.
            _configurationDs.BatteryAmplitudeDataTable.AcceptChanges();
        }

         /// <summary>
         /// Entering a data row clears the detail area and hides the battery panel first. The limit
         /// is then refreshed, and the two Check… calls then run for the entered row against that
         /// cleared state.
         /// </summary>
         private void gdbgInstConfig_RowEnter(object sender, GridRowEventArgs e)
        {
            try 
            {
                // Rows.Model is the same grid model, so this is the same data-row range check as
                // in the other handlers.
                if (e.RowIndex > 0 &&
                e.RowIndex <= gdbgInstConfig.Model.Rows.Model.RowCount)
                {

                    ClearDetailArea();
                    ShowHideBattery(false);
                    SetConfigurationMaximum();

                    CheckForConfigDetailsData();
                    CheckForBatteryData();
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("InstConfig_RowEnter:" + ex.ToString());
            }
        }


        /// <summary>
        /// Handles clicks on two button-like columns, and only while IsInstrumentActive is false.
        /// Comm Details opens the channel dialog for the row. SV Subscription Details opens the
        /// stream dialog, but only once the communication, instrument type and source cells are all
        /// filled.
        /// </summary>
        private void gdbgInstConfig_CellClick(object sender, GridCellClickEventArgs e)
        {
            try
            {
                if (e.ColIndex == _colCommDetails &&
                e.RowIndex > 0 &&
                e.RowIndex <= gdbgInstConfig.Model.Rows.Model.RowCount &&
                !IsInstrumentActive())
                {
                    //Suspend Updating So Flicker is not noticed
                    gdbgInstConfig.BeginUpdate();

                    // The current address and channel type are passed to the dialog so it opens
                    // with the row's existing settings.
                    string strAddr = gdbgInstConfig[e.RowIndex, _colCommunication].Text;
                    string strChannelType = gdbgInstConfig[e.RowIndex, _colChannelType].Text;

                    //Show Communication Form
                    ChannelDetailsForm frmChannelDetail = new ChannelDetailsForm(e.RowIndex, strAddr, strChannelType);

                    // Only OK writes back. The channel type is stored as the enum name, and the
                    // communication cell holds either an IP address (Ethernet) or a serial port
                    // (Serial). Any other channel type changes nothing.
                    if (frmChannelDetail.ShowDialog(this) == DialogResult.OK)
                    {
                        if (frmChannelDetail.EnumChannelType == EChannelType.Ethernet)
                        {
                            gdbgInstConfig[e.RowIndex, _colChannelType].Text = EnumHelper<EChannelType>.
                                                                               GetName(EChannelType.Ethernet);
                            gdbgInstConfig[e.RowIndex, _colCommunication].Text = frmChannelDetail.SelectedIpAddress;
                        }
                        else if (frmChannelDetail.EnumChannelType == EChannelType.Serial)
                        {
                            gdbgInstConfig[e.RowIndex, _colChannelType].Text = EnumHelper<EChannelType>.
                                                                               GetName(EChannelType.Serial);
                            gdbgInstConfig[e.RowIndex, _colCommunication].Text = frmChannelDetail.SelectedSerialPort;
                        }
                    }
                    // Forms shown with ShowDialog are not disposed when they close, so the dialog
                    // is disposed here explicitly, whatever result it returned.
                    frmChannelDetail.Dispose();
                    //Resume Updating
                    gdbgInstConfig.EndUpdate();

                    // Completeness and battery data are checked again whether the dialog ended
                    // with OK or not.
                    CheckIfDataComplete(e.RowIndex);

                    CheckForBatteryData();
                }
                else if (e.ColIndex == _colSVSubscriptionDetails &&
                         e.RowIndex > 0 &&
                         e.RowIndex <= gdbgInstConfig.Model.Rows.Model.RowCount &&
                         !IsInstrumentActive() &&
                         !gdbgInstConfig[e.RowIndex, _colCommunication].Text.Equals(string.Empty) &&
                         !gdbgInstConfig[e.RowIndex, _colF6Type].Text.Equals(string.Empty) &&
                         !gdbgInstConfig[e.RowIndex, _colSources].Text.Equals(string.Empty))
                {
                    // CommitChanges pushes pending cell edits into the bound data row before it is
                    // fetched, so the stream dialog sees the latest type and source.
                    gdbgInstConfig.CommitChanges();

                    var oConfigRow = GetInstConfigDataRow(e.RowIndex);
                    InstrumentConfigurationRow oConfigRowWithSVDetails = null;

                    //Determine if previous already
                    if ((e.RowIndex > 1) && (IsSVDetailsDefined(oConfigRow) == false))
                    {
                        for (var rowIndex = e.RowIndex - 1; rowIndex >= 1; rowIndex--)
                        {
                            var oRow = GetInstConfigDataRow(rowIndex);
                            if (IsSVDetailsDefined(oRow))
                            {
                                oConfigRowWithSVDetails = oRow;
                                break;
                            }
                        }
                    }

                    //Show Stream Details Form
                    StreamDetailsForm frmStreamDetail = new StreamDetailsForm(_AmplifierInputTable, _configurationDs, oConfigRow, oConfigRowWithSVDetails);

                    // On OK, AcceptChanges commits the changes pending in ConfigurationsDs, and
                    // the detail area is redrawn for this row.
                    if (frmStreamDetail.ShowDialog(this) == DialogResult.OK)
                    {
                        //Save configuration data set upon OK press
                        _configurationDs.ConfigurationsDs.AcceptChanges();

                        DisplayConfigDetailData(oConfigRow);
                    }
                    frmStreamDetail.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("gdbgInstConfig_CellClick:" + ex.ToString());
            }
        }

        /// <summary>
        /// A row counts as having SV details as soon as any of its stream detail rows has a
        /// non-empty MACByte5 or MACByte6; no other field is looked at. A row with no stream detail
        /// rows returns false.
        /// </summary>
        private bool IsSVDetailsDefined(InstrumentConfigurationRow oConfigRow)
        {
            foreach (var oStreamRow in oConfigRow.GetStreamDetailRows())
            {
                if (!string.IsNullOrEmpty(oStreamRow.MACByte5) || !string.IsNullOrEmpty(oStreamRow.MACByte6))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Turns column 0 of each data row into a header-style cell that shows the 1-based row
        /// number. The loop matches only when nRow equals e.RowIndex, and row 0 is left alone
        /// because the loop starts at 1.
        /// </summary>
        private void gdbgInstConfig_PrepareViewStyleInfo(object sender, GridPrepareViewStyleInfoEventArgs e)
        {
            try
            {
                if (e.RowIndex <= gdbgInstConfig.Model.RowCount)
                {
                    for (int nRow = 1; nRow <= gdbgInstConfig.Model.RowCount; nRow++)
                    {
                        if (e.RowIndex == nRow &&
                            e.ColIndex == 0)
                        {
                            //Bold the numbered Columns.
                            //Set Index numbers for first columns
                            e.Style.CellType = "Header";
                            e.Style.Text = Convert.ToString(nRow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("InstConfig_PrepareViewStyleInfo:" + ex.ToString());
            }

        }


        /// <summary>
        /// Runs as the current cell changes. It first writes the row index into the hidden
        /// row-number column, then, if the editor holds any text, starts the completeness checks
        /// that fit the column. Type, source, transient and transient type pass the column and the
        /// new value, while SV details passes only the row.
        /// </summary>
        void gdbgInstConfig_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (gdbgInstConfig.CurrentCell != null)
                {
                    //Get Current Position .
                    GridCurrentCell sourceCurCell = gdbgInstConfig.CurrentCell;

                    int rowIndex = sourceCurCell.RowIndex;
                    int colIndex = sourceCurCell.ColIndex;

                    //Check to see if this is the remit row, first index
                    if (rowIndex > 0 &&
                        rowIndex <= gdbgInstConfig.Model.RowCount)
                    {
                        // The row-number column has width 0 in InitializeColumnWidthsMainGrid. It
                        // is reset to the grid row index whenever a cell in the row changes.
                        gdbgInstConfig[rowIndex, _colRowNumber].Text = rowIndex.ToString();

                        string strCellValue = string.Empty;

                        //Get Current Cell Value
                        if (sourceCurCell.Renderer.ControlText.Length > 0)
                        {
                            // GetCellValue returns the value in the editor, which may not be
                            // committed yet, and it is compared as text. The Enable checks below
                            // compare it with "True", the text Boolean.ToString produces. An empty
                            // editor skips every check, the battery check included.
                            strCellValue = sourceCurCell.Renderer.GetCellValue().ToString();
                            
                            if (colIndex == _colF6Type)
                            {
                                CheckIfDataComplete(rowIndex, colIndex, strCellValue);
                            }
                            else if (colIndex == _colSources)
                            {
                                CheckIfDataComplete(rowIndex, colIndex, strCellValue);
                            }
                            else if (colIndex == _colTransient)
                            {
                                CheckIfDataComplete(rowIndex, colIndex, strCellValue);
                            }
                            else if (colIndex == _colTransientType)
                            {
                                CheckIfDataComplete(rowIndex, colIndex, strCellValue);
                            }
                            else if (colIndex == _colSVSubscriptionDetails)
                            {
                                CheckIfDataComplete(rowIndex);
                            }

                            //Enable or Disable Details Button
                            if (colIndex == _colEnable)
                            {
                                //See if Enable is set to true - then check to see if configuration data is complete
                                if (strCellValue == "True")
                                {
                                    //Check to see if all configuration data is complete
                                    CheckIfDataComplete(rowIndex);
                                }
                            }

                            //Enable or Disable Battery Panel
                            else if (colIndex == _colEnableBattery)
                            {
                                //See if Enable is set to true - then check to see if configuration data is complete
                                if (strCellValue == "True")
                                {
                                    //Check to see if all configuration data is complete
                                    CheckIfBatteryDataComplete(rowIndex);
                                }
                            }


                            //Don't check Battery data, the user may be changing something else.
                            if (colIndex != _colGivenName)
                            {
                                CheckForBatteryData();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("InstConfig_CurrentCellChanged:" + ex.ToString());
            }
        }

        //This is to capture the combo box drop down for f6type and sources
        void gdbgInstConfig_CurrentCellCloseDropDown(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            // Reads the old value from the grid cell and the new value from the drop-down's
            // renderer. Only when they differ does it call the column's ChangeDataFor… helper,
            // which updates the dependent data before CheckIfDataComplete looks at the row.
            // Picking the same item again changes nothing, but the battery data is still checked
            // again for every column.
            try
            {
                if (gdbgInstConfig.CurrentCell != null)
                {
                    //Get Current Position.
                    GridCurrentCell sourceCurCell = gdbgInstConfig.CurrentCell;

                    int rowIndex = sourceCurCell.RowIndex;
                    int colIndex = sourceCurCell.ColIndex;

                    //Check to see if this is the remit row, first index
                    if (rowIndex > 0 &&
                        rowIndex <= gdbgInstConfig.Model.RowCount)
                    {
                        string strOldValue = string.Empty;
                        //The old value
                        strOldValue = gdbgInstConfig[rowIndex, colIndex].Text;
                        string strNewValue = string.Empty;
                        //The new value
                        strNewValue = sourceCurCell.Renderer.GetCellValue().ToString();

                        if (colIndex == _colF6Type)
                        {
                            if (strOldValue != strNewValue)
                            {
                                // Only a change of instrument type passes the new value to its
                                // helper. The source and transient helpers receive just the row
                                // and read it themselves.
                                ChangeDataForF6Type(rowIndex, strNewValue);
                                CheckIfDataComplete(rowIndex, colIndex, strNewValue);
                            }
                        }
                        else if (colIndex == _colSources)
                        {
                            if (strOldValue != strNewValue)
                            {
                                ChangeDataForSources(rowIndex);
                                CheckIfDataComplete(rowIndex, colIndex, strNewValue);
                            }

                        }
                        else if (colIndex == _colTransient)
                        {
                            if (strOldValue != strNewValue)
                            {
                                ChangeDataForTransient(rowIndex);
                                CheckIfDataComplete(rowIndex, colIndex, strNewValue);
                            }
                        }
                        else if (colIndex == _colTransientType)
                        {
                            if (strOldValue != strNewValue)
                            {
                                ChangeDataForTransientType(rowIndex);
                                CheckIfDataComplete(rowIndex, colIndex, strNewValue);
                            }
                        }

                        CheckForBatteryData();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("InstConfig_CurrentCellCloseDropDown:" + ex.ToString());
            } 
        }


        /// <summary>
        /// Runs before the rows are removed, while the hidden InstConfigId cells can still be read.
        /// Every row from From to To that has an id gets its channel removed from
        /// _CommunicationManager, and rows with an empty id are skipped. Non-numeric id text makes
        /// Convert.ToInt32 throw out of this handler, which has no try block.
        /// </summary>
        private void gdbgInstConfig_RowsDeleting(object sender, GridRowRangeEventArgs e)
        {
            //Make sure that this is not header row, Footer is             
            for (int rowIndex = e.From; rowIndex <= e.To; rowIndex++)
            {
                int nConfigId = -1;
                if (rowIndex > 0 &&
                    rowIndex <= gdbgInstConfig.Model.RowCount &&
                    !gdbgInstConfig[rowIndex, _colInstConfigId].Text.Equals(String.Empty))
                {
                    nConfigId = Convert.ToInt32(gdbgInstConfig[rowIndex, _colInstConfigId].Text);
                    //remove from coordinator
                    if (_CommunicationManager != null)
                    {
                        _CommunicationManager.RemoveChannel(nConfigId);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the top row of the first selected-row range, or 0 when nothing is selected or
        /// that top is the header or lies beyond RowCount. For example, a selection of rows 3 to 5
        /// returns 3. The details grid treats this row as the current instrument.
        /// </summary>
        private int getInstumentConfigGridTopSelectedRowIndex()
        {
             GridRangeInfoList cellsList = gdbgInstConfig.Selections.GetSelectedRows(true, false);
             int removeAtRow = 0;
             
             if (cellsList.Count > 0)
             {
                 removeAtRow = cellsList[0].Top;
             }

             //DO not allow Header Row to be deleted
             if (removeAtRow > 0 && removeAtRow <= gdbgInstConfig.Model.RowCount)
             {
                 return removeAtRow;
             }
             return 0;
        }

        /// <summary>
        /// Widths are in pixels. Width 0 hides the deprecated, channel type, row number, config id
        /// and amplifier input columns, which still hold values that other handlers read, such as
        /// the channel type, the row number and the config id. The header row is given a height of
        /// 35.
        /// </summary>
        private void InitializeColumnWidthsMainGrid()
        {
            gdbgInstConfig.AllowResizeToFit = false;
            gdbgInstConfig.Model.ColWidths[_colCommunication] = 110;
            gdbgInstConfig.Model.ColWidths[_colCommDetails] = 20;
            gdbgInstConfig.Model.ColWidths[_colGivenName] = 80;
            gdbgInstConfig.Model.ColWidths[_colF6Type] = 75;
            gdbgInstConfig.Model.ColWidths[_colERDepricated] = 0;
            gdbgInstConfig.Model.ColWidths[_colSources] = 100;
            gdbgInstConfig.Model.ColWidths[_colTransient] = 65;
            gdbgInstConfig.Model.ColWidths[_colTransientType] = 65;
            gdbgInstConfig.Model.ColWidths[_colEnable] = 45;
            gdbgInstConfig.Model.ColWidths[_colEnableBattery] = 60;
            gdbgInstConfig.Model.ColWidths[_colSelectPlayback] = 45;
            gdbgInstConfig.Model.ColWidths[_colSVSubscriptionDetails] = 40;
            gdbgInstConfig.Model.ColWidths[_colSourceStatus] = 50;
            gdbgInstConfig.Model.ColWidths[_colBatteryStatus] = 50;
            gdbgInstConfig.Model.ColWidths[_colFwVersion] = 60;
            gdbgInstConfig.Model.ColWidths[_colCpuId] = 100;
            gdbgInstConfig.Model.ColWidths[_colChannelType] = 0;
            gdbgInstConfig.Model.ColWidths[_colRowNumber] = 0;
            gdbgInstConfig.Model.ColWidths[_colInstConfigId] = 0;
            gdbgInstConfig.Model.ColWidths[_colSvAmplifierInput] = 0;
            gdbgInstConfig.Model.RowHeights[0] = 35;
        }


        /// <summary>
        /// Covers (merges) two pairs of cells in row nRow, so it has to be called for each row that
        /// needs the merged communication/details and playback/subscription cells.
        /// </summary>
        private void InitializeCoveredRangesMainGrid(int nRow)
        {
            //Merge the 2 Columns for Communication and Details
            gdbgInstConfig.Model.CoveredRanges.Add(GridRangeInfo.Cells(nRow, _colCommunication, nRow, _colCommDetails));
            //Merge the 2 Columns for Playback and Subscription Details
            gdbgInstConfig.Model.CoveredRanges.Add(GridRangeInfo.Cells(nRow,_colSelectPlayback, nRow, _colSVSubscriptionDetails));
        }


        /// <summary>
        /// Binds the grid to the instrument configuration table. The F6 type and status columns get
        /// lookup tables that show DataString and store CodeId, which is why the type cell's text
        /// can be parsed as an enum elsewhere.
        /// </summary>
        private void InitializeDataSourcesMainGrid()
        {
            // bind grid to dataset's instrument configuration table
            gdbgInstConfig.DataSource = _configurationDs.InstrumentConfigurationDataTable;

            gbColF6Type.StyleInfo.DataSource = _InstrumentTypeDataTable;
            gbColF6Type.StyleInfo.DisplayMember = "DataString";
            gbColF6Type.StyleInfo.ValueMember = "CodeId";
            gbColStatus.StyleInfo.DataSource = _StatusDataTable;
            gbColStatus.StyleInfo.DisplayMember = "DataString";
            gbColStatus.StyleInfo.ValueMember = "CodeId";

        }

        /// <summary>
        /// Moves the current cell to row 1 and runs the detail and battery checks so the panels
        /// show the first row. An empty grid is left untouched.
        /// </summary>
        private void SelectFirstRowInstConfigGrid()
        {
            int nNumCols = gdbgInstConfig.Model.ColCount;
            int nNumRows = gdbgInstConfig.Model.RowCount;

            if (nNumRows > 0 && nNumCols > 0)
            {
                //->Selects a new row and new column
                GridRangeInfo rng = GridRangeInfo.Row(1);
                gdbgInstConfig.CurrentCell.MoveTo(rng);

                CheckForConfigDetailsData();
                CheckForBatteryData();
            }
        }


        /// <summary>
        /// New rows are allowed only while the instrument table holds fewer rows than
        /// Constants.MAX_CONFIGURATION_COUNT. At the limit or above it, the add-new row is turned
        /// off. BeginUpdate and EndUpdate wrap the toggle.
        /// </summary>
        private void SetConfigurationMaximum()
        {
            gdbgInstConfig.BeginUpdate();

            int nSelectedRow = gdbgInstConfig.CurrentCell.RowIndex;
            int nRows = _configurationDs.InstrumentConfigurationDataTable.Rows.Count;

            if (nRows >= Constants.MAX_CONFIGURATION_COUNT)
            {
                gdbgInstConfig.EnableAddNew = false;
            }
            else
            {
                gdbgInstConfig.EnableAddNew = true;
            }

            gdbgInstConfig.EndUpdate();
        }

        /// <summary>
        /// Writes each grid row index into its data row's RowNumber and passes the same number to
        /// the communication manager under that row's InstConfigId. For example, after row 2 of 4
        /// is deleted, the former rows 3 and 4 become 2 and 3. Rows with no data row behind them
        /// are skipped.
        /// </summary>
        private void RenumberChannelNumbers()
        {
            InstrumentConfigurationRow configRow = null;
            // Every data row, 1 to RowCount, is renumbered.
            for (int rowIndex = 1; rowIndex <= gdbgInstConfig.Model.RowCount; rowIndex++)
            {
                configRow = GetInstConfigDataRow(rowIndex);

                if (configRow != null) configRow.RowNumber = rowIndex;
                if (_CommunicationManager != null && configRow != null)
                {
                    _CommunicationManager.UpdateRowNumber(configRow.InstConfigId, rowIndex);
                }
            }
            // AcceptChanges commits the renumbering, together with any other pending edits in the
            // instrument table, so they no longer count as changes.
            _configurationDs.InstrumentConfigurationDataTable.AcceptChanges();
        }

        ////////////////////////////////////////////////////Child grid///////////////

        /// <summary>
        /// Initializes the configuration details child grid
        /// </summary>
        private void InitializeChildGrid()
        {
            // Column widths are set before the handler is attached, and QueryCellInfo is the only
            // event wired here in code.
            InitializeColumnWidthsSourcesGrid();

            //We only need the events on child grid, the data options are fixed
            gdbgConfigDetails.Model.QueryCellInfo += new GridQueryCellInfoEventHandler(gdbgConfigDetailsModel_QueryCellInfo);
        }

        /// <summary>
        /// Styles the details grid's data rows. Every editor depends on the row's source cell
        /// (_colDetailSrc) being filled. Ranges shows a list taken from the range source, SV ID
        /// shows the sample-value IDs of the instrument selected in the main grid, SV source also
        /// needs an SV ID, and On/Off becomes a checkbox.
        /// </summary>
        void gdbgConfigDetailsModel_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
             try 
             {
                //Make sure that this is not header row, Footer is             
                if (e.RowIndex > 0 &&
                    e.RowIndex <= gdbgConfigDetails.Model.RowCount)
                {
                    if (e.ColIndex == _colDetailRanges)
                    {
                        // Unlike the other detail columns, Ranges keeps its default style when the
                        // source or the range source is empty, instead of being turned into a
                        // plain text box.
                        if (!gdbgConfigDetails[e.RowIndex, _colDetailSrc].Text.Equals(String.Empty))
                        {
                            string strSourceType = string.Empty;
                            if (!gdbgConfigDetails[e.RowIndex, _colDetailRangeSource].Text.Equals(String.Empty))
                            {
                                strSourceType = gdbgConfigDetails[e.RowIndex, _colDetailRangeSource].Text;
                                //Change to combobox if any sources are select
                                e.Style.CellType = "ComboBox";
                                e.Style.DataSource = GetRangeDataTable(strSourceType);
                                e.Style.DisplayMember = "DataString";
                                e.Style.ValueMember = "CodeId";
                            }

                        }
                    }
                    else if (e.ColIndex == _colDetailSVID)
                    {
                        if (!gdbgConfigDetails[e.RowIndex, _colDetailSrc].Text.Equals(String.Empty))
                        {
                            // The SV ID list comes from the main grid's top selected row, not from
                            // a link held in the detail row. So this column follows the main
                            // grid's selection: with no selection, the index is 0 and the cell
                            // becomes plain text.
                            int topConfigRow = getInstumentConfigGridTopSelectedRowIndex();

                            //Get Current Instrument Row
                            if (topConfigRow > 0)
                            {
                                var oInst = GetInstConfigDataRow(topConfigRow);

                                if (oInst != null)
                                {
                                    // A null ID table leaves the cell as plain text, the same as a
                                    // missing instrument row.
                                    var oIdTable = GetSVSampleValueIdTable(oInst);

                                    if (oIdTable != null)
                                    {
                                        e.Style.CellType = "ComboBox";
                                        e.Style.DataSource = oIdTable;
                                        e.Style.DisplayMember = "DataString";
                                        e.Style.ValueMember = "CodeId";
                                    }
                                    else
                                    {
                                        DisplayCellAsText(e.Style);
                                    }
                                }
                                else
                                {
                                    DisplayCellAsText(e.Style);
                                }
                            }
                            else
                            {
                                DisplayCellAsText(e.Style);
                            }
                        }
                        else
                        {
                            DisplayCellAsText(e.Style);
                        }
                    }
                    else if (e.ColIndex == _colDetailSVSrc)
                    {
                        // The SV source needs both the source and the SV ID, so a sample-value ID
                        // must be chosen before a source can be picked.
                        if (!gdbgConfigDetails[e.RowIndex, _colDetailSrc].Text.Equals(String.Empty) &&
                            !gdbgConfigDetails[e.RowIndex, _colDetailSVID].Text.Equals(String.Empty))
                        {
                            e.Style.CellType = "ComboBox";
                            e.Style.DataSource = _svSourceTable;
                            e.Style.DisplayMember = "DataString";
                            e.Style.ValueMember = "CodeId";
                        }
                        else
                        {
                            DisplayCellAsText(e.Style);
                        }
                    }
                    else if (e.ColIndex == _colDetailOnOff)
                    {
                        if (!gdbgConfigDetails[e.RowIndex, _colDetailSrc].Text.Equals(String.Empty))
                        {
                            e.Style.CellType = "CheckBox";
                            e.Style.Clickable = true;
                        }
                        else
                        {
                            DisplayCellAsText(e.Style);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Details_QueryCellInfo:" + ex.ToString());
            }           
        }

        /// <summary>
        /// Shared fallback that turns a cell into an empty, non-clickable text box. QueryCellInfo
        /// styles each cell again every time it is queried, so the combo or checkbox returns once
        /// its condition holds again.
        /// </summary>
        void DisplayCellAsText(GridStyleInfo oStyle)
        {
            oStyle.CellType = "TextBox";
            oStyle.Text = string.Empty;
            oStyle.Clickable = false;
        }

        /// <summary>
        /// Numbers the details grid's row headers the same way gdbgInstConfig_PrepareViewStyleInfo
        /// numbers the main grid's: column 0 of each data row becomes a header cell showing the row
        /// index.
        /// </summary>
        private void gdbgConfigDetails_PrepareViewStyleInfo(object sender, GridPrepareViewStyleInfoEventArgs e)
        {
            try
            {
                if (e.RowIndex <= gdbgConfigDetails.Model.RowCount)
                {
                    for (int nRow = 1; nRow <= gdbgConfigDetails.Model.RowCount; nRow++)
                    {
                        if (e.RowIndex == nRow && e.ColIndex == 0)
                        {
                            //Bold the numbered Columns, Set Index numbers for first columns
                            e.Style.CellType = "Header";
                            e.Style.Text = Convert.ToString(nRow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Details_PrepareViewStyleInfo:" + ex.ToString());
            }
        }
    }
}
