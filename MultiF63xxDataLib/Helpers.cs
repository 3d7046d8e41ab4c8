/*
 * Static helpers shared by the library: message formatting, serial port listing, a hex-digit test,
 * and instrument-type rules. These rules map type strings, source configurations and model
 * identifiers to booleans, row counts or labels. Each method stands alone, and the type checks
 * either compare with Constants values or parse into EF6InstType.
 */
using System.Text;
using Obsaro.F6.Protocol;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Helper Class for common methods
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Formats Message Strings for display by inserting Parameters into a MessageTemplate
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        static public string BuildFormattedString(string Message, params object[] arguments)
        {
            // AppendFormat follows composite formatting, so a placeholder with no matching
            // argument throws FormatException.
            StringBuilder buildStr = new StringBuilder();
            buildStr.AppendFormat(Message, arguments);
            return buildStr.ToString();
        }

        static public string[] GetSerialPorts()
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();

            // Array.Sort uses the default string comparison, so COM10 sorts before COM2; an empty
            // list is returned unchanged.
            if (ports.Length > 0)
            {
                System.Array.Sort(ports);
            }

            return ports;
        }

        static public bool IsHexadecimal(string chars)
        {
            // An empty string never enters the loop and counts as hexadecimal; only ASCII digits
            // and a to f in either case pass.
            foreach (char c in chars)
            {
                if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F')))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool IsF6300Instrument(string sInstrumentType)
        {
            // Exact, case-sensitive comparison with the two F6300 type constants; any other
            // string, null included, gives false.
            if ((sInstrumentType == Constants.INSTRUMENT_TYPE_F6300) || (sInstrumentType == Constants.INSTRUMENT_TYPE_F6300_E))
            {
                return true;
            }

            return false;
        }

        public static int GetFillerRows(string sInstrumentType, string sSrcConfigStr)
        {
            if (IsF6300Instrument(sInstrumentType))
            {
                // Two-current configurations of either F6300 variant give 4 and six-current ones
                // give 6; any other string, the F6300E 12-current one included, and any non-F6300
                // type give 0.
                switch(sSrcConfigStr)
                {
                    case Constants.SRC_CONFIG_F6300_2I_I1_I2:
                    case Constants.SRC_CONFIG_F6300_2I_I3_I4:
                    case Constants.SRC_CONFIG_F6300E_2I_I1_I2:
                    case Constants.SRC_CONFIG_F6300E_2I_I3_I4:
                        return 4;
                    case Constants.SRC_CONFIG_F6300_6I:
                    case Constants.SRC_CONFIG_F6300E_6I:
                        return 6;
                    default:
                        return 0;
                }
            }

            return 0;
        }
        
        /// <summary>
        /// Both input arrays need at least FP_F6X_MAX_SOURCES entries; the result has that many.
        /// </summary>
        public static SourceDataInfo[] CreateSourceNamesAndindex(string[] arSrcNameUIIdx, string[] arSourceNames)
        {
            SourceDataInfo[] arSrcInfo = new SourceDataInfo[Constants.FP_F6X_MAX_SOURCES];

            for (int iIndex = 0; iIndex < Constants.FP_F6X_MAX_SOURCES; iIndex++)
            {
                SourceDataInfo srcData = new SourceDataInfo();
                srcData.SourceIndex = arSrcNameUIIdx[iIndex];
                srcData.SourceNameInst = arSourceNames[iIndex];

                arSrcInfo[iIndex] = srcData;
            }

            return arSrcInfo;
        }

        public static string GetFpSourceLabel(FpSourceStatusInfo oStatusInfo, int nIndex)
        {
            if (oStatusInfo == null)
            {
                return string.Empty;
            }

            // An index at or beyond NumberOfSources gives an empty label, as does a null status
            // object.
            int nTotalSrc = oStatusInfo.NumberOfSources();
            if( nIndex < nTotalSrc)
            {
                SrcLabelWithStatus oSrc = oStatusInfo.GetSourceStatus(nIndex);
                return oSrc.Label;
            }

            return string.Empty;
        }


        public static bool IsEnhancedInstrument(string sInstrumentType)
        {
            // Null or empty input returns false before any parsing; only F6300e and F6350e count
            // as enhanced.
            if (string.IsNullOrEmpty(sInstrumentType))
            {
                return false;
            }

            EF6InstType oInstType = EnumHelper<EF6InstType>.Parse(sInstrumentType);
            if (oInstType == EF6InstType.F6300e || oInstType == EF6InstType.F6350e)
            {
                return true;
            }

            return false;
            
        }

        public static bool IsBatteryValidForInstrument(string sInstrumentType)
        {
            //Assumption: If sInstrumentType is not defined or invalid, best option is to return false.
            if (string.IsNullOrEmpty(sInstrumentType))
            {
                return false;
            }

            EF6InstType oInstType = EnumHelper<EF6InstType>.Parse(sInstrumentType);
            // Unlike IsEnhancedInstrument, the plain F6350 also qualifies here, while the plain
            // F6300 does not.
            if (oInstType == EF6InstType.F6300e || oInstType == EF6InstType.F6350e || oInstType == EF6InstType.F6350)
            {
                return true;
            }

            return false;
        }

        public static string GetF6MacInstrumentType(EModelId eModelId, bool bEnhancedRatingOption)
        {
            string sInstrumentType = string.Empty;
            // Only F6300 and F6350 with the enhanced option get the MAC constants; every other
            // case returns the enum name, so F6350 without the option gives "F6350".
            if (bEnhancedRatingOption)
            {
                switch(eModelId)
                {
                    case EModelId.F6300:
                        sInstrumentType = Constants.MAC_F6300E;
                        break;
                    case EModelId.F6350:
                        sInstrumentType = Constants.MAC_F6350E;
                        break;
                    default:
                        sInstrumentType = eModelId.ToString();
                        break;
                }
            }
            else
            {
                sInstrumentType = eModelId.ToString();
            }

            return sInstrumentType;
        }
    }
}
