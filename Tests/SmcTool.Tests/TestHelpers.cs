using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SmcCardStub;
using Xunit;

// SmcEntity.Instance and MainWindow.Instance are shared by every test
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmcTool.Tests
{
    public static class TestCard
    {
        public static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>
        /// Starts the card stand-in on a free port of 127.0.0.1.
        /// </summary>
        public static CardServer Start()
        {
            var card = new CardServer(FreeUdpPort());
            card.Start();
            return card;
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Runs on the control's UI thread and waits. Under Mono the main window's creator thread
        /// is sometimes never recorded, so Invoke would run inline on the calling thread;
        /// BeginInvoke always posts to the window's own thread.
        /// </summary>
        public static void Do(this Control control, Action action)
        {
            control.EndInvoke(control.BeginInvoke(action));
        }

        public static TResult Get<TResult>(this Control control, Func<TResult> func)
        {
            return (TResult)control.EndInvoke(control.BeginInvoke(func));
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return condition();
        }
    }
}
