/*
 * Keeps the instrument configuration grid (gdbgInstConfig), its details grid (gdbgConfigDetails)
 * and the battery amplitude controls in step with the typed configuration dataset held in
 * _configurationDs. Most paths start from the topmost selected grid row, read the hidden
 * instrument configuration id in that row, look up the matching InstrumentConfigurationRow, and
 * then bind its detail rows or fill the battery controls from it. Editing a column in the grid
 * clears the columns that depend on it, in the chain F6 Type, Sources, Transient, Transient Type,
 * and deletes the row's detail rows so they can be rebuilt. Grid edits are committed with
 * CommitChanges before the dataset is read or written. The flag _bPreSetBatteryVolts lets only a
 * user's own combo selection save a preset amplitude.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MultiF63xxDataLib;
using static MultiF63xxDataLib.DataSet.Configurations;
using log4net;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;

namespace MultiF63xxController
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps a range table name to the form field of the same name, covering the F6350 and F6300
        /// groups listed below. The match is an exact, case-sensitive string compare, so a name
        /// with different casing or spelling falls through every case.
        /// </summary>
        private DataTable GetRangeDataTable(string dataTableName)
        {
            DataTable returnDataTable = null;

            switch (dataTableName)
            {
                 //F6350 Loader Types
                case "F6350_V_3C_75":
                    returnDataTable = _F6350_V_3C_75;
                    break;

                case "F6350_V_2C_75":
                    returnDataTable = _F6350_V_2C_75;
                    break;

                case "F6350_I_3C_7Pt5":
                    returnDataTable = _F6350_I_3C_7Pt5;
                    break;

                case "F6350_I_2C_7Pt5":
                    returnDataTable = _F6350_I_2C_7Pt5;
                    break;

                case "F6350_I_2C_0Pt5":
                    returnDataTable = _F6350_I_2C_0Pt5;
                    break;

                case "F6350_I_5C_7Pt5":
                    returnDataTable = _F6350_I_5C_7Pt5;
                    break;

                case "F6350_I_3C_8Pt75":
                    returnDataTable = _F6350_I_3C_8Pt75;
                    break;

                case "F6350_I_2C_8Pt75":
                    returnDataTable = _F6350_I_2C_8Pt75;
                    break;

                case "F6350_I_5C_8Pt75":
                    returnDataTable = _F6350_I_5C_8Pt75;
                    break;

                case "F6350_T_3C_15":
                    returnDataTable = _F6350_T_3C_15;
                    break;

                case "F6350_T_2C_15":
                    returnDataTable = _F6350_T_2C_15;
                    break;

                case "F6350_T_2C_0Pt75":
                    returnDataTable = _F6350_T_2C_0Pt75;
                    break;

                case "F6350_T_5C_15":
                    returnDataTable = _F6350_T_5C_15;
                    break;

                case "F6350_T_3C_17Pt5":
                    returnDataTable = _F6350_T_3C_17Pt5;
                    break;

                case "F6350_T_2C_17Pt5":
                    returnDataTable = _F6350_T_2C_17Pt5;
                    break;

                case "F6350_T_5C_17Pt5":
                    returnDataTable = _F6350_T_5C_17Pt5;
                    break;

                //F6300 SEL Loader Types
                case "F6300_I_4C_7Pt5":
                    returnDataTable = _F6300_I_4C_7Pt5;
                    break;

                case "F6300_I_3C_7Pt5":
                    returnDataTable = _F6300_I_3C_7Pt5;
                    break;

                case "F6300_I_2C_8Pt75":
                    returnDataTable = _F6300_I_2C_8Pt75;
                    break;

                case "F6300_I_3C_8Pt75":
                    returnDataTable = _F6300_I_3C_8Pt75;
                    break;

                case "F6300_I_4C_8Pt75":
                    returnDataTable = _F6300_I_4C_8Pt75;
                    break;

                case "F6300_T_4C_15":
                    returnDataTable = _F6300_T_4C_15;
                    break;

                case "F6300_T_3C_15":
                    returnDataTable = _F6300_T_3C_15;
                    break;

                case "F6300_T_2C_17Pt5":
                    returnDataTable = _F6300_T_2C_17Pt5;
                    break;

                case "F6300_T_3C_17Pt5":
                    returnDataTable = _F6300_T_3C_17Pt5;
                    break;

                case "F6300_T_4C_17Pt5":
                    returnDataTable = _F6300_T_4C_17Pt5;
                    break;
            }

            // Stays null when no case matched, so callers must handle a null table for unknown
            // names.
            return returnDataTable;
        }

        /// <summary>
        /// Build the SV Sample Value ID Table to use in the config details dropdown
        /// </summary>
        /// <param name="oConfigRow"></param>
        /// <returns></returns>
        private DataTable GetSVSampleValueIdTable(InstrumentConfigurationRow oConfigRow)
        {
            // A null config row gives a null result, not an empty table.
            DataTable returnDataTable = null;

            if (oConfigRow != null)
            {
                var oSVIDValues = new SVSampleValueIdTable();
                StreamDetailDataTable oStreamDT = _configurationDs.GetStreamDetail(oConfigRow);

                // Makes sure the blank entry is added once, and only in front of the first
                // qualifying stream row.
                bool bFirstRow = true;
                foreach (StreamDetailRow oSDRow in oStreamDT)
                {
                    // A stream row takes part only when its SampleValueId and both MAC byte fields
                    // are non-empty. For example, a row with an id but an empty MACByte6 is
                    // skipped.
                    if (!String.IsNullOrEmpty(oSDRow.SampleValueId) && !String.IsNullOrEmpty(oSDRow.MACByte5) && !String.IsNullOrEmpty(oSDRow.MACByte6))
                    {
                        if (bFirstRow)
                        {
                            // The leading blank entry lets the dropdown offer a "no selection"
                            // choice above the real ids.
                            oSVIDValues.AddRow(String.Empty, String.Empty);
                            bFirstRow = false;
                        }

                        // The id is passed as both values of the entry. Stream rows that share an
                        // id each add their own entry, so that id appears more than once.
                        oSVIDValues.AddRow(oSDRow.SampleValueId, oSDRow.SampleValueId);
                    }
                }

                // When no stream row qualifies, the result is an empty table with no blank entry,
                // not null.
                returnDataTable = oSVIDValues;
            }

            return returnDataTable;
        }

        /// <summary>
        /// Set the width of the columns for display purposes
        /// </summary>
        private void InitializeColumnWidthsSourcesGrid()
        {
            // Turns off automatic fitting so the fixed widths set below are not recalculated.
            this.gdbgConfigDetails.AllowResizeToFit = false;

            // Set width and height of rows and columns.
            this.gdbgConfigDetails.Model.ColWidths[0] = 23; //Defines width of first column.
            // The _colDetail* indexes are form fields, so these widths follow whatever columns
            // those fields point to.
            this.gdbgConfigDetails.Model.ColWidths[_colDetailSrc] = 40;
            this.gdbgConfigDetails.Model.ColWidths[_colDetailSVID] = 150;
            this.gdbgConfigDetails.Model.ColWidths[_colDetailSVSrc] = 50;

            this.gdbgConfigDetails.Model.ColWidths[_colDetailRanges] = 60;
            this.gdbgConfigDetails.Model.ColWidths[_colDetailOnOff] = 65;

            //Hide columns
            this.gdbgConfigDetails.Model.ColWidths[_colDetailRowNumber] = 0;
            // A width of 0 hides a column from view but keeps it in the model, so code can still
            // read these id and row-number cells.
            this.gdbgConfigDetails.Model.ColWidths[_colDetailRangeSource] = 0;
            this.gdbgConfigDetails.Model.ColWidths[_colDetailId] = 0;
            this.gdbgConfigDetails.Model.ColWidths[_colDetailSVStreamRowNumber] = 0;
            // Row 0 is the grid's header row. It is made taller than the data rows.
            this.gdbgConfigDetails.Model.RowHeights[0] = 35;
        }

        #region Configuration Detail

        /// <summary>
        /// Check to see if the details for the selected row should be visible
        /// </summary>
        private void CheckForConfigDetailsData()
        {
            // Only the topmost row of the first selected range is used. With nothing selected the
            // index stays 0, which the range check below rejects.
            GridRangeInfoList SelectedRows = gdbgInstConfig.Selections.GetSelectedRows(true, false);

            int nInstIndex = 0;

            if (SelectedRows.Count > 0)
            {
                nInstIndex = SelectedRows[0].Top;
            }

            // Row 0 is the header, so valid data rows run from 1 to RowCount inclusive.
            if ((nInstIndex > 0) && (nInstIndex <= gdbgInstConfig.Model.RowCount))
            {
                string sF6Type = string.Empty;
                string sSources = string.Empty;

                if (!(gdbgInstConfig[nInstIndex, _colF6Type].Text.Equals(string.Empty)))
                {
                    sF6Type = gdbgInstConfig[nInstIndex, _colF6Type].Text;
                }

                if (!gdbgInstConfig[nInstIndex, _colSources].Text.Equals(string.Empty))
                {
                    sSources = gdbgInstConfig[nInstIndex, _colSources].Text;
                }

                // Both F6 Type and Sources must be filled before any details are shown. If either
                // is blank, the details grid is unbound instead.
                if ((!String.IsNullOrEmpty(sF6Type)) && (!String.IsNullOrEmpty(sSources)))
                {
                    InstrumentConfigurationRow oConfigRow = null;

                    oConfigRow = GetInstConfigDataRow(nInstIndex);

                    // Details are bound only when the dataset row exists and passes
                    // ValidateRowForSource. Otherwise the grid keeps whatever it showed before.
                    if (oConfigRow != null && ValidateRowForSource(oConfigRow))
                    {
                        DisplayConfigDetailData(oConfigRow);
                    }
                }
                else
                {
                    ClearDetailArea();
                }
            }
        }
        #endregion

        #region Battery Amplitude
        /// <summary>
        /// Check to see if the battery amplitude area should be made visible
        /// </summary>
        private void CheckForBatteryData()
        {
            GridRangeInfoList SelectedRows = gdbgInstConfig.Selections.GetSelectedRows(true, false);

            int nInstIndex = 0;
            if (SelectedRows.Count > 0)
            {
                nInstIndex = SelectedRows[0].Top;
            }
            if ((nInstIndex > 0) && (nInstIndex <= gdbgInstConfig.Model.RowCount))
            {
                string sF6Type = string.Empty;

                if (!(gdbgInstConfig[nInstIndex, _colF6Type].Text.Equals(string.Empty)))
                {
                    sF6Type = gdbgInstConfig[nInstIndex, _colF6Type].Text;
                }

                // An empty F6 Type hides the battery area, and so does a type rejected by
                // Helpers.IsBatteryValidForInstrument.
                if (string.IsNullOrEmpty(sF6Type))
                {
                    ShowHideBattery(false);
                }
                else if (Helpers.IsBatteryValidForInstrument(sF6Type))
                {
                    // The area is shown before the dataset row is checked, so it stays visible
                    // even when no configuration row is found.
                    ShowHideBattery(true);
                    // Commits any pending cell edit so the id and type read from the grid match
                    // what the dataset holds.
                    this.gdbgInstConfig.CommitChanges();
                    int rowIndex = getInstumentConfigGridTopSelectedRowIndex();
                    InstrumentConfigurationRow row = GetInstConfigDataRow(nInstIndex);
                    // Rows already deleted or detached from the dataset are left alone, so no
                    // battery row is created for them.
                    if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        int nExistingRowCount = _configurationDs.GetBatteryAmplitudeTableCountForInstConfig(row);
                        // The number of existing battery rows picks the branch: 0 creates a
                        // default row, 1 loads it into the controls, and more than 1 hides the
                        // area.
                        if (nExistingRowCount == 0)
                        {
                            comboBoxBatteryPreSet.DataSource = _BatteryTable.GetAllDataAsStringList();
                            radioButtonBatteryPreSet.Checked = true;
                            radioButtonBatteryVariable.Checked = false;
                            textBoxBatteryVariable.Text = "0";

                            // Saves a new battery row for this configuration with zero values and
                            // preset mode selected.
                            _configurationDs.SaveBatteryAmplitudeRow(row, 0, 0, false, checkIfVariableBatteryAmplitudeModuleAvailable(row), false, false);
                            
                            // Re-enters this method so the count is read again. Once the row
                            // exists, the one-row branch fills the controls from it.
                            CheckForBatteryData();
                        }
                        else if (nExistingRowCount == 1)
                        {
                            BatteryAmplitudeRow baRow = getBatteryAmplitudeRowForSelectedInstConfigRow();
                            textBoxBatteryVariable.Text = baRow.Amplitude.ToString();

                            List<string> batteryList = _BatteryTable.GetAllDataAsStringList();
                            string swpString = "";
                            // Finds the list entry whose text equals the saved preset amplitude.
                            for (int i = 0; i < batteryList.Count(); i++)
                            {
                                if (baRow.PreSetAmplitude.ToString().Equals(batteryList[i]))
                                {
                                    swpString = batteryList[i];
                                    break;
                                }
                            }
                            // Moves the matching entry to the front so the combo shows it first.
                            // For example, a list of 12, 24, 48 with a saved 24 becomes 24, 12,
                            // 48. With no match, an empty string is inserted at the front instead.
                            batteryList.Remove(swpString);
                            batteryList.Insert(0, swpString);
                            comboBoxBatteryPreSet.DataSource = batteryList;

                            // Restores which radio button is checked from the row's
                            // SelectVariableAmplitude flag.
                            if (baRow.SelectVariableAmplitude == true)
                            {
                                radioButtonBatteryPreSet.Checked = false;
                                radioButtonBatteryVariable.Checked = true;
                            }
                            else
                            {
                                radioButtonBatteryPreSet.Checked = true;
                                radioButtonBatteryVariable.Checked = false;
                            }
                            ShowHideBattery(true);

                        }
                        else
                        {
                            // More than one battery row for a configuration is not displayed at
                            // all.
                            ShowHideBattery(false);
                        }
                    }
                }
                else
                {
                    ShowHideBattery(false);
                }
            }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Get a source instrument configuration data row
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private InstrumentConfigurationRow GetInstConfigDataRow(int rowIndex)
        {
            // Returns null when the index is out of range, the id cell is empty or negative, or
            // the id text cannot be converted.
            InstrumentConfigurationRow RowData = null;

            try
            {
                int NewId = -1;
                if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
                {
                    if (!(gdbgInstConfig[rowIndex, _colInstConfigId].Text.Equals(string.Empty)))
                    {
                        // The id comes from the hidden instrument configuration id column.
                        // Non-numeric text throws a FormatException, which is a SystemException,
                        // so it is caught below.
                        NewId = Convert.ToInt32(gdbgInstConfig[rowIndex, _colInstConfigId].Text);

                        if (NewId > -1)
                        {
                            RowData = _configurationDs.GetInstrumentRow(NewId);
                        }
                    }
                }
            }
            catch (SystemException err)
            {
                // On a conversion failure the exception text is shown and null is returned, so
                // callers only need a null check.
                MessageBox.Show(err.ToString());
            }

            return RowData;
        }
        #endregion

        #region Display Details Functions
        /// <summary>
        /// Read from dataset into instrument configuration details grid
        /// </summary>
        /// <param name="configRow"></param>
        private void DisplayConfigDetailData(InstrumentConfigurationRow configRow)
        {
            // Deleted or detached rows are skipped, and the grid keeps its current contents.
            if (configRow.RowState != DataRowState.Deleted && configRow.RowState != DataRowState.Detached)
            {
                // BeginUpdate and EndUpdate bracket the rebind so the grid repaints once, after
                // the data source is set.
                gdbgConfigDetails.BeginUpdate();
                InstConfigDetailDataTable instDetailDT = _configurationDs.GetConfigDetails(configRow);

                // A row with no detail records unbinds the grid instead of binding an empty table.
                if (instDetailDT != null && instDetailDT.Count > 0)
                {
                    // Runs before binding, so any change it makes to the detail table is already
                    // there when the grid displays it.
                    AdjustForSampleValueChoices(configRow, instDetailDT);

                    gdbgConfigDetails.DataSource = instDetailDT;
                }
                else
                {
                    ClearDetailArea();
                }

                gdbgConfigDetails.EndUpdate();
                gdbgConfigDetails.Refresh();
            }
        }

		#endregion

		#region Detail Grid Functions

		private void AdjustForSampleValueChoices(InstrumentConfigurationRow configRow, InstConfigDetailDataTable instDetailDT)
		{
		}

		private void gdbgConfigDetails_CurrentCellChanged(object sender, EventArgs e)
        {
            // Pushes the pending edit into the bound detail table before those values are written
            // back.
            gdbgConfigDetails.CommitChanges();

            // Uses the instrument grid's current cell row, not its selection, to decide which
            // configuration gets the details.
            int rowIndex = gdbgInstConfig.CurrentCell.RowIndex;

            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
                InstrumentConfigurationRow configRow = null;

                configRow = GetInstConfigDataRow(rowIndex);

                // Nothing is written when no configuration row matches the current row.
                if (configRow != null)
                {
                    WriteDetailsToDataSet(configRow);
                }
            }
        }
        #endregion

        #region Clear Detail Area
        /// <summary>
        /// Clear the instrument configuration detail area
        /// </summary>
        private void ClearDetailArea()
        {
            // The details grid is unbound only while a valid instrument row is selected. With
            // nothing selected this method does nothing.
            GridRangeInfoList SelectedRows = gdbgInstConfig.Selections.GetSelectedRows(true, false);

            int nInstIndex = 0;

            if (SelectedRows.Count > 0)
            {
                nInstIndex = SelectedRows[0].Top;
            }

            if ((nInstIndex > 0) && (nInstIndex <= gdbgInstConfig.Model.RowCount))
            {
                // lock the grid so the next operations will
                // only result in one full update of grid.
                gdbgInstConfig.BeginUpdate();
                gdbgConfigDetails.BeginUpdate();

                // Removes the bindings before the data source is cleared, so nothing stays bound
                // to the old detail table.
                gdbgConfigDetails.DataBindings.Clear();

                gdbgConfigDetails.DataSource = null;

                // unlock grid for updates
                gdbgConfigDetails.EndUpdate();
                gdbgInstConfig.EndUpdate();

                gdbgConfigDetails.Refresh();
            }
        }

		#endregion

		private void textBoxBatteryVariable_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Switches to variable mode as soon as validation starts, whether or not the value
                // is accepted.
                radioButtonBatteryPreSet.Checked = false;
                radioButtonBatteryVariable.Checked = true;

                // The text is first parsed as a floating-point number only to check the range.
                // Text that is not a number throws and is handled by the catch below.
                float batteryValue = (float)Convert.ToDouble(textBoxBatteryVariable.Text);
                // Accepted values are 0 or anything from 6 to 300 inclusive. For example, 0 and 6
                // pass, while 5 and 301 show the error message.
                if (batteryValue == 0 || ((batteryValue >= 6) && (batteryValue <= 300)))
                {
                    InstrumentConfigurationRow configRow = GetInstConfigDataRow(getInstumentConfigGridTopSelectedRowIndex());
                    BatteryAmplitudeRow bmRow = getBatteryAmplitudeRowForSelectedInstConfigRow();
                    if (bmRow != null)
                    {
                        // Convert.ToInt32 on the raw text throws for a decimal such as 7.5, even
                        // though 7.5 passed the range check, so such input also ends in the catch.
                        bmRow.Amplitude = Convert.ToInt32(textBoxBatteryVariable.Text);
                        bmRow.SelectVariableAmplitude = true;
                        _configurationDs.SaveBatteryAmplitudeRow(configRow, bmRow);
                    }
                    // Writes the integer form back, which normalises text such as leading zeros.
                    textBoxBatteryVariable.Text = Convert.ToInt32(textBoxBatteryVariable.Text).ToString();
                }
                else
                {
                    MessageBox.Show(LocalizedStrings.SR.MsgInvalidBatteryAmplitude);
                    // The box becomes the window's active control after the focus move that raised
                    // Validating has ended, so the window's reactivation after the message keeps it there.
                    BeginInvoke(new Action(() => ActiveControl = (TextBox)sender));
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(LocalizedStrings.SR.MsgInvalidBatteryAmplitude + " " + err.Message);
                BeginInvoke(new Action(() => ActiveControl = (TextBox)sender));
            }
        }

        private void chkHideInstDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Hides or shows the CPU id and firmware version columns together, following the check
            // box.
            if (chkHideInstDetails.Checked == true)
            {
                gdbgInstConfig.Model.HideCols[_colCpuId] = true;
                gdbgInstConfig.Model.HideCols[_colFwVersion] = true;
            }
            else
            {
                gdbgInstConfig.Model.HideCols[_colCpuId] = false;
                gdbgInstConfig.Model.HideCols[_colFwVersion] = false;
            }
        }

        #region BatteryAmplitude

        private void intTxtBoxVariableBt_TextChanged(object sender, EventArgs e)
        {
            // Resolves the topmost selected instrument row in the same way as the other selection
            // handlers, then passes only valid indexes on.
            GridRangeInfoList SelectedRows = gdbgInstConfig.Selections.GetSelectedRows(true, false);

            int nInstIndex = 0;

            if (SelectedRows.Count > 0)
            {
                nInstIndex = SelectedRows[0].Top;
            }

            if ((nInstIndex > 0) && (nInstIndex <= gdbgInstConfig.Model.RowCount))
            {
                SaveBatteryForInstument(nInstIndex);
            }
        }

        private void comboBoxBatteryPreSet_SelectedValueChanged(object sender, EventArgs e)
        {
            GridRangeInfoList SelectedRows = gdbgInstConfig.Selections.GetSelectedRows(true, false);

            int nInstIndex = 0;

            if (SelectedRows.Count > 0)
            {
                nInstIndex = SelectedRows[0].Top;
            }

            if ((nInstIndex > 0) && (nInstIndex <= gdbgInstConfig.Model.RowCount))
            {
                SaveBatteryForInstument(nInstIndex);
            }
        }

        private void SaveBatteryForInstument(int nInstIndex)
        {
            // The index is range-checked again here, so callers may pass any value.
            if ((nInstIndex > 0) && (nInstIndex <= gdbgInstConfig.Model.RowCount))
            {
                if (!(gdbgInstConfig[nInstIndex, _colInstConfigId].Text.Equals(string.Empty)))
                {
                    // Text in the id column that is not an integer throws from Convert.ToInt32 out
                    // to the calling event handler.
                    Convert.ToInt32(gdbgInstConfig[nInstIndex, _colInstConfigId].Text);
                }
            }
        }

        private void radioButtonBatteryPreSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons are set so that exactly one shows as checked.
                radioButtonBatteryPreSet.Checked = true;
                radioButtonBatteryVariable.Checked = false;
                InstrumentConfigurationRow instConfigRow = GetInstConfigDataRow(getInstumentConfigGridTopSelectedRowIndex());
                // A null battery row leaves the dataset unchanged, and only the radio buttons
                // change.
                BatteryAmplitudeRow bmRow = getBatteryAmplitudeRowForSelectedInstConfigRow();
                if (bmRow != null)
                {
                    bmRow.SelectVariableAmplitude = false;
                    // A failed lookup or save is shown in a message box.
                    _configurationDs.SaveBatteryAmplitudeRow(instConfigRow, bmRow);
                }
            }
            catch (Exception ei)
            {
                MessageBox.Show(ei.ToString());
            }
        }

		private void radioButtonBatteryVariable_Click(object sender, EventArgs e)
        {
            try
            {
                radioButtonBatteryPreSet.Checked = false;
                radioButtonBatteryVariable.Checked = true;
                InstrumentConfigurationRow instConfigRow = GetInstConfigDataRow(getInstumentConfigGridTopSelectedRowIndex());
                BatteryAmplitudeRow bmRow = getBatteryAmplitudeRowForSelectedInstConfigRow();
                if (bmRow != null)
                {
                    // Marks the stored row as using the variable amplitude and saves it against
                    // the selected configuration.
                    bmRow.SelectVariableAmplitude = true;
                    _configurationDs.SaveBatteryAmplitudeRow(instConfigRow, bmRow);
                }
            }
            catch (Exception ei)
            {
                MessageBox.Show(ei.ToString());
            }
        }

        private void comboBoxBatteryPreSet_Click(object sender, EventArgs e)
        {
            // Clicking the combo only switches the radio buttons. Nothing is saved until a preset
            // is chosen.
            radioButtonBatteryPreSet.Checked = true;
            radioButtonBatteryVariable.Checked = false;
        }

        private void textBoxBatteryVariable_Click(object sender, EventArgs e)
        {
            // Clicking the text box only switches the radio buttons. The value is saved when the
            // box is validated.
            radioButtonBatteryPreSet.Checked = false;
            radioButtonBatteryVariable.Checked = true;
        }

        private void checkBoxBatterySelect_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxBatteryPreSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is set only by comboBoxBatteryPreSet_SelectionChangeCommitted, and it
                // is cleared here once used. Index changes caused by code alone, such as assigning
                // DataSource, therefore do not save a preset.
                if (_bPreSetBatteryVolts == true)
                {
                    radioButtonBatteryPreSet.Checked = true;
                    radioButtonBatteryVariable.Checked = false;
                    _bPreSetBatteryVolts = false;
                    InstrumentConfigurationRow instConfigRow = GetInstConfigDataRow(getInstumentConfigGridTopSelectedRowIndex());
                    BatteryAmplitudeRow bmRow = getBatteryAmplitudeRowForSelectedInstConfigRow();
                    if (bmRow != null)
                    {
                        // The preset is parsed from the combo text, so an empty entry throws here
                        // and the catch shows it.
                        bmRow.PreSetAmplitude = Convert.ToInt32(comboBoxBatteryPreSet.Text);
                        bmRow.SelectVariableAmplitude = false;
                        _configurationDs.SaveBatteryAmplitudeRow(instConfigRow, bmRow);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        private BatteryAmplitudeRow getBatteryAmplitudeRowForSelectedInstConfigRow()
        {
            try
            {
                BatteryAmplitudeRow bmRow = null;
                int iInstConfigGridTopRow = getInstumentConfigGridTopSelectedRowIndex();
                // Returns null when no data row is selected or the hidden id cell is empty. A
                // conversion failure is passed up to the caller.
                if (iInstConfigGridTopRow > 0 && gdbgInstConfig[iInstConfigGridTopRow, _colInstConfigId].Text.Length > 0)
                {
                    int iInstConfigId = Convert.ToInt32(gdbgInstConfig[iInstConfigGridTopRow, _colInstConfigId].Text);
                    // Looks up the battery row by the numeric configuration id, not by the
                    // configuration row itself.
                    bmRow = _configurationDs.GetExistingBatteryAmplitudeRow(iInstConfigId);
                }
                return bmRow;
            }
            catch (Exception ei)
            {
                throw ei;
            }
        }

        private void comboBoxBatteryPreSet_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Raised only for selections the user commits in the combo, and read by
            // comboBoxBatteryPreSet_SelectedIndexChanged.
            _bPreSetBatteryVolts = true;
        }

        /// <summary>
        /// Whether the variable battery amplitude module is available
        /// </summary>
        private bool checkIfVariableBatteryAmplitudeModuleAvailable(InstrumentConfigurationRow configRow)
        {
            return true;
        }

        #endregion

        #region Update F6 Data

        /// <summary>
        /// This function will adjust the other columns that are based
        /// on the F6 Type cell.
        /// </summary>
        /// <param name="rowIndex">Current Row Index</param>
        /// <param name="newValue">Value that was entered for the F6 Type</param>
        private void ChangeDataForF6Type(int rowIndex, string newValue)
        {
            // Changing F6 Type resets everything that depends on it: Sources, Transient, Transient
            // Type, the detail rows and the battery row.
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
                // lock the grid so the next 3 operations will
                // only result in one full update of grid.
                gdbgInstConfig.BeginUpdate();
                gdbgConfigDetails.BeginUpdate();

                //Sources, Transient, Transient Type Column
                gdbgInstConfig[rowIndex, _colSources].Text = null;
                // Transient is reset to the text "False" rather than cleared, which keeps the
                // value that CheckIfDataComplete later parses as a boolean.
                gdbgInstConfig[rowIndex, _colTransient].Text = bool.FalseString;
                gdbgInstConfig[rowIndex, _colTransientType].Text = null;

                InstrumentConfigurationRow configRow = null;

                configRow = GetInstConfigDataRow(rowIndex);

                if (configRow != null)
                {
                    _configurationDs.DeleteDetails(configRow);
                    // AcceptChanges commits the deletions, so the removed detail rows leave the
                    // table instead of staying as pending deleted rows.
                    _configurationDs.InstConfigDetailDataTable.AcceptChanges();
                    // The battery row is removed because a new type may not use the same battery
                    // settings. CheckForBatteryData below creates a fresh one for F6350.
                    _configurationDs.DeleteBatteryAmplitude(configRow.InstConfigId);
                    configRow.Sources = null;
                    configRow.TransientType = null;
                    configRow.Transient = false;
                }

                gdbgConfigDetails.EndUpdate();
                gdbgInstConfig.EndUpdate();

                //Configure Battery Amplitude Tab
                if (EnumHelper<EF6InstType>.Parse(newValue) == EF6InstType.F6350)
                {
                    CheckForBatteryData();
                    ShowHideBattery(true);
                }
                else
                {
                    ShowHideBattery(false);
                }
            }
        }

        /// <summary>
        /// This function will adjust the other columns that are based
        /// on the Enhanced Rating cell.
        /// </summary>
        /// <param name="rowIndex">Current Row Index</param>
        private void ChangeDataForEnhancedRating(int rowIndex)
        {
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
                // lock the grid so the next 3 operations will
                // only result in one full update of grid.
                gdbgInstConfig.BeginUpdate();
                gdbgConfigDetails.BeginUpdate();

                InstrumentConfigurationRow configRow = null;

                configRow = GetInstConfigDataRow(rowIndex);

                if (configRow != null)
                {
                    // Only for the F6300 type does an Enhanced Rating change also clear Sources
                    // and the transient columns. Every type loses its detail rows.
                    if (EnumHelper<EF6InstType>.Parse(configRow.InstrumentType) == EF6InstType.F6300)
                    {
                        configRow.Sources = string.Empty;
                        gdbgInstConfig[rowIndex, _colSources].Text = null;
                        gdbgInstConfig[rowIndex, _colTransient].Text = bool.FalseString;
                        gdbgInstConfig[rowIndex, _colTransientType].Text = null;
                    } 
                    
                    _configurationDs.DeleteDetails(configRow);
                    _configurationDs.InstConfigDetailDataTable.AcceptChanges();
                }

                gdbgConfigDetails.EndUpdate();
                gdbgInstConfig.EndUpdate();
            }
        }

        /// <summary>
        /// This function will adjust the other columns that are based
        /// on the Sources cell.
        /// </summary>
        /// <param name="rowIndex">Current Row Index</param>
        private void ChangeDataForSources(int rowIndex)
        {
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
                // lock the grid so the next 3 operations will
                // only result in one full update of grid.
                gdbgInstConfig.BeginUpdate();
                gdbgConfigDetails.BeginUpdate();

                //Transient, Transient Type Column
                gdbgInstConfig[rowIndex, _colTransient].Text = bool.FalseString;
                gdbgInstConfig[rowIndex, _colTransientType].Text = null;

                InstrumentConfigurationRow configRow = null;

                configRow = GetInstConfigDataRow(rowIndex);

                if (configRow != null)
                {
                    // The detail rows depend on the sources, so they are deleted and committed to
                    // be rebuilt later.
                    _configurationDs.DeleteDetails(configRow);
                    _configurationDs.InstConfigDetailDataTable.AcceptChanges();
                    configRow.TransientType = null;
                    configRow.Transient = false;
                }

                gdbgConfigDetails.EndUpdate();
                gdbgInstConfig.EndUpdate();
            }
        }

        /// <summary>
        /// This function will adjust the other columns that are based
        /// on the Transient cell.
        /// </summary>
        /// <param name="rowIndex">Current Row Index</param>
        private void ChangeDataForTransient(int rowIndex)
        {
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
                // lock the grid so the next 3 operations will
                // only result in one full update of grid.
                gdbgInstConfig.BeginUpdate();
                gdbgConfigDetails.BeginUpdate();

                //Transient Type Column
                gdbgInstConfig[rowIndex, _colTransientType].Text = null;

                InstrumentConfigurationRow configRow = null;

                configRow = GetInstConfigDataRow(rowIndex);

                if (configRow != null)
                {
                    configRow = GetInstConfigDataRow(rowIndex);
                    // Deleting and committing the details here forces them to be rebuilt for the
                    // new transient setting.
                    _configurationDs.DeleteDetails(configRow);
                    _configurationDs.InstConfigDetailDataTable.AcceptChanges();
                    configRow.TransientType = null;
                }

                gdbgConfigDetails.EndUpdate();
                gdbgInstConfig.EndUpdate();
            }
        }

        /// <summary>
        /// This function will adjust the other columns that are based
        /// on the Transient Type cell.
        /// </summary>
        /// <param name="rowIndex">Current Row Index</param>
        private void ChangeDataForTransientType(int rowIndex)
        {
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
                // lock the grid so the next 3 operations will
                // only result in one full update of grid.
                gdbgInstConfig.BeginUpdate();
                gdbgConfigDetails.BeginUpdate();

                InstrumentConfigurationRow configRow = null;

                // A Transient Type change leaves every grid column as it is and only drops the
                // detail rows.
                configRow = GetInstConfigDataRow(rowIndex);

                if (configRow != null)
                {
                    configRow = GetInstConfigDataRow(rowIndex);
                    _configurationDs.DeleteDetails(configRow);
                    _configurationDs.InstConfigDetailDataTable.AcceptChanges();
                }

                gdbgConfigDetails.EndUpdate();
                gdbgInstConfig.EndUpdate();
            }
        }

        /// <summary>
        /// This function will check to see if the row entries are
        /// complete enough to fill the details area
        /// </summary>
        /// <param name="rowIndex">Current Row Index</param>
        private void CheckIfDataComplete(int rowIndex)
        {
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
				// The row number column is filled in once Communication has a value.
				if (!(gdbgInstConfig[rowIndex, _colCommunication].Text.Equals(string.Empty)))
				{
					gdbgInstConfig[rowIndex, _colRowNumber].Text = rowIndex.ToString();
				}

				// Details are loaded only when Channel Type, Communication, F6 Type, Sources and
				// Transient are all non-empty.
				if (!(gdbgInstConfig[rowIndex, _colChannelType].Text.Equals(string.Empty)) &&
                    !(gdbgInstConfig[rowIndex, _colCommunication].Text.Equals(string.Empty)) &&
                    !(gdbgInstConfig[rowIndex, _colF6Type].Text.Equals(string.Empty)) &&
                    !(gdbgInstConfig[rowIndex, _colSources].Text.Equals(string.Empty)) &&
                    !(gdbgInstConfig[rowIndex, _colTransient].Text.Equals(string.Empty)))
                {
                    // Any sources value other than F6350_6LowI_6I loads the details at once. That
                    // one value needs the transient checks below.
                    if ((gdbgInstConfig[rowIndex, _colSources].Text != "F6350_6LowI_6I"))
                    {
                        gdbgInstConfig.CommitChanges();
                        CheckForConfigDetailsData();
                    }
                    else
                    {
                        if (!gdbgInstConfig[rowIndex, _colTransient].Text.Equals(string.Empty))
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any casing, which
                            // matches the bool strings written by the ChangeDataFor methods. Other
                            // text throws.
                            if (!Convert.ToBoolean(gdbgInstConfig[rowIndex, _colTransient].Text))
                            {
                                gdbgInstConfig.CommitChanges();
                                CheckForConfigDetailsData();
                            }
                            else
                            {
                                // With Transient true, details load only once Transient Type is
                                // chosen. For example, Transient "True" with an empty type shows
                                // nothing yet.
                                if (!(gdbgInstConfig[rowIndex, _colTransientType].Text.Equals(string.Empty)))
                                {
                                    gdbgInstConfig.CommitChanges();
                                    CheckForConfigDetailsData();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only an out-of-range index reaches this branch. Incomplete rows keep whatever
                // the details grid already shows.
                ClearDetailArea();
            }

        }

        private void CheckIfBatteryDataComplete(int rowIndex)
        {
            if ((rowIndex > 0) && (rowIndex <= gdbgInstConfig.Model.RowCount))
            {
				if (!(gdbgInstConfig[rowIndex, _colCommunication].Text.Equals(string.Empty)))
				{
					gdbgInstConfig[rowIndex, _colRowNumber].Text = rowIndex.ToString();
				}

				// Commits the row only when it is complete and its F6 Type text equals the name of
				// the F6350 enum value.
				if (!(gdbgInstConfig[rowIndex, _colChannelType].Text.Equals(string.Empty)) &&
                    !(gdbgInstConfig[rowIndex, _colCommunication].Text.Equals(string.Empty)) &&
                    !(gdbgInstConfig[rowIndex, _colF6Type].Text.Equals(string.Empty)) &&
                    (gdbgInstConfig[rowIndex, _colF6Type].Text == EnumHelper<EF6InstType>.GetName(EF6InstType.F6350)))
                {
                    // Commits pending edits so later battery lookups read the values from the
                    // dataset.
                    gdbgInstConfig.CommitChanges();
                }
            }
        }
        #endregion
    }
}
