using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// One logic output entry: a label and its on/off state.
    /// </summary>
    public class TrLogicOutState : ProtocolRequestFragment
    {
        public string LogicOutLabel;
        public bool Mode;

        /// <summary>
        /// Convert the fields of struct contained in this structure into
        /// a form to be transmitted over the network according to wire protocol.
        /// </summary>
        /// <param name="oSerializer"></param>
        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            // Label padded to 4 bytes for a fixed entry size.
            oSerializer.ByteSerializeAllNamed("LogicOutLabel", oSerializer.PadString(LogicOutLabel, 4),
                          "Mode", Mode);
        }
    }
}
