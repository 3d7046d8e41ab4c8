// Stand-in for Obsaro.Core.ByteSerializer from the maker's general library: a binary writer and
// reader over a stream for the instrument protocols. Multi-byte values are big-endian (network
// order); every named field is traced at log4net debug level.

using System;
using System.Collections;
using System.IO;
using System.Text;
using log4net;

namespace Obsaro.Core
{
    /// <summary>
    /// Writes and reads protocol fields on a stream. The stream position always moves by exactly
    /// the bytes written or read.
    /// </summary>
    public class ByteSerializer
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(ByteSerializer));

        private readonly Stream m_oStream;
        private readonly bool m_bNetworkOrder;
        private int m_iIndent;

        /// <summary>
        /// Serializer over the stream; bNetworkOrder true gives big-endian values.
        /// </summary>
        public ByteSerializer(Stream oStream, bool bNetworkOrder)
        {
            m_oStream = oStream;
            m_bNetworkOrder = bNetworkOrder;
        }

        /// <summary>
        /// The underlying stream.
        /// </summary>
        public Stream Stream
        {
            get { return m_oStream; }
        }

        #region Trace

        public void Indent()
        {
            m_iIndent++;
        }

        public void Outdent()
        {
            if (m_iIndent > 0)
                m_iIndent--;
        }

        public void Newline()
        {
            if (s_oLog.IsDebugEnabled)
                s_oLog.Debug(string.Empty);
        }

        /// <summary>
        /// End of a response: traces how much of the buffer was consumed.
        /// </summary>
        public void DeserializeDone()
        {
            if (s_oLog.IsDebugEnabled)
                s_oLog.DebugFormat("response done: {0} of {1} bytes read", m_oStream.Position, m_oStream.Length);
        }

        private void Trace(string sName, object oValue)
        {
            if (s_oLog.IsDebugEnabled)
                s_oLog.DebugFormat("{0}{1} = {2}", new string(' ', 2 * m_iIndent), sName, oValue);
        }

        #endregion

        #region Strings

        /// <summary>
        /// A fixed-width field of exactly iLength bytes: ASCII text cut to iLength - 1 characters,
        /// then NUL padding. A null string gives all NULs.
        /// </summary>
        public byte[] PadString(string sText, int iLength)
        {
            byte[] abField = new byte[iLength];
            if (!string.IsNullOrEmpty(sText))
            {
                int iCount = Math.Min(sText.Length, iLength - 1);
                Encoding.ASCII.GetBytes(sText, 0, iCount, abField, 0);
            }
            return abField;
        }

        /// <summary>
        /// One fixed-width field per string, as PadString.
        /// </summary>
        public byte[][] PadStringArray(string[] asText, int iLength)
        {
            byte[][] aabFields = new byte[asText.Length][];
            for (int i = 0; i < asText.Length; i++)
                aabFields[i] = PadString(asText[i], iLength);
            return aabFields;
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Writes the values of alternating name/value pairs in order.
        /// </summary>
        public void ByteSerializeAllNamed(params object[] aoNameValuePairs)
        {
            for (int i = 0; i + 1 < aoNameValuePairs.Length; i += 2)
                ByteSerialize((string)aoNameValuePairs[i], aoNameValuePairs[i + 1]);
        }

        /// <summary>
        /// Writes one value, by its run-time type: byte 1 byte, bool 2 (0/1), short/ushort 2,
        /// int/uint 4, long/ulong 8, an enum at its underlying size, byte[] raw, other arrays and
        /// lists element by element without a count, IByteSerializable through itself.
        /// </summary>
        public void ByteSerialize(string sName, object oValue)
        {
            if (oValue == null)
                throw new ArgumentNullException(sName);

            if (oValue is byte[])
            {
                byte[] abValue = (byte[])oValue;
                Trace(sName, BitConverter.ToString(abValue));
                m_oStream.Write(abValue, 0, abValue.Length);
                return;
            }
            if (oValue is IByteSerializable)
            {
                Trace(sName, oValue.GetType().Name);
                Indent();
                ((IByteSerializable)oValue).ByteSerialize(this);
                Outdent();
                return;
            }
            if (oValue is IEnumerable)
            {
                Trace(sName, oValue.GetType().Name);
                Indent();
                int iIndex = 0;
                foreach (object oElement in (IEnumerable)oValue)
                    ByteSerialize(sName + "[" + iIndex++ + "]", oElement);
                Outdent();
                return;
            }
            if (oValue is Enum)
            {
                Type oUnderlying = Enum.GetUnderlyingType(oValue.GetType());
                ByteSerialize(sName, Convert.ChangeType(oValue, oUnderlying));
                return;
            }

            Trace(sName, oValue);
            if (oValue is byte)
                m_oStream.WriteByte((byte)oValue);
            else if (oValue is bool)
                WriteNumber((bool)oValue ? 1UL : 0UL, 2);
            else if (oValue is short)
                WriteNumber((ulong)(short)oValue, 2);
            else if (oValue is ushort)
                WriteNumber((ushort)oValue, 2);
            else if (oValue is int)
                WriteNumber((ulong)(int)oValue, 4);
            else if (oValue is uint)
                WriteNumber((uint)oValue, 4);
            else if (oValue is long)
                WriteNumber((ulong)(long)oValue, 8);
            else if (oValue is ulong)
                WriteNumber((ulong)oValue, 8);
            else
                throw new ArgumentException("Cannot serialize a " + oValue.GetType().Name, sName);
        }

        private void WriteNumber(ulong ulValue, int iSize)
        {
            byte[] abBytes = new byte[iSize];
            for (int i = 0; i < iSize; i++)
            {
                int iIndex = m_bNetworkOrder ? iSize - 1 - i : i;
                abBytes[iIndex] = (byte)(ulValue >> (8 * i));
            }
            m_oStream.Write(abBytes, 0, iSize);
        }

        #endregion

        #region Deserialize

        private byte[] ReadExactly(string sName, int iCount)
        {
            byte[] abBytes = new byte[iCount];
            int iRead = 0;
            while (iRead < iCount)
            {
                int iGot = m_oStream.Read(abBytes, iRead, iCount - iRead);
                if (iGot <= 0)
                    throw new ProtocolException(string.Format("Response too short reading {0}: {1} of {2} bytes", sName, iRead, iCount));
                iRead += iGot;
            }
            return abBytes;
        }

        private ulong ReadNumber(string sName, int iSize)
        {
            byte[] abBytes = ReadExactly(sName, iSize);
            ulong ulValue = 0;
            for (int i = 0; i < iSize; i++)
            {
                int iIndex = m_bNetworkOrder ? i : iSize - 1 - i;
                ulValue = (ulValue << 8) | abBytes[iIndex];
            }
            return ulValue;
        }

        public byte ByteDeserializeByte(string sName)
        {
            byte bValue = ReadExactly(sName, 1)[0];
            Trace(sName, bValue);
            return bValue;
        }

        /// <summary>
        /// Reads a 2-byte flag; any nonzero value is true.
        /// </summary>
        public bool ByteDeserializeBool(string sName)
        {
            bool bValue = ReadNumber(sName, 2) != 0;
            Trace(sName, bValue);
            return bValue;
        }

        public short ByteDeserializeShort(string sName)
        {
            short sValue = (short)ReadNumber(sName, 2);
            Trace(sName, sValue);
            return sValue;
        }

        public ushort ByteDeserializeUshort(string sName)
        {
            ushort usValue = (ushort)ReadNumber(sName, 2);
            Trace(sName, usValue);
            return usValue;
        }

        public int ByteDeserializeInt(string sName)
        {
            int iValue = (int)ReadNumber(sName, 4);
            Trace(sName, iValue);
            return iValue;
        }

        public uint ByteDeserializeUint(string sName)
        {
            uint uiValue = (uint)ReadNumber(sName, 4);
            Trace(sName, uiValue);
            return uiValue;
        }

        public long ByteDeserializeLong(string sName)
        {
            long lValue = (long)ReadNumber(sName, 8);
            Trace(sName, lValue);
            return lValue;
        }

        public ulong ByteDeserializeUlong(string sName)
        {
            ulong ulValue = ReadNumber(sName, 8);
            Trace(sName, ulValue);
            return ulValue;
        }

        /// <summary>
        /// Reads a fixed-width field of iByteCount bytes and returns the ASCII text before the
        /// first NUL.
        /// </summary>
        public string ByteDeserializeString(string sName, int iByteCount)
        {
            byte[] abField = ReadExactly(sName, iByteCount);
            int iLength = Array.IndexOf(abField, (byte)0);
            if (iLength < 0)
                iLength = iByteCount;
            string sValue = Encoding.ASCII.GetString(abField, 0, iLength);
            Trace(sName, sValue);
            return sValue;
        }

        public byte[] ByteDeserializeByteArray(string sName, int iCount)
        {
            byte[] abValue = ReadExactly(sName, iCount);
            Trace(sName, BitConverter.ToString(abValue));
            return abValue;
        }

        public int[] ByteDeserializeIntArray(string sName, int iCount)
        {
            int[] aiValues = new int[iCount];
            for (int i = 0; i < iCount; i++)
                aiValues[i] = ByteDeserializeInt(sName + "[" + i + "]");
            return aiValues;
        }

        /// <summary>
        /// Reads a 16-bit value as the enum T.
        /// </summary>
        public T ByteDeserializeShortEnum<T>(string sName) where T : struct
        {
            ushort usValue = (ushort)ReadNumber(sName, 2);
            T eValue = (T)Enum.ToObject(typeof(T), usValue);
            Trace(sName, eValue);
            return eValue;
        }

        /// <summary>
        /// Reads a ushort element count, then that many elements.
        /// </summary>
        public T[] ByteDeserializeArray<T>(string sName) where T : IByteSerializable, new()
        {
            int iCount = ByteDeserializeUshort(sName + ".Count");
            return ByteDeserializeArray<T>(sName, iCount);
        }

        /// <summary>
        /// Reads exactly iCount elements.
        /// </summary>
        public T[] ByteDeserializeArray<T>(string sName, int iCount) where T : IByteSerializable, new()
        {
            T[] aoValues = new T[iCount];
            for (int i = 0; i < iCount; i++)
                aoValues[i] = ByteDeserializeObject<T>(sName + "[" + i + "]");
            return aoValues;
        }

        public T ByteDeserializeObject<T>(string sName) where T : IByteSerializable, new()
        {
            Trace(sName, typeof(T).Name);
            Indent();
            T oValue = new T();
            oValue.ByteDeserialize(this);
            Outdent();
            return oValue;
        }

        #endregion
    }
}
