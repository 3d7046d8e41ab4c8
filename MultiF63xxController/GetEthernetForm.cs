using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using MultiF63xxController.LocalizedStrings;
using MultiF63xxController.Properties;

namespace MultiF63xxController
{
    /// <summary>
    /// Finds the instruments on the network. When the dialog is shown it sends the discovery query
    /// by UDP to Settings.DiscoveryAddress:DiscoveryPort and listens for the answers for a while.
    /// Every instrument answers with "F6HERE &lt;model&gt; &lt;cpuid&gt;"; the address it answered from is
    /// kept in DiscoveredIpAddresses, which the caller reads after OK.
    /// </summary>
    public partial class GetEthernetForm : Form
    {
        private const string DiscoveryQuery = "F6DISCOVER";
        private const string DiscoveryAnswer = "F6HERE";

        private UdpClient _udpClient;
        private List<string> _discoveredIpAddresses = new List<string>();

        public GetEthernetForm()
        {
            InitializeComponent();
            InitializeLiterals();
        }

        /// <summary>
        /// Dotted IPv4 address of every instrument that answered, each once, in the order of the
        /// answers.
        /// </summary>
        public List<string> DiscoveredIpAddresses
        {
            get { return _discoveredIpAddresses; }
        }

        private void GetEthernetForm_Shown(object sender, EventArgs e)
        {
            lblIpAddress.Text = SR.EthernetForm_RefreshIpAddressOuter(GetLocalIpAddress());
            try
            {
                _udpClient = new UdpClient(0);
                _udpClient.EnableBroadcast = true;
                byte[] query = Encoding.ASCII.GetBytes(DiscoveryQuery);
                _udpClient.Send(query, query.Length, Settings.Default.DiscoveryAddress, Settings.Default.DiscoveryPort);
                AddMessage(SR.EthernetForm_ReadyToReceive);
                _udpClient.BeginReceive(ReceiveCallback, _udpClient);
                listenTimer.Start();
            }
            catch (SocketException ex)
            {
                AddMessage(SR.EthernetForm_Msg + " " + ex.Message);
                CloseUdpClient();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for each datagram, and once more when the client is
        /// closed, in which case EndReceive throws and listening ends.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            UdpClient udpClient = (UdpClient)ar.AsyncState;
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] answer;
            try
            {
                answer = udpClient.EndReceive(ar, ref from);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                return;
            }
            try
            {
                BeginInvoke(new Action<IPEndPoint, byte[]>(AnswerReceived), from, answer);
                udpClient.BeginReceive(ReceiveCallback, udpClient);
            }
            catch (InvalidOperationException)
            {
                // The client or the dialog was closed in the meantime.
            }
        }

        private void AnswerReceived(IPEndPoint from, byte[] answer)
        {
            AddMessage(SR.EthernetForm_ReceiveCallbackEvent);
            string address = from.Address.ToString();
            AddMessage(SR.EthernetForm_ReceivedMessage(address));
            if (Encoding.ASCII.GetString(answer).StartsWith(DiscoveryAnswer) && !_discoveredIpAddresses.Contains(address))
            {
                _discoveredIpAddresses.Add(address);
            }
        }

        private void listenTimer_Tick(object sender, EventArgs e)
        {
            CloseUdpClient();
        }

        private void CloseUdpClient()
        {
            listenTimer.Stop();
            if (_udpClient != null)
            {
                _udpClient.Close();
                _udpClient = null;
                AddMessage(SR.EthernetForm_UdpClientClosed);
            }
            btnOK.Enabled = true;
        }

        private void GetEthernetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseUdpClient();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void AddMessage(string message)
        {
            lstMessages.Items.Add(message);
        }

        /// <summary>
        /// First IPv4 address of this computer, or the loopback address when it has none.
        /// </summary>
        private static string GetLocalIpAddress()
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            return IPAddress.Loopback.ToString();
        }

        private void InitializeLiterals()
        {
            this.Text = SR.EthernetForm_Title;
            this.btnOK.Text = SR.MainForm_OK;
            this.btnCancel.Text = SR.MainForm_Cancel;
        }
    }
}
