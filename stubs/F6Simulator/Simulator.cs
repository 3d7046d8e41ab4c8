// Stand-in for one F6 instrument (F6150/F6300/F6350 amplifier) on the wire: the device that the
// program drives. It listens on UDP 127.0.0.1:<port> (and optionally on a serial device), reads
// each framed request, and answers from its own state in the framing of stubs/Obsaro's channels.

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Obsaro.Core;
using Obsaro.F6.Protocol;

namespace F6Simulator
{
    /// <summary>
    /// One output source of the simulated instrument, as configured by FrontPanelConfiguration.
    /// </summary>
    public class SimulatedSource
    {
        public string Label;
        public int Amplitude;
        public int Phase;
        public int Frequency;
        /// <summary>Lowest range (the configured one); each range step doubles it.</summary>
        public int BaseRange;
        /// <summary>Range step 0..MAX_RANGE_STEP above BaseRange.</summary>
        public int RangeStep;
        public EFpRangeAcDc RangeAcDc;
        public bool Enabled = true;
        public bool On;
        public short ErrorMask;

        public const int MAX_RANGE_STEP = 2;

        public int Range
        {
            get { return BaseRange << RangeStep; }
        }

        public EFpSourceState State
        {
            get
            {
                if (ErrorMask != 0)
                    return EFpSourceState.Error;
                if (!Enabled)
                    return EFpSourceState.Disabled;
                return On ? EFpSourceState.On : EFpSourceState.Off;
            }
        }
    }

    /// <summary>
    /// One SV stream set by SVSubscriptionStream.
    /// </summary>
    public class SimulatedSVStream
    {
        public ushort StreamNumber;
        public uint VoltScalePrimary;
        public uint VoltScaleSecondary;
        public uint CurrentScalePrimary;
        public uint CurrentScaleSecondary;
        public string SvId;
        public byte[] SvMAC;
    }

    /// <summary>
    /// The simulated instrument. Start it, point the program's channel at 127.0.0.1:Port, and
    /// read or change its state through the properties (lock on the Simulator object while a
    /// request may be running).
    /// </summary>
    public class Simulator
    {
        public const string DISCOVERY_QUERY = "F6DISCOVER";
        public const string DISCOVERY_ANSWER = "F6HERE";
        public const int FLASH_STATUS_OK = 0;
        public const int FLASH_STATUS_NO_LOAD = 1;
        public const int FLASH_STATUS_OUT_OF_RANGE = 2;

        private Socket m_oSocket;
        private Thread m_oUdpThread;
        private SerialPort m_oSerialPort;
        private Thread m_oSerialThread;
        private volatile bool m_bRunning;

        #region State

        public EModelId Model = EModelId.F6350;
        public int CpuId = 123456;
        public Version FirmwareVersion = new Version(2, 1, 3);
        public EHardwareOptions Options;
        public EDetectedHardwareBoards Boards = EDetectedHardwareBoards.Cpu | EDetectedHardwareBoards.FrontPanel
            | EDetectedHardwareBoards.VoltageAmplifier | EDetectedHardwareBoards.CurrentAmplifier | EDetectedHardwareBoards.Network;
        /// <summary>Answer of ProtestBasicConfiguration: the unit has enhanced ratings.</summary>
        public bool EnhancedRatingCapable;

        /// <summary>Source names of the last basic configuration.</summary>
        public string[] BasicSourceNames = new string[0];
        public uint SlaveSourceMask;

        /// <summary>Front panel configuration: base frequency and sources.</summary>
        public int BaseFrequency;
        public bool EnhancedRatingsRequested;
        public string[] FrontPanelSourceNames = new string[0];
        public List<SimulatedSource> Sources = new List<SimulatedSource>();

        public bool SystemOutputOn;
        public bool BatteryOn;
        public ushort BatteryAmplitude;

        public long SystemErrorMask;

        /// <summary>SV subscription configuration.</summary>
        public uint SVSamplesToDelay;
        public ESVSubscriptionPacketFormat SVPacketFormat;
        public ESVSubscriptionErrorHandling SVErrorHandling;
        public uint SVPacketLossTolerance;
        public uint[] SVSourceStream = new uint[F6ProtocolBase.MAX_SOURCES];
        public uint[] SVSourceIndex = new uint[F6ProtocolBase.MAX_SOURCES];
        public Dictionary<ushort, SimulatedSVStream> SVStreams = new Dictionary<ushort, SimulatedSVStream>();

        /// <summary>The instrument's own IP address: at first the address it serves on.</summary>
        public IPAddress Address = IPAddress.Loopback;
        public IPAddress NetMask = IPAddress.Parse("255.255.255.0");
        public IPAddress Gateway = IPAddress.Parse("192.168.0.1");
        public string KeyCode = string.Empty;

        /// <summary>Flash: committed blocks by base address, and the open load.</summary>
        public Dictionary<uint, byte[]> FlashMemory = new Dictionary<uint, byte[]>();
        public byte[] FlashLoad;
        public uint FlashLoadAddress;
        public string FlashName = "F6FW";
        public string FlashVersion = "2.1.3";
        public string FlashDate = "20240101";
        public string FlashTime = "120000";

        /// <summary>Command bytes of the requests received, in order.</summary>
        public List<byte> ReceivedCommands = new List<byte>();

        /// <summary>When set, the next reply goes out with a wrong CRC or checksum.</summary>
        public bool CorruptNextReply;

        /// <summary>When set, each handled request is written here.</summary>
        public TextWriter Log;

        /// <summary>The UDP port listened on (after Start).</summary>
        public int Port { get; private set; }

        #endregion

        #region Start / Stop

        /// <summary>
        /// Listens on UDP 127.0.0.1:iPort (0 picks a free port, see Port).
        /// </summary>
        public void Start(int iPort)
        {
            m_oSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_oSocket.Bind(new IPEndPoint(IPAddress.Loopback, iPort));
            Port = ((IPEndPoint)m_oSocket.LocalEndPoint).Port;
            m_bRunning = true;
            m_oUdpThread = new Thread(UdpLoop) { IsBackground = true, Name = "F6Simulator UDP" };
            m_oUdpThread.Start();
        }

        /// <summary>
        /// Also answers on a serial device, in the serial framing.
        /// </summary>
        public void StartSerial(string sDevice)
        {
            SerialPort oPort = new SerialPort(sDevice, 115200, Parity.None, 8, StopBits.One);
            oPort.ReadTimeout = 500;
            oPort.Open();
            m_oSerialPort = oPort;
            m_bRunning = true;
            m_oSerialThread = new Thread(SerialLoop) { IsBackground = true, Name = "F6Simulator serial" };
            m_oSerialThread.Start();
        }

        public void Stop()
        {
            m_bRunning = false;
            if (m_oSocket != null)
            {
                m_oSocket.Close();
                m_oUdpThread.Join(2000);
                m_oSocket = null;
            }
            if (m_oSerialPort != null)
            {
                m_oSerialThread.Join(2000);
                m_oSerialPort.Close();
                m_oSerialPort = null;
            }
        }

        /// <summary>
        /// Adds bits to the system error mask; every reply then carries the error bit.
        /// </summary>
        public void RaiseSystemError(long lMask)
        {
            lock (this)
                SystemErrorMask |= lMask;
        }

        /// <summary>
        /// Sets an error on one source; every reply then carries the error bit.
        /// </summary>
        public void RaiseSourceError(int iSource, short sMask)
        {
            lock (this)
                Sources[iSource].ErrorMask = sMask;
        }

        public bool HasError
        {
            get { return SystemErrorMask != 0 || Sources.Exists(s => s.ErrorMask != 0); }
        }

        #endregion

        #region Transport

        private void UdpLoop()
        {
            byte[] abBuffer = new byte[65536];
            while (m_bRunning)
            {
                EndPoint oSender = new IPEndPoint(IPAddress.Any, 0);
                int iCount;
                try
                {
                    iCount = m_oSocket.ReceiveFrom(abBuffer, ref oSender);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                byte[] abDatagram = new byte[iCount];
                Array.Copy(abBuffer, abDatagram, iCount);
                byte[] abReply = HandleDatagram(abDatagram);
                if (abReply == null)
                    continue;
                try
                {
                    m_oSocket.SendTo(abReply, oSender);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Answers one UDP datagram: the discovery query, or a request with its CRC-32. Returns
        /// null when there is nothing to answer.
        /// </summary>
        public byte[] HandleDatagram(byte[] abDatagram)
        {
            if (Encoding.ASCII.GetString(abDatagram) == DISCOVERY_QUERY)
            {
                string sAnswer;
                lock (this)
                    sAnswer = string.Format("{0} {1} {2}", DISCOVERY_ANSWER, Model, CpuId);
                WriteLog("discovery query answered");
                return Encoding.ASCII.GetBytes(sAnswer);
            }
            if (abDatagram.Length < 5)
                return null;
            int iLength = abDatagram.Length - 4;
            if (ReadUint(abDatagram, iLength) != Crc32(abDatagram, iLength))
            {
                WriteLog("request with a bad CRC ignored");
                return null;
            }
            byte[] abRequest = new byte[iLength];
            Array.Copy(abDatagram, abRequest, iLength);
            byte[] abReply = HandleRequest(abRequest);
            if (abReply == null)
                return null;
            byte[] abOut = new byte[abReply.Length + 4];
            Array.Copy(abReply, abOut, abReply.Length);
            uint uiCrc = Crc32(abReply, abReply.Length);
            if (TakeCorruption())
                uiCrc ^= 0xFFFFFFFF;
            PutUint(abOut, abReply.Length, uiCrc);
            return abOut;
        }

        private void SerialLoop()
        {
            while (m_bRunning)
            {
                try
                {
                    if (m_oSerialPort.ReadByte() != 0x02)
                        continue;
                    int iLength = (m_oSerialPort.ReadByte() << 8) | m_oSerialPort.ReadByte();
                    byte[] abFrame = new byte[iLength + 1];
                    int iRead = 0;
                    while (iRead < abFrame.Length)
                        iRead += m_oSerialPort.Read(abFrame, iRead, abFrame.Length - iRead);
                    if (SumChecksum(abFrame, iLength) != abFrame[iLength])
                    {
                        WriteLog("serial request with a bad checksum ignored");
                        continue;
                    }
                    byte[] abRequest = new byte[iLength];
                    Array.Copy(abFrame, abRequest, iLength);
                    byte[] abReply = HandleRequest(abRequest);
                    if (abReply == null)
                        continue;
                    byte[] abOut = new byte[abReply.Length + 4];
                    abOut[0] = 0x02;
                    abOut[1] = (byte)(abReply.Length >> 8);
                    abOut[2] = (byte)abReply.Length;
                    Array.Copy(abReply, 0, abOut, 3, abReply.Length);
                    byte bChecksum = SumChecksum(abReply, abReply.Length);
                    if (TakeCorruption())
                        bChecksum ^= 0xFF;
                    abOut[abOut.Length - 1] = bChecksum;
                    m_oSerialPort.Write(abOut, 0, abOut.Length);
                }
                catch (TimeoutException)
                {
                }
                catch (IOException)
                {
                    if (!m_bRunning)
                        return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }
        }

        private bool TakeCorruption()
        {
            lock (this)
            {
                bool bCorrupt = CorruptNextReply;
                CorruptNextReply = false;
                return bCorrupt;
            }
        }

        private static uint ReadUint(byte[] abData, int iOffset)
        {
            return ((uint)abData[iOffset] << 24) | ((uint)abData[iOffset + 1] << 16) | ((uint)abData[iOffset + 2] << 8) | abData[iOffset + 3];
        }

        private static void PutUint(byte[] abData, int iOffset, uint uiValue)
        {
            abData[iOffset] = (byte)(uiValue >> 24);
            abData[iOffset + 1] = (byte)(uiValue >> 16);
            abData[iOffset + 2] = (byte)(uiValue >> 8);
            abData[iOffset + 3] = (byte)uiValue;
        }

        /// <summary>
        /// CRC-32 (IEEE 802.3).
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

        private static byte SumChecksum(byte[] abData, int iLength)
        {
            byte bSum = 0;
            for (int i = 0; i < iLength; i++)
                bSum += abData[i];
            return (byte)(0 - bSum);
        }

        private void WriteLog(string sLine)
        {
            TextWriter oLog = Log;
            if (oLog != null)
                oLog.WriteLine(sLine);
        }

        #endregion

        #region Requests

        /// <summary>
        /// Answers one bare request ([command][body]) with [error][command][body], or null for a
        /// command this instrument does not know.
        /// </summary>
        public byte[] HandleRequest(byte[] abRequest)
        {
            if (abRequest.Length == 0)
                return null;
            EF6CommandNumber eCommand = (EF6CommandNumber)abRequest[0];
            MemoryStream oRequestStream = new MemoryStream(abRequest, 1, abRequest.Length - 1);
            ByteSerializer r = new ByteSerializer(oRequestStream, true);
            MemoryStream oReplyStream = new MemoryStream();
            ByteSerializer w = new ByteSerializer(oReplyStream, true);
            int iBodyLength = abRequest.Length - 1;
            byte bError;
            lock (this)
            {
                ReceivedCommands.Add(abRequest[0]);
                bool bKnown;
                try
                {
                    bKnown = Answer(eCommand, r, w, iBodyLength);
                }
                catch (ProtocolException ex)
                {
                    WriteLog(string.Format("{0}: malformed request ({1}), ignored", eCommand, ex.Message));
                    return null;
                }
                if (!bKnown)
                {
                    WriteLog(string.Format("command 0x{0:X2} not simulated, ignored", abRequest[0]));
                    return null;
                }
                // The error bit flags a pending system error, except on the error commands.
                bError = (HasError && eCommand != EF6CommandNumber.GetSystemErrors && eCommand != EF6CommandNumber.ClearSystemErrors)
                    ? (byte)0x80 : (byte)0;
            }
            WriteLog(string.Format("{0}: answered{1}", eCommand, bError != 0 ? " with the error bit" : string.Empty));
            byte[] abBody = oReplyStream.ToArray();
            byte[] abReply = new byte[abBody.Length + 2];
            abReply[0] = bError;
            abReply[1] = abRequest[0];
            Array.Copy(abBody, 0, abReply, 2, abBody.Length);
            return abReply;
        }

        private bool Answer(EF6CommandNumber eCommand, ByteSerializer r, ByteSerializer w, int iBodyLength)
        {
            switch (eCommand)
            {
                case EF6CommandNumber.EchoTest:
                    w.ByteSerialize("EchoData", r.ByteDeserializeByteArray("EchoData", 16));
                    return true;

                case EF6CommandNumber.ReadHardwarePresent:
                    // Code 0 asks for page 0; any other code for page 1, the extended layout.
                    if (r.ByteDeserializeShort("Code") == 0)
                        WriteHardwarePage(w, 0);
                    else
                        WriteExtendedHardware(w, true);
                    return true;

                case EF6CommandNumber.ReadHardwarePresentWithSlave:
                    r.ByteDeserializeInt("Code");
                    WriteExtendedHardware(w, true);
                    WriteExtendedHardware(w, false);
                    return true;

                case EF6CommandNumber.GetMarketingIdentifier:
                    w.ByteSerialize("MarketingIdentifier", w.PadString(MarketingIdentifier, 128));
                    return true;

                case EF6CommandNumber.GetSystemErrors:
                    w.ByteSerializeAllNamed("SystemErrorMask", SystemErrorMask);
                    List<SimulatedSource> aoFaulty = Sources.FindAll(s => s.ErrorMask != 0);
                    w.ByteSerialize("Count", (ushort)aoFaulty.Count);
                    foreach (SimulatedSource oSource in aoFaulty)
                        w.ByteSerializeAllNamed("FrontPanelLabel", w.PadString(oSource.Label, 4), "SourceErrorMask", oSource.ErrorMask);
                    return true;

                case EF6CommandNumber.ClearSystemErrors:
                    SystemErrorMask = 0;
                    foreach (SimulatedSource oSource in Sources)
                        oSource.ErrorMask = 0;
                    return true;

                case EF6CommandNumber.ProtestBasicConfiguration:
                case EF6CommandNumber.SampledValueBasicConfiguration:
                    BasicConfiguration(r, w, iBodyLength, false, false);
                    return true;
                case EF6CommandNumber.ProtestExtendedBasicConfiguration:
                case EF6CommandNumber.SampledValueExtendedBasicConfiguration:
                    BasicConfiguration(r, w, iBodyLength, true, false);
                    return true;
                case EF6CommandNumber.AlternateExtendedBasicConfigureSV:
                    BasicConfiguration(r, w, iBodyLength, true, true);
                    return true;

                case EF6CommandNumber.FrontPanelConfiguration:
                case EF6CommandNumber.SampledValueFrontPanelConfiguration:
                    FrontPanelConfiguration(r, w, iBodyLength, false);
                    return true;
                case EF6CommandNumber.AlternateFrontPanelConfigure:
                    FrontPanelConfiguration(r, w, iBodyLength, true);
                    return true;

                case EF6CommandNumber.FrontPanelSourceRequest:
                case EF6CommandNumber.FrontPanelSourceNumericValue:
                case EF6CommandNumber.FrontPanelTurnSourcesOnOrOff:
                case EF6CommandNumber.FrontPanelEnableOrDisableSource:
                case EF6CommandNumber.FrontPanelSourceRangeUpOrDown:
                    SourceRequest(eCommand, r, w);
                    return true;

                case EF6CommandNumber.FrontPanelSystemOutputOnOrOff:
                    SystemOutputOn = r.ByteDeserializeBool("TurnOn");
                    r.ByteDeserializeBool("SetMode");
                    // Output off takes every source off with it.
                    if (!SystemOutputOn)
                        Sources.ForEach(s => s.On = false);
                    WriteFrontPanelStatus(w);
                    return true;

                case EF6CommandNumber.FrontPanelBatteryOnOrOff:
                    BatteryOn = r.ByteDeserializeBool("TurnOn");
                    ushort usPreset = r.ByteDeserializeUshort("BatteryAmplitude");
                    if (BatteryOn)
                        BatteryAmplitude = usPreset;
                    WriteFrontPanelStatus(w);
                    return true;

                case EF6CommandNumber.FrontPanelFaultRotate:
                case EF6CommandNumber.FrontPanelTimerStop:
                case EF6CommandNumber.FrontPanelTimerReset:
                    WriteFrontPanelStatus(w);
                    return true;

                case EF6CommandNumber.ProtestAbort:
                    SystemOutputOn = false;
                    Sources.ForEach(s => s.On = false);
                    if (r.ByteDeserializeBool("TurnOffBattery"))
                        BatteryOn = false;
                    return true;

                case EF6CommandNumber.ProtestDetailedConfiguration:
                case EF6CommandNumber.SampledValueDetailedConfiguration:
                    DetailedConfiguration(r, w);
                    return true;

                case EF6CommandNumber.SVSubscriptionConfigure:
                    SVSamplesToDelay = r.ByteDeserializeUint("SamplesToDelay");
                    SVPacketFormat = r.ByteDeserializeShortEnum<ESVSubscriptionPacketFormat>("SvPacketFormat");
                    SVErrorHandling = r.ByteDeserializeShortEnum<ESVSubscriptionErrorHandling>("SvErrorHandling");
                    SVPacketLossTolerance = r.ByteDeserializeUint("PacketLossTolerance");
                    for (int i = 0; i < F6ProtocolBase.MAX_SOURCES; i++)
                    {
                        SVSourceStream[i] = r.ByteDeserializeUint("Stream");
                        SVSourceIndex[i] = r.ByteDeserializeUint("Index");
                    }
                    w.ByteSerialize("Reserved", new byte[32]);
                    return true;

                case EF6CommandNumber.SVSubscriptionStream:
                    SimulatedSVStream oStream = new SimulatedSVStream();
                    oStream.StreamNumber = r.ByteDeserializeUshort("StreamNumber");
                    oStream.VoltScalePrimary = r.ByteDeserializeUint("VoltScalePrimary");
                    oStream.VoltScaleSecondary = r.ByteDeserializeUint("VoltScaleSecondary");
                    oStream.CurrentScalePrimary = r.ByteDeserializeUint("CurrentScalePrimary");
                    oStream.CurrentScaleSecondary = r.ByteDeserializeUint("CurrentScaleSecondary");
                    int iSvIdLength = r.ByteDeserializeUshort("SvIdLength");
                    string sSvId = r.ByteDeserializeString("SvId", 34);
                    oStream.SvId = sSvId.Substring(0, Math.Min(iSvIdLength, sSvId.Length));
                    oStream.SvMAC = r.ByteDeserializeByteArray("SvMac", 6);
                    SVStreams[oStream.StreamNumber] = oStream;
                    w.ByteSerialize("Reserved", new byte[32]);
                    return true;

                case EF6CommandNumber.GetIPAddress:
                    w.ByteSerializeAllNamed(
                        "IPAddress", Address.GetAddressBytes(),
                        "NetMask", NetMask.GetAddressBytes(),
                        "Gateway", Gateway.GetAddressBytes());
                    return true;

                case EF6CommandNumber.SetIPAddress:
                    Address = new IPAddress(r.ByteDeserializeByteArray("IPAddress", 4));
                    NetMask = new IPAddress(r.ByteDeserializeByteArray("NetMask", 4));
                    Gateway = new IPAddress(r.ByteDeserializeByteArray("Gateway", 4));
                    return true;

                case EF6CommandNumber.GetKeyCode:
                    w.ByteSerialize("KeyCode", w.PadString(KeyCode, 32));
                    return true;

                case EF6CommandNumber.SetKeyCode:
                    KeyCode = r.ByteDeserializeString("KeyCode", 32);
                    return true;

                case EF6CommandNumber.FlashLoader:
                    Flash(r, w, iBodyLength);
                    return true;
            }
            // EF6CommandNumber describes a reply for every command, but commands with no case here
            // return false. This covers all GOOSE and transient commands and six of the ten
            // Protest ones. HandleRequest then logs such a command and sends no reply at all.
            return false;
        }

        /// <summary>
        /// The raw model code that ReadHardwarePresent maps to the model.
        /// </summary>
        public static int ModelCode(EModelId eModel)
        {
            switch (eModel)
            {
                case EModelId.F6150: return 0x46180600;
                case EModelId.F6150A: return 0x46180641;
                case EModelId.F6150B: return 0x46180642;
                case EModelId.F6150C: return 0x46180643;
                case EModelId.F6150S: return 0x46180653;
                case EModelId.F6300: return 0x46189C00;
                case EModelId.F6350: return 0x4618CE00;
            }
            return 0;
        }

        /// <summary>
        /// Firmware version packed as 0x00MMmmrr.
        /// </summary>
        public int FirmwareCode
        {
            get { return (FirmwareVersion.Major << 16) | (FirmwareVersion.Minor << 8) | Math.Max(FirmwareVersion.Build, 0); }
        }

        public string MarketingIdentifier
        {
            get { return string.Format("{0}_v{1}", Model, FirmwareVersion.ToString(3)); }
        }

        private void WriteHardwarePage(ByteSerializer w, int iPage)
        {
            w.ByteSerializeAllNamed(
                "HardwareMask", Boards,
                "Page", iPage,
                "ModelID", ModelCode(Model),
                "Capability", Options,
                "FirmwareVersion", FirmwareCode,
                "LogicInWetMask", (short)0,
                "Reserved", (short)0,
                "SerialNumber", CpuId);
        }

        /// <summary>
        /// One extended hardware block; the slave block of a unit without slave is empty.
        /// </summary>
        private void WriteExtendedHardware(ByteSerializer w, bool bPrimary)
        {
            if (bPrimary)
            {
                WriteHardwarePage(w, 1);
                w.ByteSerializeAllNamed(
                    "F6005Option", 0,
                    "FirmwareMktId", w.PadString(MarketingIdentifier, 16),
                    "FirmwareVersionRev", w.PadString(FlashVersion, 8),
                    "FirmwareVersionDate", w.PadString(FlashDate, 8),
                    "FullModelID", w.PadString(Model.ToString(), 16),
                    "Reserved", new byte[16]);
            }
            else
            {
                w.ByteSerialize("Slave", new byte[28 + 4 + 16 + 8 + 8 + 16 + 16]);
            }
        }

        private void BasicConfiguration(ByteSerializer r, ByteSerializer w, int iBodyLength, bool bExtended, bool bAlternate)
        {
            int iFixed = 2 + 2 + 1 + 1 + 4 + 2 + 4 + 4 + (bExtended ? 4 : 0) + (bAlternate ? 33 : 0);
            int iNames = (iBodyLength - iFixed) / 4;
            r.ByteDeserializeUshort("ProtocolRev");
            r.ByteDeserializeUshort("InputLevelMask");
            string[] asNames = new string[iNames];
            for (int i = 0; i < iNames; i++)
                asNames[i] = r.ByteDeserializeString("SourceName", 4);
            bool bTerminalsChanged = string.Join(",", asNames) != string.Join(",", BasicSourceNames);
            BasicSourceNames = asNames;
            r.ByteDeserializeByteArray("Inputs", 1 + 1 + 4 + 2 + 4 + 4);
            if (bExtended)
                SlaveSourceMask = r.ByteDeserializeUint("SlaveSourceMask");
            w.ByteSerializeAllNamed(
                "TerminalsChanged", bTerminalsChanged,
                "InstrumentProtocolRevision", (ushort)F6ProtocolBase.CURRENT_PROTOCOL_REVISION,
                "ConfigurationValid/ER", (short)((iNames > 0 ? 0x0001 : 0) | (EnhancedRatingCapable ? 0x0002 : 0)));
            if (bAlternate)
                w.ByteSerializeAllNamed("Error", (ushort)0, "Reserved", new byte[32]);
        }

        /// <summary>
        /// The request holds a source-name array whose length is not sent; it is the one length
        /// for which the source configuration count that follows fills the request exactly.
        /// </summary>
        private void FrontPanelConfiguration(ByteSerializer r, ByteSerializer w, int iBodyLength, bool bAlternate)
        {
            const int HEADER = 4 + 2 + 2 + 2 + 16 + 8 * 8 + 8 * 6 + 8 * 8;
            int iTail = bAlternate ? 33 : 0;
            byte[] abBody = new byte[iBodyLength];
            r.Stream.Read(abBody, 0, iBodyLength);
            int iNames = -1;
            for (int n = 0; HEADER + 4 * n + 4 + iTail <= iBodyLength; n++)
            {
                int iOffset = HEADER + 4 * n + 2;
                int iCount = (abBody[iOffset] << 8) | abBody[iOffset + 1];
                if (iOffset + 2 + 22 * iCount + iTail == iBodyLength)
                {
                    iNames = n;
                    break;
                }
            }
            if (iNames < 0)
                throw new ProtocolException("front panel configuration length does not fit");

            ByteSerializer b = new ByteSerializer(new MemoryStream(abBody), true);
            BaseFrequency = b.ByteDeserializeInt("BaseFrequency");
            ushort usBatteryAmplitude = b.ByteDeserializeUshort("BatteryAmplitude");
            short sBatteryOnER = b.ByteDeserializeShort("BatteryOn/ER");
            b.ByteDeserializeByteArray("AutoSense..Timers", HEADER - 8);
            string[] asNames = new string[iNames];
            for (int i = 0; i < iNames; i++)
                asNames[i] = b.ByteDeserializeString("SourceName", 4);
            FrontPanelSourceNames = asNames;
            b.ByteDeserializeUshort("ResetFlag");
            int iConfigurations = b.ByteDeserializeUshort("NumberOfSources");
            // Unlabelled configurations before the first labelled one fill rows of layouts with
            // fewer sources; every configuration from the first labelled one on is a source.
            List<SimulatedSource> aoSources = new List<SimulatedSource>();
            for (int i = 0; i < iConfigurations; i++)
            {
                SimulatedSource oSource = new SimulatedSource();
                oSource.Label = b.ByteDeserializeString("FrontPanelLabel", 4);
                oSource.Amplitude = b.ByteDeserializeInt("Amplitude");
                oSource.Phase = b.ByteDeserializeInt("Phase");
                oSource.Frequency = b.ByteDeserializeInt("Frequency");
                oSource.BaseRange = b.ByteDeserializeInt("Range");
                oSource.RangeAcDc = b.ByteDeserializeShortEnum<EFpRangeAcDc>("RangeAcDc");
                if (oSource.Label.Length > 0 || aoSources.Count > 0)
                    aoSources.Add(oSource);
            }
            BatteryAmplitude = usBatteryAmplitude;
            BatteryOn = (sBatteryOnER & 0x0001) != 0;
            // A configuration without sources sets only the battery.
            if (iConfigurations > 0)
            {
                Sources = aoSources;
                EnhancedRatingsRequested = (sBatteryOnER & 0x0002) != 0;
                SystemOutputOn = false;
            }

            w.ByteSerializeAllNamed(
                "Name", w.PadString(Model.ToString(), 8),
                "Version", w.PadString(FirmwareVersion.ToString(3), 8),
                "Date", w.PadString(FlashDate, 8),
                "Time", w.PadString(FlashTime, 8));
            WriteFrontPanelStatus(w);
            foreach (SimulatedSource oSource in Sources)
                WriteSourceStatus(w, oSource);
            if (bAlternate)
                w.ByteSerializeAllNamed("Error", (ushort)0, "Reserved", new byte[32]);
        }

        private void WriteFrontPanelStatus(ByteSerializer w)
        {
            w.ByteSerializeAllNamed(
                "SystemOutputOn", SystemOutputOn,
                "BatteryOn", BatteryOn,
                "BatteryAmplitude", BatteryAmplitude,
                "NumberOfSources", (ushort)Sources.Count);
        }

        private static void WriteSourceStatus(ByteSerializer w, SimulatedSource oSource)
        {
            w.ByteSerializeAllNamed(
                "Amplitude", oSource.Amplitude,
                "Phase", oSource.Phase,
                "Frequency", oSource.Frequency,
                "Range", oSource.Range,
                "RangeAcDc", oSource.RangeAcDc,
                "SourceState", oSource.State);
        }

        private void SourceRequest(EF6CommandNumber eCommand, ByteSerializer r, ByteSerializer w)
        {
            short sIndex = r.ByteDeserializeShort("SourceIndex");
            SimulatedSource oSource = (sIndex >= 0 && sIndex < Sources.Count) ? Sources[sIndex] : null;
            switch (eCommand)
            {
                case EF6CommandNumber.FrontPanelSourceNumericValue:
                    int iAmplitude = r.ByteDeserializeInt("Amplitude");
                    int iPhase = r.ByteDeserializeInt("Phase");
                    if (oSource != null)
                    {
                        oSource.Amplitude = iAmplitude;
                        oSource.Phase = iPhase;
                    }
                    break;
                case EF6CommandNumber.FrontPanelTurnSourcesOnOrOff:
                    bool bTurnOn = r.ByteDeserializeBool("TurnOn");
                    if (oSource != null)
                        oSource.On = bTurnOn && oSource.Enabled;
                    break;
                case EF6CommandNumber.FrontPanelEnableOrDisableSource:
                    bool bEnable = r.ByteDeserializeBool("Enable");
                    if (oSource != null)
                    {
                        oSource.Enabled = bEnable;
                        oSource.On &= bEnable;
                    }
                    break;
                case EF6CommandNumber.FrontPanelSourceRangeUpOrDown:
                    bool bUp = r.ByteDeserializeBool("UpButton");
                    if (oSource != null)
                        oSource.RangeStep = Math.Max(0, Math.Min(SimulatedSource.MAX_RANGE_STEP, oSource.RangeStep + (bUp ? 1 : -1)));
                    break;
            }
            w.ByteSerialize("SourceIndex", sIndex);
            WriteSourceStatus(w, oSource ?? new SimulatedSource { Enabled = false });
        }

        private void DetailedConfiguration(ByteSerializer r, ByteSerializer w)
        {
            r.ByteDeserializeUint("BaseFrequency");
            r.ByteDeserializeUint("AlternateFrequency");
            ushort usBatteryAmplitude = r.ByteDeserializeUshort("BatteryAmplitude");
            EBatteryState eBatteryState = r.ByteDeserializeShortEnum<EBatteryState>("BatteryState");
            r.ByteDeserializeShort("LogicOutMask");
            r.ByteDeserializeUshort("SenseContact");
            r.ByteDeserializeString("SenseSource", 4);
            r.ByteDeserializeLong("SenseDelay");
            r.ByteDeserializeLong("SenseDuration");
            int iTimers = r.ByteDeserializeUshort("TimerCount");
            r.ByteDeserializeByteArray("Timers", iTimers * 8);
            int iSources = r.ByteDeserializeUshort("SourceConfigurationCount");
            string[] asLabels = new string[iSources];
            int[] aiRanges = new int[iSources];
            for (int i = 0; i < iSources; i++)
            {
                asLabels[i] = r.ByteDeserializeString("FrontPanelLabel", 4);
                aiRanges[i] = r.ByteDeserializeInt("Range");
                r.ByteDeserializeByteArray("RangeAcDc..Preset", 6);
            }
            BatteryAmplitude = usBatteryAmplitude;
            BatteryOn = eBatteryState == EBatteryState.On;

            w.ByteSerializeAllNamed(
                "DetailedCfgError", EPtDetailedCfgError.NoError,
                "SrcCfgErrorName", new byte[4],
                "LoLimit", 10000u,
                "HiLimit", 1000000u,
                "Res", 0u,
                "HiHarmonic", (short)0,
                "SrcCfgRspCount", (ushort)iSources);
            for (int i = 0; i < iSources; i++)
                w.ByteSerializeAllNamed("SrcName", w.PadString(asLabels[i], 4), "Range", aiRanges[i], "Res", 0u);
        }

        /// <summary>
        /// Flash loader: a load is opened, written in chunks, checksummed and then merged into
        /// the flash memory or dropped. Reply: ushort status, then the action's data.
        /// </summary>
        private void Flash(ByteSerializer r, ByteSerializer w, int iBodyLength)
        {
            EFlashAction eAction = r.ByteDeserializeShortEnum<EFlashAction>("FlashAction");
            uint uiBase = r.ByteDeserializeUint("BaseAddress");
            uint uiLength = r.ByteDeserializeUint("Length");
            byte[] abData = r.ByteDeserializeByteArray("Data", iBodyLength - 10);
            switch (eAction)
            {
                case EFlashAction.VersionVerify:
                    w.ByteSerializeAllNamed(
                        "Status", (ushort)FLASH_STATUS_OK,
                        "Name", PadField(FlashName),
                        "Version", PadField(FlashVersion),
                        "Date", PadField(FlashDate),
                        "Time", PadField(FlashTime));
                    return;
                case EFlashAction.LoadFlash:
                    FlashLoad = new byte[uiLength];
                    for (int i = 0; i < FlashLoad.Length; i++)
                        FlashLoad[i] = 0xFF;
                    FlashLoadAddress = uiBase;
                    break;
                case EFlashAction.WriteChunk:
                    if (FlashLoad == null)
                    {
                        w.ByteSerialize("Status", (ushort)FLASH_STATUS_NO_LOAD);
                        return;
                    }
                    long lOffset = (long)uiBase - FlashLoadAddress;
                    if (lOffset < 0 || lOffset + abData.Length > FlashLoad.Length || abData.Length != uiLength)
                    {
                        w.ByteSerialize("Status", (ushort)FLASH_STATUS_OUT_OF_RANGE);
                        return;
                    }
                    Array.Copy(abData, 0, FlashLoad, lOffset, abData.Length);
                    break;
                case EFlashAction.ReadChecksum:
                    if (FlashLoad == null)
                    {
                        w.ByteSerialize("Status", (ushort)FLASH_STATUS_NO_LOAD);
                        return;
                    }
                    w.ByteSerializeAllNamed("Status", (ushort)FLASH_STATUS_OK, "Checksum", WordSum(FlashLoad));
                    return;
                case EFlashAction.MergeWrite:
                    if (FlashLoad == null)
                    {
                        w.ByteSerialize("Status", (ushort)FLASH_STATUS_NO_LOAD);
                        return;
                    }
                    FlashMemory[FlashLoadAddress] = FlashLoad;
                    FlashLoad = null;
                    break;
                case EFlashAction.AbortLoad:
                    FlashLoad = null;
                    break;
            }
            w.ByteSerialize("Status", (ushort)FLASH_STATUS_OK);
        }

        /// <summary>
        /// A 9-byte version field: ASCII, NUL-padded.
        /// </summary>
        private static byte[] PadField(string sText)
        {
            byte[] abField = new byte[9];
            Encoding.ASCII.GetBytes(sText, 0, Math.Min(sText.Length, 9), abField, 0);
            return abField;
        }

        /// <summary>
        /// Sum of the big-endian 32-bit words, a last partial word padded with zeros.
        /// </summary>
        public static uint WordSum(byte[] abData)
        {
            uint uiSum = 0;
            for (int i = 0; i < abData.Length; i += 4)
            {
                uint uiWord = 0;
                for (int j = 0; j < 4; j++)
                    uiWord = (uiWord << 8) | (i + j < abData.Length ? abData[i + j] : (byte)0);
                uiSum += uiWord;
            }
            return uiSum;
        }

        #endregion

        /// <summary>
        /// The state as text, for the console's "state" line.
        /// </summary>
        public string DescribeState()
        {
            lock (this)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("model {0} (0x{1:X8}), cpuid {2}, firmware {3}, options 0x{4:X8}", Model, ModelCode(Model), CpuId, FirmwareVersion.ToString(3), (uint)Options).AppendLine();
                sb.AppendFormat("ip {0} mask {1} gateway {2}, key code '{3}'", Address, NetMask, Gateway, KeyCode).AppendLine();
                sb.AppendFormat("system output {0}, battery {1} {2} V, system errors 0x{3:X}", SystemOutputOn ? "on" : "off", BatteryOn ? "on" : "off", BatteryAmplitude, SystemErrorMask).AppendLine();
                foreach (SimulatedSource oSource in Sources)
                    sb.AppendFormat("  source {0}: {1}, range {2}, amplitude {3}, errors 0x{4:X}", oSource.Label, oSource.State, oSource.Range, oSource.Amplitude, oSource.ErrorMask).AppendLine();
                sb.AppendFormat("SV delay {0}, tolerance {1}, streams {2}", SVSamplesToDelay, SVPacketLossTolerance, SVStreams.Count).AppendLine();
                foreach (SimulatedSVStream oStream in SVStreams.Values)
                    sb.AppendFormat("  stream {0}: svid '{1}' mac {2}", oStream.StreamNumber, oStream.SvId, BitConverter.ToString(oStream.SvMAC)).AppendLine();
                sb.AppendFormat("flash {0} {1} {2} {3}, blocks {4}, load {5}", FlashName, FlashVersion, FlashDate, FlashTime, FlashMemory.Count, FlashLoad != null ? "open" : "none");
                return sb.ToString();
            }
        }
    }
}
