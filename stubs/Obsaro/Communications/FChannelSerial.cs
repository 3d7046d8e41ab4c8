// Stand-in for the serial channel of the maker's communications library: System.IO.Ports.SerialPort
// at 115200 8N1. A frame is 0x02, the big-endian ushort payload length, the payload and one
// checksum byte that makes the payload bytes sum to zero.

using System;
using System.IO.Ports;
using Obsaro.Core;

namespace Obsaro.Communications
{
    /// <summary>
    /// Serial-port channel to one instrument.
    /// </summary>
    public class FChannelSerial : FChannel
    {
        private const byte FRAME_START = 0x02;

        private readonly string m_sPortName;
        private SerialPort m_oPort;

        public FChannelSerial(string sPortName)
        {
            m_sPortName = sPortName;
        }

        public override bool IsOpen
        {
            get { return m_oPort != null && m_oPort.IsOpen; }
        }

        public override void Open()
        {
            if (IsOpen)
                return;
            m_oPort = new SerialPort(m_sPortName, 115200, Parity.None, 8, StopBits.One);
            m_oPort.Open();
        }

        public override void Close()
        {
            if (m_oPort == null)
                return;
            m_oPort.Close();
            m_oPort = null;
        }

        public override int Write(byte[] abRequest)
        {
            if (!IsOpen)
                throw new InvalidOperationException("Port " + m_sPortName + " is not open");
            byte[] abFrame = new byte[abRequest.Length + 4];
            abFrame[0] = FRAME_START;
            abFrame[1] = (byte)(abRequest.Length >> 8);
            abFrame[2] = (byte)abRequest.Length;
            Array.Copy(abRequest, 0, abFrame, 3, abRequest.Length);
            abFrame[abFrame.Length - 1] = Checksum(abRequest, abRequest.Length);
            m_oPort.DiscardInBuffer();
            m_oPort.Write(abFrame, 0, abFrame.Length);
            return abFrame.Length;
        }

        /// <summary>
        /// Returns the reply payload followed by its checksum byte, or null on a timeout.
        /// </summary>
        public override byte[] Read(out bool bIsSoftCorrect, int iExtraTimeout)
        {
            bIsSoftCorrect = false;
            if (!IsOpen)
                throw new InvalidOperationException("Port " + m_sPortName + " is not open");
            m_oPort.ReadTimeout = READ_TIMEOUT + iExtraTimeout;
            try
            {
                // Bytes before the start byte are line noise.
                while (m_oPort.ReadByte() != FRAME_START)
                {
                }
                int iLength = (m_oPort.ReadByte() << 8) | m_oPort.ReadByte();
                byte[] abReply = new byte[iLength + 1];
                int iRead = 0;
                while (iRead < abReply.Length)
                    iRead += m_oPort.Read(abReply, iRead, abReply.Length - iRead);
                bIsSoftCorrect = true;
                return abReply;
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the checksum byte and compares it with the one computed over the reply before it.
        /// </summary>
        public override void CheckResponse(ByteSerializer oDeserializer, int iWrote)
        {
            byte[] abConsumed = SeekTrailer(oDeserializer, 1);
            byte bReceived = oDeserializer.ByteDeserializeByte("Checksum");
            byte bExpected = Checksum(abConsumed, abConsumed.Length);
            if (bReceived != bExpected)
                throw new ProtocolException(string.Format("Checksum mismatch: received 0x{0:X2}, expected 0x{1:X2}", bReceived, bExpected));
        }

        /// <summary>
        /// The byte that brings the sum of the first iLength bytes to zero.
        /// </summary>
        private static byte Checksum(byte[] abData, int iLength)
        {
            byte bSum = 0;
            for (int i = 0; i < iLength; i++)
                bSum += abData[i];
            return (byte)(0 - bSum);
        }
    }
}
