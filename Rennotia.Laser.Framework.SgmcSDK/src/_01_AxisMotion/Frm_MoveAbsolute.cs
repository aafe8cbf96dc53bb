/*
 * Lets the user pick an axis, edit its speed profile and target, then start an absolute or
 * relative point move or stop the axis. Picking an axis loads the controller's current velocity,
 * acceleration, deceleration and jerk into the editors. Each move button goes through RunMove,
 * which writes those four values back before commanding the move, so the move runs with what the
 * editors show. Errors appear in a message box, and success is silent.
 */
using System;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    /// <summary>
    /// 点位运动：先写入运动速度，再执行绝对/相对运动
    /// </summary>
    public partial class Frm_MoveAbsolute : Form
    {
        public Frm_MoveAbsolute()
        {
            InitializeComponent();
            // Item index equals axis number, which the Axis property relies on.
            for (int i = 0; i < SgmcDataParameter.MaxAxes; i++)
            {
                cbo_Axis.Items.Add($"轴{i}");
            }
        }

        private ushort Axis => (ushort)cbo_Axis.SelectedIndex;

        private void Frm_MoveAbsolute_Load(object sender, EventArgs e)
        {
            // Selecting an item fires cbo_Axis_SelectedIndexChanged, so the editors hold axis 0's
            // speed when the form opens.
            cbo_Axis.SelectedIndex = 0;
        }

        private void cbo_Axis_SelectedIndexChanged(object sender, EventArgs e)
        {
            double vel = 0, acc = 0, dec = 0, jerk = 0;
            // On a read error the editors keep their previous values.
            if (SmcEntity.Instance.Smc_Get_MoveSpeed(Axis, ref vel, ref acc, ref dec, ref jerk) == SgmcErrorCodes.NoError)
            {
                // A value outside a control's Minimum to Maximum range makes NumericUpDown throw
                // here.
                nud_Vel.Value = (decimal)vel;
                nud_Acc.Value = (decimal)acc;
                nud_Dec.Value = (decimal)dec;
                nud_Jerk.Value = (decimal)jerk;
            }
        }

        private void btn_MoveAbsolute_Click(object sender, EventArgs e)
        {
            RunMove(axis => SmcEntity.Instance.Smc_MoveAbsolute(axis, (double)nud_Position.Value));
        }

        private void btn_MoveRelative_Click(object sender, EventArgs e)
        {
            RunMove(axis => SmcEntity.Instance.Smc_MoveRelative(axis, (double)nud_Position.Value));
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            ShowResult(SmcEntity.Instance.Smc_Stop(Axis, 0));
        }

        private void RunMove(Func<ushort, SgmcErrorCodes> move)
        {
            var ret = SmcEntity.Instance.Smc_Set_MoveSpeed(Axis, (double)nud_Vel.Value, (double)nud_Acc.Value,
                                                           (double)nud_Dec.Value, (double)nud_Jerk.Value);
            // If writing the speed fails, the move is not sent and the speed error is shown
            // instead.
            if (ret == SgmcErrorCodes.NoError)
            {
                ret = move(Axis);
            }
            ShowResult(ret);
        }

        private static void ShowResult(SgmcErrorCodes ret)
        {
            if (ret != SgmcErrorCodes.NoError)
            {
                MessageBox.Show($"执行失败：{ret}");
            }
        }
    }
}
