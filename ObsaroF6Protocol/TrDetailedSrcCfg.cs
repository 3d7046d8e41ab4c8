/*
 * Writes one source's transient setup as a request fragment: the front-panel label padded to 4
 * characters, then range, AC/DC range type and amplitude.
 */
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    public class TrDetailedSrcCfg : ProtocolRequestFragment
    {
        public string FrontPanelLabel;
        public int Range;
        public EPtRangeAcDc RangeAcDc;
        public int Amplitude;

        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            // Fields are written in the listed order.
            oSerializer.ByteSerializeAllNamed
                        ("FrontPanelLabel", oSerializer.PadString(FrontPanelLabel, 4),
                         "Range", Range,
                         "RangeAcDc", RangeAcDc,
                         "Amplitude", Amplitude);
        }
    }
}
