/*
 * Sends one UTF-8 text datagram to a fixed endpoint and blocks for a single reply, returning an
 * empty string on timeout or after Close. SentAsync only moves the same call onto the thread pool,
 * so both share one socket and its queued datagrams.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Rennotia.Laser.Framework.Utility
{
    /// <summary>
    /// 同步 UDP 客户端：发送一条报文并等待应答，超时返回空字符串
    /// </summary>
    public class SyncUdpClient
    {
        private readonly UdpClient m_Client;
        private readonly IPEndPoint m_EndPoint;
        private bool m_Closed = false;

        public SyncUdpClient(string ip, int port, int overtime)
        {
            m_EndPoint = new IPEndPoint(IPAddress.Parse(ip), port);
            m_Client = new UdpClient(m_EndPoint.AddressFamily);
            // The timeout is in milliseconds: with 500, a reply must arrive within 500 ms, and 0
            // waits forever.
            m_Client.Client.ReceiveTimeout = overtime;
        }

        public string Sent(string msg)
        {
            if (m_Closed)
            {
                return "";
            }
            IPEndPoint remote = null;
            // 丢弃上一次超时后才到达的应答
            while (m_Client.Available > 0)
            {
                m_Client.Receive(ref remote);
            }
            var data = Encoding.UTF8.GetBytes(msg);
            m_Client.Send(data, data.Length, m_EndPoint);
            try
            {
                // The first datagram received is taken as the reply, whatever its source.
                return Encoding.UTF8.GetString(m_Client.Receive(ref remote));
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
            {
                return "";
            }
        }

        public Task<string> SentAsync(string msg)
        {
            return Task.Run(() => Sent(msg));
        }

        public void Close()
        {
            m_Closed = true;
            m_Client.Close();
        }
    }
}
