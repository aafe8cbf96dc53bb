/*
 * Main window of the controller tool. On Load it subscribes to SmcEntity's connection, error and
 * CNC-finished events, opens the connection, and starts a 10 ms polling task that writes link and
 * card status into the status bar through Invoke. Toolbar buttons and menu items open child
 * dialogs, connect or disconnect, toggle axis power, or run homing. Homing splits a sequence
 * string into groups, homes each group on a worker thread behind a modal dialog, then moves three
 * axes to stored positions. Two hidden buttons start long test loops on taskMotion and taskIO; the
 * Stop button and FormClosing end them.
 */
using GridStorage;
using Rennotia;
using Rennotia.Laser.Framework.Controls;
using Rennotia.Laser.Framework.Controls.Utility;
using Rennotia.Laser.Framework.SgmcSDK;
using Rennotia.Laser.Framework.SgmcSDK._00_DUT;
using Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion;
using Rennotia.Laser.Framework.Utility;
using SmcTool.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace SmcTool
{
    public partial class MainWindow : Form
    {
        private DataTable dataTable = new DataTable();
        private static MainWindow _instance;
        /// <summary>
        /// Returns the same window until it is disposed; after that the next read builds a fresh
        /// MainWindow, so callers must not keep the old reference.
        /// </summary>
        public static MainWindow Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new MainWindow();
                return _instance;
            }
        }
        
        DataParameter aDataParameter = DataParameter.Instance;

        /// <summary>
        /// 上次轴组合框选项卡的位移，用于保证每次打开轴状态对话框，可以监控不同的轴
        /// </summary>
        int lastSelectedIndex = 0;

        /// <summary>
        /// 监控CNC时序，让窗口每10ms去读取CNC时序，CNC时序最快的是1ms，但是GUI可以不用同样去显示CNC时序，只需要每10ms显示一次即可
        /// </summary>
        AutoTask task = new AutoTask();

        /// <summary>
        /// taskIO runs TaskIOLog and taskMotion runs TaskMotionLog; toolStripButton11 and
        /// FormClosing both stop them.
        /// </summary>
        AutoTask taskIO = new AutoTask();

        AutoTask taskMotion = new AutoTask();

        /// <summary>
        /// 不会自动显示的CNC时间
        /// </summary>
        int icount = 0;

        /// <summary>
        /// Only channel 0 updates the label. For example, count 5 and processTime 320 show "CNC5:
        /// 320us". When called from Instance_OnCncFinished this already runs on the UI thread,
        /// where Invoke executes the delegate directly.
        /// </summary>
        private void ShowCncProcessingInfo(int channel, int processTime, int count)
        {
            if (channel == 0)
            {
                this.Invoke(new Action(() =>
                {
                    toolStripStatusLabel3.Text = $"CNC{count}: {processTime}us";
                }));
            }
        }
        public MainWindow()
        {
            InitializeComponent();
        }

        #region 控制菜单项

        /// <summary>
        /// Each opening selects the next axis and wraps at the combo's item count. With 4 axes,
        /// successive dialogs show 0, 1, 2, 3, 0.
        /// </summary>
        private void 轴状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AxisStatus dlg = new Frm_AxisStatus();
            dlg.cbo_Axis.SelectedIndex = lastSelectedIndex;
            lastSelectedIndex += 1;
            lastSelectedIndex %= dlg.cbo_Axis.Items.Count;
            dlg.Show();
            dlg.Owner = this;
        }
        private void 点位运动ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_MoveAbsolute();
            dlg.Show();
            dlg.Owner = this;
        }

        private void jogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_JogMove();
            dlg.Show();
            dlg.Owner = this;
        }
        private void 插补运动ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 数字量输入ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 数字量输出ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After OK, the edited Parameter.Instance is written to Program.xml_path before
        /// reconnecting, so the saved file and the new connection use the same values.
        /// </summary>
        private void 控制器配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_Controls();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SerializeXmlHelper.SerializeXml(Parameter.Instance, Program.xml_path);
                SmcEntity.Instance.Smc_Open(Parameter.Instance.Ip, Parameter.Instance.Port, 1000);
            }
        }

        #endregion

        #region 工具按钮

        /// <summary>
        /// The parameter dialog is only offered while disconnected. On OK, the settings are
        /// persisted and Smc_Open is called with the same arguments Load uses.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (SmcEntity.Instance.IsOpen)
                MessageBox.Show("参数配置之前，请先断开连接");
            else
            {
                Frm_Parameter dlg = new Frm_Parameter();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SerializeXmlHelper.SerializeXml(Parameter.Instance, Program.xml_path);
                    SmcEntity.Instance.Smc_Open(Parameter.Instance.Ip, Parameter.Instance.Port, 1000);
                }
            }
        }

        /// <summary>
        /// Smc_Close runs synchronously on the UI thread; the button is greyed for that call only.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            ((ToolStripButton)sender).Enabled = false;
            SmcEntity.Instance.Smc_Close();
            ((ToolStripButton)sender).Enabled = true;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Frm_AxisStatus dlg = new Frm_AxisStatus();
            dlg.cbo_Axis.SelectedIndex = lastSelectedIndex;
            lastSelectedIndex += 1;
            lastSelectedIndex %= dlg.cbo_Axis.Items.Count;
            dlg.Owner = this;
            dlg.Show();

        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_MoveAbsolute();
            dlg.Owner = this;
            dlg.Show();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_JogMove();
            dlg.Owner = this;
            dlg.Show();
        }

        /// <summary>
        /// 执行回零
        /// </summary>
        /// <param name="info"></param>
        public bool HomeByGroup(string info)
        {
            // ret is captured by the worker lambda. It is set before the finally block closes the
            // dialog, and it is read only after ShowDialog returns, so the caller gets the outcome
            // after the worker has finished.
            var ret = true;
            var dlg = new Frm_Homing();
            dlg.Text = "执行回零操作";
            dlg.Load += (ss, ee) =>
            {
                // Homing starts from the dialog's Load so the modal dialog is already up. The work
                // runs off the UI thread, and ShowDialog blocks the caller until the finally block
                // closes the dialog.
                Task.Run(() => 
                { 
                    try
                    {
                        Smc_HomeByGroup(info);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from parsing, the card call or a reported homing failure
                        // ends up here; its cause is logged and the caller sees false.
                        logView1.Error(ex.Message);
                        ret = false;
                    }
                    finally
                    {
                        // The dialog belongs to the UI thread, so it is closed through the main
                        // window's Invoke. The finally block runs on success and failure alike.
                        Invoke((Action)(() =>
                        {
                            dlg.Close();
                        }));
                    }
                });
                
            };
            dlg.ShowDialog();
            
            return ret;
        }

        /// <summary>
        /// Groups are separated by ';' and axes inside a group by ','. For example, "0,1;2" homes
        /// axes 0 and 1 together, waits until both are done, sleeps 100 ms, then homes axis 2. An
        /// empty or non-numeric entry, such as from a trailing ';', makes ushort.Parse throw, and
        /// HomeByGroup(string) turns that into false.
        /// </summary>
        public void Smc_HomeByGroup(string info)
        {
            List<List<ushort>> axes = new List<List<ushort>>();
            string[] axisInfo = info.Split(';');
            foreach (var item in axisInfo)
            {
                List<ushort> axis = new List<ushort>();
                var ids = item.Split(',');
                foreach (var id in ids)
                {
                    axis.Add(ushort.Parse(id));
                }
                axes.Add(axis);
            }
            // One list is reused for every group. It is filled, handed to the group homing, then
            // cleared for the next group.
            var axisTmp = new List<ushort>();
            foreach (var item in axes)
            {
                foreach (var axi in item)
                {
                    axisTmp.Add(axi);
                }
                HomeByGroup(axisTmp);
                Thread.Sleep(100);
                axisTmp.Clear();
            }
        }

        /// <summary>
        /// Starts every axis in the group 100 ms apart, then polls all of them together. The loop
        /// ends only when every axis reports Done or any one reports Error, which
        /// throws.
        /// </summary>
        private void HomeByGroup(List<ushort> axis)
        {
            for (ushort ax = 0; ax < axis.Count; ax++)
            {
                SmcEntity.Throw(SmcEntity.Instance.Smc_Home_Move(axis[ax]));
                DelayMs(100);
            }
            while (true)
            {
                var allDone = true;
                for (ushort ax = 0; ax < axis.Count; ax++)
                {
                    // 延时，然后再继续查看所有轴是不是回到零位了
                    Sg_HomingStatus status = Sg_HomingStatus.Ready;
                    // Every return code goes through SmcEntity.Throw. An Error status throws at
                    // once, and the remaining axes in the pass are not queried.
                    SmcEntity.Throw(SmcEntity.Instance.Smc_Get_Home_Result(axis[ax], ref status));
                    if (status == Sg_HomingStatus.Error)
                    {
                        //回零失败
                        throw new Exception("无法回零成功，原因是，轴 " + axis[ax] + "回零失败");
                    }
                    else if (status != Sg_HomingStatus.Done)
                        allDone = false;
                    // Axis queries in one pass are spaced 10 ms apart, and a whole pass is
                    // followed by a further 100 ms before the next poll.
                    DelayMs(10);
                }
                if (allDone) return;
                DelayMs(100);
            }
        }

        /// <summary>
        /// Waits by spinning and pumping the message queue with Application.DoEvents, so the
        /// calling window stays responsive. A value of 0 or less returns without pumping at all.
        /// </summary>
        public static void DelayMs(int milliSecond)
        {
            int start = Environment.TickCount;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)//毫秒
            {
                Application.DoEvents();
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // HomeByGroup returns false for any caught exception, so this else branch runs on
            // every failure; the actual cause has already been logged.
            if (HomeByGroup(Parameter.Instance.HomeSequence))
            {
                // 所有轴运动到指定位置
                try
                {
                    // All three moves are issued before any wait, so the axes travel at the same
                    // time. Each target is read from Parameter.Instance.AxisPos, which therefore
                    // needs at least three entries.
                    Thread.Sleep(500);
                    SmcEntity.Throw(SmcEntity.Instance.Smc_Set_MoveSpeed(0, 10, 100, 100, 1000));
                    SmcEntity.Throw(SmcEntity.Instance.Smc_Set_MoveSpeed(1, 10, 100, 100, 1000));
                    SmcEntity.Throw(SmcEntity.Instance.Smc_Set_MoveSpeed(2, 10, 100, 100, 1000));

                    SmcEntity.Throw(SmcEntity.Instance.Smc_MoveAbsolute(0, Parameter.Instance.AxisPos[0]));
                    SmcEntity.Throw(SmcEntity.Instance.Smc_MoveAbsolute(1, Parameter.Instance.AxisPos[1]));
                    SmcEntity.Throw(SmcEntity.Instance.Smc_MoveAbsolute(2, Parameter.Instance.AxisPos[2]));

                    SmcEntity.Instance.Ext_RealTimeWaitForAxisStop(0, 0);
                    SmcEntity.Instance.Ext_RealTimeWaitForAxisStop(1, 0);
                    SmcEntity.Instance.Ext_RealTimeWaitForAxisStop(2, 0);

                    // 所有轴回零之后，进行　SetPosition(0) 的操作
                    for (int i = 0; i < 3 /*轴组的轴数*/; i++)
                    {
                        // The position each axis stopped at, AxisPos[i], becomes its new zero.
                        SmcEntity.Throw(SmcEntity.Instance.Smc_Set_Position((ushort)i, 0));
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    
                }

            }
            else
            {
                MessageBox.Show("配置参数中【HomeSequence】没有设置，不能执行回零操作！");
            }
            
        }


        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_GCode();
            dlg.Show();
            dlg.Owner = this;
        }

        /// <summary>
        /// Toggles each axis independently. An axis reading 0 is reset and then enabled, and any
        /// other value disables it. The 200 ms sleep per axis blocks the UI thread, about 800 ms
        /// for 4 axes. Return codes here are not checked.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            ushort powerStatus = 0;
            for (int ax = 0; ax < Parameter.Instance.AxisCount; ax++)
            {
                SmcEntity.Instance.Smc_Get_PowerStatus((ushort)ax, ref powerStatus);
                if (powerStatus == 0) 
                {
                    SmcEntity.Instance.Smc_Axis_Reset((ushort)ax);
                    SmcEntity.Instance.Smc_Axis_Enable((ushort)ax); 
                }
                else 
                {
                    SmcEntity.Instance.Smc_Axis_Disable((ushort)ax); 
                }
                Thread.Sleep(200);
            }
        }

       

        #endregion

        #region 事务处理

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // The form stays invisible while the splash screen is shown and is revealed by setting
            // Opacity to 1 at the end.
            this.Opacity = 0;

            
            SplashHelper.Show(Program.image);
            SplashHelper.SetStatus("初始化连接服务", Color.Red);
            SplashHelper.SetProgress(10);
            // Handlers are attached before Smc_Open, so the buttons react to an open that
            // completes during this call.
            SmcEntity.Instance.OnCncFinished += Instance_OnCncFinished;
            SmcEntity.Instance.OnOpened += Instance_OnOpened;
            SplashHelper.SetProgress(30);
            SmcEntity.Instance.OnClosed += Instance_OnClosed;
            SmcEntity.Instance.OnErorr += Instance_OnErorr;
            SplashHelper.SetProgress(60);
            SmcEntity.Instance.Smc_Open(Parameter.Instance.Ip, Parameter.Instance.Port, 1000);

            // The poll loop starts after the open attempt and runs until task.Stop sets CanExit.
            task.Run(TimerOnTickFunction);

            

            SplashHelper.SetProgress(80);

            SplashHelper.SetProgress(90);

            Thread.Sleep(500);

            SplashHelper.SetProgress(100);
            SplashHelper.End();
            // Setting TopMost on and then off brings the window to the front once, without leaving
            // it pinned above other windows.
            TopMost = true;
            TopMost = false;
            Opacity = 1;
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            // The axis grid is hosted as a borderless child form filling panel1. It is shown first
            // and then started after 100 ms.
            var dlg = new Frm_DgvAxisInfo();
            dlg.TopLevel = false;
            dlg.FormBorderStyle = FormBorderStyle.None;
            dlg.Parent = panel1;
            dlg.Dock = DockStyle.Fill;
            dlg.Show();
            Thread.Sleep(100);
            dlg.Start();
        }

        private void Instance_OnCncFinished(object ss, Smc_CNC_EventArgs ee)
        {
            // icount is only read and written inside this UI-thread delegate, so it counts
            // channel-0 completions in arrival order.
            this.Invoke(new Action(() =>
            {
                if (ee.Channel == 0)
                {
                    icount++;
                    ShowCncProcessingInfo(ee.Channel, ee.ProcessingTime, icount);
                }
            }));
        }

        /// <summary>
        /// Connecting disables Connect and enables Disconnect, the motion buttons and panel1.
        /// Instance_OnClosed applies the exact inverse, so both handlers must be updated together.
        /// </summary>
        private void Instance_OnOpened(object ss, bool ee)
        {
            logView1.Info("控制器已连接");
            this.Invoke(new Action(() =>
            {
                toolStripButton1.Enabled = false;
                toolStripButton2.Enabled = true;
                toolStripButton_Status.Enabled = true;
                toolStripButton_Move.Enabled = true;
                toolStripButton_Jog.Enabled = true;
                toolStripButton_Home.Enabled = true;
                toolStripButton_GCode.Enabled = true;
                toolStripButton_Power.Enabled = true;
                panel1.Enabled = true;
            }));
        }

        private void Instance_OnClosed(object ss, bool ee)
        {
            logView1.Info("控制器已断开");
            this.Invoke(new Action(() =>
            {
                toolStripButton1.Enabled = true;
                toolStripButton2.Enabled = false;
                toolStripButton_Status.Enabled = false;
                toolStripButton_Move.Enabled = false;
                toolStripButton_Jog.Enabled = false;
                toolStripButton_Home.Enabled = false;
                toolStripButton_GCode.Enabled = false;
                toolStripButton_Power.Enabled = false;
                panel1.Enabled = false;
            }));
        }

        private void Instance_OnErorr(object ss, int ee)
        {
            logView1.Error("控制器通讯错误");
        }


        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the soak tests and the poll loop before the form goes away keeps them from
            // driving the card and invoking onto a disposed window. CanExit is checked once per
            // 10 ms pass of the poll loop.
            taskMotion.Stop();
            taskIO.Stop();
            task.Stop();
        }

        #endregion

        #region 窗口菜单

        private void iOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_IOStatus dlg = new Frm_IOStatus();
            dlg.Show();
            dlg.Owner = this;
        }

        /// <summary>
        /// If Program.filePath does not exist, nothing happens and no message is shown.
        /// </summary>
        private void 使用帮助F1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(Program.filePath))
            {
                Process.Start(Program.filePath);
            }
        }
        #endregion

        #region 状态栏

        /// <summary>
        /// 定时刷新MainWindow
        /// 
        /// 目前应该负责的功能：
        /// 1、刷新连接状态
        /// 2、刷新控制器状态
        /// </summary>
        /// <param name="tsk"></param>
        private void TimerOnTickFunction(AutoTask tsk)
        {
            // CanExit is checked once per pass. Invoke is synchronous, so each 10 ms pass also
            // waits for the UI thread to run the update.
            while (true)
            {
                if (tsk.CanExit)
                {
                    break;
                }
                this.Invoke(new Action(() => {
                    // Running maps to connected and Error to failed; every other status shows as
                    // not connected.
                    if (SmcEntity.Instance.Status == CommunicationStatuses.Running)
                    {
                        toolStripStatusLabel1.Text = "C:连接成功";
                    }
                    else if (SmcEntity.Instance.Status == CommunicationStatuses.Error)
                    {
                        toolStripStatusLabel1.Text = "C:连接失败";
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "C:未连接";
                    }

                    Sg_CardStatus cardStatus = Sg_CardStatus.Idle;
                    Sg_CNC_State cncState = Sg_CNC_State.Error;
                    Sg_CNC_State cncState2 = Sg_CNC_State.Error;
                    // The three card values are formatted comma-separated into the second status
                    // label.
                    SmcEntity.Instance.Smc_GetCardStatus(ref cardStatus,ref cncState,ref cncState2);

                    toolStripStatusLabel2.Text = $"{cardStatus}, {cncState}, {cncState2}";

                }));
                Thread.Sleep(10);
            }
        }
        #endregion


        private void ToolStripMenuItem_homing_Click(object sender, EventArgs e)
        {

        }

        private void 电子齿轮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_GearOption();
            dlg.Show();
            dlg.Owner = this;
        }

        private void 运动程序编译器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_GCode();
            dlg.Show();
            dlg.Owner = this;
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Frm_About();
            dlg.ShowDialog();
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            taskMotion.Run(TaskMotionLog);

        }

        /// <summary>
        /// The Start button is greyed while the loop runs and restored after it. CanExit is checked
        /// only after a full cycle, so a stop takes effect once the current moves and waits finish.
        /// Each cycle moves axis 0 to -250, waits, then moves axis 0 to -50 and axis 1 to 0, and
        /// waits only for axis 0. Return codes are ignored.
        /// </summary>
        private void TaskMotionLog(AutoTask tsk)
        {
            this.Invoke(new Action(() =>
            {
                toolStripButton_Start.Enabled = false;
            }));
            for (int i = 0; i < 100000; i++)
            {
                logView1.Info($"点位运动{i}");

                SmcEntity.Instance.Smc_Set_MoveSpeed(0, 100, 1000, 1000, 5000);
                SmcEntity.Instance.Smc_MoveAbsolute(0, -250);
                SmcEntity.Instance.Ext_RealTimeWaitForAxisStop(0, 0);
                SmcEntity.Instance.Smc_MoveAbsolute(0, -50);
                SmcEntity.Instance.Smc_MoveAbsolute(1, 0);
                SmcEntity.Instance.Ext_RealTimeWaitForAxisStop(0, 0);
                if (tsk.CanExit)
                    break;
            }
            this.Invoke(new Action(() =>
            {
                toolStripButton_Start.Enabled = true;
            }));
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            taskIO.Run(TaskIOLog);
        }
        /// <summary>
        /// Greys toolStripButton_Status while running. Each pass flips bChecked, so the first pass
        /// writes true, and writes it to outputs 0 to 15 with 50 ms between them, about 800 ms per
        /// pass. Stop is honoured between passes.
        /// </summary>
        private void TaskIOLog(AutoTask tsk)
        {
            this.Invoke(new Action(() =>
            {
                toolStripButton_Status.Enabled = false;
            }));
            bool bChecked = false;
            for (int i = 0; i < 200000; i++)
            {
                logView1.Info($"IO写入{i}");

                bChecked = !bChecked;
                for (ushort ch = 0; ch < 16; ch++)
                {
                    SmcEntity.Instance.Smc_IO_WriteDO(ch, ConvertHelper.BoolToUshort(bChecked));
                    Thread.Sleep(50);
                }
                
                if (tsk.CanExit)
                    break;
            }

            this.Invoke(new Action(() =>
            {
                toolStripButton_Status.Enabled = true;
            }));
        }

        /// <summary>
        /// Both test loops end at their next CanExit check, not immediately.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            taskMotion.Stop();
            taskIO.Stop();
        }
    }
}
