/*
 * Jogs one axis from a press-and-hold button. Choosing an axis loads its jog speed, acceleration,
 * deceleration and jerk into four inputs. Pressing a direction button writes the inputs back as
 * the jog speed and then starts the jog. Releasing either button sends a Stop jog for the axis
 * selected at that moment.
 */
using System;
using System.Windows.Forms;
using Rennotia.Laser.Framework.SgmcSDK._00_DUT;

namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    /// <summary>
    /// JOG：按下按钮时按 JOG 速度运动，松开时停止
    /// </summary>
    public partial class Frm_JogMove : Form
    {
        public Frm_JogMove()
        {
            InitializeComponent();
            for (int i = 0; i < SgmcDataParameter.MaxAxes; i++)
            {
                cbo_Axis.Items.Add($"轴{i}");
            }
        }

        /// <summary>
        /// The combo index serves directly as the axis number. Before Load selects index 0 the
        /// index is −1, which this unchecked cast turns into 65535.
        /// </summary>
        private ushort Axis => (ushort)cbo_Axis.SelectedIndex;

        private void Frm_JogMove_Load(object sender, EventArgs e)
        {
            // Changing the index from −1 to 0 raises SelectedIndexChanged, which fills the inputs
            // for axis 0.
            cbo_Axis.SelectedIndex = 0;
        }

        private void cbo_Axis_SelectedIndexChanged(object sender, EventArgs e)
        {
            double vel = 0, acc = 0, dec = 0, jerk = 0;
            // On an error the inputs keep their previous axis's values. Assigning Value throws if
            // a read value falls outside an input's range: the designer sets the maximum to
            // 100000000 and leaves the minimum at its default of 0, so a negative value throws.
            if (SmcEntity.Instance.Smc_Get_JogSpeed(Axis, ref vel, ref acc, ref dec, ref jerk) == SgmcErrorCodes.NoError)
            {
                nud_Vel.Value = (decimal)vel;
                nud_Acc.Value = (decimal)acc;
                nud_Dec.Value = (decimal)dec;
                nud_Jerk.Value = (decimal)jerk;
            }
        }

        private void btn_Forward_MouseDown(object sender, MouseEventArgs e)
        {
            Jog(Sg_Jogmodes.Forward);
        }

        private void btn_Backward_MouseDown(object sender, MouseEventArgs e)
        {
            Jog(Sg_Jogmodes.Backward);
        }

        private void btn_Jog_MouseUp(object sender, MouseEventArgs e)
        {
            SmcEntity.Instance.Smc_MoveJog(Axis, Sg_Jogmodes.Stop);
        }

        private void Jog(Sg_Jogmodes mode)
        {
            // The speed is written on every press, before MoveJog, so edits made in the inputs
            // since the last jog are sent before the move starts.
            SmcEntity.Instance.Smc_Set_JogSpeed(Axis, (double)nud_Vel.Value, (double)nud_Acc.Value,
                                                (double)nud_Dec.Value, (double)nud_Jerk.Value);
            SmcEntity.Instance.Smc_MoveJog(Axis, mode);
        }
    }
}
