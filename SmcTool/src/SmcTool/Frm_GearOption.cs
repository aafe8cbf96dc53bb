/*
 * Sends gear parameters and engage/disengage commands to the SDK for the slot chosen in num_Slot.
 * Each button hands its result code to ShowResult, which refreshes the slot's status text before
 * reporting any error.
 */
using Rennotia.Laser.Framework.SgmcSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SmcTool
{
    public partial class Frm_GearOption : Form
    {
        public Frm_GearOption()
        {
            InitializeComponent();
        }

        private ushort Slot => (ushort)num_Slot.Value;

        /// <summary>
        /// 执行后显示齿轮槽状态（每行 key=value），非 NoError 的结果提示给用户
        /// </summary>
        private void ShowResult(SgmcErrorCodes code)
        {
            var status = new Dictionary<string, string>();
            // The status is read after every command, even a failed one, so the box shows the
            // slot's current state when the error message appears.
            SmcEntity.Instance.Smc_Gear_GetStatus(Slot, ref status);
            txt_Status.Text = string.Join(Environment.NewLine, status.Select(p => p.Key + "=" + p.Value));
            if (code != SgmcErrorCodes.NoError)
            {
                MessageBox.Show("执行失败：" + code);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // The master and slave axis numbers come straight from spinners limited to 0–7. Slave
            // defaults to 1.
            ShowResult(SmcEntity.Instance.Smc_Gear_SetParameter(Slot, (ushort)num_Master.Value, (ushort)num_Slave.Value));
        }

        private void btn_GearIn_Click(object sender, EventArgs e)
        {
            ShowResult(SmcEntity.Instance.Smc_Gear_GearIn(Slot));
        }

        private void btn_GearOut_Click(object sender, EventArgs e)
        {
            ShowResult(SmcEntity.Instance.Smc_Gear_GearOut(Slot));
        }
    }
}
