/*
 * Holds one typed Configurations dataset and gives the rest of the program load, save, lookup and
 * edit operations on its instrument configuration, source detail, battery amplitude and stream
 * detail tables. Loading reads XML, turns a set EnhancedRating flag into an 'e' suffix on
 * InstrumentType and writes the file straight back. Detail and stream rows for a configuration are
 * built on demand: the Get methods return copies in a separate table, sorted by RowNumber, or
 * freshly built defaults when none are stored. The Save methods first seed those defaults into the
 * shared dataset and then overwrite the single row chosen by RowNumber. Default detail layouts are
 * chosen by InstrumentType, then Sources, and for the 6LowI_6I source by Transient and
 * TransientType, with each layout filling fixed slots by index. Rows edited by the update methods
 * are committed with AcceptChanges at once, so DataSet change tracking does not report them as
 * modified.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using MultiF63xxDataLib.DataSet;
using log4net;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Every public method reads or changes the single _Configurations dataset. Child rows in the
    /// detail, battery and stream tables are found by comparing their InstConfigId with that of an
    /// InstrumentConfigurationRow, so that id is the only link between a configuration and its
    /// child rows.
    /// </summary>
    public class ConfigurationDataSet
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced. ClearDataSet and LoadDataSet change
        /// its contents in place, so references handed out by ConfigurationsDs and the table
        /// properties keep pointing at the data this class works on.
        /// </summary>
        private Configurations _Configurations;

        /// <summary>
        /// Starts with an empty dataset and reads nothing until LoadDataSet is called, so lookups
        /// made before that return null, zero or freshly built defaults.
        /// </summary>
        public ConfigurationDataSet()
        {
            // Initialize the configurations dataset
            _Configurations = new Configurations();
        }

        /// <summary>
        /// Hands out the live dataset, not a copy: changes made through it go straight into what
        /// SaveDataSet writes. GetCopy is the way to get a snapshot that can be edited without side
        /// effects.
        /// </summary>
        public Configurations ConfigurationsDs
        {
            get
            {
                return this._Configurations;
            }
        }

        /// <summary>
        /// The live InstrumentConfiguration table of the shared dataset; its rows are the configRow
        /// arguments that the detail, battery and stream methods expect.
        /// </summary>
        public Configurations.InstrumentConfigurationDataTable InstrumentConfigurationDataTable
        {
            get
            {
                return _Configurations.InstrumentConfiguration;
            }
        }

        /// <summary>
        /// The live InstConfigDetail table. DeleteDetails commits its deletions through this
        /// property, whereas GetConfigDetails hands back a separate copied table instead of this
        /// one.
        /// </summary>
        public Configurations.InstConfigDetailDataTable InstConfigDetailDataTable
        {
            get
            {
                return _Configurations.InstConfigDetail;
            }
        }

        /// <summary>
        /// Saves the dataset to the specified file
        /// </summary>
        /// <param name="fileName">filename of the dataset to be saved</param>
        public void SaveDataSet(string fileName)
        {
            // An empty name skips the write without any error; fileName must not be null, because
            // its Length is read directly. WriteXml writes the rows of every table in the dataset
            // as XML without an inline schema, replacing any existing file at that path.
            if (fileName.Length > 0)
            {
                _Configurations.WriteXml(fileName);
            }
        }

        /// <summary>
        /// Loads the specified configuration file.  If the file doesn't exist, it will result
        /// in an empty dataset.
        /// </summary>
        /// <param name="fileName">filename of the dataset to be loaded</param>
        public void LoadDataSet(string fileName)
        {
            // Both tests must pass before anything is read: an empty name or a path with no file
            // leaves the dataset exactly as it was and raises no error. Nothing here clears the
            // dataset before reading, so ClearDataSet has to be called first when the current
            // contents should not remain.
            if (fileName.Length > 0 && File.Exists(fileName))
            {
                // ReadXml fills the typed tables from the file. The conversion on the next step
                // must come after it, because it only looks at rows that are already in the
                // InstrumentConfiguration table.
                _Configurations.ReadXml(fileName);
                UpdateInstrumentTypeFromEnhancedRating();  // Update InstrumentType from EnhRating
                // The file is rewritten on every successful load, even when no row needed
                // converting. Because converted rows have EnhancedRating cleared before the write,
                // loading the same file a second time finds nothing left to convert.
                SaveDataSet(fileName); // Save the changed dataset to the file just read
            }
        }

        /// <summary>
        /// Updates the InstrumentType by appending 'e' and resets EnhancedRating.
        /// This ensures consistency between EnhancedRating and InstrumentType.
        /// </summary>
        private void UpdateInstrumentTypeFromEnhancedRating()
        {
            // Visits every InstrumentConfiguration row and changes only rows flagged as enhanced.
            // Example: InstrumentType "F6350" with EnhancedRating true becomes "F6350e" with
            // EnhancedRating false. A row whose InstrumentType already contains 'e' is left as it
            // is, so its EnhancedRating stays true.
            foreach (var oInst in _Configurations.InstrumentConfiguration)
            {
                // The test is case-sensitive and looks for a lowercase 'e' anywhere in the string,
                // not only at its end. The suffixed string is what InitializeDetailConfiguration
                // later hands to EnumHelper<EF6InstType>.Parse when it picks between the standard
                // and the enhanced layouts.
                if (oInst.EnhancedRating && !oInst.InstrumentType.Contains('e'))
                {
                    oInst.InstrumentType = oInst.InstrumentType + "e"; // Append 'e' for enhanced
                    // Clearing the flag is what keeps the suffix from being added again on the
                    // next load of the saved file.
                    oInst.EnhancedRating = false; // Reset EnhancedRating
                }
            }
        }

        /// <summary>
        /// Returns the current Configuration dataset
        /// </summary>
        /// <returns></returns>
        public System.Data.DataSet GetCopy()
        {
            // DataSet.Copy duplicates both the schema and the rows, so edits to the returned set
            // never reach _Configurations or the saved file. The return type has to be written as
            // System.Data.DataSet because, inside namespace MultiF63xxDataLib, the bare name
            // DataSet resolves to the MultiF63xxDataLib.DataSet namespace.
            return _Configurations.Copy();
        }

        /// <summary>
        /// Stores one edited detail row for a configuration. The two steps must run in this order:
        /// the update only edits rows it can find by InstConfigId and rowNumber, so without the
        /// seeding step the first save for a configuration would match nothing and be dropped with
        /// no error. rowNumber is 1-based, matching the RowNumber values that InitializeDefaultRows
        /// assigns.
        /// </summary>
        public void SaveConfigurationDetailRows(
									  Configurations.InstrumentConfigurationRow configRow,
									  int rowNumber,
									  String range,
									  bool onOff,
									  String srcName,
                                      String RangeSource,
                                      String sSVId,
                                      String sSVSrc,
                                      String sStreamRowNumber)
        {
            // Seeds the whole default layout only when the configuration has no detail rows yet;
            // later calls find the stored rows and add nothing.
            InsertInitialDetailConfigurations(configRow);
            // A rowNumber outside the seeded range, for example 13 when 12 rows were seeded,
            // matches no row, so nothing is stored and no error is raised.
            UpdateConfigurationDetails(configRow, rowNumber, range, onOff, srcName, RangeSource, sSVId, sSVSrc, sStreamRowNumber);
        }

        /// <summary>
        /// Copies a full default layout for configRow into the shared InstConfigDetail table the
        /// first time that configuration is saved. The rows built by InitializeDetailConfiguration
        /// belong to their own standalone table, and a DataRow can belong to only one table, so
        /// each one is rebuilt with NewInstConfigDetailRow and copied column by column.
        /// </summary>
        private void InsertInitialDetailConfigurations(Configurations.InstrumentConfigurationRow configRow)
        {
            // A count of zero is the only trigger. A configuration that already has even one
            // detail row gets no more defaults, so a partial set of rows is never topped up here.
            if (GetExistingDetailConfiguration(configRow).Count == 0)
            {
                // The layout depends on InstrumentType, Sources, Transient and TransientType as
                // they are at the first save; changing those later does not rebuild rows that are
                // already stored.
                Configurations.InstConfigDetailDataTable instConfigDetails = InitializeDetailConfiguration(configRow);
                Configurations.InstConfigDetailRow detail = null;
                foreach (Configurations.InstConfigDetailRow row in instConfigDetails)
                {
                    // The row comes from the shared table's own factory, so it has that table's
                    // columns and can legally be added to it.
                    detail = _Configurations.InstConfigDetail.NewInstConfigDetailRow();
                    detail.InstConfigId = row.InstConfigId;
                    detail.RowNumber = row.RowNumber;
                    detail.SourceName = row.SourceName;
                    detail.SrcRange = row.SrcRange;
                    detail.SrcOnOff = row.SrcOnOff;
                    detail.RangeSource = row.RangeSource;
                    detail.SVId = row.SVId;
                    detail.SVSrc = row.SVSrc;
                    // Every column the layout methods set is copied here. A column added to the
                    // layouts would also have to be copied here, or its value would be lost when
                    // the defaults are seeded.
                    detail.StreamRowNumberStr = row.StreamRowNumberStr;
                    // The seeded rows keep the Added state; only the one row touched by
                    // UpdateConfigurationDetails is committed straight away.
                    _Configurations.InstConfigDetail.AddInstConfigDetailRow(detail);
                }
            }
        }

        /// <summary>
        /// Overwrites the source columns of each shared detail row whose InstConfigId and RowNumber
        /// both match. Normally that is one row, but duplicate rows would all receive the same
        /// values. A missing row is not created here, which is why SaveConfigurationDetailRows
        /// seeds first.
        /// </summary>
        private void UpdateConfigurationDetails(Configurations.InstrumentConfigurationRow configRow,
																int rowNumber,
																String range, 
																bool onOff, 
																String sourceName,
                                                                String rangeSource,
                                                                String sSVId,
                                                                String sSVSrc,
                                                                String sStreamRowNumber)
        {
	        // The filter runs over the live table, and changing column values does not change
	        // which rows the table holds, so editing inside this foreach is fine. InstConfigId and
	        // RowNumber are not written, which keeps the row in its slot.
	        foreach (Configurations.InstConfigDetailRow row in 
					_Configurations.InstConfigDetail.Where(row => 																
															   row.InstConfigId == configRow.InstConfigId 
															&& row.RowNumber == rowNumber))
	        {
                // BeginEdit keeps the new values as a proposed version until the AcceptChanges
                // below ends the edit.
                row.BeginEdit();
                row.SrcRange = range;
                row.SrcOnOff = onOff;
                row.SourceName = sourceName;
                row.RangeSource = rangeSource;
                row.SVId = sSVId;
                row.SVSrc = sSVSrc;
                row.StreamRowNumberStr = sStreamRowNumber;

		        // AcceptChanges ends the edit and marks the row Unchanged, so DataSet change
		        // tracking will not list it as modified; the new values are kept in the row and
		        // are written by the next SaveDataSet.
		        row.AcceptChanges();
	        }
        }

        /// <summary>
        /// Removes every detail row of one configuration from the shared table. The final
        /// AcceptChanges applies to the whole table, so it also commits any pending Added or
        /// Modified state of detail rows that belong to other configurations.
        /// </summary>
        public void DeleteDetails(Configurations.InstrumentConfigurationRow configRow)
        {
            // Deletes every detail row of this configuration, visiting them in RowNumber order.
            foreach (Configurations.InstConfigDetailRow detail in _Configurations.InstConfigDetail.Where(detail => detail.InstConfigId == configRow.InstConfigId).OrderBy(detail => detail.RowNumber))
            {
                // Delete on a row that has never been committed removes it from the table at once;
                // on a committed row it only marks it Deleted until the AcceptChanges below.
                detail.Delete();
            }
            // AcceptChanges removes the deleted rows from the table, so later filters on
            // InstConfigId do not read a deleted row.
            InstConfigDetailDataTable.AcceptChanges();
        }

        /// <summary>
        /// Clears the dataset.
        /// </summary>
        public void ClearDataSet()
        {
            // DataSet.Clear removes the rows of every table but keeps the schema and the same
            // dataset object, so ConfigurationsDs and the table properties still refer to the now
            // empty tables.
            _Configurations.Clear();
        }

        /// <summary>
        /// Linear scan for the first live InstrumentConfiguration row with the given id. It returns
        /// null when nothing matches, so callers must check the result before passing it to the
        /// detail, battery or stream methods.
        /// </summary>
        public Configurations.InstrumentConfigurationRow GetInstrumentRow(int id)
        {
            Configurations.InstrumentConfigurationRow requestedRow = null;

            foreach (Configurations.InstrumentConfigurationRow row in _Configurations.InstrumentConfiguration)
            {
                // RowState is tested before InstConfigId for a reason: reading a column of a
                // Deleted row throws, and && stops at the first false test, so deleted rows are
                // skipped without their id being read.
                if (row.RowState != DataRowState.Deleted  &&
                    row.RowState != DataRowState.Detached &&
                    row.InstConfigId == id)
                {
                    requestedRow = row;
                    // Stops at the first match, so if two live rows ever shared an id, the one
                    // earlier in table order would be returned.
                    break;
                }
            }
            return requestedRow;
        }

        /// <summary>
        /// Returns the stored detail rows for configRow, or a default layout when none are stored
        /// yet. The result is a separate table in both cases: editing its rows does not change the
        /// shared dataset, so edits have to be sent back through SaveConfigurationDetailRows.
        /// </summary>
        public Configurations.InstConfigDetailDataTable GetConfigDetails(Configurations.InstrumentConfigurationRow configRow)
        {
            // A null configRow gets this empty table back rather than null.
            Configurations.InstConfigDetailDataTable configs = new Configurations.InstConfigDetailDataTable();

            if (configRow != null)
            {
                // Stored rows come back in RowNumber order, in a table of their own.
                configs = GetExistingDetailConfiguration(configRow);

                if (configs.Count == 0)
                {
                    // Defaults are built but not stored here; only SaveConfigurationDetailRows
                    // puts them into the shared table. This result is null when InstrumentType
                    // parses to none of the four types InitializeDetailConfiguration handles.
                    configs = InitializeDetailConfiguration(configRow);
                }
            }
            return configs;
        }

        /// <summary>
        /// Returns the existing rows in the database. The number of rows in a configuration
        /// may be different. E.g one configuration may have only 3 instruments configured and
        /// another may have all 6 configured
        /// </summary>
        /// <param name="configRow"></param>
        /// <returns></returns>
        private Configurations.InstConfigDetailDataTable GetExistingDetailConfiguration(
														Configurations.InstrumentConfigurationRow configRow)
        {
	        // A new standalone table; ImportRow copies each matching row's values and RowState
	        // into it, so the caller gets copies and never the shared rows.
	        Configurations.InstConfigDetailDataTable configs = new Configurations.InstConfigDetailDataTable();
	        // Sorting by RowNumber puts row 1 first even when rows reached the shared table out of
	        // order, which matters because callers use the result by position.
	        foreach (Configurations.InstConfigDetailRow detail in 
				_Configurations.InstConfigDetail.Where(detail => 
					   detail.InstConfigId == configRow.InstConfigId).OrderBy(detail => detail.RowNumber))
	        {
		        configs.ImportRow(detail);
	        }

	        // An empty table, not null, when the configuration has no detail rows;
	        // GetConfigDetails and InsertInitialDetailConfigurations test its Count for that case.
	        return configs;
        }

        /// <summary>
        /// Initializes the rows of the Configuration detail database table
        /// There are many configuration codes. Each one has a different list of
        /// sources and stream ids, so this routine builds the correct table for
        /// the edit dialog.
        /// </summary>
        /// <param name="instConfigRow"></param>
        /// <returns></returns>
        private Configurations.InstConfigDetailDataTable InitializeDetailConfiguration(
														Configurations.InstrumentConfigurationRow instConfigRow)
        {
	        // Stays null when the parsed type is none of F6350, F6350e, F6300 or F6300e, and that
	        // null is what the caller then receives.
	        Configurations.InstConfigDetailDataTable configs = null;
	        // InstrumentType is stored as text; a value carrying the 'e' suffix added at load time
	        // selects one of the enhanced branches below.
	        EF6InstType InstType = EnumHelper<EF6InstType>.Parse(instConfigRow.InstrumentType);

	        // Build the detail configuration codes
	        if (InstType == EF6InstType.F6350)
	        {
		        // Standard F6350 layouts; SetF6350Configurations picks one by the configuration's
		        // Sources.
		        configs = SetF6350Configurations(instConfigRow);
	        }
	        else if (InstType == EF6InstType.F6350e)	// Enhanced configuration
	        {
		        // Enhanced F6350 layouts keep the voltage ranges of the standard ones and change
		        // the current and transient ranges, for example I_8Pt75 in place of I_7Pt5 and
		        // T_17Pt5 in place of T_15.
		        configs = SetF6350EnhancedConfigurations(instConfigRow);
	        }
            else if (InstType == EF6InstType.F6300)
	        {
		        // The standard F6300 branch builds MAX_F6300_DETAIL_ROWS rows, a different count
		        // from the other three branches, which all use MAX_DETAIL_ROWS.
		        configs = SetF6300Configurations(instConfigRow);
	        }
	        else if (InstType == EF6InstType.F6300e)	// Enhanced configuration
	        {
		        // The enhanced F6300 branch uses MAX_DETAIL_ROWS like the F6350 branches, not the
		        // standard F6300 row count.
		        configs = SetF6300EnhancedConfigurations(instConfigRow);
	        }

	        return configs;
        }

        /// <summary>
        /// Builds the standard F6350 default table in two steps: InitializeDefaultRows creates
        /// numbered rows that carry only InstConfigId and RowNumber, then one Configure method
        /// fills source names and ranges by index. The Configure methods write indexes 0 through
        /// 11, so MAX_DETAIL_ROWS must be at least 12 for them to run.
        /// </summary>
        private Configurations.InstConfigDetailDataTable SetF6350Configurations(
														Configurations.InstrumentConfigurationRow instConfigRow)
        {
	        Configurations.InstConfigDetailDataTable configs = null;
	        // Sources is stored as text and parsed into EF6350Src; from here on only the enum
	        // value decides the layout.
	        EF6350Src source = EnumHelper<EF6350Src>.Parse(instConfigRow.Sources);

	        // Create the 12 rows needed manually
	        configs = InitializeDefaultRows(Constants.MAX_DETAIL_ROWS, instConfigRow);

	        // Each case fills the same pre-built table in place, and that table object is what the
	        // method returns.
	        switch (source)
	        {
		        // 3V and 3I sources, Default Transient = No
		        case EF6350Src.F6350_3V_3I:
			        ConfigureF6350_3V_3I(instConfigRow, configs);
			        break;
		        // 2V and 4I sources
		        case EF6350Src.F6350_2V_4I:
			        // Fills VA and VB, the rows numbered 7-9 and row 12; rows 3-6 and 10-11 are
			        // left as empty slots.
			        ConfigureF6350_2V_4I(instConfigRow, configs);
			        break;
		        // 3V and 6I sources
		        case EF6350Src.F6350_3V_6I:
			        // Three voltages plus six currents or transients in rows 7-12; rows 4-6 are
			        // empty slots.
			        ConfigureF6350_3V_6I(instConfigRow, configs);
			        break;

		        // 4V and 3I sources
		        case EF6350Src.F6350_4V_3I:
			        // Three voltages in rows 1-3, a fourth voltage VT in row 6, and three currents
			        // or transients in rows 7-9.
			        ConfigureF6350_4V_3I(instConfigRow, configs);
			        break;

		        // 6V and 6I sources
		        case EF6350Src.F6350_6V_6I:
			        // The one voltage layout with all twelve rows in use.
			        ConfigureF6350_6V_6I(instConfigRow, configs);
			        break;

		        // 3V and 3LoI sources
		        case EF6350Src.F6350_3V_3LowI:
			        // Three voltages followed by the low-range currents in rows 4-6; rows 7-12 are
			        // empty slots.
			        ConfigureF6350_3V_3LowI(instConfigRow, configs);
			        break;

		        // 6LoI and 6I sources
		        case EF6350Src.F6350_6LowI_6I:
			        // Configure the 6 currents and 6 low currents
			        if (!instConfigRow.Transient) // Transient = No
			        {
				        // With Transient false, all twelve rows first get the plain current
				        // layout, with no transient rows.
				        ConfigureF6350_6LowI_6INoTransient(instConfigRow, configs);
			        }
			        // Transient = Yes, check the type of high transient
			        if (instConfigRow.TransientType != null && instConfigRow.TransientType.Length > 0)
			        {
				        // This switch does not depend on the Transient test above: a non-empty
				        // TransientType replaces all twelve rows even when Transient is false,
				        // because each transient layout writes every row. With Transient true and
				        // a null or empty TransientType, no layout runs at all and the rows keep
				        // only InstConfigId and RowNumber.
				        switch (EnumHelper<ETransientType>.Parse(instConfigRow.TransientType))
				        {
					        case ETransientType.Type_Low:
						        // Low: rows 1-6 become TA, TB, TC, TR, TS, TT on T_0Pt75, while
						        // rows 7-12 stay I1 to I6 on I_7Pt5.
						        ConfigureF6350_6LowI_6ILowTransient(instConfigRow, configs);
						        break;
					        case ETransientType.Type_High:
						        // High: rows 1-6 stay IA, IB, IC, IR, IS, IT on I_0Pt5, while rows
						        // 7-12 become T1 to T6 on T_15.
						        ConfigureF6350_6LowI_6IHighTransient(instConfigRow, configs);
						        break;
					        case ETransientType.Type_Both:
						        // Both: all twelve rows are transients, the low set on T_0Pt75 and
						        // T1 to T6 on T_15.
						        ConfigureF6350_6LowI_6IBothTransient(instConfigRow, configs);
						        break;
					        default:
						        // Any other parsed value keeps whatever the Transient test wrote,
						        // or bare rows if that test wrote nothing.
						        break;
				        }
			        }
			        break;

		        // 3V_1_450VA source, Default Transient = No
		        case EF6350Src.F6350_3V_1_450VA:
			        // Only row 7 gets a current or transient, on the 5C range sources, which no
			        // other standard F6350 layout uses.
			        ConfigureF6350_3V_1_450VA(instConfigRow, configs);
			        break;

		        default:
			        // An unlisted source leaves all rows with only InstConfigId and RowNumber set.
			        break;
	        }
	        return configs;
        }

        /// <summary>
        /// Enhanced counterpart of SetF6350Configurations, with the same row count and the same
        /// selection logic, including the Transient and TransientType handling for 6LowI_6I; it
        /// differs only in the Configure methods it calls.
        /// </summary>
        private Configurations.InstConfigDetailDataTable SetF6350EnhancedConfigurations(
														Configurations.InstrumentConfigurationRow instConfigRow)
        {
	        Configurations.InstConfigDetailDataTable configs = null;
	        EF6350Src source = EnumHelper<EF6350Src>.Parse(instConfigRow.Sources);

	        // Create the 12 rows needed manually
	        configs = InitializeDefaultRows(Constants.MAX_DETAIL_ROWS, instConfigRow);

	        switch (source)
	        {
		        // 3V and 3I sources, Default Transient = No
		        case EF6350Src.F6350_3V_3I:
			        // Same slots as the standard 3V_3I layout, with the enhanced ranges on rows
			        // 7-9.
			        ConfigureF6350_3V_3I_Enh(instConfigRow, configs);
			        break;
		        // 2V and 4I sources
		        case EF6350Src.F6350_2V_4I:
			        // Same slots as the standard 2V_4I layout, with the enhanced current and
			        // transient ranges.
			        ConfigureF6350_2V_4I_Enh(instConfigRow, configs);
			        break;
		        // 3V and 6I sources
		        case EF6350Src.F6350_3V_6I:
			        // Same slots as the standard 3V_6I layout, with the enhanced ranges on rows
			        // 7-12.
			        ConfigureF6350_3V_6I_Enh(instConfigRow, configs);
			        break;

		        // 4V and 3I sources
		        case EF6350Src.F6350_4V_3I:
			        // Same slots as the standard 4V_3I layout; only the current and transient
			        // ranges change.
			        ConfigureF6350_4V_3I_Enh(instConfigRow, configs);
			        break;

		        // 6V and 6I sources
		        case EF6350Src.F6350_6V_6I:
			        // Same slots as the standard 6V_6I layout; only rows 7-12 change range.
			        ConfigureF6350_6V_6I_Enh(instConfigRow, configs);
			        break;

		        // 3V and 3LoI sources
		        case EF6350Src.F6350_3V_3LowI:
			        // The enhanced table calls the standard 3V_3LowI method, so these rows get the
			        // same I_0Pt5 and T_0Pt75 ranges and the same 2C range sources as on a
			        // standard F6350.
			        ConfigureF6350_3V_3LowI(instConfigRow, configs);
			        break;

		        // 6LoI and 6I sources
		        case EF6350Src.F6350_6LowI_6I:
			        // Configure the 6 currents and 6 low currents
			        if (!instConfigRow.Transient) // Transient = No
			        {
				        // Enhanced plain-current layout: the low-range rows 1-6 are unchanged and
				        // rows 7-12 move to I_8Pt75.
				        ConfigureF6350_6LowI_6INoTransient_Enh(instConfigRow, configs);
			        }
			        // Transient = Yes, check the type of high transient
			        if (instConfigRow.TransientType != null && instConfigRow.TransientType.Length > 0)
			        {
				        // Follows the same rules as the standard table: a non-empty TransientType
				        // overwrites all twelve rows whatever Transient says, and Transient true
				        // with an empty TransientType leaves the rows bare.
				        switch (EnumHelper<ETransientType>.Parse(instConfigRow.TransientType))
				        {
					        case ETransientType.Type_Low:
						        // Low: TA to TT on T_0Pt75 in rows 1-6 and I1 to I6 on I_8Pt75 in
						        // rows 7-12.
						        ConfigureF6350_6LowI_6ILowTransient_Enh(instConfigRow, configs);
						        break;
					        case ETransientType.Type_High:
						        // High: IA to IT on I_0Pt5 in rows 1-6 and T1 to T6 on T_17Pt5 in
						        // rows 7-12.
						        ConfigureF6350_6LowI_6IHighTransient_Enh(instConfigRow, configs);
						        break;
					        case ETransientType.Type_Both:
						        // Both: TA to TT on T_0Pt75 and T1 to T6 on T_17Pt5.
						        ConfigureF6350_6LowI_6IBothTransient_Enh(instConfigRow, configs);
						        break;
					        default:
						        break;
				        }
			        }
			        break;

		        // 3V_1_450VA source, Default Transient = No
		        case EF6350Src.F6350_3V_1_450VA:
			        // A single current or transient in row 7, on the 5C range sources with the
			        // enhanced ranges.
			        ConfigureF6350_3V_1_450VA_Enh(instConfigRow, configs);
			        break;

		        default:
			        break;
	        }
	        return configs;
        }

        /// <summary>
        /// Fills the 3V_3I layout by position into a table from InitializeDefaultRows. It writes
        /// only source columns, so it depends on InitializeDefaultRows having already set
        /// InstConfigId and RowNumber, with index i holding RowNumber i+1. Empty slots get an empty
        /// SourceName and SrcOnOff true, while their RangeSource and SrcRange stay as the row was
        /// created.
        /// </summary>
        private void ConfigureF6350_3V_3I(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_3I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3 are the same
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_3C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        // Rows 4-6 are empty slots in this layout. They still exist so that every F6350
	        // configuration has the same twelve RowNumbers, and an empty SourceName is what marks
	        // them as unused.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-9 are the same
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_3C_15 and T_15; Transient false gives
	        // I1, F6350_I_3C_7Pt5 and I_7Pt5. All three ternaries on a row test the same flag, so
	        // the name and both ranges always agree with each other.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[6].SrcOnOff = true;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[7].SrcOnOff = true;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        // Rows 10-12 are empty slots, like rows 4-6.
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Fills the 2V_4I layout. Unlike the 3V_3I method, it also writes InstConfigId and
        /// RowNumber on every row; the values equal what InitializeDefaultRows already set, so the
        /// result is the same either way.
        /// </summary>
        private void ConfigureF6350_2V_4I(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 2V_4I
	        // 1. VA
	        // 2. VB
	        // 3. 
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10.
	        // 11.
	        // 12. I6 or T6

	        // Voltages rows 1-2 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        // RowNumber is always index + 1 in these layouts; changing one of these numbers would
	        // move the slot away from the row that SaveConfigurationDetailRows targets by
	        // RowNumber.
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        // Row 3, which holds VC in the three-voltage layouts, is an empty slot here.
	        detailTable[2].SourceName = string.Empty;
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-9
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        // Rows 7 and 8 use the 3C range sources, the same as in the 3V_3I layout.
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[6].SrcOnOff = true;
	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        // Row 9 switches to the 2C range sources while rows 7 and 8 keep 3C; SrcRange is the
	        // same T_15 or I_7Pt5 for all three rows.
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        // Rows 10 and 11 stay empty, so the fourth current of this layout is not placed next
	        // to the third.
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        // Row 12 holds the fourth current or transient, named I6 or T6, on the same 2C range
	        // sources as row 9.
	        detailTable[11].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Same three voltages as 3V_3I on F6350_V_3C_75, but it fills all six current or transient
        /// rows 7-12, and those rows use the 2C range sources where 3V_3I uses 3C.
        /// </summary>
        private void ConfigureF6350_3V_6I(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_6I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10. I4 or T4
	        // 11. I5 or T5
	        // 12. I6 or T6

	        // Voltages rows 1-3 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_3C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Rows 4-6 are empty slots, as in the other three-voltage layouts.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-12 are the same
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_2C_15 and T_15; false gives I1,
	        // F6350_I_2C_7Pt5 and I_7Pt5. Rows 8-12 repeat this with the next source number.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[6].SrcOnOff = true;
	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[9].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[9].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[10].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[10].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Adds a fourth voltage, VT, to the three phase voltages. VA and VB use F6350_V_3C_75
        /// while VC and VT use F6350_V_2C_75, although all four share SrcRange V_75.
        /// </summary>
        private void ConfigureF6350_4V_3I(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 4V_3I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. VT
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        // VC uses the 2C voltage range source here, unlike the 3V_3I and 3V_6I layouts, where
	        // VC is on 3C.
	        detailTable[2].RangeSource = "F6350_V_2C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Rows 4 and 5 stay empty between VC and VT.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        // VT sits in row 6, the last of the voltage slots, not directly after VC.
	        detailTable[5].SourceName = "VT";
	        detailTable[5].RangeSource = "F6350_V_2C_75";
	        detailTable[5].SrcRange = "V_75";
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-9 are the same
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // The three currents or transients use the 3C range sources, the same as in the 3V_3I
	        // layout.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_3C_15" : "F6350_I_3C_7Pt5";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        // Rows 10-12 are empty slots.
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// All twelve rows are in use: six voltages in rows 1-6 and six currents or transients in
        /// rows 7-12, every one of them on the 2C range sources.
        /// </summary>
        private void ConfigureF6350_6V_6I(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6V_6I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4. VR
	        // 5. VS
	        // 6. VT
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10. I4 or T4
	        // 11. I5 or T5
	        // 12. I6 or T6

	        // Voltages rows 1-6 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_2C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_2C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_2C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // VR, VS and VT fill rows 4-6, which the other voltage layouts leave empty or use only
	        // partly.
	        detailTable[3].SourceName = "VR"; // VR
	        detailTable[3].RangeSource = "F6350_V_2C_75";
	        detailTable[3].SrcRange = "V_75";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "VS"; // VS
	        detailTable[4].RangeSource = "F6350_V_2C_75";
	        detailTable[4].SrcRange = "V_75";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "VT"; // VT
	        detailTable[5].RangeSource = "F6350_V_2C_75";
	        detailTable[5].SrcRange = "V_75";
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-12 are the same
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_2C_15 and T_15; false gives I1,
	        // F6350_I_2C_7Pt5 and I_7Pt5, and rows 8-12 follow with sources 2 to 6.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[9].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[9].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[10].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[10].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6350_T_2C_15" : "F6350_I_2C_7Pt5";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Puts the low-range currents or transients in rows 4-6, named IR, IS, IT or TR, TS, TT,
        /// directly after the three voltages, and leaves rows 7-12 empty. Unlike the other
        /// three-voltage layouts, the voltages here use F6350_V_2C_75.
        /// </summary>
        private void ConfigureF6350_3V_3LowI(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_3LowCurrent
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4. IR or TR default
	        // 5. IS or TS default
	        // 6. IT or TT default
	        // 7. 
	        // 8.
	        // 9.
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_2C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_2C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_2C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Worked case: Transient true gives TR, F6350_T_2C_0Pt75 and T_0Pt75; false gives IR,
	        // F6350_I_2C_0Pt5 and I_0Pt5. The low ranges differ between the two modes, while the
	        // higher-range layouts use T_15 and I_7Pt5.
	        detailTable[3].SourceName = instConfigRow.Transient ? "TR" : "IR"; // TR:IR
	        detailTable[3].RangeSource = instConfigRow.Transient ? "F6350_T_2C_0Pt75" : "F6350_I_2C_0Pt5";
	        detailTable[3].SrcRange = instConfigRow.Transient ? "T_0Pt75" : "I_0Pt5";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = instConfigRow.Transient ? "TS" : "IS"; // TS:IS
	        detailTable[4].RangeSource = instConfigRow.Transient ? "F6350_T_2C_0Pt75" : "F6350_I_2C_0Pt5";
	        detailTable[4].SrcRange = instConfigRow.Transient ? "T_0Pt75" : "I_0Pt5";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = instConfigRow.Transient ? "TT" : "IT"; // TT:IT
	        detailTable[5].RangeSource = instConfigRow.Transient ? "F6350_T_2C_0Pt75" : "F6350_I_2C_0Pt5";
	        detailTable[5].SrcRange = instConfigRow.Transient ? "T_0Pt75" : "I_0Pt5";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        // Rows 7-12 are empty slots in this layout, where other layouts put their higher-range
	        // currents.
	        detailTable[6].SourceName = string.Empty;
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = string.Empty;
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = string.Empty;
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Plain-current layout for the 6LowI_6I source, with no voltages. No row here depends on
        /// Transient: rows 1-6 are IA, IB, IC, IR, IS, IT on I_0Pt5 and rows 7-12 are I1 to I6 on
        /// I_7Pt5. A layout chosen by TransientType can overwrite every row afterwards.
        /// </summary>
        private void ConfigureF6350_6LowI_6INoTransient(Configurations.InstrumentConfigurationRow instConfigRow,
													        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. IA
	        // 2. IB
	        // 3. IC
	        // 4. IR
	        // 5. IS
	        // 6. IT
	        // 7. I1
	        // 8. I2
	        // 9. I3
	        // 10. I4
	        // 11. I5
	        // 12. I6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "IA"; // IA
	        // Rows 1-6 all share F6350_I_2C_0Pt5 and I_0Pt5, the same low range as rows 4-6 of the
	        // 3V_3LowI layout.
	        detailTable[0].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[0].SrcRange = "I_0Pt5";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "IB"; // IB
	        detailTable[1].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[1].SrcRange = "I_0Pt5";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "IC"; // IC
	        detailTable[2].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[2].SrcRange = "I_0Pt5";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "IR";
	        detailTable[3].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[3].SrcRange = "I_0Pt5";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "IS";
	        detailTable[4].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[4].SrcRange = "I_0Pt5";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "IT";
	        detailTable[5].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[5].SrcRange = "I_0Pt5";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "I1"; // I1
	        // Rows 7-12 share F6350_I_2C_7Pt5 and I_7Pt5.
	        detailTable[6].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[6].SrcRange = "I_7Pt5";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "I2"; // I2
	        detailTable[7].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[7].SrcRange = "I_7Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "I3"; // I3
	        detailTable[8].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[8].SrcRange = "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "I4"; // I4
	        detailTable[9].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[9].SrcRange = "I_7Pt5";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "I5"; // I5
	        detailTable[10].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[10].SrcRange = "I_7Pt5";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "I6"; // I6
	        detailTable[11].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[11].SrcRange = "I_7Pt5"; 
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Low-transient layout: rows 1-6 become transients TA, TB, TC, TR, TS, TT on T_0Pt75, and
        /// rows 7-12 stay plain currents I1 to I6 on I_7Pt5. It writes all twelve rows, so it fully
        /// replaces any earlier layout in the table.
        /// </summary>
        private void ConfigureF6350_6LowI_6ILowTransient(Configurations.InstrumentConfigurationRow instConfigRow,
												        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. TA
	        // 2. TB
	        // 3. TC
	        // 4. TR
	        // 5. TS
	        // 6. TT
	        // 7. I1
	        // 8. I2
	        // 9. I3
	        // 10. I4
	        // 11. I5
	        // 12. I6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "TA"; // TA
	        // The low-range transients use F6350_T_2C_0Pt75 and T_0Pt75, the same pair that
	        // 3V_3LowI uses when Transient is set.
	        detailTable[0].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[0].SrcRange = "T_0Pt75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "TB"; // TB
	        detailTable[1].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[1].SrcRange = "T_0Pt75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "TC"; // TC
	        detailTable[2].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[2].SrcRange = "T_0Pt75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "TR";
	        detailTable[3].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[3].SrcRange = "T_0Pt75";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "TS";
	        detailTable[4].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[4].SrcRange = "T_0Pt75";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "TT";
	        detailTable[5].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[5].SrcRange = "T_0Pt75";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "I1"; // I1
	        // Rows 7-12 are identical to those written by the plain-current layout.
	        detailTable[6].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[6].SrcRange = "I_7Pt5";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "I2"; // I2
	        detailTable[7].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[7].SrcRange = "I_7Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "I3"; // I3
	        detailTable[8].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[8].SrcRange = "I_7Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "I4"; // I4
	        detailTable[9].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[9].SrcRange = "I_7Pt5";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "I5"; // I5
	        detailTable[10].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[10].SrcRange = "I_7Pt5";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "I6"; // I6
	        detailTable[11].RangeSource = "F6350_I_2C_7Pt5";
	        detailTable[11].SrcRange = "I_7Pt5"; 
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// High-transient layout, the reverse of the low one: rows 1-6 stay plain low-range
        /// currents on I_0Pt5, and rows 7-12 become transients T1 to T6 on T_15. It writes all
        /// twelve rows.
        /// </summary>
        private void ConfigureF6350_6LowI_6IHighTransient(Configurations.InstrumentConfigurationRow instConfigRow,
												        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. IA
	        // 2. IB
	        // 3. IC
	        // 4. IR
	        // 5. IS
	        // 6. IT
	        // 7. T1
	        // 8. T2
	        // 9. T3
	        // 10. T4
	        // 11. T5
	        // 12. T6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "IA"; // IA
	        // Rows 1-6 are identical to those written by the plain-current layout.
	        detailTable[0].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[0].SrcRange = "I_0Pt5";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "IB"; // IB
	        detailTable[1].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[1].SrcRange = "I_0Pt5";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "IC"; // IC
	        detailTable[2].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[2].SrcRange = "I_0Pt5";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "IR";
	        detailTable[3].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[3].SrcRange = "I_0Pt5";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "IS";
	        detailTable[4].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[4].SrcRange = "I_0Pt5";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "IT";
	        detailTable[5].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[5].SrcRange = "I_0Pt5";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "T1"; // T1
	        // Rows 7-12 use F6350_T_2C_15 and T_15, the same transient range that the 3V_6I and
	        // 6V_6I layouts use when Transient is set.
	        detailTable[6].RangeSource = "F6350_T_2C_15";
	        detailTable[6].SrcRange = "T_15";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "T2"; // T2
	        detailTable[7].RangeSource = "F6350_T_2C_15";
	        detailTable[7].SrcRange = "T_15";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "T3"; // T3
	        detailTable[8].RangeSource = "F6350_T_2C_15";
	        detailTable[8].SrcRange = "T_15";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "T4"; // T4
	        detailTable[9].RangeSource = "F6350_T_2C_15";
	        detailTable[9].SrcRange = "T_15";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "T5"; // T5
	        detailTable[10].RangeSource = "F6350_T_2C_15";
	        detailTable[10].SrcRange = "T_15";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "T6"; // T6
	        detailTable[11].RangeSource = "F6350_T_2C_15";
	        detailTable[11].SrcRange = "T_15"; 
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Both-transient layout: every row is a transient, TA to TT on T_0Pt75 in rows 1-6 and T1
        /// to T6 on T_15 in rows 7-12, combining the transient halves of the low and high layouts.
        /// </summary>
        private void ConfigureF6350_6LowI_6IBothTransient(Configurations.InstrumentConfigurationRow instConfigRow,
												        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. TA
	        // 2. TB
	        // 3. TC
	        // 4. TR
	        // 5. TS
	        // 6. TT
	        // 7. T1
	        // 8. T2
	        // 9. T3
	        // 10. T4
	        // 11. T5
	        // 12. T6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "TA"; // TA
	        // Rows 1-6 match the low-transient layout.
	        detailTable[0].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[0].SrcRange = "T_0Pt75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "TB"; // TB
	        detailTable[1].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[1].SrcRange = "T_0Pt75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "TC"; // TC
	        detailTable[2].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[2].SrcRange = "T_0Pt75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "TR";
	        detailTable[3].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[3].SrcRange = "T_0Pt75";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "TS";
	        detailTable[4].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[4].SrcRange = "T_0Pt75";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "TT";
	        detailTable[5].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[5].SrcRange = "T_0Pt75";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "T1"; // T1
	        // Rows 7-12 match the high-transient layout.
	        detailTable[6].RangeSource = "F6350_T_2C_15";
	        detailTable[6].SrcRange = "T_15";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "T2"; // T2
	        detailTable[7].RangeSource = "F6350_T_2C_15";
	        detailTable[7].SrcRange = "T_15";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "T3"; // T3
	        detailTable[8].RangeSource = "F6350_T_2C_15";
	        detailTable[8].SrcRange = "T_15";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "T4"; // T4
	        detailTable[9].RangeSource = "F6350_T_2C_15";
	        detailTable[9].SrcRange = "T_15";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "T5"; // T5
	        detailTable[10].RangeSource = "F6350_T_2C_15";
	        detailTable[10].SrcRange = "T_15";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "T6"; // T6
	        detailTable[11].RangeSource = "F6350_T_2C_15";
	        detailTable[11].SrcRange = "T_15"; 
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Three voltages on F6350_V_3C_75 and a single current or transient in row 7; every other
        /// row is an empty slot. Like ConfigureF6350_3V_3I, it writes only source columns and
        /// relies on InitializeDefaultRows for InstConfigId and RowNumber.
        /// </summary>
        private void ConfigureF6350_3V_1_450VA(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_1_450VA
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1
	        // 8. 
	        // 9. 
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3 are the same
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_3C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        // Rows 4-6 are empty slots.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Current/Transient row 7
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_5C_15 and T_15; false gives I1,
	        // F6350_I_5C_7Pt5 and I_7Pt5. SrcRange matches the other standard layouts; only the
	        // range source differs.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_5C_15" : "F6350_I_5C_7Pt5";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[6].SrcOnOff = true;

	        // Rows 8-12 are all empty slots.
	        detailTable[7].SourceName = string.Empty;
	        detailTable[7].SrcOnOff = true;
	        detailTable[8].SourceName = string.Empty;
	        detailTable[8].SrcOnOff = true;
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;

        }

		/// <summary>
		/// Initialize the database rows for the Instrument Configuration Detail.
		/// </summary>
		/// <param name="rows">number of rows</param>
		/// <param name="instConfigRow">configuration row</param>
		/// <returns></returns>
        private Configurations.InstConfigDetailDataTable InitializeDefaultRows(int rows,
											 Configurations.InstrumentConfigurationRow instConfigRow)
        {
	        // Creates a standalone table of rows rows numbered 1 to rows, each tagged with the
	        // configuration's InstConfigId and nothing else. Example: rows = 12 gives indexes 0 to
	        // 11 holding RowNumber 1 to 12, the index-to-RowNumber rule that every Configure
	        // method depends on. rows = 0 gives an empty table.
	        Configurations.InstConfigDetailDataTable detailTable = new Configurations.InstConfigDetailDataTable();
	        for (int i = 0; i < rows; i++)
	        {
		        // NewRow on the typed table returns a row of the typed detail class, but with the
		        // static type DataRow, so the cast is needed to reach the typed properties.
		        Configurations.InstConfigDetailRow row = (Configurations.InstConfigDetailRow)detailTable.NewRow();
		        row.InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
		        row.RowNumber = i + 1;
		        // The rows go into this temporary table, not the shared dataset; nothing is stored
		        // until InsertInitialDetailConfigurations copies them across.
		        detailTable.AddInstConfigDetailRow(row);
	        }

	        return detailTable;
        }

        #region F6350 Enhanced Configurations

        /// <summary>
        /// Same slots as ConfigureF6350_3V_3I, and like it writes only source columns, relying on
        /// InitializeDefaultRows for InstConfigId and RowNumber. Only rows 7-9 differ from the
        /// standard method, moving to the 17Pt5 transient and 8Pt75 current ranges.
        /// </summary>
        private void ConfigureF6350_3V_3I_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
							                        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_3I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3 are the same
	        detailTable[0].SourceName = "VA"; // VA
	        // The voltage rows are identical to the standard layout; enhancement changes no
	        // voltage range in any F6350 layout.
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_3C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        // Rows 4-6 are empty slots.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-9 are the same
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_3C_17Pt5 and T_17Pt5; false gives I1,
	        // F6350_I_3C_8Pt75 and I_8Pt75.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[7].SrcOnOff = true;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        // Rows 10-12 are empty slots.
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Enhanced form of the 2V_4I layout with the same slots: VA and VB, currents or transients
        /// in rows 7-9 and 12, and empty rows in between. It also writes InstConfigId and
        /// RowNumber, with the same values InitializeDefaultRows set.
        /// </summary>
        private void ConfigureF6350_2V_4I_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 2V_4I
	        // 1. VA
	        // 2. VB
	        // 3. 
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10.
	        // 11.
	        // 12. I6 or T6

	        // Voltages rows 1-2 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        // Row 3 and rows 4-6 are empty slots here.
	        detailTable[2].SourceName = string.Empty;
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-9
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Rows 7 and 8 use the 3C range sources with the enhanced T_17Pt5 or I_8Pt75 range.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        // As in the standard layout, row 9 moves to the 2C range sources while rows 7 and 8
	        // stay on 3C.
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        // Rows 10 and 11 stay empty.
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        // Row 12 holds I6 or T6 on the same 2C range sources as row 9.
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Enhanced form of the 3V_6I layout: voltages unchanged on F6350_V_3C_75, and rows 7-12 on
        /// the 2C range sources with the 17Pt5 or 8Pt75 ranges.
        /// </summary>
        private void ConfigureF6350_3V_6I_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_6I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10. I4 or T4
	        // 11. I5 or T5
	        // 12. I6 or T6

	        // Voltages rows 1-3 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_3C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Rows 4-6 are empty slots.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-12 are the same
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_2C_17Pt5 and T_17Pt5; false gives I1,
	        // F6350_I_2C_8Pt75 and I_8Pt75, repeated for sources 2 to 6 in rows 8-12.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;
	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[9].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[9].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[10].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[10].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Enhanced form of the 4V_3I layout. The split of voltage range sources is kept, 3C for VA
        /// and VB and 2C for VC and VT, and the three currents or transients move to the 17Pt5 or
        /// 8Pt75 ranges on 3C.
        /// </summary>
        private void ConfigureF6350_4V_3I_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 4V_3I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. VT
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_2C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Rows 4 and 5 stay empty between VC and VT.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        // VT stays in row 6, as in the standard layout.
	        detailTable[5].SourceName = "VT";
	        detailTable[5].RangeSource = "F6350_V_2C_75";
	        detailTable[5].SrcRange = "V_75";
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-9 are the same
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Rows 7-9 use the 3C range sources with the enhanced ranges.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_3C_17Pt5" : "F6350_I_3C_8Pt75";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        // Rows 10-12 are empty slots.
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Enhanced form of 6V_6I: six voltages on the unchanged F6350_V_2C_75 and six currents or
        /// transients on the 2C range sources with 17Pt5 or 8Pt75. All twelve rows are in use.
        /// </summary>
        private void ConfigureF6350_6V_6I_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
									        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6V_6I
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4. VR
	        // 5. VS
	        // 6. VT
	        // 7. I1 or T1
	        // 8. I2 or T2
	        // 9. I3 or T3
	        // 10. I4 or T4
	        // 11. I5 or T5
	        // 12. I6 or T6

	        // Voltages rows 1-6 are the same
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_2C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_2C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_2C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "VR"; // VR
	        detailTable[3].RangeSource = "F6350_V_2C_75";
	        detailTable[3].SrcRange = "V_75";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "VS"; // VS
	        detailTable[4].RangeSource = "F6350_V_2C_75";
	        detailTable[4].SrcRange = "V_75";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "VT"; // VT
	        detailTable[5].RangeSource = "F6350_V_2C_75";
	        detailTable[5].SrcRange = "V_75";
	        detailTable[5].SrcOnOff = true;

	        // Currents/Transients rows 7-12 are the same
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_2C_17Pt5 and T_17Pt5; false gives I1,
	        // F6350_I_2C_8Pt75 and I_8Pt75.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[9].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[9].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[10].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[10].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6350_T_2C_17Pt5" : "F6350_I_2C_8Pt75";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Enhanced form of 3V_1_450VA; like its standard counterpart, it writes only source
        /// columns and relies on InitializeDefaultRows for InstConfigId and RowNumber. Only row 7
        /// changes, to the enhanced 5C range sources.
        /// </summary>
        private void ConfigureF6350_3V_1_450VA_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
							                        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 3V_1_450VA
	        // 1. VA
	        // 2. VB
	        // 3. VC
	        // 4.
	        // 5.
	        // 6. 
	        // 7. I1
	        // 8. 
	        // 9. 
	        // 10.
	        // 11.
	        // 12.

	        // Voltages rows 1-3 are the same
	        detailTable[0].SourceName = "VA"; // VA
	        detailTable[0].RangeSource = "F6350_V_3C_75";
	        detailTable[0].SrcRange = "V_75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].SourceName = "VB"; // VB
	        detailTable[1].RangeSource = "F6350_V_3C_75";
	        detailTable[1].SrcRange = "V_75";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].SourceName = "VC"; // VC
	        detailTable[2].RangeSource = "F6350_V_3C_75";
	        detailTable[2].SrcRange = "V_75";
	        detailTable[2].SrcOnOff = true;

	        // Rows 4-6 are empty slots.
	        detailTable[3].SourceName = string.Empty;
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;

	        // Current/Transient row 7
	        detailTable[6].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6350_T_5C_17Pt5 and T_17Pt5; false gives I1,
	        // F6350_I_5C_8Pt75 and I_8Pt75.
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6350_T_5C_17Pt5" : "F6350_I_5C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;

	        // Rows 8-12 are all empty slots.
	        detailTable[7].SourceName = string.Empty;
	        detailTable[7].SrcOnOff = true;
	        detailTable[8].SourceName = string.Empty;
	        detailTable[8].SrcOnOff = true;
	        detailTable[9].SourceName = string.Empty;
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].SourceName = string.Empty;
	        detailTable[10].SrcOnOff = true;
	        detailTable[11].SourceName = string.Empty;
	        detailTable[11].SrcOnOff = true;

        }

        /// <summary>
        /// Enhanced plain-current layout for 6LowI_6I. The low-range rows 1-6 keep I_0Pt5, exactly
        /// as in the standard method; only rows 7-12 change, from I_7Pt5 to I_8Pt75.
        /// </summary>
        private void ConfigureF6350_6LowI_6INoTransient_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
													        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. IA
	        // 2. IB
	        // 3. IC
	        // 4. IR
	        // 5. IS
	        // 6. IT
	        // 7. I1
	        // 8. I2
	        // 9. I3
	        // 10. I4
	        // 11. I5
	        // 12. I6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "IA"; // IA
	        // Low-range rows are not affected by the enhanced rating.
	        detailTable[0].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[0].SrcRange = "I_0Pt5";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "IB"; // IB
	        detailTable[1].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[1].SrcRange = "I_0Pt5";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "IC"; // IC
	        detailTable[2].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[2].SrcRange = "I_0Pt5";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "IR";
	        detailTable[3].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[3].SrcRange = "I_0Pt5";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "IS";
	        detailTable[4].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[4].SrcRange = "I_0Pt5";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "IT";
	        detailTable[5].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[5].SrcRange = "I_0Pt5";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "I1"; // I1
	        // Rows 7-12 use F6350_I_2C_8Pt75 and I_8Pt75.
	        detailTable[6].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[6].SrcRange = "I_8Pt75";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "I2"; // I2
	        detailTable[7].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[7].SrcRange = "I_8Pt75";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "I3"; // I3
	        detailTable[8].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[8].SrcRange = "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "I4"; // I4
	        detailTable[9].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[9].SrcRange = "I_8Pt75";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "I5"; // I5
	        detailTable[10].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[10].SrcRange = "I_8Pt75";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "I6"; // I6
	        detailTable[11].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[11].SrcRange = "I_8Pt75";
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Enhanced low-transient layout: TA to TT on T_0Pt75 in rows 1-6, unchanged from the
        /// standard method, and I1 to I6 on I_8Pt75 in rows 7-12. It writes all twelve rows.
        /// </summary>
        private void ConfigureF6350_6LowI_6ILowTransient_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
												        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. TA
	        // 2. TB
	        // 3. TC
	        // 4. TR
	        // 5. TS
	        // 6. TT
	        // 7. I1
	        // 8. I2
	        // 9. I3
	        // 10. I4
	        // 11. I5
	        // 12. I6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "TA"; // TA
	        // Low-range transients keep T_0Pt75 on the enhanced table.
	        detailTable[0].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[0].SrcRange = "T_0Pt75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "TB"; // TB
	        detailTable[1].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[1].SrcRange = "T_0Pt75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "TC"; // TC
	        detailTable[2].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[2].SrcRange = "T_0Pt75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "TR";
	        detailTable[3].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[3].SrcRange = "T_0Pt75";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "TS";
	        detailTable[4].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[4].SrcRange = "T_0Pt75";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "TT";
	        detailTable[5].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[5].SrcRange = "T_0Pt75";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "I1"; // I1
	        // Only these plain-current rows 7-12 differ from the standard low-transient layout.
	        detailTable[6].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[6].SrcRange = "I_8Pt75";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "I2"; // I2
	        detailTable[7].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[7].SrcRange = "I_8Pt75";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "I3"; // I3
	        detailTable[8].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[8].SrcRange = "I_8Pt75";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "I4"; // I4
	        detailTable[9].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[9].SrcRange = "I_8Pt75";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "I5"; // I5
	        detailTable[10].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[10].SrcRange = "I_8Pt75";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "I6"; // I6
	        detailTable[11].RangeSource = "F6350_I_2C_8Pt75";
	        detailTable[11].SrcRange = "I_8Pt75"; 
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Enhanced high-transient layout: IA to IT on I_0Pt5 in rows 1-6, unchanged, and T1 to T6
        /// on T_17Pt5 in rows 7-12. It writes all twelve rows.
        /// </summary>
        private void ConfigureF6350_6LowI_6IHighTransient_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
												        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. IA
	        // 2. IB
	        // 3. IC
	        // 4. IR
	        // 5. IS
	        // 6. IT
	        // 7. T1
	        // 8. T2
	        // 9. T3
	        // 10. T4
	        // 11. T5
	        // 12. T6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "IA"; // IA
	        // Rows 1-6 are identical to the standard high-transient layout.
	        detailTable[0].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[0].SrcRange = "I_0Pt5";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "IB"; // IB
	        detailTable[1].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[1].SrcRange = "I_0Pt5";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "IC"; // IC
	        detailTable[2].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[2].SrcRange = "I_0Pt5";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "IR";
	        detailTable[3].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[3].SrcRange = "I_0Pt5";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "IS";
	        detailTable[4].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[4].SrcRange = "I_0Pt5";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "IT";
	        detailTable[5].RangeSource = "F6350_I_2C_0Pt5";
	        detailTable[5].SrcRange = "I_0Pt5";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "T1"; // T1
	        // Rows 7-12 use F6350_T_2C_17Pt5 and T_17Pt5.
	        detailTable[6].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[6].SrcRange = "T_17Pt5";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "T2"; // T2
	        detailTable[7].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[7].SrcRange = "T_17Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "T3"; // T3
	        detailTable[8].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[8].SrcRange = "T_17Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "T4"; // T4
	        detailTable[9].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[9].SrcRange = "T_17Pt5";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "T5"; // T5
	        detailTable[10].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[10].SrcRange = "T_17Pt5";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "T6"; // T6
	        detailTable[11].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[11].SrcRange = "T_17Pt5"; 
	        detailTable[11].SrcOnOff = true;
        }

        /// <summary>
        /// Enhanced both-transient layout: every row is a transient, TA to TT on T_0Pt75 and T1 to
        /// T6 on T_17Pt5. It writes all twelve rows.
        /// </summary>
        private void ConfigureF6350_6LowI_6IBothTransient_Enh(Configurations.InstrumentConfigurationRow instConfigRow,
												        Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6LowI_6I
	        // 1. TA
	        // 2. TB
	        // 3. TC
	        // 4. TR
	        // 5. TS
	        // 6. TT
	        // 7. T1
	        // 8. T2
	        // 9. T3
	        // 10. T4
	        // 11. T5
	        // 12. T6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = "TA"; // TA
	        // Rows 1-6 keep the low-range transient T_0Pt75.
	        detailTable[0].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[0].SrcRange = "T_0Pt75";
	        detailTable[0].SrcOnOff = true;

	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = "TB"; // TB
	        detailTable[1].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[1].SrcRange = "T_0Pt75";
	        detailTable[1].SrcOnOff = true;

	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = "TC"; // TC
	        detailTable[2].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[2].SrcRange = "T_0Pt75";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = "TR";
	        detailTable[3].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[3].SrcRange = "T_0Pt75";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = "TS";
	        detailTable[4].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[4].SrcRange = "T_0Pt75";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = "TT";
	        detailTable[5].RangeSource = "F6350_T_2C_0Pt75";
	        detailTable[5].SrcRange = "T_0Pt75";
	        detailTable[5].SrcOnOff = true;

	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        detailTable[6].SourceName = "T1"; // T1
	        // Rows 7-12 use the enhanced T_17Pt5 range.
	        detailTable[6].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[6].SrcRange = "T_17Pt5";
	        detailTable[6].SrcOnOff = true;

	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = "T2"; // T2
	        detailTable[7].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[7].SrcRange = "T_17Pt5";
	        detailTable[7].SrcOnOff = true;

	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = "T3"; // T3
	        detailTable[8].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[8].SrcRange = "T_17Pt5";
	        detailTable[8].SrcOnOff = true;

	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        detailTable[9].SourceName = "T4"; // T4
	        detailTable[9].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[9].SrcRange = "T_17Pt5";
	        detailTable[9].SrcOnOff = true;

	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = "T5"; // T5
	        detailTable[10].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[10].SrcRange = "T_17Pt5";
	        detailTable[10].SrcOnOff = true;

	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = "T6"; // T6
	        detailTable[11].RangeSource = "F6350_T_2C_17Pt5";
	        detailTable[11].SrcRange = "T_17Pt5"; 
	        detailTable[11].SrcOnOff = true;
        }

        #endregion /* F6350 Enhanced Configurations */

        #region F6300 Configurations

        /// <summary>
        /// Builds the standard F6300 default table. Its layouts write indexes 0 through 5, so
        /// MAX_F6300_DETAIL_ROWS must be at least 6. The switch has no default branch, so an
        /// unlisted source leaves the rows with only InstConfigId and RowNumber, the same outcome
        /// the default branches give elsewhere.
        /// </summary>
        private Configurations.InstConfigDetailDataTable SetF6300Configurations(
														Configurations.InstrumentConfigurationRow instConfigRow)
        {
	        Configurations.InstConfigDetailDataTable configs = null;
	        // Sources is parsed into EF6300Src, a different enum from the one the F6350 tables
	        // use.
	        EF6300Src source = EnumHelper<EF6300Src>.Parse(instConfigRow.Sources);

	        // Create the 6 rows needed manually
	        configs = InitializeDefaultRows(Constants.MAX_F6300_DETAIL_ROWS, instConfigRow);

	        switch (source)
	        {
		        // I1 and I2 sources
		        case EF6300Src.F6300_2I_I1_I2:
			        // Uses rows 1 and 4 for the first two currents or transients.
			        ConfigureF6300_2I_I1_I2(instConfigRow, configs);
			        break;
		        // I3 and I4 sources
		        case EF6300Src.F6300_2I_I3_I4:
			        // Uses the same rows 1 and 4 as the I1_I2 case, but names them source 3 and 4.
			        ConfigureF6300_2I_I3_I4(instConfigRow, configs);
			        break;
		        // 6I sources
		        case EF6300Src.F6300_6I:
			        // Fills all six rows.
			        ConfigureF6300_6I(instConfigRow, configs);
			        break;
	        }
	        return configs;
        }

        /// <summary>
        /// Six currents or transients, one for each of RowNumber 1 to 6, all on the 3C F6300 range
        /// sources; no F6300 layout has voltage rows. Worked case for row 1: Transient true gives
        /// T1, F6300_T_3C_15 and T_15; false gives I1, F6300_I_3C_7Pt5 and I_7Pt5.
        /// </summary>
        private void ConfigureF6300_6I(Configurations.InstrumentConfigurationRow instConfigRow,
                                Configurations.InstConfigDetailDataTable detailTable)
        {
	        // 6I
	        // 1. I1 or T1
	        // 2. I2 or T2
	        // 3. I3 or T3
	        // 4. I4 or T4
	        // 5. I5 or T5
	        // 6. I6 or T6

	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // The F6300 layouts use F6300-prefixed range sources, but SrcRange values are the same
	        // T_15 and I_7Pt5 as the F6350 ones.
	        detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_3C_15" : "F6300_I_3C_7Pt5";
	        detailTable[0].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[1].RangeSource = instConfigRow.Transient ? "F6300_T_3C_15" : "F6300_I_3C_7Pt5";
	        detailTable[1].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[2].RangeSource = instConfigRow.Transient ? "F6300_T_3C_15" : "F6300_I_3C_7Pt5";
	        detailTable[2].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[2].SrcOnOff = true;

	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_3C_15" : "F6300_I_3C_7Pt5";
	        detailTable[3].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[3].SrcOnOff = true;

	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[4].RangeSource = instConfigRow.Transient ? "F6300_T_3C_15" : "F6300_I_3C_7Pt5";
	        detailTable[4].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[4].SrcOnOff = true;

	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[5].RangeSource = instConfigRow.Transient ? "F6300_T_3C_15" : "F6300_I_3C_7Pt5";
	        detailTable[5].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
	        detailTable[5].SrcOnOff = true;
        }

		/// <summary>
		/// Only rows 1 and 4 are used, for I1 and I2 or T1 and T2, on the 4C range sources; rows 2,
		/// 3, 5 and 6 are empty slots.
		/// </summary>
		private void ConfigureF6300_2I_I1_I2(Configurations.InstrumentConfigurationRow instConfigRow,
											 Configurations.InstConfigDetailDataTable detailTable)
		{
			// I1_I2
			// 1. I1 or T1
			// 2.
			// 3.
			// 4. I2 or T2
			// 5.
			// 6. 

			detailTable[0].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[0].RowNumber = 1;
			detailTable[0].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
			// Worked case: Transient true gives T1, F6300_T_4C_15 and T_15; false gives I1,
			// F6300_I_4C_7Pt5 and I_7Pt5.
			detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_4C_15" : "F6300_I_4C_7Pt5";
			detailTable[0].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
			detailTable[0].SrcOnOff = true;

			detailTable[1].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[1].RowNumber = 2;
			// Rows 2 and 3 are empty slots between the two sources.
			detailTable[1].SourceName = string.Empty;
			detailTable[1].SrcOnOff = true;

			detailTable[2].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[2].RowNumber = 3;
			detailTable[2].SourceName = string.Empty;
			detailTable[2].SrcOnOff = true;

			detailTable[3].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[3].RowNumber = 4;
			// The second source goes in row 4, not row 2.
			detailTable[3].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
			detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_4C_15" : "F6300_I_4C_7Pt5";
			detailTable[3].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
			detailTable[3].SrcOnOff = true;

			detailTable[4].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[4].RowNumber = 5;
			// Rows 5 and 6 are empty slots.
			detailTable[4].SourceName = string.Empty;
			detailTable[4].SrcOnOff = true;

			detailTable[5].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[5].RowNumber = 6;
			detailTable[5].SourceName = string.Empty;
			detailTable[5].SrcOnOff = true;

		}

		/// <summary>
		/// Same slot pattern and ranges as the I1_I2 layout, but rows 1 and 4 are named I3 and I4,
		/// or T3 and T4.
		/// </summary>
		private void ConfigureF6300_2I_I3_I4(Configurations.InstrumentConfigurationRow instConfigRow,
											 Configurations.InstConfigDetailDataTable detailTable)
		{
			// I3_I4
			// 1. I3 or T3
			// 2.
			// 3.
			// 4. I4 or T4
			// 5.
			// 6.

			detailTable[0].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[0].RowNumber = 1;
			// Row 1 holds source 3 here, so the slot position does not follow the source number.
			detailTable[0].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
			detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_4C_15" : "F6300_I_4C_7Pt5";
			detailTable[0].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
			detailTable[0].SrcOnOff = true;
			detailTable[1].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[1].RowNumber = 2;
			detailTable[1].SourceName = string.Empty;
			detailTable[1].SrcOnOff = true;

			detailTable[2].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[2].RowNumber = 3;
			detailTable[2].SourceName = string.Empty;
			detailTable[2].SrcOnOff = true;

			detailTable[3].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[3].RowNumber = 4;
			// Row 4 holds source 4, on the same 4C range sources as row 1.
			detailTable[3].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
			detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_4C_15" : "F6300_I_4C_7Pt5";
			detailTable[3].SrcRange = instConfigRow.Transient ? "T_15" : "I_7Pt5";
			detailTable[3].SrcOnOff = true;

			detailTable[4].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[4].RowNumber = 5;
			detailTable[4].SourceName = string.Empty;
			detailTable[4].SrcOnOff = true;

			detailTable[5].InstConfigId = instConfigRow.InstConfigId; // Configuration Record ID
			detailTable[5].RowNumber = 6;
			detailTable[5].SourceName = string.Empty;
			detailTable[5].SrcOnOff = true;
		}
        #endregion /* F6300 Configurations */

        #region F6300 Enhanced Configurations

        /// <summary>
        /// Builds the enhanced F6300 table with MAX_DETAIL_ROWS rows. The 12I layout writes indexes
        /// 0 through 11, so that constant must be at least 12. The 2I and 6I layouts fill only the
        /// first six rows and leave the rest with just InstConfigId and RowNumber.
        /// </summary>
        private Configurations.InstConfigDetailDataTable SetF6300EnhancedConfigurations(
														Configurations.InstrumentConfigurationRow instConfigRow)
        {
	        Configurations.InstConfigDetailDataTable configs = null;
	        // Sources is parsed into EF6300EnhSrc, a separate enum from the standard F6300 one,
	        // which also offers the 12I source.
	        EF6300EnhSrc source = EnumHelper<EF6300EnhSrc>.Parse(instConfigRow.Sources);

	        // Create the rows needed manually
	        configs = InitializeDefaultRows(Constants.MAX_DETAIL_ROWS, instConfigRow);

	        switch (source)
	        {
		        // I1 and I2 sources
		        case EF6300EnhSrc.F6300E_2I_I1_I2:
			        // Slots as in the standard I1_I2 layout, rows 1 and 4, with the enhanced
			        // ranges.
			        ConfigureF6300Enh_2I_I1_I2(instConfigRow, configs);
			        break;
		        // I3 and I4 sources
		        case EF6300EnhSrc.F6300E_2I_I3_I4:
			        // Slots as in the standard I3_I4 layout, rows 1 and 4, with the enhanced
			        // ranges.
			        ConfigureF6300Enh_2I_I3_I4(instConfigRow, configs);
			        break;
		        // 6I sources
		        case EF6300EnhSrc.F6300E_6I:
			        // Six rows filled; any rows after the sixth stay bare.
			        ConfigureF6300Enh_6I(instConfigRow, configs);
			        break;
		        // 12I sources
		        case EF6300EnhSrc.F6300E_12I:
			        // The only F6300 layout that fills twelve rows.
			        ConfigureF6300Enh_12I(instConfigRow, configs);
			        break;

		        default:
			        // An unlisted source leaves all rows bare.
			        break;
	        }
	        return configs;
        }

        /// <summary>
        /// Enhanced I1_I2 layout: rows 1 and 4 on the 4C range sources with the 17Pt5 or 8Pt75
        /// ranges; rows 2, 3, 5 and 6 are empty slots, and rows 7 onward are not touched.
        /// </summary>
        private void ConfigureF6300Enh_2I_I1_I2(Configurations.InstrumentConfigurationRow instConfigRow,
											Configurations.InstConfigDetailDataTable detailTable)
        {
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6300_T_4C_17Pt5 and T_17Pt5; false gives I1,
	        // F6300_I_4C_8Pt75 and I_8Pt75.
	        detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_4C_17Pt5" : "F6300_I_4C_8Pt75";
	        detailTable[0].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = string.Empty;
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = string.Empty;
	        detailTable[2].SrcOnOff = true;
	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // The second source goes in row 4, as in the standard layout.
	        detailTable[3].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_4C_17Pt5" : "F6300_I_4C_8Pt75";
	        detailTable[3].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;
        }

        /// <summary>
        /// Enhanced I3_I4 layout: the same rows 1 and 4 as the I1_I2 layout, named source 3 and 4,
        /// on the 4C range sources with the enhanced ranges; rows 7 onward are not touched.
        /// </summary>
        private void ConfigureF6300Enh_2I_I3_I4(Configurations.InstrumentConfigurationRow instConfigRow,
												Configurations.InstConfigDetailDataTable detailTable)
        {
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_4C_17Pt5" : "F6300_I_4C_8Pt75";
	        detailTable[0].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = string.Empty;
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = string.Empty;
	        detailTable[2].SrcOnOff = true;
	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Row 4 holds source 4.
	        detailTable[3].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_4C_17Pt5" : "F6300_I_4C_8Pt75";
	        detailTable[3].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = string.Empty;
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = string.Empty;
	        detailTable[5].SrcOnOff = true;
        }

        /// <summary>
        /// Enhanced 6I layout: six currents or transients in rows 1-6 on the 3C range sources with
        /// 17Pt5 or 8Pt75; rows 7 onward are not touched.
        /// </summary>
        private void ConfigureF6300Enh_6I(Configurations.InstrumentConfigurationRow instConfigRow,
									    Configurations.InstConfigDetailDataTable detailTable)
        {
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        // Worked case: Transient true gives T1, F6300_T_3C_17Pt5 and T_17Pt5; false gives I1,
	        // F6300_I_3C_8Pt75 and I_8Pt75.
	        detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_3C_17Pt5" : "F6300_I_3C_8Pt75";
	        detailTable[0].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[1].RangeSource = instConfigRow.Transient ? "F6300_T_3C_17Pt5" : "F6300_I_3C_8Pt75";
	        detailTable[1].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[2].RangeSource = instConfigRow.Transient ? "F6300_T_3C_17Pt5" : "F6300_I_3C_8Pt75";
	        detailTable[2].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[2].SrcOnOff = true;
	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        detailTable[3].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_3C_17Pt5" : "F6300_I_3C_8Pt75";
	        detailTable[3].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[4].RangeSource = instConfigRow.Transient ? "F6300_T_3C_17Pt5" : "F6300_I_3C_8Pt75";
	        detailTable[4].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[5].RangeSource = instConfigRow.Transient ? "F6300_T_3C_17Pt5" : "F6300_I_3C_8Pt75";
	        detailTable[5].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[5].SrcOnOff = true;
        }

        private void ConfigureF6300Enh_12I(Configurations.InstrumentConfigurationRow instConfigRow,
									    Configurations.InstConfigDetailDataTable detailTable)
        {
	        detailTable[0].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[0].RowNumber = 1;
	        detailTable[0].SourceName = instConfigRow.Transient ? "T1" : "I1"; // T1:I1
	        detailTable[0].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[0].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[0].SrcOnOff = true;
	        detailTable[1].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[1].RowNumber = 2;
	        detailTable[1].SourceName = instConfigRow.Transient ? "T2" : "I2"; // T2:I2
	        detailTable[1].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[1].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[1].SrcOnOff = true;
	        detailTable[2].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[2].RowNumber = 3;
	        detailTable[2].SourceName = instConfigRow.Transient ? "T3" : "I3"; // T3:I3
	        detailTable[2].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[2].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[2].SrcOnOff = true;
	        detailTable[3].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[3].RowNumber = 4;
	        // Rows 4-6 take the lettered sources IA to IC, or TA to TC, before the numbered
	        // sources resume.
	        detailTable[3].SourceName = instConfigRow.Transient ? "TA" : "IA"; // TA:IA
	        detailTable[3].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[3].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[3].SrcOnOff = true;
	        detailTable[4].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[4].RowNumber = 5;
	        detailTable[4].SourceName = instConfigRow.Transient ? "TB" : "IB"; // TB:IB
	        detailTable[4].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[4].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[4].SrcOnOff = true;
	        detailTable[5].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[5].RowNumber = 6;
	        detailTable[5].SourceName = instConfigRow.Transient ? "TC" : "IC"; // TC:IC
	        detailTable[5].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[5].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[5].SrcOnOff = true;
	        detailTable[6].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[6].RowNumber = 7;
	        // Numbered sources 4 to 6 follow in rows 7-9.
	        detailTable[6].SourceName = instConfigRow.Transient ? "T4" : "I4"; // T4:I4
	        detailTable[6].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[6].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[6].SrcOnOff = true;
	        detailTable[7].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[7].RowNumber = 8;
	        detailTable[7].SourceName = instConfigRow.Transient ? "T5" : "I5"; // T5:I5
	        detailTable[7].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[7].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[7].SrcOnOff = true;
	        detailTable[8].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[8].RowNumber = 9;
	        detailTable[8].SourceName = instConfigRow.Transient ? "T6" : "I6"; // T6:I6
	        detailTable[8].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[8].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[8].SrcOnOff = true;
	        detailTable[9].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[9].RowNumber = 10;
	        // The second lettered group, ID to IF or TD to TF, fills rows 10-12.
	        detailTable[9].SourceName = instConfigRow.Transient ? "TD" : "ID"; // TD:ID
	        detailTable[9].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[9].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[9].SrcOnOff = true;
	        detailTable[10].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[10].RowNumber = 11;
	        detailTable[10].SourceName = instConfigRow.Transient ? "TE" : "IE"; // TE:IE
	        detailTable[10].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[10].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[10].SrcOnOff = true;
	        detailTable[11].InstConfigId = instConfigRow.InstConfigId;	// Configuration Record ID
	        detailTable[11].RowNumber = 12;
	        detailTable[11].SourceName = instConfigRow.Transient ? "TF" : "IF"; // TF:IF
	        detailTable[11].RangeSource = instConfigRow.Transient ? "F6300_T_2C_17Pt5" : "F6300_I_2C_8Pt75";
	        detailTable[11].SrcRange = instConfigRow.Transient ? "T_17Pt5" : "I_8Pt75";
	        detailTable[11].SrcOnOff = true;
        }

        #endregion /* F6300 Enhanced Configurations */

        #region Battery Amplitude

        /// <summary>
        /// Returns a property target to the BatteryAmplitude table
        /// </summary>
        public Configurations.BatteryAmplitudeDataTable BatteryAmplitudeDataTable
        {
            get
            {
                // The live BatteryAmplitude table; InsertInitialBatteryAmplitude adds rows through
                // this property and commits the whole table through it.
                return _Configurations.BatteryAmplitude;
            }
        }

        /// <summary>
        /// Counts the live battery rows whose InstConfigId matches configRow; the insert path uses
        /// the count to decide whether a default row is needed. configRow must not be null.
        /// </summary>
        public int GetBatteryAmplitudeTableCountForInstConfig(Configurations.InstrumentConfigurationRow configRow)
        {
            int count = 0;
            // A deleted or detached configuration returns 0 before its InstConfigId is read, since
            // reading a column of a Deleted row throws.
            if (configRow.RowState == DataRowState.Deleted || configRow.RowState == DataRowState.Detached)
                return 0;

            foreach (Configurations.BatteryAmplitudeRow row in _Configurations.BatteryAmplitude)
            {
                // Deleted and detached battery rows are skipped before their InstConfigId is read,
                // for the same reason.
                if (row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted)
                {
                    if (row.InstConfigId == configRow.InstConfigId)
                    {
                        // Duplicate rows are all counted, so the result can be above 1; the insert
                        // path treats every count above 0 alike.
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the first live battery row for instConfigID, or null when there is none. The row
        /// returned is the live one in the shared table, so writing to it changes the dataset
        /// directly.
        /// </summary>
        public Configurations.BatteryAmplitudeRow GetExistingBatteryAmplitudeRow(int instConfigID)
        {
            Configurations.BatteryAmplitudeRow requestedRow = null;

            foreach (Configurations.BatteryAmplitudeRow row in _Configurations.BatteryAmplitude)
            {
                // RowState is tested before InstConfigId, so Deleted rows are never read.
                if (row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted && row.InstConfigId == instConfigID)
                {
                    requestedRow = row;
                    break;
                }
            }
            return requestedRow;
        }

        public Configurations.BatteryAmplitudeRow GetBatteryAmplitudeRow(int instConfigID)
        {
            // Passes the id through unchanged, so it returns exactly what
            // GetExistingBatteryAmplitudeRow returns.
            return this.GetExistingBatteryAmplitudeRow(instConfigID);
        }

        /// <summary>
        /// Returns false when the configuration has no battery row. In variable mode the Amplitude
        /// must be 0 or between 6 and 300 inclusive; in preset mode the PreSetAmplitude must be
        /// above 0.
        /// </summary>
        public bool IsBatteryValid(int instConfigID)
        {
            bool isValid = false;
            Configurations.BatteryAmplitudeRow oBatteryAmplitudeRow = null;
            oBatteryAmplitudeRow = this.GetExistingBatteryAmplitudeRow(instConfigID);

            if (oBatteryAmplitudeRow != null)
            {
                if (oBatteryAmplitudeRow.SelectVariableAmplitude)
                {
                    // Worked values in variable mode: 0 is valid, 5 is not, 6 and 300 are valid,
                    // 301 is not.
                    if ((oBatteryAmplitudeRow.Amplitude == 0) ||
                        ((oBatteryAmplitudeRow.Amplitude >= 6) && (oBatteryAmplitudeRow.Amplitude <= 300)))
                    {
                        isValid = true;
                    }
                }
                else
                {
                    // A seeded row has PreSetAmplitude 0 and SelectVariableAmplitude false, so a
                    // row that was never given a preset reads as invalid; a seeded row switched to
                    // variable mode with Amplitude still 0 reads as valid.
                    if (oBatteryAmplitudeRow.PreSetAmplitude > 0)
                    {
                        isValid = true;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Stores battery values for configRow in the same two steps as the detail save: seed a
        /// default row if none exists, then overwrite every matching row. onOrOff and onOffState
        /// are written to two separate columns.
        /// </summary>
        public void SaveBatteryAmplitudeRow(Configurations.InstrumentConfigurationRow configRow, int amplitude, int preSetAmplitude, bool onOrOff, bool varibleModulePresent, bool selectVariableAmplitde, bool onOffState)
        {
            this.InsertInitialBatteryAmplitude(configRow);
            this.UpdateBatteryAmplitude(configRow, amplitude, preSetAmplitude, onOrOff, varibleModulePresent, selectVariableAmplitde, onOffState);
        }

        /// <summary>
        /// Copies the values out of batAmpRow into the shared row of configRow; batAmpRow itself is
        /// not added to the table, so it can come from another table, for example one in a set
        /// returned by GetCopy.
        /// </summary>
        public void SaveBatteryAmplitudeRow(Configurations.InstrumentConfigurationRow configRow, Configurations.BatteryAmplitudeRow batAmpRow)
        {
            this.InsertInitialBatteryAmplitude(configRow);
            this.UpdateBatteryAmplitude(
                configRow,
                batAmpRow.Amplitude,
                batAmpRow.PreSetAmplitude,
                batAmpRow.OnOrOff,
                batAmpRow.VariableModulePresent,
                batAmpRow.SelectVariableAmplitude,
                batAmpRow.OnOffState);
        }

        /// <summary>
        /// This method checks if the current battery table is empty and inserts the Battery Amplitude
        /// record only once if there is no record. 
        /// OnOrOff flag is intialized to false.
        /// When initialized, the Amplitude and PreSet Amplitudes are set to 0.
        /// </summary>
        /// <param name="configRow">Configuration Instrument Row Object</param>
        private void InsertInitialBatteryAmplitude(Configurations.InstrumentConfigurationRow configRow)
        {
            // A deleted or detached configuration gets no battery row; the test also keeps
            // InstConfigId from being read on a deleted configuration.
            if (configRow.RowState == DataRowState.Deleted || configRow.RowState == DataRowState.Detached)
                return;

            // At most one default row is inserted here for a configuration, and only while it has
            // no live battery row.
            if (this.GetBatteryAmplitudeTableCountForInstConfig(configRow) == 0)
            {
                Configurations.BatteryAmplitudeRow oBatteryAmplitudeRow = this.BatteryAmplitudeDataTable.NewBatteryAmplitudeRow();
                oBatteryAmplitudeRow.BeginEdit();
                oBatteryAmplitudeRow.Amplitude = 0;
                oBatteryAmplitudeRow.PreSetAmplitude = 0;
                oBatteryAmplitudeRow.OnOrOff = false;
                // VariableModulePresent starts true while every other flag starts false and both
                // amplitudes start at 0.
                oBatteryAmplitudeRow.VariableModulePresent = true;
                oBatteryAmplitudeRow.InstConfigId = configRow.InstConfigId;
                oBatteryAmplitudeRow.SelectVariableAmplitude = false;
                oBatteryAmplitudeRow.OnOffState = false;
                // The row is added to the shared table, so it is saved by the next SaveDataSet.
                this.BatteryAmplitudeDataTable.AddBatteryAmplitudeRow(oBatteryAmplitudeRow);
                oBatteryAmplitudeRow.AcceptChanges();
                // The row-level AcceptChanges marks the new row Unchanged; the table-level call
                // then commits every pending change in the BatteryAmplitude table, including edits
                // to other configurations' rows and the final removal of any rows marked Deleted.
                this.BatteryAmplitudeDataTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Overwrites every battery row whose InstConfigId matches configRow; with duplicates, all
        /// of them get the same values. No row is created here, which is why the Save methods seed
        /// first.
        /// </summary>
        private void UpdateBatteryAmplitude(
                                  Configurations.InstrumentConfigurationRow configRow, 
                                  int amplitude,
                                  int preSetAmplitude,
                                  bool onOrOff,
                                  bool variableModulePresent,
                                  bool selectVariableAmplitde,
                                  bool onOffState)
        {
            foreach (Configurations.BatteryAmplitudeRow row in _Configurations.BatteryAmplitude.Where(row => 
                                   row.InstConfigId == configRow.InstConfigId))
            {
                // BeginEdit holds the new values as a proposed version until the AcceptChanges
                // below ends the edit.
                row.BeginEdit();
                row.Amplitude = amplitude;
                row.PreSetAmplitude = preSetAmplitude;
                // This reassigns the id the row was already matched on, so the value does not
                // change.
                row.InstConfigId = configRow.InstConfigId;
                row.OnOrOff = onOrOff;
                row.SelectVariableAmplitude = selectVariableAmplitde;
                row.VariableModulePresent = variableModulePresent;
                row.OnOffState = onOffState;

                // The row is committed straight away and ends up Unchanged, not Modified.
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Removes all battery rows of instConfigId from the shared table; with no match, only the
        /// commit of the table runs.
        /// </summary>
        public void DeleteBatteryAmplitude(int instConfigId)
        {
            System.Data.EnumerableRowCollection<Configurations.BatteryAmplitudeRow> batteryAmpRows =
                _Configurations.BatteryAmplitude.AsEnumerable().Where<Configurations.BatteryAmplitudeRow>(battery =>
                    battery.InstConfigId == instConfigId);
            // ToList takes a snapshot of the matches first. Delete on a row that was never
            // committed removes it from the table at once, which would change the collection that
            // the query is still reading.
            foreach (var row in batteryAmpRows.ToList<Configurations.BatteryAmplitudeRow>())
                row.Delete();

            // AcceptChanges removes the rows marked Deleted for good, so later scans that read
            // InstConfigId do not meet them; it also commits any other pending changes in the
            // BatteryAmplitude table.
            BatteryAmplitudeDataTable.AcceptChanges();

        }

        #endregion Battery Amplitude

        #region Stream Details

        /// <summary>
        /// Stores one stream detail row for configRow: the text values are converted, the default
        /// rows are seeded if the configuration has none, and then the row with the given 1-based
        /// rowNumber is overwritten. A rowNumber that matches no seeded row stores nothing and
        /// raises no error.
        /// </summary>
        public void SaveStreamDetailRows(Configurations.InstrumentConfigurationRow configRow, 
                                        Int32 rowNumber, 
                                        String sMacAddr5,
                                        String sMacAddr6,
                                        String sSampleValueId,
                                        String sIPrimary, 
                                        String sISecondary,
                                        String sVPrimary,
                                        String sVSecondary)
        {
            // Null or empty text becomes 0; any other text goes through int.Parse, which throws
            // FormatException for non-numeric text and OverflowException outside the Int32 range,
            // before any row has been touched. Example: "400" gives 400 and "" gives 0, which
            // differs from the default 1 that InitializeStreamDetail sets.
            Int32 iIPrimary = (!string.IsNullOrEmpty(sIPrimary)) ? int.Parse(sIPrimary) : 0 ;
            Int32 iISecondary = (!string.IsNullOrEmpty(sISecondary)) ? int.Parse(sISecondary) : 0;
            Int32 iVPrimary =  (!string.IsNullOrEmpty(sVPrimary)) ? int.Parse(sVPrimary) : 0;
            Int32 iVSecondary = (!string.IsNullOrEmpty(sVSecondary)) ? int.Parse(sVSecondary) : 0;

            // Seeding has to come first, because UpdateStreamDetail only edits rows it can find.
            InsertInitialStreamDetail(configRow);
            UpdateStreamDetail(configRow, rowNumber, sMacAddr5, sMacAddr6, sSampleValueId, iIPrimary, iISecondary, iVPrimary, iVSecondary);
        }

        /// <summary>
        /// Returns the stored stream rows for configRow in RowNumber order, or fresh defaults when
        /// none are stored; either way the result is a separate table, so edits to it must go back
        /// through SaveStreamDetailRows. A null configRow gets an empty table back.
        /// </summary>
        public Configurations.StreamDetailDataTable GetStreamDetail(Configurations.InstrumentConfigurationRow configRow)
        {
            Configurations.StreamDetailDataTable stream = new Configurations.StreamDetailDataTable();

            if (configRow != null)
            {
                stream = GetExistingStreamDetailDT(configRow);

                if (stream.Count == 0)
                {
                    // Defaults are built here but not stored in the shared dataset.
                    stream = InitializeStreamDetail(configRow);
                }
            }
            return stream;
        }

        /// <summary>
        /// Finds the RowNumber of the stream row whose SampleValueId equals sSVId in upper case; it
        /// returns 0 when the configuration has no stream rows or nothing matches.
        /// </summary>
        public Int32 GetStreamRowNumber(Configurations.InstrumentConfigurationRow configRow, String sSVId)
        {
            Int32 iRowNumber = 0;
            Configurations.StreamDetailDataTable stream = GetExistingStreamDetailDT(configRow);

            if (stream.Count > 0)
            {
                // Only the argument is upper-cased. Example: "abc1" becomes "ABC1", which matches
                // a stored "ABC1" but not a stored "abc1".
                String svID = (!string.IsNullOrEmpty(sSVId)) ? sSVId.ToUpper() : string.Empty;

                foreach (Configurations.StreamDetailRow row in stream)
                {
                    // Rows with an empty SampleValueId never match, so an empty sSVId returns 0.
                    // There is no break, so when several rows match, the last one in RowNumber
                    // order wins.
                    if ((!string.IsNullOrEmpty(row.SampleValueId)) && (row.SampleValueId == svID))
                    {
                        iRowNumber = row.RowNumber;
                    }
                }
            }
            return iRowNumber;
        }

        /// <summary>
        /// Copies the stream rows of configRow into a new standalone table, sorted by RowNumber;
        /// ImportRow keeps each row's values and RowState. An empty table, not null, means the
        /// configuration has no stream rows.
        /// </summary>
        private Configurations.StreamDetailDataTable GetExistingStreamDetailDT(
													Configurations.InstrumentConfigurationRow configRow)
        {
	        Configurations.StreamDetailDataTable streams = new Configurations.StreamDetailDataTable();
	        foreach (Configurations.StreamDetailRow streamRow in
		        _Configurations.StreamDetail.Where(stream =>
					 stream.InstConfigId == configRow.InstConfigId).OrderBy(stream => stream.RowNumber))
	        {
		        streams.ImportRow(streamRow);
	        }

	        return streams;
        }

        /// <summary>
        /// Copies a full default stream table into the shared StreamDetail table the first time a
        /// configuration is saved; a null configRow is ignored. As with the detail rows, each
        /// default is rebuilt with the shared table's NewStreamDetailRow, because a row from the
        /// temporary table cannot be added to a second table.
        /// </summary>
        private void InsertInitialStreamDetail(Configurations.InstrumentConfigurationRow configRow)
        {
            if (configRow == null)
                return;

            // Seeding happens only while the configuration has no stream rows at all, so stored
            // values are never reset here.
            if (GetExistingStreamDetailDT(configRow).Count == 0)
            {
                Configurations.StreamDetailDataTable stream = InitializeStreamDetail(configRow);
                Configurations.StreamDetailRow streamDetail = null;
                foreach (Configurations.StreamDetailRow streamRow in stream)
                {
                    streamDetail = _Configurations.StreamDetail.NewStreamDetailRow();
                    streamDetail.InstConfigId = streamRow.InstConfigId;
                    streamDetail.RowNumber = streamRow.RowNumber;
                    streamDetail.MACByte5 = streamRow.MACByte5;
                    streamDetail.MACByte6 = streamRow.MACByte6;
                    streamDetail.SampleValueId = streamRow.SampleValueId;
                    streamDetail.VoltPrimary = streamRow.VoltPrimary;
                    streamDetail.CurrentPrimary = streamRow.CurrentPrimary;
                    streamDetail.VoltSecondary = streamRow.VoltSecondary;
                    // Every column set by InitializeStreamDetail is copied; a new default column
                    // would also have to be copied here.
                    streamDetail.CurrentSecondary = streamRow.CurrentSecondary;
                    _Configurations.StreamDetail.AddStreamDetailRow(streamDetail);
                }
            }
        }
        /// <summary>
        /// Builds MAX_STREAM_DETAIL_ROWS default stream rows, numbered from 1, in a standalone
        /// table that is not part of the dataset.
        /// </summary>
        private Configurations.StreamDetailDataTable InitializeStreamDetail(Configurations.InstrumentConfigurationRow oConfigRow)
        {
            Configurations.StreamDetailDataTable streamDetail = new Configurations.StreamDetailDataTable();

            for (int i = 0; i < Constants.MAX_STREAM_DETAIL_ROWS; i++)
            {
                Configurations.StreamDetailRow row = (Configurations.StreamDetailRow)streamDetail.NewRow();
                row.InstConfigId = oConfigRow.InstConfigId;	// Configuration Record ID
                row.RowNumber = i + 1;
                // The four primary and secondary values start at 1, while an empty value passed to
                // SaveStreamDetailRows is stored as 0.
                row.VoltPrimary = 1;
                row.VoltSecondary = 1;
                row.CurrentPrimary = 1;
                row.CurrentSecondary = 1;
                // The text columns start as empty strings rather than null.
                row.SampleValueId = string.Empty;
                row.MACByte5 = string.Empty;
                row.MACByte6 = string.Empty;
                streamDetail.AddStreamDetailRow(row);
            }

            return streamDetail;
        }

        /// <summary>
        /// Overwrites every stream row whose InstConfigId and RowNumber match; normally that is one
        /// row. No row is created here, so the seeding step has to come first.
        /// </summary>
        private void UpdateStreamDetail(
                                    Configurations.InstrumentConfigurationRow configRow,
                                    Int32 rowNumber, 
                                    String sMacAddr5, 
                                    String sMacAddr6, 
                                    String sSampleValueId, 
                                    Int32 iIPrimary,
                                    Int32 iISecondary,
                                    Int32 iVPrimary, 
                                    Int32 iVSecondary)
        {
	        foreach (Configurations.StreamDetailRow detael in
		        _Configurations.StreamDetail.Where(row =>
                                row.InstConfigId == configRow.InstConfigId &&
                                row.RowNumber == rowNumber))
	        {
                // BeginEdit holds the new values until AcceptChanges ends the edit.
                detael.BeginEdit();
                // This reassigns the RowNumber the row was already matched on, so the value does
                // not change.
                detael.RowNumber = rowNumber;
                detael.MACByte5 = sMacAddr5;
                detael.MACByte6 = sMacAddr6;
                detael.SampleValueId = sSampleValueId;
                detael.CurrentPrimary = iIPrimary;
                detael.CurrentSecondary = iISecondary;
                detael.VoltPrimary = iVPrimary;
                detael.VoltSecondary = iVSecondary;

                // The row is committed straight away and ends up Unchanged, not Modified.
                detael.AcceptChanges();
	        }
        }

        #endregion
    }
}
