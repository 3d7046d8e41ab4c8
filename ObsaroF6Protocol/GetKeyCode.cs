using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Reads the unit's option key code.
    /// </summary>
    public class GetKeyCode : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.GetKeyCode; }
        }

        /// <summary>
        /// The key code, a 32-byte field on the wire.
        /// </summary>
        public string KeyCode;

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            KeyCode = oSerializer.ByteDeserializeString("KeyCode", 32);
        }
    }
}
