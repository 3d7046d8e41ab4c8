/*
 * Holds fixed battery, I, T and V settings as string constants and turns a setting into a double
 * through a single static lookup. GetVoltageCurrentValue switches on the constants' identifier
 * names (via nameof), not on their string values, so callers must pass a name such as
 * "Battery_125" to get 125.0. No state is shared and no call order is required. Any string that
 * matches no name yields 0.0.
 */
namespace MultiF63xxDataLib
{
    public class VoltageCurrentConstants
    {
        /// <summary>
        /// Battery settings; each string value matches the number that GetVoltageCurrentValue
        /// returns for the constant's name.
        /// </summary>
        public const string Battery_0 = "0";
        public const string Battery_125 = "125";
        public const string Battery_250 = "250";
        public const string Battery_48 = "48";

        public const string I_0Pt5 = "0.5";
        public const string I_1Pt0 = "1.0";
        public const string I_7Pt5 = "7.5";
        public const string I_8Pt75 = "8.75";
        public const string I_15 = "15";
        public const string I_17Pt5 = "17.5";
        public const string I_22Pt5 = "22.5";
        public const string I_26Pt25 = "26.25";
        public const string I_30 = "30";
        public const string I_35 = "35";
        public const string I_45 = "45";
        public const string I_52Pt5 = "52.5";
        public const string I_90 = "90";
        public const string I_105 = "105";

        /// <summary>
        /// T settings; the lookup gives the same number as each constant's value, for example
        /// T_0Pt75 gives 0.75.
        /// </summary>
        public const string T_0Pt75 = "0.75";
        public const string T_1Pt5 = "1.5";
        public const string T_15 = "15";
        public const string T_17Pt5 = "17.5";
        public const string T_30 = "30";
        public const string T_35 = "35";
        public const string T_45 = "45";
        public const string T_52Pt5 = "52.5";
        public const string T_60 = "60";
        public const string T_70 = "70";
        public const string T_90 = "90";
        public const string T_105 = "105";
        public const string T_180 = "180";
        public const string T_210 = "210";

        /// <summary>
        /// V settings, looked up by the names "V_75", "V_150" and "V_300".
        /// </summary>
        public const string V_75 = "75";
        public const string V_150 = "150";
        public const string V_300 = "300";

        /// <summary>
        /// Maps a constant's identifier name to its number; null, empty or unknown text falls
        /// through every case and returns 0.0.
        /// </summary>
        public static double GetVoltageCurrentValue(string sVoltageCurrent)
        {
            // Starts at zero so an unmatched key returns 0.0, which cannot be told apart from the
            // real result for "Battery_0".
            double dValue = 0;
            // Each case label is a compile-time string from nameof, so the labels stay distinct
            // even where two constants share a value; passing a value string like "125" matches
            // nothing and returns 0.0.
            switch (sVoltageCurrent)
            {
                // Matching is exact and case-sensitive: "Battery_0" gives 0.0, but "battery_0" or
                // "Battery_0 " falls through to the default.
                case nameof(Battery_0):
                    dValue = 0.0;
                    break;
                case nameof(Battery_125):
                    dValue = 125.0;
                    break;
                case nameof(Battery_250):
                    dValue = 250.0;
                    break;
                case nameof(Battery_48):
                    dValue = 48.0;
                    break;
                // Example: "I_0Pt5" gives 0.5, while "0.5", the constant's own value, gives 0.0.
                case nameof(I_0Pt5):
                    dValue = 0.5;
                    break;
                case nameof(I_15):
                    dValue = 15.0;
                    break;
                case nameof(I_1Pt0):
                    dValue = 1.0;
                    break;
                case nameof(I_22Pt5):
                    dValue = 22.5;
                    break;
                case nameof(I_30):
                    dValue = 30.0;
                    break;
                case nameof(I_45):
                    dValue = 45.0;
                    break;
                case nameof(I_7Pt5):
                    dValue = 7.5;
                    break;
                case nameof(I_90):
                    dValue = 90.0;
                    break;
                case nameof(I_8Pt75):
                    dValue = 8.75;
                    break;
                case nameof(I_17Pt5):
                    dValue = 17.5;
                    break;
                case nameof(I_35):
                    dValue = 35.0;
                    break;
                case nameof(I_26Pt25):
                    dValue = 26.25;
                    break;
                case nameof(I_52Pt5):
                    dValue = 52.5;
                    break;
                case nameof(I_105):
                    dValue = 105.0;
                    break;
                case nameof(T_0Pt75):
                    dValue = 0.75;
                    break;
                case nameof(T_15):
                    dValue = 15.0;
                    break;
                case nameof(T_180):
                    dValue = 180.0;
                    break;
                case nameof(T_1Pt5):
                    dValue = 1.5;
                    break;
                case nameof(T_30):
                    dValue = 30.0;
                    break;
                case nameof(T_45):
                    dValue = 45.0;
                    break;
                case nameof(T_60):
                    dValue = 60.0;
                    break;
                case nameof(T_90):
                    dValue = 90.0;
                    break;
                case nameof(T_17Pt5):
                    dValue = 17.5;
                    break;
                case nameof(T_35):
                    dValue = 35.0;
                    break;
                case nameof(T_70):
                    dValue = 70.0;
                    break;
                case nameof(T_52Pt5):
                    dValue = 52.5;
                    break;
                case nameof(T_105):
                    dValue = 105.0;
                    break;
                case nameof(T_210):
                    dValue = 210.0;
                    break;
                // The V cases come after all the T cases; their order does not affect the result,
                // because each label is unique.
                case nameof(V_150):
                    dValue = 150.0;
                    break;
                case nameof(V_300):
                    dValue = 300.0;
                    break;
                case nameof(V_75):
                    dValue = 75.0;
                    break;
            }
            // Returns the matched number or the 0.0 from the start; the method never throws for
            // unknown input.
            return dValue;
        }
    }
}
