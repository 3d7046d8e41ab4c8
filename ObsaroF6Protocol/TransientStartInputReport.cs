/*
 * Sends the TransientStartInputReport command with a single ushort field, NumberOfStates, and
 * defines no response parsing of its own.
 */
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    public class TransientStartInputReport : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientStartInputReport; }
        }

        public ushort NumberOfStates;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed("NumberOfStates", NumberOfStates);
        }
    }
}
