/*
 * Builds small two-column lookup tables on DataTable, with a code and a display string per row.
 * The abstract base creates the CodeId and DataString columns and then calls the subclass's
 * InitializeRows. Each subclass adds rows as two-element object arrays in that column order,
 * pairing a Constants code or a literal with an SR string. Lookups scan every row in either
 * direction, and the list methods return one column's values in insertion order. The subclasses
 * cover instrument types, source configurations per model, on/off/error status and transient
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MultiF63xxDataLib.LocalizedStrings;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Data table as a base for all other dictionary table
    /// </summary>
    public abstract class LookupDataTable : DataTable
    {
        #region -- Data ---
        /// <summary>
        /// Kept so that lookups index rows by column object rather than by name.
        /// </summary>
        private DataColumn _codeCol;
        private DataColumn _dataCol;
        #endregion // data

        /// <summary>
        /// InitializeRows runs from this base constructor, before the subclass constructor body, so
        /// subclass rows can use only what already exists, such as constants and SR strings. The
        /// columns must exist first because rows are added by position.
        /// </summary>
        public LookupDataTable()
        {
            InitializeResource();
            InitializeColumns();
            this.InitializeRows();
        }

        #region --- Data methods ---


        private void InitializeResource()
        {
        }
        private void InitializeColumns()
        {
            // Both columns hold strings; ValueLookupDataTable reads them by these exact names.
            _codeCol = new DataColumn("CodeId", System.Type.GetType("System.String"));
            this.Columns.Add(_codeCol);

            _dataCol = new DataColumn("DataString", System.Type.GetType("System.String"));
            this.Columns.Add(_dataCol);
        }
        protected abstract void InitializeRows();

        #endregion


        /// <summary>
        /// Retrieves the string based on the given code, basically a dictionary lookup method.
        /// </summary>
        /// <param name="code">an identifier</param>
        /// <returns>contents(string) of the code string.</returns>
        public string GetStringBasedOnCode(string code)
        {
            string strResult = string.Empty;
            // The scan does not stop at a match, so with duplicate codes the last matching row
            // wins; no match gives an empty string, and a null code throws on ToString.
            foreach (DataRow row in this.Rows)
            {
                if (row[_codeCol].ToString() == code.ToString())
                {
                    strResult = row[_dataCol].ToString();
                }
            }
            return strResult;
        }

        public string GetCodeBasedOnString(string dataStr)
        {
            string strResult = string.Empty;
            foreach (DataRow row in this.Rows)
            {
                // Same scan in the other direction: the last row whose display string equals
                // dataStr supplies the code, so the match depends on the current SR strings.
                if (row[_dataCol].ToString() == dataStr)
                {
                    strResult = row[_codeCol].ToString();
                }
            }
            return strResult;
        }

        /// <summary>
        /// Gets List of all string objects from the Data table. 
        /// </summary>
        /// <returns>List of strings.</returns>
        public List<string> GetAllCodeAsStringList()
        {
            // Codes come back in the order InitializeRows added them.
            List<string> list = new List<string>();
            foreach (DataRow row in this.Rows)
            {
                list.Add(row[_codeCol].ToString());
            }

            return list;
        }

        /// <summary>
        /// Gets List of all Data objects from the Data table. 
        /// </summary>
        /// <returns>List of strings.</returns>
        public List<string> GetAllDataAsStringList()
        {
            List<string> list = new List<string>();
            foreach (DataRow row in this.Rows)
            {
                list.Add(row[_dataCol].ToString());
            }

            return list;
        }
   
    }

    /// <summary>
    /// Instrument-type table whose codes are the INSTRUMENT_TYPE constants that Helpers also tests.
    /// </summary>
    public class F6TypeDataTable : LookupDataTable
    {
        public F6TypeDataTable(): base () { }

        protected override void InitializeRows()
        {
            // Rows go in F6350, F6300, F6350e, F6300e order, which both list methods reproduce.
            string str = SR.F6Type_F6350;
            object[] row = { Constants.INSTRUMENT_TYPE_F6350, str};

            str = SR.F6Type_F6300;
            object[] row1 = { Constants.INSTRUMENT_TYPE_F6300, str};

            str = SR.F6Type_F6350e;
            object[] row2 = { Constants.INSTRUMENT_TYPE_F6350_E, str};

            str = SR.F6Type_F6300e;
            object[] row3 = { Constants.INSTRUMENT_TYPE_F6300_E, str};

            this.Rows.Add(row);
            this.Rows.Add(row1);
            this.Rows.Add(row2);
            this.Rows.Add(row3);
        }
    }

    public class F6350SourcesDataTable : LookupDataTable
    {
        public F6350SourcesDataTable() : base() { }

        protected override void InitializeRows()
        {
            // Eight F6350 configurations, each a Constants code paired with its SR display string.
            string str = SR.Src_3V_3I;
            object[] srcRow = { Constants.SRC_CONFIG_F6350_3V_3I, str};

            str = SR.Src_2V_4I;
            object[] srcRow1 = { Constants.SRC_CONFIG_F6350_2V_4I, str};

            str = SR.Src_3V_6I;
            object[] srcRow2 = {Constants.SRC_CONFIG_F6350_3V_6I, str};

            str = SR.Src_4V_3I;
            object[] srcRow3 = {Constants.SRC_CONFIG_F6350_4V_3I, str};

            str = SR.Src_6V_6I;
            object[] srcRow4 = {Constants.SRC_CONFIG_F6350_6V_6I, str};


            str = SR.Src_3V_3LowI;
            object[] srcRow5 = {Constants.SRC_CONFIG_F6350_3V_3LowI, str};

            str = SR.Src_6LowI_6I;
            object[] srcRow6 = {Constants.SRC_CONFIG_F6350_6LowI_6I, str};

            str = SR.Src_3V_1_450VA;
            object[] srcRow7 = { Constants.SRC_CONFIG_F6350_3V_1_450VA, str };



            this.Rows.Add(srcRow);
            this.Rows.Add(srcRow1);
            this.Rows.Add(srcRow2);
            this.Rows.Add(srcRow3);
            this.Rows.Add(srcRow4);
            this.Rows.Add(srcRow5);
            this.Rows.Add(srcRow6);
            this.Rows.Add(srcRow7);
        }
    }

    public class F6300SourcesDataTable : LookupDataTable
    {
        public F6300SourcesDataTable() : base() { }

        protected override void InitializeRows()
        {
            // Three F6300 configurations; the enhanced table below adds a 12-current one, which
            // GetFillerRows maps to 0.
            string str = SR.Src_6300_2I_I1_I2;
            object[] srcRow = { Constants.SRC_CONFIG_F6300_2I_I1_I2, str};

            str = SR.Src_6300_2I_I3_I4;
            object[] srcRow1 = { Constants.SRC_CONFIG_F6300_2I_I3_I4, str};

            str = SR.Src_6300_6I;
            object[] srcRow2 = { Constants.SRC_CONFIG_F6300_6I, str};

            this.Rows.Add(srcRow);
            this.Rows.Add(srcRow1);
            this.Rows.Add(srcRow2);
        }
    }

    public class F6300EnhSourcesDataTable : LookupDataTable
    {
        public F6300EnhSourcesDataTable() : base() { }

        protected override void InitializeRows()
        {
            // The F6300E configurations, in the same order as the F6300 table, with the 12-current
            // entry last.
            string str = SR.Src_6300E_2I_I1_I2;
            object[] srcRow = { Constants.SRC_CONFIG_F6300E_2I_I1_I2, str };

            str = SR.Src_6300E_2I_I3_I4;
            object[] srcRow1 = { Constants.SRC_CONFIG_F6300E_2I_I3_I4, str };

            str = SR.Src_6300E_6I;
            object[] srcRow2 = { Constants.SRC_CONFIG_F6300E_6I, str };

            str = SR.Src_6300E_12I;
            object[] srcRow3 = { Constants.SRC_CONFIG_F6300E_12I, str };


            this.Rows.Add(srcRow);
            this.Rows.Add(srcRow1);
            this.Rows.Add(srcRow2);
            this.Rows.Add(srcRow3);
        }
    }
    
    public class StatusDataTable : LookupDataTable
    {
        public StatusDataTable() : base() { }

        protected override void InitializeRows()
        {
            // Codes here are literal strings, so callers must pass exactly Off, On or Error.
            string str = SR.Status_Off;
            object[] srcRow = { "Off", str };

            str = SR.Status_On;
            object[] srcRow1 = { "On", str };

            str = SR.Status_Error;
            object[] srcRow2 = { "Error", str };

            this.Rows.Add(srcRow);
            this.Rows.Add(srcRow1);
            this.Rows.Add(srcRow2);

        }
    }

    public class TransientTypeDataTable : LookupDataTable
    {
        public TransientTypeDataTable() : base() { }

        protected override void InitializeRows()
        {
            // Literal codes again: Type_Low, Type_High and Type_Both.
            string str = SR.Type_Low;
            object[] trans = { "Type_Low", str};

            str = SR.Type_High;
            object[] trans1 = { "Type_High", str};

            str = SR.Type_Both;
            object[] trans2 = { "Type_Both", str};

            this.Rows.Add(trans);
            this.Rows.Add(trans1);
            this.Rows.Add(trans2);

        }
    }

    
}
