using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Obsaro.F6Comm
{
    /// <summary>
    /// This class is used to handle the IGMP subscriptions.
    /// </summary>
    public class IGMPControl : IDisposable
    {
        /// <summary>
        /// Every join and drop is bound to this local interface address.
        /// </summary>
        private readonly IPAddress m_oInterface;
        private readonly Socket m_oSocket;
        private readonly List<IGMPGroup> m_cGroups = new List<IGMPGroup>();

        /// <summary>
        /// A null SrcIP marks an any-source entry. A set SrcIP marks a source-specific one, so the
        /// same group can be held both ways at once.
        /// </summary>
        private struct IGMPGroup
        {
            public IPAddress MulticastIP;
            public IPAddress SrcIP;
        }

        /// <summary>
        /// Instantiates a new IGMPControl.
        /// </summary>
        public IGMPControl(IPAddress oInterface)
        {
            m_oInterface = oInterface;
            m_oSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);              
        }

        /// <summary>
        /// Registers a multicast subscription
        /// </summary>
        /// <param name="oMultiCastIPAddress">Multicast IPAddress to subcribe</param>
        /// <param name="oSourceIPAddress">Source IPAddress to subscribe (optional)</param>
        public void JoinGroup(IPAddress oMultiCastIPAddress, IPAddress oSourceIPAddress)
        {
            // A group of IPAddress.Any is ignored silently.
            if (oMultiCastIPAddress.Equals(IPAddress.Any))
            {
                return;
            }

            IGMPGroup cGroup;
            // IPAddress.Any as the source selects any-source membership. A null source throws here
            // instead.
            if (oSourceIPAddress.Equals(IPAddress.Any))
            {
                // ASM: Search existing subscription
                cGroup = m_cGroups.Find(g => ((g.MulticastIP.Equals(oMultiCastIPAddress)) && (g.SrcIP == null)));
                // Find returns default(IGMPGroup) when nothing matches, so a null MulticastIP
                // means "not yet subscribed". Repeat joins are therefore no-ops.
                if (cGroup.MulticastIP == null)
                {
                    cGroup = new IGMPGroup { MulticastIP = oMultiCastIPAddress };
                    // The entry is listed only after the socket call. If SetSocketOption throws,
                    // nothing is listed and a later join tries again.
                    SocketJoin(oMultiCastIPAddress, true);
                    m_cGroups.Add(cGroup);
                }
            }
            else
            {
                // SSM: Search existing subscription
                cGroup = m_cGroups.Find(g => ((g.MulticastIP.Equals(oMultiCastIPAddress)) && (oSourceIPAddress.Equals(g.SrcIP))));
                if (cGroup.MulticastIP == null)
                {
                    cGroup = new IGMPGroup { MulticastIP = oMultiCastIPAddress, SrcIP = oSourceIPAddress };
                    SocketJoin(oMultiCastIPAddress, oSourceIPAddress, true);
                    m_cGroups.Add(cGroup);
                }
            }          
        }

        /// <summary>
        /// Register a multicast subscription
        /// </summary>
        /// <param name="oMulticastIPAddress">IP of the multicast group</param>
        private void SocketJoin(IPAddress oMulticastIPAddress, bool bJoin)
        {
            SocketOptionName eSocketOption = bJoin ? SocketOptionName.AddMembership : SocketOptionName.DropMembership;
            MulticastOption cMulticastOption = new MulticastOption(oMulticastIPAddress, m_oInterface);
            m_oSocket.SetSocketOption(SocketOptionLevel.IP, eSocketOption, cMulticastOption);
        }

        // source specific multicast join/drop
        /// <summary>
        /// SSM socket join option
        /// </summary>
        /// <param name="oMulticastIPAddress">IP of the multicast group</param>
        /// <param name="oSourceIPAddress">IP of the multicast source</param>
        /// <param name="bJoin">True to join, false to unjoin</param>
        private void SocketJoin(IPAddress oMulticastIPAddress, IPAddress oSourceIPAddress, bool bJoin)
        {
            // Option buffer layout: bytes 0-3 group, 4-7 source, 8-11 local interface. Each
            // address is copied as 4 bytes, so all three must be IPv4.
            byte[] cMulticastOption = new byte[12];
            Buffer.BlockCopy(oMulticastIPAddress.GetAddressBytes(), 0, cMulticastOption, 0, 4);
            Buffer.BlockCopy(oSourceIPAddress.GetAddressBytes(), 0, cMulticastOption, 4, 4);
            Buffer.BlockCopy(m_oInterface.GetAddressBytes(), 0, cMulticastOption, 8, 4);
           SocketOptionName eSocketOption = bJoin ? SocketOptionName.AddSourceMembership : SocketOptionName.DropSourceMembership;
            m_oSocket.SetSocketOption(SocketOptionLevel.IP, eSocketOption, cMulticastOption);
        }


        /// <summary>
        /// Unregister all the multicast subscriptions.
        /// </summary>
        public void DropAll()
        {
            foreach (IGMPGroup cGroup in m_cGroups.ToArray())
            {
                if (cGroup.SrcIP == null)
                {
                    SocketJoin(cGroup.MulticastIP, false);
                }
                else
                {
                    SocketJoin(cGroup.MulticastIP, cGroup.SrcIP, false);
                }
                // Each entry is unlisted once dropped, so an exception in the loop leaves only the
                // entries not yet dropped.
                m_cGroups.Remove(cGroup);
            }
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            if (m_oSocket != null)
            {
                try
                {
                    // Drop failures are reported to the console only, and the socket is closed in
                    // every case.
                    DropAll();
                }
                catch (System.Exception)
                {
                    Console.WriteLine("exception disposing IGMPControl");
                }
                finally
                {
                    m_oSocket.Dispose();
                }
            }
        }

        /// <summary>
        /// Asks the OS routing table which local IPv4 address would be used to reach oTarget. Port
        /// 0 is filler, since only the address is read back.
        /// </summary>
        public static IPAddress QueryInterface(IPAddress oTarget)
        {
            IPEndPoint cIPEndpoint = new IPEndPoint(oTarget, 0);
            using (Socket cSock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                SocketAddress cIn = cIPEndpoint.Serialize();
                byte[] abIn = new byte[cIn.Size];
                for (int i = 0; i < cIn.Size; i++)
                    abIn[i] = cIn[i];
                // The reply is a socket address of the same size as the request, so it is copied
                // back into cIn and rebuilt as an endpoint.
                byte[] abOut = new byte[abIn.Length];
                cSock.IOControl(IOControlCode.RoutingInterfaceQuery, abIn, abOut);
                for (int i = 0; i < cIn.Size; i++)
                    cIn[i] = abOut[i];
                cIPEndpoint = (IPEndPoint)cIPEndpoint.Create(cIn);
                return cIPEndpoint.Address;
            }
        }
    }
}
