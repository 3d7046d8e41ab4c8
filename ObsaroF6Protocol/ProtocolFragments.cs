using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// A block of fields that is only ever sent, as part of a request.
    /// </summary>
    public abstract class ProtocolRequestFragment : IByteSerializable
    {
        public abstract void ByteSerialize(ByteSerializer oSerializer);

        public void ByteDeserialize(ByteSerializer oSerializer)
        {
            // Request fragments never come back from the unit.
            throw new System.NotSupportedException("Attempt to deserialize " + GetType().Name + ".");
        }
    }

    /// <summary>
    /// A block of fields that is only ever received, as part of a response.
    /// </summary>
    public abstract class ProtocolResponseFragment : IByteSerializable
    {
        public abstract void ByteDeserialize(ByteSerializer oSerializer);

        public void ByteSerialize(ByteSerializer oSerializer)
        {
            // Response fragments are never sent to the unit.
            throw new System.NotSupportedException("Attempt to serialize " + GetType().Name + ".");
        }
    }
}
