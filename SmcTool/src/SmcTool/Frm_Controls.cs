/*
 * Edits the axis count, the homing sequence and three after-homing positions held in
 * Parameter.Instance. The constructor copies the current values into the controls. OK writes them
 * back, while Cancel closes without touching them.
 */
using System;
using System.Windows.Forms;

namespace SmcTool
{
    /// <summary>
    /// 控制器配置：轴数、回零顺序和回零后各轴位置，确定时才写入 Parameter.Instance
    /// </summary>
    public partial class Frm_Controls : Form
    {
        public Frm_Controls()
        {
            InitializeComponent();
            num_AxisCount.Value = Parameter.Instance.AxisCount;
            txt_HomeSequence.Text = Parameter.Instance.HomeSequence;
            num_Pos0.Value = (decimal)Parameter.Instance.AxisPos[0];
            num_Pos1.Value = (decimal)Parameter.Instance.AxisPos[1];
            num_Pos2.Value = (decimal)Parameter.Instance.AxisPos[2];
        }

        /// <summary>
        /// 回零顺序只接受轴号和分隔符，如 "2;0,1"
        /// </summary>
        private void txt_HomeSequence_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters stay allowed so Backspace and editing shortcuts still work.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == ';' || char.IsControl(e.KeyChar));
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Parameter.Instance.AxisCount = (int)num_AxisCount.Value;
            Parameter.Instance.HomeSequence = txt_HomeSequence.Text;
            // A new three-element array replaces AxisPos, with one entry per position box.
            Parameter.Instance.AxisPos = new double[] { (double)num_Pos0.Value, (double)num_Pos1.Value, (double)num_Pos2.Value };
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
