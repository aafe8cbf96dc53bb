using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Rennotia;
using Rennotia.Laser.Framework.SgmcSDK;
using SmcCardStub;
using Xunit;

namespace SmcTool.Tests
{
    /// <summary>
    /// SmcTool started as a user starts it: the shipped settings XML, with only the port changed to
    /// a card stand-in's, at Program.xml_path, then Program.Main runs MainWindow.Instance on its
    /// own STA thread.
    /// </summary>
    public sealed class RunningApp : IDisposable
    {
        public CardServer Card { get; private set; }
        public MainWindow Window { get; private set; }
        private Thread m_Thread;

        public static RunningApp Start(Action<Parameter> configure = null)
        {
            var app = new RunningApp();
            app.Card = TestCard.Start();
            var parameter = SerializeXmlHelper.DeserializeXml<Parameter>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shipped", "Parameter.xml"));
            parameter.Port = app.Card.Port;
            configure?.Invoke(parameter);
            SerializeXmlHelper.SerializeXml(parameter, Program.xml_path);
            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Exception error = null;
            app.m_Thread = new Thread(() =>
            {
                try
                {
                    main.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            app.m_Thread.IsBackground = true;
            app.m_Thread.SetApartmentState(ApartmentState.STA);
            app.m_Thread.Start();
            var instance = typeof(MainWindow).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True(Ui.WaitFor(() =>
            {
                if (error != null)
                {
                    throw error;
                }
                var window = instance.GetValue(null) as MainWindow;
                return window != null && window.IsHandleCreated && window.Get(() => window.Visible && window.Opacity == 1);
            }, 30000), "main window not shown");
            app.Window = (MainWindow)instance.GetValue(null);
            Assert.True(Ui.WaitFor(() => app.LogLines().Any(l => l.Contains("控制器已连接"))), "no 控制器已连接 in the log");
            return app;
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
        }

        /// <summary>
        /// Clicks a toolbar button or menu item and waits for its handler to return.
        /// </summary>
        public void Click(string itemField)
        {
            Window.Do(() => Field<ToolStripItem>(itemField).PerformClick());
        }

        /// <summary>
        /// Clicks without waiting, for handlers that open a modal dialog or message box.
        /// </summary>
        public void ClickAsync(string itemField)
        {
            Window.BeginInvoke(new Action(() => Field<ToolStripItem>(itemField).PerformClick()));
        }

        public string[] LogLines()
        {
            var logView = Field<Control>("logView1");
            return Window.Get(() => ((ListBox)logView.Controls[0]).Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        public string StatusText(string labelField)
        {
            return Window.Get(() => Field<ToolStripItem>(labelField).Text);
        }

        /// <summary>
        /// The open form of type T, once one is open (a dialog, message box or tool window).
        /// </summary>
        public T WaitForForm<T>(Func<T, bool> match = null) where T : Form
        {
            T found = null;
            Ui.WaitFor(() =>
            {
                found = Window.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => match == null || match(f)));
                return found != null;
            });
            Assert.NotNull(found);
            return found;
        }

        /// <summary>
        /// Waits for the open MessageBox (under Mono a Form of type MessageBox+MessageBoxForm in
        /// Application.OpenForms), closes it and returns its text.
        /// </summary>
        public string CloseMessageBox()
        {
            var box = WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm");
            var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Do(() => box.Close());
            return text;
        }

        public void Dispose()
        {
            if (SmcEntity.Instance.IsOpen)
            {
                SmcEntity.Instance.Smc_Close();
            }
            // The next test's window subscribes again, so this window's handlers come off the
            // shared SmcEntity.Instance.
            foreach (var name in new[] { "OnCncFinished", "OnErorr", "OnOpened", "OnClosed" })
            {
                var field = typeof(SmcEntity).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                var handlers = ((Delegate)field.GetValue(SmcEntity.Instance))?.GetInvocationList().Where(d => d.Target != Window);
                field.SetValue(SmcEntity.Instance, handlers == null ? null : Delegate.Combine(handlers.ToArray()));
            }
            if (!Window.IsDisposed)
            {
                Window.Do(() =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToList())
                    {
                        form.Close();
                    }
                    Window.Close();
                });
            }
            m_Thread.Join(10000);
            Card.Stop();
        }
    }
}
