/*
 * Checks framework utilities one at a time: a watchdog's timing, loading embedded icon, bitmap and
 * cursor resources, the splash screen, a UDP request-reply client and a stoppable background task.
 * Timing is checked with sleeps and Ui.WaitFor polling, so the margins in each test matter.
 */
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Rennotia.Laser.Framework.Controls.Login;
using Rennotia.Laser.Framework.Utility;
using Rennotia.Laser.Framework.Utility.Helpers;
using Xunit;

namespace SmcTool.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void WatchDogTimesOutOnlyWhenNotFed()
        {
            var dog = new WatchDog(300);
            int fired = 0;
            dog.Timeout += (s, e) => Interlocked.Increment(ref fired);
            dog.Start();
            // Feeding every 50 ms for 12 rounds keeps the dog fed for about 600 ms, twice its 300
            // ms period, so no Timeout may fire.
            for (int i = 0; i < 12; i++)
            {
                dog.FeedDog();
                Thread.Sleep(50);
            }
            Assert.Equal(0, fired);
            // Once feeding stops, one Timeout must come within 3 s. A second one would show in the
            // count checked at the end.
            Assert.True(Ui.WaitFor(() => fired == 1, 3000));
            dog.Stop();

            // stopped while it waits for a feed: no Timeout then or later
            dog.Start();
            Thread.Sleep(100);
            dog.Stop();
            // This 500 ms wait outlasts the 300 ms period after Stop, so any Timeout still pending
            // would have been counted by now.
            Thread.Sleep(500);
            Assert.Equal(1, fired);
        }

        [Fact]
        public void ResourceLoaderLoadsIconBitmapAndCursor()
        {
            var loader = ResourceFactory.CreateByAssembly(typeof(UtilityTests).Assembly);
            Assert.Equal(16, loader.GetIcon("SmcTool.Tests.Resources.blank.ico").Width);
            Assert.Equal(16, loader.GetBitmap("SmcTool.Tests.Resources.blank.bmp").Width);
            Assert.Equal(new Size(16, 16), loader.GetCursor("SmcTool.Tests.Resources.blank.cur").Size);
        }

        [Fact]
        public void SplashShowsStatusAndProgressThenEnds()
        {
            // Show returns true even though the picture file does not exist.
            Assert.True(SplashHelper.Show("no-such-picture.png"));
            SplashHelper.SetStatus("初始化连接服务", Color.Red);
            SplashHelper.SetProgress(60);
            // The splash form is read from a private static field and inspected on its own thread
            // through Do.
            var form = (Form)typeof(SplashHelper).GetField("m_frm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            form.Do(() =>
            {
                Assert.Equal(640, form.Width);
                Assert.Contains(form.Controls.OfType<Label>(), l => l.Text.Contains("初始化连接服务") && l.ForeColor == Color.Red);
                Assert.Contains(form.Controls.OfType<ProgressBar>(), p => p.Value == 60);
            });
            SplashHelper.End();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public async Task SyncUdpClientGetsReplyOrEmptyOnTimeout()
        {
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)server.Client.LocalEndPoint).Port;
                var client = new SyncUdpClient("127.0.0.1", port, 500);
                // The server answers one datagram only, echoing the request after "Code=0;Echo=".
                // Awaiting it later surfaces any failure inside it.
                var answer = Task.Run(() =>
                {
                    IPEndPoint remote = null;
                    var request = Encoding.UTF8.GetString(server.Receive(ref remote));
                    var reply = Encoding.UTF8.GetBytes("Code=0;Echo=" + request);
                    server.Send(reply, reply.Length, remote);
                });
                Assert.Equal("Code=0;Echo=轴0;", await client.SentAsync("轴0;"));
                await answer;
                // nobody answers now
                Assert.Equal("", client.Sent("Header=QueryState;"));
                client.Close();
            }
        }

        [Fact]
        public void AutoTaskStopsFromAnotherThreadAndFromItsOwnLoop()
        {
            var task = new AutoTask();
            // The first body spins until CanExit. Because IsRunning is checked right after Stop,
            // Stop called from the test thread must have ended the loop by the time it returns.
            task.Run(t =>
            {
                while (!t.CanExit)
                {
                    Thread.Sleep(5);
                }
            });
            Assert.True(task.IsRunning);
            task.Stop();
            Assert.False(task.IsRunning);

            bool stopReturned = false;
            // Here Stop is called from inside the task's own body. It must return with CanExit
            // already true, and the task must then end within 3 s.
            task.Run(t =>
            {
                t.Stop();
                stopReturned = t.CanExit;
            });
            Assert.True(Ui.WaitFor(() => !task.IsRunning, 3000));
            Assert.True(stopReturned);
        }
    }
}
