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
    /// Each range table adds its rows in ascending order, and the first column is the key code
    /// while the second is the value in the invariant format with a dot as the decimal mark; keep
    /// codes and values matched when adding a range.
    /// </summary>
    public class F6350_I_3C_8Pt75 : ValueLookupDataTable
    {
        public F6350_I_3C_8Pt75()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            // The code spells the decimal point as "Pt", so "8.75" goes with I_8Pt75 and 17.5 goes
            // with I_17Pt5.
            _strValue = "8.75";
            object[] _straIF63503Cx875A = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straIF635017Cx5A = new object[] { "I_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF63503x35A = new object[] { "I_35", _strValue };

            Rows.Add(_straIF63503Cx875A);

            Rows.Add(_straIF635017Cx5A);

            Rows.Add(_straIF63503x35A);
        }
    }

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
            object[] _straIF6500x75X2 = new object[] { "I_7Pt5", _strValue };

            _strValue = "15";
            object[] _straIF650015x2 = new object[] { "I_15", _strValue };

            Rows.Add(_straIF6500x75X2);

            Rows.Add(_straIF650015x2);
        }
    }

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
            object[] _straIF6500x875X2 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straIF650017x5x2 = new object[] { "I_17Pt5", _strValue };

            Rows.Add(_straIF6500x875X2);

            Rows.Add(_straIF650017x5x2);
        }
    }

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
            object[] _straIF635057x5C2 = new object[] { "I_7Pt5", _strValue };

            _strValue = "15";
            object[] _straIF635015C2 = new object[] { "I_15", _strValue };

            _strValue = "22.5";
            object[] _straIF635022x5C2 = new object[] { "I_22Pt5", _strValue };

            _strValue = "45";
            object[] _straIF63504C2 = new object[] { "I_45", _strValue };

            _strValue = "90";
            object[] _straIF63509C2 = new object[] { "I_90", _strValue };

            Rows.Add(_straIF635057x5C2);

            Rows.Add(_straIF635015C2);

            Rows.Add(_straIF635022x5C2);

            Rows.Add(_straIF63504C2);

            Rows.Add(_straIF63509C2);
        }
    }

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
            object[] _straIF635058x75C2 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straIF635017Cx5C2 = new object[] { "I_17Pt5", _strValue };

            _strValue = "26.25";
            object[] _straIF635026x25C2 = new object[] { "I_26Pt25", _strValue };

            _strValue = "52.5";
            object[] _straIF635052x5C2 = new object[] { "I_52Pt5", _strValue };

            _strValue = "105";
            object[] _straIF6350105C2 = new object[] { "I_105", _strValue };

            Rows.Add(_straIF635058x75C2);

            Rows.Add(_straIF635017Cx5C2);

            Rows.Add(_straIF635026x25C2);

            Rows.Add(_straIF635052x5C2);

            Rows.Add(_straIF6350105C2);
        }
    }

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
            object[] _straIF6300x5x2 = new object[] { "I_0Pt5", _strValue };

            // The value keeps a trailing ".0" to match its code I_1Pt0, so a string comparison
            // against "1" will not find this row.
            _strValue = "1.0";
            object[] _straIF63001x0x2 = new object[] { "I_1Pt0", _strValue };

            Rows.Add(_straIF6300x5x2);

            Rows.Add(_straIF63001x0x2);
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
            object[] _straIF635015C2 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straIF63503Cx0 = new object[] { "T_30", _strValue };

            _strValue = "60";
            object[] _straIF63506x0 = new object[] { "T_60", _strValue };

            Rows.Add(_straIF635015C2);

            Rows.Add(_straIF63503Cx0);

            Rows.Add(_straIF63506x0);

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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straIF635017Cx5C2 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF63509x25 = new object[] { "T_35", _strValue };

            _strValue = "70";
            object[] _straIF635018x5 = new object[] { "T_70", _strValue };

            Rows.Add(_straIF635017Cx5C2);

            Rows.Add(_straIF63509x25);

            Rows.Add(_straIF635018x5);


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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straIF635015C2 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straIF63503Cx0 = new object[] { "T_30", _strValue };

            Rows.Add(_straIF635015C2);

            Rows.Add(_straIF63503Cx0);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straIF635017Cx5C2 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF63509x25 = new object[] { "T_35", _strValue };

            Rows.Add(_straIF635017Cx5C2);

            Rows.Add(_straIF63509x25);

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
            object[] _straIF635057x5C2 = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straIF63503Cx0 = new object[] { "T_30", _strValue };

            _strValue = "45";
            object[] _straIF635042x5x8 = new object[] { "T_45", _strValue };

            _strValue = "90";
            object[] _straIF63509 = new object[] { "T_90", _strValue };

            _strValue = "180";
            object[] _straIF635018 = new object[] { "T_180", _strValue };

            Rows.Add(_straIF635057x5C2);

            Rows.Add(_straIF63503Cx0);

            Rows.Add(_straIF635042x5x8);

            Rows.Add(_straIF63509);

            Rows.Add(_straIF635018);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straIF635017Cx5C2 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF63509x25 = new object[] { "T_35", _strValue };

            _strValue = "52.5";
            object[] _straIF635052x5 = new object[] { "T_52Pt5", _strValue };

            _strValue = "105";
            object[] _straIF635016x5 = new object[] { "T_105", _strValue };

            _strValue = "210";
            object[] _straIF635013x5 = new object[] { "T_210", _strValue };


            Rows.Add(_straIF635017Cx5C2);

            Rows.Add(_straIF63509x25);

            Rows.Add(_straIF635052x5);

            Rows.Add(_straIF635016x5);

            Rows.Add(_straIF635013x5);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "0.75";
            object[] _straIF63500x75x2 = new object[] { "T_0Pt75", _strValue };

            _strValue = "1.5";
            object[] _straIF63501x5x2 = new object[] { "T_1Pt5", _strValue };

            Rows.Add(_straIF63500x75x2);

            Rows.Add(_straIF63501x5x2);
        }
    }
    #endregion---F6350 models---

    #region --F6300--

    /// <summary>
    /// Unlike the F6350 three-range tables, this four-range table has no 15 step; after 7.5 it
    /// jumps straight to 22.5.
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
            object[] _straIF6300x75x4 = new object[] { "I_7Pt5", _strValue };

            _strValue = "22.5";
            object[] _straIF630022x5x4 = new object[] { "I_22Pt5", _strValue };

            _strValue = "45";
            object[] _straIF63004x4 = new object[] { "I_45", _strValue };

            _strValue = "90";
            object[] _straIF63009x4 = new object[] { "I_90", _strValue };

            Rows.Add(_straIF6300x75x4);

            Rows.Add(_straIF630022x5x4);

            Rows.Add(_straIF63004x4);

            Rows.Add(_straIF63009x4);
        }
    }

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
            object[] _straIF6300x75C2sc = new object[] { "I_7Pt5", _strValue };

            _strValue = "15";
            object[] _straIF63001x5C2sc = new object[] { "I_15", _strValue };

            _strValue = "30";
            object[] _straIF63003x0C2sc = new object[] { "I_30", _strValue };

            Rows.Add(_straIF6300x75C2sc);

            Rows.Add(_straIF63001x5C2sc);


            Rows.Add(_straIF63003x0C2sc);

        }
    }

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
            object[] _straIF63008Cx75x2 = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straIF630017x5x2 = new object[] { "I_17Pt5", _strValue };

            Rows.Add(_straIF63008Cx75x2);


            Rows.Add(_straIF630017x5x2);
        }
    }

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
            object[] _straIF6300x875C2sc = new object[] { "I_8Pt75", _strValue };

            _strValue = "17.5";
            object[] _straIF6300x17x5C2sc = new object[] { "I_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF63003x5C2sc = new object[] { "I_35", _strValue };

            Rows.Add(_straIF6300x875C2sc);

            Rows.Add(_straIF6300x17x5C2sc);


            Rows.Add(_straIF63003x5C2sc);

        }
    }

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
            object[] _straIF63008Cx75x4 = new object[] { "I_8Pt75", _strValue };

            _strValue = "26.25";
            object[] _straIF630026x25x4 = new object[] { "I_26Pt25", _strValue };

            _strValue = "52.5";
            object[] _straIF630052x5x4 = new object[] { "I_52Pt5", _strValue };

            _strValue = "105";
            object[] _straIF63001054 = new object[] { "I_105", _strValue };

            Rows.Add(_straIF63008Cx75x4);

            Rows.Add(_straIF630026x25x4);

            Rows.Add(_straIF630052x5x4);

            Rows.Add(_straIF63001054);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straIF63001x504_1 = new object[] { "T_15", _strValue };

            _strValue = "45";
            object[] _straIF63004x504_1 = new object[] { "T_45", _strValue };

            _strValue = "90";
            object[] _straIF63009x0 = new object[] { "T_90", _strValue };

            _strValue = "180";
            object[] _straIF631808 = new object[] { "T_180", _strValue };

            Rows.Add(_straIF63001x504_1);

            Rows.Add(_straIF63004x504_1);

            Rows.Add(_straIF63009x0);

            Rows.Add(_straIF631808);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "15";
            object[] _straIF63001x5C2sc = new object[] { "T_15", _strValue };

            _strValue = "30";
            object[] _straIF63003x0C2sc = new object[] { "T_30", _strValue };

            _strValue = "60";
            object[] _straIF630060C2sc = new object[] { "T_60", _strValue };

            Rows.Add(_straIF63001x5C2sc);

            Rows.Add(_straIF63003x0C2sc);

            Rows.Add(_straIF630060C2sc);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straIF63001x75x2 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF630035x2 = new object[] { "T_35", _strValue };

            Rows.Add(_straIF63001x75x2);

            Rows.Add(_straIF630035x2);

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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straIF63001x75x6 = new object[] { "T_17Pt5", _strValue };

            _strValue = "35";
            object[] _straIF630035C2 = new object[] { "T_35", _strValue };

            _strValue = "70";
            object[] _straIF63007C2 = new object[] { "T_70", _strValue };

            Rows.Add(_straIF63001x75x6);

            Rows.Add(_straIF630035C2);

            Rows.Add(_straIF63007C2);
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

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "17.5";
            object[] _straIF630017C2_1 = new object[] { "T_17Pt5", _strValue };

            _strValue = "52.5";
            object[] _straIF630052x5 = new object[] { "T_52Pt5", _strValue };

            _strValue = "105";
            object[] _straIF6300105x4 = new object[] { "T_105", _strValue };

            _strValue = "210";
            object[] _straIF63001C_4 = new object[] { "T_210", _strValue };

            Rows.Add(_straIF630017C2_1);

            Rows.Add(_straIF630052x5);

            Rows.Add(_straIF6300105x4);

            Rows.Add(_straIF63001C_4);
        }
    }
    #endregion

    /// <summary>
    /// These values are localized display strings and not numbers, so they must not be parsed; only
    /// the first column is fixed across languages.
    /// </summary>
    public class BatteryTypeDataTable : LookupDataTable
    {
        public BatteryTypeDataTable()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = SR.BatteryType_None;
            object[] _straBattery = new object[] { "BT_None", _strValue };

            _strValue = SR.BatteryType_Preset;
            object[] _straBattery2 = new object[] { "BT_Preset", _strValue };

            _strValue = SR.BatteryType_Variable;
            object[] _straBattery3 = new object[] { "BT_Variable", _strValue };

            Rows.Add(_straBattery);
            Rows.Add(_straBattery2);
            Rows.Add(_straBattery3);
        }
    }

    public class Battery_Table : ValueLookupDataTable
    {
        public Battery_Table()
            : base()
        {
        }

        /// <summary>
        /// Battery_0 is the first row, so a table default that takes the first row gives 0.
        /// </summary>
        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            _strValue = "0";
            object[] _straBattery = new object[] { "Battery_0", _strValue };

            _strValue = "48";
            object[] _straBattery6 = new object[] { "Battery_48", _strValue };

            _strValue = "125";
            object[] _straBattery11 = new object[] { "Battery_125", _strValue };

            _strValue = "250";
            object[] _straBattery16 = new object[] { "Battery_250", _strValue };

            Rows.Add(_straBattery);
            Rows.Add(_straBattery6);
            Rows.Add(_straBattery11);
            Rows.Add(_straBattery16);
        }
    }

    public class AmplifierInputTable : LookupDataTable
    {
        public AmplifierInputTable()
            : base()
        {
        }

        protected override void InitializeRows()
        {
            string _strValue = String.Empty;

            // The key codes carry the rate in their names; the display text comes from the
            // resource strings and may differ by language.
            _strValue = SR.SV_AmpInput_50Hz_4000;
            object[] _straInputType = new object[] { "AmpInput_50Hz_4000", _strValue };

            _strValue = SR.SV_AmpInput_60Hz_4800;
            object[] _straInputType2 = new object[] { "AmpInput_60Hz_4800", _strValue };

            Rows.Add(_straInputType);
            Rows.Add(_straInputType2);
        }
    }

    /// <summary>
    /// Starts empty on purpose; rows come only from AddRow at run time, and nothing stops a
    /// duplicate code from being added.
    /// </summary>
    public class SVSampleValueIdTable : LookupDataTable
    {
        public SVSampleValueIdTable()
            : base()
        {
        }

        protected override void InitializeRows()
        {
        }

        public void AddRow(string code, string sValue)
        {
            object[] row = new object[] { code, sValue };
            Rows.Add(row);
        }

        /// <summary>
        /// Removes every run-time row, so a caller must call AddRow again before the table is used.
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

        protected override void InitializeRows()
        {
            // Code and display value are the same, so no localized text is involved; the voltage
            // rows come first, then the current rows.
            object[] _source = new object[] {"VA", "VA"};
            object[] _source_1 = new object[] { "VB", "VB" };
            object[] _source_2 = new object[] { "VC", "VC" };
            object[] _source_3 = new object[] { "VN", "VN" };

            object[] _source_4 = new object[] { "IA", "IA" };
            object[] _source_5 = new object[] { "IB", "IB" };
            object[] _source_6 = new object[] { "IC", "IC" };
            object[] _source_7 = new object[] { "IN", "IN" };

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
