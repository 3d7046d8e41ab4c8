/*
 * Defines value lookup tables of voltage and current ranges: two voltage tables with three and two
 * ranges, and one current table with three. Each row pairs a code with its range text, and
 * ValueLookupDataTable turns the codes into numbers to count range steps.
 */
using Obsaro.F6.Protocol;

namespace MultiF63xxDataLib
{
    public class F6350_V_3C_75 : ValueLookupDataTable
    {
        public F6350_V_3C_75() : base() { }

        protected override void InitializeRows()
        {
            string strTemp = string.Empty;

            object[] row = null;

            // Rows go from lowest to highest range, though GetDirectionAndTimes sorts the
            // converted values anyway and does not rely on this order.
            strTemp = Constants.VAL_75;
            row = new object[] { Constants.V_75, strTemp };

            object[] row1 = null;
            strTemp = Constants.VAL_150;
            row1 = new object[] { Constants.V_150, strTemp };

            object[] row2 = null;
            strTemp = Constants.VAL_300;
            row2 = new object[] { Constants.V_300, strTemp };

            this.Rows.Add(row);
            this.Rows.Add(row1);
            this.Rows.Add(row2);
        }
    }

    public class F6350_V_2C_75 : ValueLookupDataTable
    {
        public F6350_V_2C_75() : base() { }

        protected override void InitializeRows()
        {
            string strTemp = string.Empty;

            object[] row = null;
            strTemp = Constants.VAL_75;
            row = new object[] { Constants.V_75, strTemp };

            object[] row1 = null;
            strTemp = Constants.VAL_150;
            row1 = new object[] { Constants.V_150, strTemp };

            this.Rows.Add(row);
            this.Rows.Add(row1);
        }
    }

    public class F6350_I_3C_7Pt5 : ValueLookupDataTable
    {
        public F6350_I_3C_7Pt5() : base() { }

        protected override void InitializeRows()
        {
            string strTemp = string.Empty;

            object[] row = null;
            // The lowest current range uses the literal code I_7Pt5 and the text 7.5 instead of
            // Constants, so its numeric value depends on how
            // VoltageCurrentConstants.GetVoltageCurrentValue handles that code.
            strTemp = "7.5";
            row = new object[] { "I_7Pt5", strTemp };

            object[] row1 = null;
            strTemp = Constants.VAL_15;
            row1 = new object[] { Constants.I_15, strTemp };

            object[] row2 = null;
            strTemp = Constants.VAL_30;
            row2 = new object[] { Constants.I_30, strTemp };

            this.Rows.Add(row);
            this.Rows.Add(row1);
            this.Rows.Add(row2);
        }
    }
}
