/*
 * UI tests of the motion tools: axis status windows, point move, jog, homing and power. Each test
 * starts the application through RunningApp and checks results against values queried from the
 * card itself. Private controls are reached by reflection through Ctl, and input runs on the
 * owning form's thread with Do. BeginInvoke or ClickAsync is used where a modal message box or
 * dialog would block the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Rennotia.Laser.Framework.SgmcSDK;
using Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion;
using Xunit;

namespace SmcTool.Tests
{
    public class MotionTests
    {
        /// <summary>
        /// The same SmcEntity the running window uses, so calls here act on the connection the
        /// window opened.
        /// </summary>
        private static SmcEntity Smc => SmcEntity.Instance;

        private static T Ctl<T>(Form form, string name)
        {
            // GetField returns null for a wrong name, so a misspelt control name fails here with a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Queries the card itself (not the SDK cache) for one axis value.
        /// </summary>
        private static string Card(int axis, string key)
        {
            var info = new Dictionary<string, string>();
            // The assertion fails when the query errors, for example after disconnection. A
            // missing key throws KeyNotFoundException.
            Assert.Equal(SgmcErrorCodes.NoError, Smc.Smc_GetAxisInfo(axis, ref info));
            return info[key];
        }

        private static double Pos(int axis)
        {
            // double.Parse uses the current culture to read the position text.
            return double.Parse(Card(axis, Consts.Value_Axis_ActPosition));
        }

        [Fact]
        public void StatusWindowsStartOnSuccessiveAxesAndShowTheirValues()
        {
            using (var app = RunningApp.Start())
            {
                // Axis 1 is enabled and set to 12.5 before the windows open. The second window
                // should show Done, 已使能 and 12.5, while axis 0 shows PowerOff, 未使能 and 0.
                Smc.Smc_Axis_Enable(1);
                Smc.Smc_Set_Position(1, 12.5);
                // Two clicks open two Frm_AxisStatus windows; the test expects them on axes 0 and
                // 1 in opening order.
                app.Click("toolStripButton_Status");
                app.Click("轴状态ToolStripMenuItem");
                var forms = app.Window.Get(() => Application.OpenForms.OfType<Frm_AxisStatus>().ToArray());
                Assert.Equal(new[] { 0, 1 }, forms.Select(f => f.Get(() => f.cbo_Axis.SelectedIndex)));
                // Takes the second column of the first three list rows, compared as state, enable
                // text and position.
                Func<Frm_AxisStatus, string[]> values = f => f.Get(() =>
                    Ctl<ListView>(f, "lv_Status").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).Take(3).ToArray());
                Assert.True(Ui.WaitFor(() => values(forms[1]).SequenceEqual(new[] { "Done", "已使能", "12.5" })));
                Assert.Equal(new[] { "PowerOff", "未使能", "0" }, values(forms[0]));
            }
        }

        [Fact]
        public void PointMoveGoesToTargetsAndShowsARefusal()
        {
            using (var app = RunningApp.Start())
            {
                app.Click("toolStripButton_Move");
                var dlg = app.WaitForForm<Frm_MoveAbsolute>();
                var position = Ctl<NumericUpDown>(dlg, "nud_Position");
                var vel = Ctl<NumericUpDown>(dlg, "nud_Vel");
                Action<string> click = name => dlg.Do(() => Ctl<Button>(dlg, name).PerformClick());
                // The velocity box opens at 100.
                Assert.Equal(100m, dlg.Get(() => vel.Value));

                // axis 0 is not enabled: the card refuses and the user sees the code
                dlg.Do(() => position.Value = 50);
                // BeginInvoke is used because the refusal opens a modal box; axis 0 stays at
                // position 0.
                dlg.BeginInvoke(new Action(() => Ctl<Button>(dlg, "btn_MoveAbsolute").PerformClick()));
                Assert.Contains(nameof(SgmcErrorCodes.Error_AxisIsNotReady), app.CloseMessageBox());
                Assert.Equal(0, Pos(0));

                // Once enabled, the move to 50 runs. Velocity 200 must also reach the card as the
                // move speed read back below.
                Smc.Smc_Axis_Enable(0);
                dlg.Do(() => vel.Value = 200);
                click("btn_MoveAbsolute");
                Assert.True(Ui.WaitFor(() => Pos(0) == 50));
                double v = 0, a = 0, d = 0, j = 0;
                Smc.Smc_Get_MoveSpeed(0, ref v, ref a, ref d, ref j);
                Assert.Equal(200, v);

                // A relative move of -70 from 50 ends at -20.
                dlg.Do(() => position.Value = -70);
                click("btn_MoveRelative");
                Assert.True(Ui.WaitFor(() => Pos(0) == -20));

                // A slow move at 10 toward 1000 is stopped at once. The axis must be in the
                // Stopped state and, having started at -20, still below 0.
                dlg.Do(() => { vel.Value = 10; position.Value = 1000; });
                click("btn_MoveAbsolute");
                click("btn_Stop");
                Assert.Equal(Consts.Value_Axis_Stopped, Card(0, Consts.Value_Axis_AxisStateStr));
                Assert.True(Pos(0) < 0);
            }
        }

        [Fact]
        public void JogMovesWhilePressedAndStopsOnRelease()
        {
            using (var app = RunningApp.Start())
            {
                Smc.Smc_Axis_Enable(0);
                app.Click("toolStripButton_Jog");
                var dlg = app.WaitForForm<Frm_JogMove>();
                var button = Ctl<Button>(dlg, "btn_Forward");
                var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // OnMouseDown and OnMouseUp are protected members of Control, so they are invoked
                // by reflection to press and release the button without a real mouse.
                Action<string> mouse = name => dlg.Do(() =>
                    typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { args }));

                mouse("OnMouseDown");
                // Position is polled past 1 while the button is held.
                Assert.True(Ui.WaitFor(() => Pos(0) > 1));
                mouse("OnMouseUp");
                // Releasing the button must leave the axis Done. The position read twice 200 ms
                // apart must be equal, which shows the axis is no longer moving.
                Assert.Equal(Consts.Value_Axis_DONE, Card(0, Consts.Value_Axis_AxisStateStr));
                var stopped = Pos(0);
                Thread.Sleep(200);
                Assert.Equal(stopped, Pos(0));
            }
        }

        [Fact]
        public void HomingRunsTheGroupsInOrderThenParksAndZeroes()
        {
            // AxisPos {1, 2, 5} gives the park positions. The shipped HomeSequence is relied on to
            // home axis 2 alone before axes 0 and 1.
            using (var app = RunningApp.Start(p => p.AxisPos = new double[] { 1, 2, 5 }))
            {
                // Axes start unpowered (axis 0 shows PowerOff above), so this toggle powers them
                // before homing.
                app.Click("toolStripButton_Power");
                Func<int, string> homing = ax => Card(ax, Consts.Value_Axis_HomingStatus);
                // ClickAsync is needed because the handler keeps running while Frm_Homing is open.
                app.ClickAsync("toolStripButton_Home");
                var dlg = app.WaitForForm<Frm_Homing>();
                Assert.Equal("执行回零操作", dlg.Get(() => dlg.Text));
                // group "2" homes alone before group "0,1"
                Assert.True(Ui.WaitFor(() => homing(2) == "1" && homing(0) == "0" && homing(1) == "0"));
                Assert.True(Ui.WaitFor(() => Enumerable.Range(0, 3).All(ax => homing(ax) == "2")));
                // axes 0 and 1 wait at AxisPos while axis 2 still travels to its own
                Assert.True(Ui.WaitFor(() => Pos(0) == 1 && Pos(1) == 2 && Card(2, Consts.Value_Axis_SetPosition) == "5"));
                Assert.True(Ui.WaitFor(() => !app.Window.Get(() => Application.OpenForms.OfType<Frm_Homing>().Any())));
                // An empty call marshalled to the window's thread completes only once that thread
                // is free, that is, after the Home handler has returned.
                app.Window.Do(() => { }); // the handler has returned
                // After parking at 1, 2 and 5, all three positions read 0.
                Assert.Equal(new double[] { 0, 0, 0 }, Enumerable.Range(0, 3).Select(Pos));
                // No message box may remain open, so homing reported no error.
                Assert.DoesNotContain(app.Window.Get(() => Application.OpenForms.Cast<Form>().ToArray()), f => f.GetType().Name == "MessageBoxForm");
            }
        }

        [Fact]
        public void HomingWithoutSequenceShowsTheMessageAndMovesNothing()
        {
            // This overrides the shipped sequence with an empty one. The handler must report that
            // with a message box and home no axis.
            using (var app = RunningApp.Start(p => p.HomeSequence = ""))
            {
                app.Click("toolStripButton_Power");
                app.ClickAsync("toolStripButton_Home");
                Assert.Contains("配置参数中【HomeSequence】没有设置", app.CloseMessageBox());
                for (int ax = 0; ax < 3; ax++)
                {
                    Assert.Equal("0", Card(ax, Consts.Value_Axis_HomingStatus));
                    Assert.Equal(Consts.Value_Axis_DONE, Card(ax, Consts.Value_Axis_AxisStateStr));
                }
            }
        }

        [Fact]
        public void PowerTogglesEveryAxis()
        {
            using (var app = RunningApp.Start())
            {
                // Axis 1 is powered first. The toggle then flips every axis: 0, 2 and 3 switch on
                // and axis 1 switches off, giving On, Off, On, On.
                Smc.Smc_Axis_Enable(1);
                ushort power = 0;
                Assert.True(Ui.WaitFor(() => Smc.Smc_Get_PowerStatus(1, ref power) == SgmcErrorCodes.NoError && power == 1));
                app.Click("toolStripButton_Power");
                Assert.Equal(new[] { "On", "Off", "On", "On" }, Enumerable.Range(0, 4).Select(ax => Card(ax, Consts.Value_Axis_PowerStateStr)));
            }
        }
    }
}
