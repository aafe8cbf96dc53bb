// A plain stand-in for the motion card (a device that is not rebuilt), for running SmcTool and
// the tests on this machine: answers the SDK's UDP key=value; requests on 127.0.0.1.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rennotia.Laser.Framework.SgmcSDK;

namespace SmcCardStub
{
    public class CardServer
    {
        private readonly Card m_Card = new Card();
        private UdpClient m_Udp;

        public CardServer(int port)
        {
            Port = port;
        }

        public int Port { get; }

        /// <summary>
        /// Binds 127.0.0.1:Port and answers each request on a background thread.
        /// </summary>
        public void Start()
        {
            m_Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
            var udp = m_Udp;
            var thread = new Thread(() => Serve(udp));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Closes the socket: the card no longer answers.
        /// </summary>
        public void Stop()
        {
            m_Udp?.Close();
        }

        private void Serve(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint remote = null;
                byte[] data;
                try
                {
                    data = udp.Receive(ref remote);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    if (udp.Client == null)
                    {
                        return;
                    }
                    continue;
                }
                var request = PairsHelper.PairsFromString(Encoding.UTF8.GetString(data));
                var reply = Encoding.UTF8.GetBytes(PairsHelper.PairsToString(m_Card.Handle(request)));
                try
                {
                    udp.Send(reply, reply.Length, remote);
                }
                catch (Exception)
                {
                    if (udp.Client == null)
                    {
                        return;
                    }
                }
            }
        }
    }
}
