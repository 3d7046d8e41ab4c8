/*
 * Defines fixed code-and-value lookup tables: range choices for the F6350 and F6300 models,
 * battery settings, amplifier input, and sample value sources. Each class derives from
 * ValueLookupDataTable or LookupDataTable and overrides InitializeRows to fill the inherited Rows
 * collection. Every row is a two-element object array holding a code string and then a value
 * string. The parameterless constructors only chain to base(), so when InitializeRows runs is
 * decided by the base classes. ValueLookupDataTable subclasses store numbers as text, and
 * LookupDataTable subclasses that need display text take it from the SR resource class.
 * SVSampleValueIdTable is the one table meant to be filled at run time, through AddRow and
 * ClearRows.
 */
using System;

using MultiF63xxDataLib.LocalizedStrings;

// *****************************************************************
// Note that we subclassing the various classes here for convenience.
// These classes don't hold any data or include and methods, so there's
// no cost to this, and subclassing seems to be consistent with what
// the author has already been doing.
// *****************************************************************
namespace MultiF63xxDataLib
{
    #region ---F6350 models---
    /// <summary>
    /// Three rows, each value double the one before: 8.75, 17.5, 35. F6300_I_3C_8Pt75 holds exactly
    /// the same rows.
    /// </summary>
    public class F6350_I_3C_8Pt75 : ValueLookupDataTable
    {
        public F6350_I_3C_8Pt75()
            : base()
        {
        }

        /// <summary>
        /// The arrays are built first and added afterward, so only the order of the Rows.Add calls
        /// decides row order; moving an Add call moves that choice in the table.
        /// </summary>
        protected override void InitializeRows()
        {
            // One string variable is reassigned before each array is built. Each array keeps the
            // string it held at creation, so a later reassignment does not change rows already
            // built.
            string _strValue = String.Empty;

            _strValue = "8.75";
            object[] _straI_8Pt75 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straI_17Pt5 = new object[] { "I_17Pt5", _strValue };

            _strValue = "35";
            object[] _straI_35 = new object[] { "I_35", _strValue };

            // Rows go in ascending value order, smallest first.
            Rows.Add(_straI_8Pt75);

            Rows.Add(_straI_17Pt5);

            Rows.Add(_straI_35);
        }
    }

    /// <summary>
    /// Two rows, 7.5 and its double 15; the five-row F6350_I_5C_7Pt5 table begins with the same
    /// two.
    /// </summary>
    public class F6350_I_2C_7Pt5 : ValueLookupDataTable
    {
        public F6350_I_2C_7Pt5()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "7.5";
            object[] _straI_7Pt5 = new object[] { "I_7Pt5", _strValue };

            _strValue = "15";
            object[] _straI_15 = new object[] { "I_15", _strValue };

            Rows.Add(_straI_7Pt5);

            Rows.Add(_straI_15);
        }
    }

    /// <summary>
    /// Two rows, 8.75 and 17.5, the first two rows of F6350_I_3C_8Pt75 without 35. F6300_I_2C_8Pt75
    /// holds the same rows.
    /// </summary>
    public class F6350_I_2C_8Pt75 : ValueLookupDataTable
    {
        public F6350_I_2C_8Pt75()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "8.75";
            object[] _straI_8Pt75 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straI_17Pt5 = new object[] { "I_17Pt5", _strValue };

            Rows.Add(_straI_8Pt75);

            Rows.Add(_straI_17Pt5);
        }
    }

    /// <summary>
    /// Five rows that are 7.5 times 1, 2, 3, 6 and 12: 7.5, 15, 22.5, 45, 90. The code of each row
    /// spells the value with Pt in place of the decimal point.
    /// </summary>
    public class F6350_I_5C_7Pt5 : ValueLookupDataTable
    {
        public F6350_I_5C_7Pt5()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "7.5";
            object[] _straI_7Pt5 = new object[] { "I_7Pt5", _strValue };

            _strValue = "15";
            object[] _straI_15 = new object[] { "I_15", _strValue };

            _strValue = "22.5";
            object[] _straI_22Pt5 = new object[] { "I_22Pt5", _strValue };

            _strValue = "45";
            object[] _straI_45 = new object[] { "I_45", _strValue };

            _strValue = "90";
            object[] _straI_90 = new object[] { "I_90", _strValue };

            Rows.Add(_straI_7Pt5);

            Rows.Add(_straI_15);

            Rows.Add(_straI_22Pt5);

            Rows.Add(_straI_45);

            Rows.Add(_straI_90);
        }
    }

    /// <summary>
    /// Same pattern as the 7.5 five-row table on an 8.75 base: 8.75 times 1, 2, 3, 6 and 12 gives
    /// 8.75, 17.5, 26.25, 52.5, 105.
    /// </summary>
    public class F6350_I_5C_8Pt75 : ValueLookupDataTable
    {
        public F6350_I_5C_8Pt75()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "8.75";
            object[] _straI_8Pt75 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straI_17Pt5 = new object[] { "I_17Pt5", _strValue };

            _strValue = "26.25";
            object[] _straI_26Pt25 = new object[] { "I_26Pt25", _strValue };

            _strValue = "52.5";
            object[] _straI_52Pt5 = new object[] { "I_52Pt5", _strValue };

            _strValue = "105";
            object[] _straI_105 = new object[] { "I_105", _strValue };

            Rows.Add(_straI_8Pt75);

            Rows.Add(_straI_17Pt5);

            Rows.Add(_straI_26Pt25);

            Rows.Add(_straI_52Pt5);

            Rows.Add(_straI_105);
        }
    }

    /// <summary>
    /// Two rows, 0.5 and its double 1.0; this is the only current table with a value below 7.5.
    /// </summary>
    public class F6350_I_2C_0Pt5 : ValueLookupDataTable
    {
        public F6350_I_2C_0Pt5()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "0.5";
            object[] _straI_0Pt5 = new object[] { "I_0Pt5", _strValue };

            // The value text is "1.0" with a decimal place, not "1", so any caller matching on the
            // value string must use this exact text.
            _strValue = "1.0";
            object[] _straI_1Pt0 = new object[] { "I_1Pt0", _strValue };

            Rows.Add(_straI_0Pt5);

            Rows.Add(_straI_1Pt0);
        }
    }

    /// <summary>
    ///	F6350_T_3C_15 Range Lookup Table
    /// </summary>
    public class F6350_T_3C_15 : ValueLookupDataTable
    {
        public F6350_T_3C_15()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straT_15 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straT_30 = new object[] { "T_30", _strValue };

            _strValue = "60";
            object[] _straT_60 = new object[] { "T_60", _strValue };

            Rows.Add(_straT_15);

            Rows.Add(_straT_30);

            Rows.Add(_straT_60);

        }
    }

    /// <summary>
    ///	F6350_T_3C_17Pt5 Range Lookup Table
    /// </summary>
    public class F6350_T_3C_17Pt5 : ValueLookupDataTable
    {
        public F6350_T_3C_17Pt5()
            : base()
        {
        }

        /// <summary>
        /// Three rows doubling from 17.5: 17.5, 35, 70, the same rows as F6300_T_3C_17Pt5.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straT_17Pt5 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straT_35 = new object[] { "T_35", _strValue };

            _strValue = "70";
            object[] _straT_70 = new object[] { "T_70", _strValue };

            Rows.Add(_straT_17Pt5);

            Rows.Add(_straT_35);

            Rows.Add(_straT_70);


        }
    }

    /// <summary>
    ///	F6350_T_2C_15 Range Lookup Table
    /// </summary>
    public class F6350_T_2C_15 : ValueLookupDataTable
    {
        public F6350_T_2C_15()
            : base()
        {
        }

        /// <summary>
        /// Two rows, 15 and 30, the first two rows of F6350_T_3C_15.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straT_15 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straT_30 = new object[] { "T_30", _strValue };

            Rows.Add(_straT_15);

            Rows.Add(_straT_30);
        }
    }

    /// <summary>
    ///	F6350_T_2C_17Pt5 Range Lookup Table
    /// </summary>
    public class F6350_T_2C_17Pt5 : ValueLookupDataTable
    {
        public F6350_T_2C_17Pt5()
            : base()
        {
        }

        /// <summary>
        /// Two rows, 17.5 and 35, the same rows as F6300_T_2C_17Pt5.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straT_17Pt5 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straT_35 = new object[] { "T_35", _strValue };

            Rows.Add(_straT_17Pt5);

            Rows.Add(_straT_35);

        }
    }

    /// <summary>
    ///	F6350_T_5C_15 Range Lookup Table
    /// </summary>
    public class F6350_T_5C_15 : ValueLookupDataTable
    {
        public F6350_T_5C_15()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straT_15 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straT_30 = new object[] { "T_30", _strValue };

            _strValue = "45";
            object[] _straT_45 = new object[] { "T_45", _strValue };

            _strValue = "90";
            object[] _straT_90 = new object[] { "T_90", _strValue };

            _strValue = "180";
            object[] _straT_180 = new object[] { "T_180", _strValue };

            Rows.Add(_straT_15);

            Rows.Add(_straT_30);

            Rows.Add(_straT_45);

            Rows.Add(_straT_90);

            Rows.Add(_straT_180);
        }
    }

    /// <summary>
    ///	F6350_T_5C_17Pt5 Range Lookup Table
    /// </summary>
    public class F6350_T_5C_17Pt5 : ValueLookupDataTable
    {
        public F6350_T_5C_17Pt5()
            : base()
        {
        }

        /// <summary>
        /// Five rows, 17.5 times 1, 2, 3, 6 and 12: 17.5, 35, 52.5, 105, 210.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straT_17Pt5 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straT_35 = new object[] { "T_35", _strValue };

            _strValue = "52.5";
            object[] _straT_52Pt5 = new object[] { "T_52Pt5", _strValue };

            _strValue = "105";
            object[] _straT_105 = new object[] { "T_105", _strValue };

            _strValue = "210";
            object[] _straT_210 = new object[] { "T_210", _strValue };


            // Added in ascending order, matching the order in which the arrays are built above.
            Rows.Add(_straT_17Pt5);

            Rows.Add(_straT_35);

            Rows.Add(_straT_52Pt5);

            Rows.Add(_straT_105);

            Rows.Add(_straT_210);
        }
    }

    /// <summary>
    ///	F6350_T_2C_0Pt75 Range Lookup Table
    /// </summary>
    public class F6350_T_2C_0Pt75 : ValueLookupDataTable
    {
        public F6350_T_2C_0Pt75()
            : base()
        {
        }

        /// <summary>
        /// Two rows, 0.75 and its double 1.5, with codes T_0Pt75 and T_1Pt5.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "0.75";
            object[] _straT_0Pt75 = new object[] { "T_0Pt75", _strValue };

            _strValue = "1.5";
            object[] _straT_1Pt5 = new object[] { "T_1Pt5", _strValue };

            Rows.Add(_straT_0Pt75);

            Rows.Add(_straT_1Pt5);
        }
    }
    #endregion---F6350 models---

    #region --F6300--

    /// <summary>
    /// Four rows, 7.5 times 1, 3, 6 and 12: 7.5, 22.5, 45, 90. Unlike F6350_I_5C_7Pt5 there is no
    /// 15 row, so code I_15 is not found in this table.
    /// </summary>
    public class F6300_I_4C_7Pt5 : ValueLookupDataTable
    {
        public F6300_I_4C_7Pt5()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "7.5";
            object[] _straI_7Pt5 = new object[] { "I_7Pt5", _strValue };

            _strValue = "22.5";
            object[] _straI_22Pt5 = new object[] { "I_22Pt5", _strValue };

            _strValue = "45";
            object[] _straI_45 = new object[] { "I_45", _strValue };

            _strValue = "90";
            object[] _straI_90 = new object[] { "I_90", _strValue };

            Rows.Add(_straI_7Pt5);

            Rows.Add(_straI_22Pt5);

            Rows.Add(_straI_45);

            Rows.Add(_straI_90);
        }
    }

    /// <summary>
    /// Three rows doubling from 7.5: 7.5, 15, 30.
    /// </summary>
    public class F6300_I_3C_7Pt5 : ValueLookupDataTable
    {
        public F6300_I_3C_7Pt5()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "7.5";
            object[] _straI_7Pt5 = new object[] { "I_7Pt5", _strValue };

            _strValue = "15";
            object[] _straI_15 = new object[] { "I_15", _strValue };

            _strValue = "30";
            object[] _straI_30 = new object[] { "I_30", _strValue };

            Rows.Add(_straI_7Pt5);

            Rows.Add(_straI_15);


            Rows.Add(_straI_30);

        }
    }

    /// <summary>
    /// Two rows, 8.75 and 17.5, the same rows as F6350_I_2C_8Pt75.
    /// </summary>
    public class F6300_I_2C_8Pt75 : ValueLookupDataTable
    {
        public F6300_I_2C_8Pt75()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "8.75";
            object[] _straI_8Pt75 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straI_17Pt5 = new object[] { "I_17Pt5", _strValue };

            Rows.Add(_straI_8Pt75);


            Rows.Add(_straI_17Pt5);
        }
    }

    /// <summary>
    /// Three rows, 8.75, 17.5 and 35, the same rows as F6350_I_3C_8Pt75.
    /// </summary>
    public class F6300_I_3C_8Pt75 : ValueLookupDataTable
    {
        public F6300_I_3C_8Pt75()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "8.75";
            object[] _straI_8Pt75 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straI_17Pt5 = new object[] { "I_17Pt5", _strValue };

            _strValue = "35";
            object[] _straI_35 = new object[] { "I_35", _strValue };

            Rows.Add(_straI_8Pt75);

            Rows.Add(_straI_17Pt5);


            Rows.Add(_straI_35);

        }
    }

    /// <summary>
    /// Four rows, 8.75 times 1, 3, 6 and 12: 8.75, 26.25, 52.5, 105. The 17.5 row of the five-row
    /// F6350 table is absent.
    /// </summary>
    public class F6300_I_4C_8Pt75 : ValueLookupDataTable
    {
        public F6300_I_4C_8Pt75()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "8.75";
            object[] _straI_8Pt75 = new object[] { "I_8Pt75", _strValue };

            _strValue = "26.25";
            object[] _straI_26Pt25 = new object[] { "I_26Pt25", _strValue };

            _strValue = "52.5";
            object[] _straI_52Pt5 = new object[] { "I_52Pt5", _strValue };

            _strValue = "105";
            object[] _straI_105 = new object[] { "I_105", _strValue };

            Rows.Add(_straI_8Pt75);

            Rows.Add(_straI_26Pt25);

            Rows.Add(_straI_52Pt5);

            Rows.Add(_straI_105);
        }
    }

    /// <summary>
    ///	F6300_T_4C_15 Range Lookup Table
    /// </summary>
    public class F6300_T_4C_15 : ValueLookupDataTable
    {
        public F6300_T_4C_15()
            : base()
        {
        }

        /// <summary>
        /// Four rows, 15 times 1, 3, 6 and 12: 15, 45, 90, 180; there is no T_30 row here.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straT_15 = new object[] { "T_15", _strValue };

            _strValue = "45";
            object[] _straT_45 = new object[] { "T_45", _strValue };

            _strValue = "90";
            object[] _straT_90 = new object[] { "T_90", _strValue };

            _strValue = "180";
            object[] _straT_180 = new object[] { "T_180", _strValue };

            Rows.Add(_straT_15);

            Rows.Add(_straT_45);

            Rows.Add(_straT_90);

            Rows.Add(_straT_180);
        }
    }

    /// <summary>
    ///	F6300_T_3C_15 Range Lookup Table
    /// </summary>
    public class F6300_T_3C_15 : ValueLookupDataTable
    {
        public F6300_T_3C_15()
            : base()
        {
        }

        /// <summary>
        /// Three rows, 15, 30 and 60, the same rows as F6350_T_3C_15.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straT_15 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straT_30 = new object[] { "T_30", _strValue };

            _strValue = "60";
            object[] _straT_60 = new object[] { "T_60", _strValue };

            Rows.Add(_straT_15);

            Rows.Add(_straT_30);

            Rows.Add(_straT_60);
        }
    }

    /// <summary>
    ///	F6300_T_2C_17Pt5 Range Lookup Table
    /// </summary>
    public class F6300_T_2C_17Pt5 : ValueLookupDataTable
    {
        public F6300_T_2C_17Pt5()
            : base()
        {
        }

        /// <summary>
        /// Two rows, 17.5 and 35, the same rows as F6350_T_2C_17Pt5.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straT_17Pt5 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straT_35 = new object[] { "T_35", _strValue };

            Rows.Add(_straT_17Pt5);

            Rows.Add(_straT_35);

        }
    }

    /// <summary>
    ///	F6300_T_3C_17Pt5 Range Lookup Table
    /// </summary>
    public class F6300_T_3C_17Pt5 : ValueLookupDataTable
    {
        public F6300_T_3C_17Pt5()
            : base()
        {
        }

        /// <summary>
        /// Three rows doubling from 17.5: 17.5, 35, 70.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straT_17Pt5 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straT_35 = new object[] { "T_35", _strValue };

            _strValue = "70";
            object[] _straT_70 = new object[] { "T_70", _strValue };

            Rows.Add(_straT_17Pt5);

            Rows.Add(_straT_35);

            Rows.Add(_straT_70);
        }
    }

    /// <summary>
    ///	F6300_T_4C_17Pt5 Range Lookup Table
    /// </summary>
    public class F6300_T_4C_17Pt5 : ValueLookupDataTable
    {
        public F6300_T_4C_17Pt5()
            : base()
        {
        }

        /// <summary>
        /// Four rows, 17.5 times 1, 3, 6 and 12: 17.5, 52.5, 105, 210; there is no T_35 row.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straT_17Pt5 = new object[] { "T_17Pt5", _strValue };

            _strValue = "52.5";
            object[] _straT_52Pt5 = new object[] { "T_52Pt5", _strValue };

            _strValue = "105";
            object[] _straT_105 = new object[] { "T_105", _strValue };

            _strValue = "210";
            object[] _straT_210 = new object[] { "T_210", _strValue };

            Rows.Add(_straT_17Pt5);

            Rows.Add(_straT_52Pt5);

            Rows.Add(_straT_105);

            Rows.Add(_straT_210);
        }
    }
    #endregion

    /// <summary>
    /// Derives from LookupDataTable rather than ValueLookupDataTable. The codes BT_None, BT_Preset
    /// and BT_Variable are fixed, while the value text comes from SR, so it follows whatever
    /// resource text SR supplies.
    /// </summary>
    public class BatteryTypeDataTable : LookupDataTable
    {
        public BatteryTypeDataTable()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            // The value is read from SR as the rows are built, so the text is taken at
            // InitializeRows time.
            string _strValue = SR.BatteryType_None;
            object[] _straBattery = new object[] { "BT_None", _strValue };

            _strValue = SR.BatteryType_Preset;
            object[] _straBattery2 = new object[] { "BT_Preset", _strValue };

            _strValue = SR.BatteryType_Variable;
            object[] _straBattery3 = new object[] { "BT_Variable", _strValue };

            // Row order is None, Preset, Variable.
            Rows.Add(_straBattery);
            Rows.Add(_straBattery2);
            Rows.Add(_straBattery3);
        }
    }

    /// <summary>
    /// Four rows, 0, 48, 125 and 250. Unlike the range tables these are not multiples of one base,
    /// and each code embeds its number, for example Battery_48.
    /// </summary>
    public class Battery_Table : ValueLookupDataTable
    {
        public Battery_Table()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "0";
            object[] _straBattery_0 = new object[] { "Battery_0", _strValue };

            _strValue = "48";
            object[] _straBattery_48 = new object[] { "Battery_48", _strValue };

            _strValue = "125";
            object[] _straBattery_125 = new object[] { "Battery_125", _strValue };

            _strValue = "250";
            object[] _straBattery_250 = new object[] { "Battery_250", _strValue };

            Rows.Add(_straBattery_0);
            Rows.Add(_straBattery_48);
            Rows.Add(_straBattery_125);
            Rows.Add(_straBattery_250);
        }
    }

    /// <summary>
    /// Two rows whose codes are fixed and whose display text comes from SR, as in
    /// BatteryTypeDataTable.
    /// </summary>
    public class AmplifierInputTable : LookupDataTable
    {
        public AmplifierInputTable()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = SR.SV_AmpInput_50Hz_4000;
            object[] _straInputType = new object[] { "AmpInput_50Hz_4000", _strValue };

            _strValue = SR.SV_AmpInput_60Hz_4800;
            object[] _straInputType2 = new object[] { "AmpInput_60Hz_4800", _strValue };

            // The 50Hz row is added before the 60Hz row.
            Rows.Add(_straInputType);
            Rows.Add(_straInputType2);
        }
    }

    /// <summary>
    /// Starts with no rows, because InitializeRows adds nothing; its contents come only from AddRow
    /// calls made by its users.
    /// </summary>
    public class SVSampleValueIdTable : LookupDataTable
    {
        public SVSampleValueIdTable()
            : base()
        {
        }

        /// <summary>
        /// Left empty so that InitializeRows adds no rows; any rows come only from AddRow.
        /// </summary>
        protected override void InitializeRows()
        {
        }

        /// <summary>
        /// Appends one code-value row at the end of the table. The method itself does not look for
        /// an existing code; what happens on a repeat depends on the Rows collection.
        /// </summary>
        public void AddRow(string code, string sValue)
        {
            object[] row = new object[] { code, sValue };
            Rows.Add(row);
        }

        /// <summary>
        /// Removes every row, including all rows added through AddRow; calling it before refilling
        /// keeps old rows from staying alongside new ones.
        /// </summary>
        public void ClearRows()
        {
            Rows.Clear();
        }
    }

    /// <summary>
    /// Creates a LookupDataTable containing the SVSource (combine VABC and IABC) used in ET Publishing
    /// </summary>
    public class SVSourcesDataTable : LookupDataTable
    {
        public SVSourcesDataTable()
            : base()
        {
        }

        /// <summary>
        /// Each row uses the same string as both code and value, so a lookup by either side gives
        /// the same text.
        /// </summary>
        protected override void InitializeRows()
        {
            object[] _source = new object[] {"VA", "VA"};
            object[] _source_1 = new object[] { "VB", "VB" };
            object[] _source_2 = new object[] { "VC", "VC" };
            object[] _source_3 = new object[] { "VN", "VN" };

            // The four current entries follow the four voltage entries, each group in A, B, C, N
            // order.
            object[] _source_4 = new object[] { "IA", "IA" };
            object[] _source_5 = new object[] { "IB", "IB" };
            object[] _source_6 = new object[] { "IC", "IC" };
            object[] _source_7 = new object[] { "IN", "IN" };

            // Rows are added in the order built, voltages first and then currents, which sets the
            // row order of the table.
            Rows.Add(_source);
            Rows.Add(_source_1);
            Rows.Add(_source_2);
            Rows.Add(_source_3);

            Rows.Add(_source_4);
            Rows.Add(_source_5);
            Rows.Add(_source_6);
            Rows.Add(_source_7);
        }
    }
}
