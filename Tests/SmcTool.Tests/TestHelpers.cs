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
        /// Creates a form on its own STA thread, runs its message loop there and returns once it is shown.
        /// </summary>
        public static T Show<T>(Func<T> create) where T : Form
        {
            T form = null;
            Exception error = null;
            var shown = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                try
                {
                    form = create();
                    form.Shown += (s, e) => shown.Set();
                    Application.Run(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                    shown.Set();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.Wait(20000), "form not shown");
            if (error != null)
            {
                throw error;
            }
            return form;
        }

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
