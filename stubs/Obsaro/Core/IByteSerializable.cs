// Stand-in for Obsaro.Core.IByteSerializable from the maker's general library: the contract of an
// object that writes itself to and reads itself from a ByteSerializer.

namespace Obsaro.Core
{
    /// <summary>
    /// An object that can be written to and read from the wire through a ByteSerializer.
    /// </summary>
    public interface IByteSerializable
    {
        /// <summary>
        /// Write this object's fields in wire order.
        /// </summary>
        void ByteSerialize(ByteSerializer oSerializer);

        /// <summary>
        /// Read this object's fields in wire order.
        /// </summary>
        void ByteDeserialize(ByteSerializer oSerializer);
    }
}
