using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Writes the unit's option key code; the reply has no body.
    /// </summary>
    public class SetKeyCode : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.SetKeyCode; }
        }

        /// <summary>
        /// The key code; up to 31 characters fit the 32-byte field.
        /// </summary>
        public string KeyCode;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed("KeyCode", oSerializer.PadString(KeyCode, 32));
        }
    }
}
