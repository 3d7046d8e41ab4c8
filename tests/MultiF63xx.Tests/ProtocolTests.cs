/*
 * Checks the request/reply protocol of the network channel against the in-process simulator: round
 * trips, stale replies, CRC and system-error handling, and timeouts. Each simulator test sets
 * simulator state, opens a channel, runs commands on it and closes it before asserting. One test
 * binds its own silent UDP socket and points the static port at it. Another only exercises
 * multicast group joins.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Obsaro.Communications;
using Obsaro.Core;
using Obsaro.F6.Protocol;
using Obsaro.F6Comm;
using Xunit;

namespace MultiF63xx.Tests
{
    [Collection(SimulatorFixture.CollectionName)]
    public sealed class ProtocolTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// simulator, which Dispose stops.
        /// </summary>
        private readonly SimulatorFixture m_oSim = new SimulatorFixture();

        public void Dispose()
        {
            m_oSim.Dispose();
        }

        [Fact]
        public void EchoTestAndReadHardwarePresentRoundTrip()
        {
            m_oSim.Simulator.Model = EModelId.F6300;
            m_oSim.Simulator.CpuId = 4711;
            FChannelNetwork oChannel = m_oSim.OpenChannel();

            new EchoTest { EchoData = "hello F6" }.Execute(oChannel);
            ReadHardwarePresent oHardware = new ReadHardwarePresent();
            oHardware.Execute(oChannel);
            ReadHardwarePresentExtended oExtended = new ReadHardwarePresentExtended();
            oExtended.Execute(oChannel);
            oChannel.Close();

            Assert.Equal(EModelId.F6300, oHardware.ModelID);
            Assert.Equal(4711, oHardware.CPUID);
            Assert.Equal("2.1.3", oHardware.FirmwareVersionString);
            // The three values are compared as one array. TrimEnd strips trailing NUL and space
            // padding so that only the model text is compared.
            Assert.Equal(new object[] { 1, 4711, "F6300" }, new object[] { oExtended.Page, oExtended.CPUID, oExtended.FullModelId.TrimEnd('\0', ' ') });
        }

        [Fact]
        public void StaleReplyIsReadPastToTheReplyOfTheRequest()
        {
            m_oSim.Simulator.CpuId = 4711;
            FChannelNetwork oChannel = m_oSim.OpenChannel();
            // An echo request whose reply is never read is left waiting on the channel.
            MemoryStream oStream = new MemoryStream();
            // ByteSerialize writes the request into the stream without sending it. Write then
            // sends the raw bytes, so nothing waits for or reads this echo's reply.
            new EchoTest { EchoData = "stale" }.ByteSerialize(new ByteSerializer(oStream, true));
            oChannel.Write(oStream.ToArray());

            ReadHardwarePresent oHardware = new ReadHardwarePresent();
            // This succeeds only if the stale echo reply is skipped. Reading it as the answer
            // would leave CPUID unset.
            oHardware.Execute(oChannel);
            oChannel.Close();

            Assert.Equal(4711, oHardware.CPUID);
        }

        [Fact]
        public void FailedMulticastJoinIsTriedAgain()
        {
            // An interface address that is not this machine's: the join fails each time it is tried.
            using (IGMPControl oControl = new IGMPControl(IPAddress.Parse("192.0.2.1")))
            {
                IPAddress oGroup = IPAddress.Parse("239.1.2.3");
                Assert.ThrowsAny<SocketException>(() => oControl.JoinGroup(oGroup, IPAddress.Any));
                // The second identical call must also reach the socket and throw, so a failed join
                // must not be recorded as done.
                Assert.ThrowsAny<SocketException>(() => oControl.JoinGroup(oGroup, IPAddress.Any));
            }
        }

        [Fact]
        public void ReplyWithWrongCrcThrowsProtocolException()
        {
            FChannelNetwork oChannel = m_oSim.OpenChannel();
            // This is set after the channel is open, so only the echo's reply is corrupted.
            m_oSim.Simulator.CorruptNextReply = true;

            Assert.Throws<ProtocolException>(() => new EchoTest { EchoData = "crc" }.Execute(oChannel));
            oChannel.Close();
        }

        [Fact]
        public void NoInstrumentGivesTimeoutAfterTwoWrites()
        {
            // A socket that takes requests and never answers.
            using (Socket oMute = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                oMute.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                // Port is static and must be set before the channel is constructed. OpenChannel
                // sets it again, so later tests still reach the simulator.
                FChannelNetwork.Port = ((IPEndPoint)oMute.LocalEndPoint).Port;
                FChannelNetwork oChannel = new FChannelNetwork("127.0.0.1");
                oChannel.Open();

                Assert.Throws<TimeoutException>(() => new EchoTest { EchoData = "anyone" }.Execute(oChannel));
                oChannel.Close();
                // Two datagrams means the request was sent once and retried once before the
                // TimeoutException.
                Assert.Equal(2, CountDatagrams(oMute));
            }
        }

        private static int CountDatagrams(Socket oSocket)
        {
            int iCount = 0;
            byte[] abBuffer = new byte[2048];
            // Poll waits 100000 microseconds (0.1 s) for each datagram. Counting ends once nothing
            // more arrives in that time.
            while (oSocket.Poll(100000, SelectMode.SelectRead))
            {
                oSocket.Receive(abBuffer);
                iCount++;
            }
            return iCount;
        }

        [Fact]
        public void ErrorBitGivesSystemErrorButGetSystemErrorsSucceeds()
        {
            FChannelNetwork oChannel = m_oSim.OpenChannel();
            // Mask 0x4 is what GetSystemErrors must report below.
            m_oSim.RaiseSystemError(0x4);

            Assert.Throws<SystemErrorException>(() => new EchoTest { EchoData = "err" }.Execute(oChannel));
            GetSystemErrors oErrors = new GetSystemErrors();
            oErrors.Execute(oChannel);
            // Clearing lets the final echo pass without SystemErrorException.
            new ClearSystemErrors().Execute(oChannel);
            new EchoTest { EchoData = "ok" }.Execute(oChannel);
            oChannel.Close();

            Assert.Equal(0x4, oErrors.SystemErrorMask);
            Assert.Empty(oErrors.SourceErrors);
        }
    }
}
