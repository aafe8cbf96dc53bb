/*
 * End-to-end tests of the main window. Each test starts the whole application through RunningApp
 * against a CardServer. It drives toolbar buttons, dialogs and message boxes on the window's
 * thread, then checks the status labels, log, axis grid, saved XML and SmcEntity.Instance. Values
 * are polled with Ui.WaitFor rather than read once. Disposing RunningApp closes the connection,
 * unhooks this window from SmcEntity.Instance, closes every form and stops the card, so each test
 * gets a fresh window.
 */
using System.Linq;
using System.Windows.Forms;
using Rennotia;
using Rennotia.Laser.Framework.SgmcSDK;
using Rennotia.Laser.Framework.Utility;
using Xunit;

namespace SmcTool.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartConnectsAndGridShowsLiveAxisValues()
        {
            // Start returns only after the window is fully shown and the log contains 控制器已连接, so
            // the test begins connected.
            using (var app = RunningApp.Start())
            {
                Assert.True(Ui.WaitFor(() => app.StatusText("toolStripStatusLabel1") == "C:连接成功"));
                Assert.True(Ui.WaitFor(() => app.StatusText("toolStripStatusLabel2") == "Idle, Ready, Ready"));
                var grid = app.WaitForForm<Frm_DgvAxisInfo>().dgv_AxisInfo;
                // Four rows are expected with the shipped settings, in which only Port is changed.
                Assert.Equal(4, grid.Get(() => grid.Rows.Count));
                // Axis 1 must be enabled first, because a move on an axis that is not enabled is
                // refused with Error_AxisIsNotReady. The grid's row 1, cell 4 is then polled until
                // it shows the target 12.5.
                SmcEntity.Instance.Smc_Axis_Enable(1);
                SmcEntity.Instance.Smc_MoveAbsolute(1, 12.5);
                Assert.True(Ui.WaitFor(() => grid.Get(() => grid.Rows[1].Cells[4].Value?.ToString()) == "12.5"));
            }
        }

        [Fact]
        public void SettingsDialogsRefusedWhileConnectedThenSaveAndReopen()
        {
            using (var app = RunningApp.Start())
            {
                // This uses ClickAsync because the handler shows a modal message box while
                // connected, and a blocking Click would never return.
                app.ClickAsync("toolStripButton1");
                Assert.Equal("参数配置之前，请先断开连接", app.CloseMessageBox());

                // This disconnects, so the controller settings dialog can be opened. The dialog is
                // modal, so it is also clicked asynchronously.
                app.Click("toolStripButton2");
                app.ClickAsync("控制器配置ToolStripMenuItem");
                var controls = app.WaitForForm<Frm_Controls>();
                controls.Do(() =>
                {
                    controls.num_AxisCount.Value = 3;
                    controls.txt_HomeSequence.Text = "1;0,2";
                    controls.btn_OK.PerformClick();
                });
                // Pressing OK both reconnects and writes the XML, so the saved file must hold
                // AxisCount 3 and HomeSequence "1;0,2": group "1", then group "0,2".
                Assert.True(Ui.WaitFor(() => SmcEntity.Instance.IsOpen));
                var saved = SerializeXmlHelper.DeserializeXml<Parameter>(Program.xml_path);
                Assert.Equal(new object[] { 3, "1;0,2" }, new object[] { saved.AxisCount, saved.HomeSequence });
                var grid = app.WaitForForm<Frm_DgvAxisInfo>().dgv_AxisInfo;
                // The grid follows the new axis count, dropping from 4 rows to 3.
                Assert.True(Ui.WaitFor(() => grid.Get(() => grid.Rows.Count) == 3));

                app.Click("toolStripButton2");
                // A second card gives a different port, so SmcEntity.Instance.Port and the saved
                // XML show whether the dialog's value was applied.
                var card = TestCard.Start();
                try
                {
                    // 取消 leaves the settings alone and does not connect
                    app.ClickAsync("toolStripButton1");
                    var dlg = app.WaitForForm<Frm_Parameter>();
                    dlg.Do(() =>
                    {
                        dlg.num_Port.Value = card.Port;
                        dlg.btn_Cancel.PerformClick();
                    });
                    Assert.True(Ui.WaitFor(() => app.Window.Get(() => !Application.OpenForms.OfType<Frm_Parameter>().Any())));
                    // After 取消, Parameter.Instance still holds the first card's port, even though
                    // num_Port was changed before cancelling.
                    Assert.Equal(app.Card.Port, Parameter.Instance.Port);
                    Assert.False(SmcEntity.Instance.IsOpen);

                    app.ClickAsync("toolStripButton1");
                    dlg = app.WaitForForm<Frm_Parameter>();
                    dlg.Do(() =>
                    {
                        dlg.txt_Ip.Text = "127.0.0.1";
                        dlg.num_Port.Value = card.Port;
                        dlg.btn_OK.PerformClick();
                    });
                    // OK applies the IP and port, saves them and connects to the second card.
                    Assert.True(Ui.WaitFor(() => SmcEntity.Instance.IsOpen && app.StatusText("toolStripStatusLabel1") == "C:连接成功"));
                    Assert.Equal(card.Port, SmcEntity.Instance.Port);
                    Assert.Equal(card.Port, SerializeXmlHelper.DeserializeXml<Parameter>(Program.xml_path).Port);
                }
                finally
                {
                    // The connection is closed before the second card stops, so RunningApp.Dispose
                    // later finds nothing open.
                    SmcEntity.Instance.Smc_Close();
                    card.Stop();
                }
            }
        }

        [Fact]
        public void DisconnectLogsAndDisablesMotionButtons()
        {
            using (var app = RunningApp.Start())
            {
                app.Click("toolStripButton2");
                Assert.True(Ui.WaitFor(() => app.LogLines().Any(l => l.Contains("控制器已断开"))));
                Assert.False(SmcEntity.Instance.IsOpen);
                // All four motion buttons must be disabled after disconnecting, while
                // toolStripButton1 (connect) stays enabled.
                foreach (var name in new[] { "toolStripButton_Move", "toolStripButton_Jog", "toolStripButton_Home", "toolStripButton_Power" })
                {
                    Assert.False(app.Window.Get(() => app.Field<ToolStripItem>(name).Enabled), name);
                }
                Assert.True(app.Window.Get(() => app.Field<ToolStripItem>("toolStripButton1").Enabled));
            }
        }

        [Fact]
        public void LostCardLogsErrorAndClosesConnection()
        {
            using (var app = RunningApp.Start())
            {
                // Stopping the card under an open connection models a lost card. The app must log
                // 控制器通讯错误, close the connection and leave Status at Stop.
                app.Card.Stop();
                Assert.True(Ui.WaitFor(() => app.LogLines().Any(l => l.Contains("控制器通讯错误"))));
                Assert.True(Ui.WaitFor(() => !SmcEntity.Instance.IsOpen));
                Assert.True(Ui.WaitFor(() => app.StatusText("toolStripStatusLabel1") != "C:连接成功"));
                Assert.Equal(CommunicationStatuses.Stop, SmcEntity.Instance.Status);
            }
        }

        [Fact]
        public void IOSoakTestEndsWithStopAndWithTheWindow()
        {
            AutoTask taskIO;
            using (var app = RunningApp.Start())
            {
                taskIO = app.Field<AutoTask>("taskIO");
                app.Click("toolStripButton_IO");
                Assert.True(taskIO.IsRunning);
                app.Click("toolStripButton_Stop");
                Assert.False(taskIO.IsRunning);
                // The soak task is started a second time and left running, so only closing the
                // window can end it.
                app.Click("toolStripButton_IO");
            }
            Assert.False(taskIO.IsRunning);
        }
    }
}
