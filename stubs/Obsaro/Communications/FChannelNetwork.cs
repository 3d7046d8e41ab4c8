// Stand-in for the network channel of the maker's communications library: UDP datagrams to the
// instrument's IP address on FChannelNetwork.Port. A request datagram is the request bytes plus
// their CRC-32; a reply datagram is [error][command][body] plus the CRC-32 of those bytes.

using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using Obsaro.Core;

namespace Obsaro.Communications
{
    /// <summary>
    /// UDP channel to one instrument.
    /// </summary>
    public class FChannelNetwork : FChannel
    {
        /// <summary>
        /// The instrument's UDP port: the appSettings key "F6NetworkPort" of the running program,
        /// else 50500.
        /// </summary>
        public static int Port = ReadConfiguredPort();

        private readonly string m_sIPAddress;
        private Socket m_oSocket;
        private IPEndPoint m_oRemote;
        private byte m_bLastCommand;

        public FChannelNetwork(string sIPAddress)
        {
            m_sIPAddress = sIPAddress;
        }

        private static int ReadConfiguredPort()
        {
            int iPort;
            string sPort = ConfigurationManager.AppSettings["F6NetworkPort"];
            if (int.TryParse(sPort, out iPort))
                return iPort;
            return 50500;
        }

        public override bool IsOpen
        {
            get { return m_oSocket != null; }
        }

        /// <summary>
        /// Opens a UDP socket towards the instrument address at the current Port.
        /// </summary>
        public override void Open()
        {
            if (m_oSocket != null)
                return;
            m_oRemote = new IPEndPoint(IPAddress.Parse(m_sIPAddress), Port);
            m_oSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_oSocket.Bind(new IPEndPoint(IPAddress.Any, 0));
        }

        public override void Close()
        {
            if (m_oSocket == null)
                return;
            m_oSocket.Close();
            m_oSocket = null;
        }

        public override int Write(byte[] abRequest)
        {
            if (m_oSocket == null)
                throw new InvalidOperationException("Channel " + m_sIPAddress + " is not open");
            byte[] abDatagram = new byte[abRequest.Length + 4];
            Array.Copy(abRequest, abDatagram, abRequest.Length);
            PutCrc(abDatagram, abRequest.Length);
            m_bLastCommand = abRequest[0];
            return m_oSocket.SendTo(abDatagram, m_oRemote);
        }

        public override byte[] Read(out bool bIsSoftCorrect, int iExtraTimeout)
        {
            bIsSoftCorrect = false;
            if (m_oSocket == null)
                throw new InvalidOperationException("Channel " + m_sIPAddress + " is not open");
            DateTime dtDeadline = DateTime.UtcNow.AddMilliseconds(READ_TIMEOUT + iExtraTimeout);
            byte[] abBuffer = new byte[65536];
            while (true)
            {
                int iWait = (int)(dtDeadline - DateTime.UtcNow).TotalMilliseconds;
                // A refused or unreachable port reads as no reply, like a timeout.
                if (iWait <= 0)
                    return null;
                EndPoint oSender = new IPEndPoint(IPAddress.Any, 0);
                int iCount;
                try
                {
                    if (!m_oSocket.Poll(iWait * 1000, SelectMode.SelectRead))
                        return null;
                    iCount = m_oSocket.ReceiveFrom(abBuffer, ref oSender);
                }
                catch (SocketException)
                {
                    return null;
                }
                // Datagrams from other senders are ignored.
                if (!oSender.Equals(m_oRemote))
                    continue;
                byte[] abReply = new byte[iCount];
                Array.Copy(abBuffer, abReply, iCount);
                // A reply that echoes another command is left over from an earlier request.
                bIsSoftCorrect = (iCount >= 2 && abReply[1] == m_bLastCommand);
                return abReply;
            }
        }

        /// <summary>
        /// Reads the 4-byte CRC and compares it with the CRC-32 of the reply bytes before it.
        /// </summary>
        public override void CheckResponse(ByteSerializer oDeserializer, int iWrote)
        {
            byte[] abConsumed = SeekTrailer(oDeserializer, 4);
            uint uiReceived = oDeserializer.ByteDeserializeUint("CRC");
            uint uiExpected = Crc32(abConsumed, abConsumed.Length);
            if (uiReceived != uiExpected)
                throw new ProtocolException(string.Format("CRC mismatch: received 0x{0:X8}, expected 0x{1:X8}", uiReceived, uiExpected));
        }

        /// <summary>
        /// Writes the CRC-32 of the first iLength bytes, big-endian, after them.
        /// </summary>
        private static void PutCrc(byte[] abBuffer, int iLength)
        {
            uint uiCrc = Crc32(abBuffer, iLength);
            abBuffer[iLength] = (byte)(uiCrc >> 24);
            abBuffer[iLength + 1] = (byte)(uiCrc >> 16);
            abBuffer[iLength + 2] = (byte)(uiCrc >> 8);
            abBuffer[iLength + 3] = (byte)uiCrc;
        }

        /// <summary>
        /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320).
        /// </summary>
        private static uint Crc32(byte[] abData, int iLength)
        {
            uint uiCrc = 0xFFFFFFFF;
            for (int i = 0; i < iLength; i++)
            {
                uiCrc ^= abData[i];
                for (int iBit = 0; iBit < 8; iBit++)
                    uiCrc = ((uiCrc & 1) != 0) ? (uiCrc >> 1) ^ 0xEDB88320 : uiCrc >> 1;
            }
            return ~uiCrc;
        }
    }
}
