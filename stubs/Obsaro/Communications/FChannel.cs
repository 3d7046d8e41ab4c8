// Stand-in for Obsaro.Communications.FChannel from the maker's communications library: the
// transport under the instrument protocols. A request goes out as bare bytes; the transport adds
// its framing and trailer, and a reply comes back with the trailer still on it.

using Obsaro.Core;

namespace Obsaro.Communications
{
    /// <summary>
    /// A request/reply channel to one instrument.
    /// </summary>
    public abstract class FChannel
    {
        /// <summary>
        /// Default time to wait for a reply, in milliseconds.
        /// </summary>
        public const int READ_TIMEOUT = 1000;

        public abstract void Open();

        public abstract void Close();

        public abstract bool IsOpen { get; }

        /// <summary>
        /// Sends one request (command byte and body) with the transport's framing and returns the
        /// number of bytes put on the wire.
        /// </summary>
        public abstract int Write(byte[] abRequest);

        /// <summary>
        /// Waits up to READ_TIMEOUT + iExtraTimeout ms for a reply. Returns null on a timeout,
        /// otherwise the reply with the framing removed and the trailer kept. bIsSoftCorrect is
        /// true for a reply to this request, false for a stale reply left over from an earlier one.
        /// </summary>
        public abstract byte[] Read(out bool bIsSoftCorrect, int iExtraTimeout);

        /// <summary>
        /// Reads the trailer at the end of the reply and checks it against the bytes before it;
        /// throws ProtocolException on a mismatch.
        /// </summary>
        public abstract void CheckResponse(ByteSerializer oDeserializer, int iWrote);

        /// <summary>
        /// Moves the deserializer to the trailer (the last iTrailerLength bytes of the reply) and
        /// returns the reply bytes before it. Body bytes the message did not read are covered by
        /// the check and skipped.
        /// </summary>
        protected static byte[] SeekTrailer(ByteSerializer oDeserializer, int iTrailerLength)
        {
            System.IO.Stream oStream = oDeserializer.Stream;
            long lBodyLength = oStream.Length - iTrailerLength;
            if (lBodyLength < oStream.Position)
                throw new ProtocolException("Response too short for its trailer");
            byte[] abBody = new byte[lBodyLength];
            oStream.Position = 0;
            int iRead = 0;
            while (iRead < abBody.Length)
                iRead += oStream.Read(abBody, iRead, abBody.Length - iRead);
            return abBody;
        }
    }
}
