// Test helper: starts the F6 device simulator (stubs/F6Simulator) in-process on a free loopback UDP
// port and points FChannelNetwork.Port at it. Test classes that talk to it join the
// "F6Simulator" collection, which runs alone because FChannelNetwork.Port is static.

using System;
using System.Net;
using System.Net.Sockets;
using Obsaro.Communications;
using Xunit;

namespace MultiF63xx.Tests
{
    [CollectionDefinition(SimulatorFixture.CollectionName, DisableParallelization = true)]
    public class SimulatorCollection
    {
    }

    public sealed class SimulatorFixture : IDisposable
    {
        public const string CollectionName = "F6Simulator";

        public SimulatorFixture()
        {
            Simulator = new F6Simulator.Simulator();
            Simulator.Start(0);
            FChannelNetwork.Port = Simulator.Port;
        }

        /// <summary>The running simulator; its fields are the instrument's state.</summary>
        public F6Simulator.Simulator Simulator { get; private set; }

        public int Port
        {
            get { return Simulator.Port; }
        }

        /// <summary>An open network channel to the simulator.</summary>
        public FChannelNetwork OpenChannel()
        {
            FChannelNetwork.Port = Simulator.Port;
            FChannelNetwork oChannel = new FChannelNetwork("127.0.0.1");
            oChannel.Open();
            return oChannel;
        }

        public void RaiseSystemError(long lMask)
        {
            Simulator.RaiseSystemError(lMask);
        }

        public void Dispose()
        {
            Simulator.Stop();
        }
    }
}
