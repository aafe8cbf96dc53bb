/*
 * Shows ten status values of the selected axis in a two-column list view, refreshed every 200 ms
 * by a timer that starts on Load and stops on FormClosing. Each tick reads the values from
 * SmcEntity.Instance getters through ref arguments. It then writes them into the rows in the order
 * the designer created them.
 */
using System;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    /// <summary>
    /// 轴状态：定时从 SDK 缓存读取所选轴的状态
    /// </summary>
    public partial class Frm_AxisStatus : Form
    {
        public Frm_AxisStatus()
        {
            InitializeComponent();
            // The entries run from axis 0 to MaxAxes − 1, so the combo index is the axis number
            // itself. Selecting index 0 requires MaxAxes to be at least 1.
            for (int i = 0; i < SgmcDataParameter.MaxAxes; i++)
            {
                cbo_Axis.Items.Add($"轴{i}");
            }
            cbo_Axis.SelectedIndex = 0;
        }

        private void Frm_AxisStatus_Load(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void Frm_AxisStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            var axis = (ushort)cbo_Axis.SelectedIndex;
            var smc = SmcEntity.Instance;
            // The getters' return values are not checked. If a getter leaves its ref argument
            // untouched, the row shows these defaults ("", 未使能, 0, Ready, 否) instead of an error.
            string state = "";
            ushort power = 0;
            double actPos = 0, targetPos = 0, actVel = 0, targetVel = 0, actAcc = 0, actTorque = 0;
            var homing = Sg_HomingStatus.Ready;
            var isVirtual = false;
            smc.Smc_GetAxisState(axis, ref state);
            smc.Smc_Get_PowerStatus(axis, ref power);
            smc.Smc_Get_ActPosition(axis, ref actPos);
            smc.Smc_Get_TargetPosition(axis, ref targetPos);
            smc.Smc_Get_ActVelocity(axis, ref actVel);
            smc.Smc_Get_TargetVelocity(axis, ref targetVel);
            smc.Smc_Get_ActAcceleration(axis, ref actAcc);
            smc.Smc_Get_ActTorque(axis, ref actTorque);
            smc.Smc_Get_HomingStatus(axis, ref homing);
            smc.Smc_Get_VirtualStatus(axis, ref isVirtual);

            // The order must match the designer rows, from 轴状态 at 0 to 虚拟轴 at 9. Each new value
            // needs a matching row, or Items[i] throws. A power of 0 shows 未使能 and any other value
            // shows 已使能. The format "0.###" turns 12.3456 into "12.346" and 5 into "5".
            var values = new[]
            {
                state, power == 0 ? "未使能" : "已使能",
                actPos.ToString("0.###"), targetPos.ToString("0.###"),
                actVel.ToString("0.###"), targetVel.ToString("0.###"),
                actAcc.ToString("0.###"), actTorque.ToString("0.###"),
                homing.ToString(), isVirtual ? "是" : "否",
            };
            for (int i = 0; i < values.Length; i++)
            {
                lv_Status.Items[i].SubItems[1].Text = values[i];
            }
        }
    }
}
