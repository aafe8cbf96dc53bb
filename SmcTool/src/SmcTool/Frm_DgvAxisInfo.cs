/*
 * Shows one grid row per configured axis and refreshes every row on each 200 ms timer tick from
 * SmcEntity's per-axis values. Start builds the rows and starts the timer, and the tick calls
 * Start again whenever the configured axis count changes.
 */
using Rennotia.Laser.Framework.SgmcSDK;
using System;
using System.Windows.Forms;

namespace SmcTool
{
    /// <summary>
    /// 轴信息表：每轴一行，定时显示 SmcEntity 缓存的轴状态
    /// </summary>
    public partial class Frm_DgvAxisInfo : Form
    {
        public Frm_DgvAxisInfo()
        {
            InitializeComponent();
        }

        public void Start()
        {
            dgv_AxisInfo.Rows.Clear();
            for (int ax = 0; ax < Parameter.Instance.AxisCount; ax++)
            {
                dgv_AxisInfo.Rows.Add(new object[] { ax });
            }
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // 控制器配置改了轴数后，行数随之变化
            if (dgv_AxisInfo.Rows.Count != Parameter.Instance.AxisCount)
            {
                // For example, changing AxisCount from 3 to 5 clears the grid and adds rows 0 to
                // 4.
                Start();
            }
            foreach (DataGridViewRow row in dgv_AxisInfo.Rows)
            {
                string state = "", power = "";
                double setPos = 0, actPos = 0, setVel = 0, actVel = 0, actAcc = 0;
                SmcEntity.Instance.GetAxisInfo(row.Index, ref state, ref power, ref setPos, ref actPos, ref setVel, ref actVel, ref actAcc);
                // Values go in column order: axis, state, power, set and actual position, then set
                // and actual velocity.
                row.SetValues(row.Index, state, power, setPos, actPos, setVel, actVel);
            }
        }
    }
}
