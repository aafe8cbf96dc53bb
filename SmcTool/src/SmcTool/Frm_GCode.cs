/*
 * Lets the user edit a G-code program in a text box, load it from a file, download it to the
 * controller channel picked in cbo_Channel, read it back, and run, pause, stop, reset or change
 * the override for that channel. Every SDK call goes through Check, which shows the error code and
 * returns false. Callers chain Check results with && so that a failed step ends the sequence.
 */
using Rennotia.Laser.Framework.SgmcSDK;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SmcTool
{
    public partial class Frm_GCode : Form
    {
        public Frm_GCode()
        {
            InitializeComponent();
            // The channel list holds only "0" and "1" and cannot be typed into. Selecting index 0
            // here keeps Channel from ever casting -1 to ushort.
            cbo_Channel.SelectedIndex = 0;
        }

        /// <summary>
        /// The channel number is the combo box index, so the items must stay in order.
        /// </summary>
        private ushort Channel => (ushort)cbo_Channel.SelectedIndex;

        /// <summary>
        /// 非 NoError 的结果提示给用户
        /// </summary>
        private static bool Check(SgmcErrorCodes code)
        {
            if (code != SgmcErrorCodes.NoError)
            {
                MessageBox.Show("执行失败：" + code);
                return false;
            }
            return true;
        }

        private void btn_Open_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txt_Code.Text = File.ReadAllText(dlg.FileName);
                }
            }
        }

        private void btn_Download_Click(object sender, EventArgs e)
        {
            var smc = SmcEntity.Instance;
            // 逐行发送（一个 UDP 报文装不下整个程序），空行不发：读回时空行表示程序结束
            if (Check(smc.Smc_CNC_BeginTransmit(Channel)) && txt_Code.Lines.Where(line => line != "").All(line => Check(smc.Smc_CNC_Transmit(Channel, line))))
            {
                // This runs only when BeginTransmit and every non-blank line succeeded. All stops
                // at the first failed Transmit, so later lines are not sent and the transmission
                // is not ended here.
                Check(smc.Smc_CNC_EndTransmit(Channel));
            }
        }

        private void btn_Read_Click(object sender, EventArgs e)
        {
            var smc = SmcEntity.Instance;
            if (!Check(smc.Smc_CNC_BeginRead(Channel)))
            {
                return;
            }
            // 逐行读取，直到返回空行；TextBox 的换行为 "\r\n"
            var text = "";
            var line = "";
            // Check runs before the blank-line test, so a failed read shows one message and ends
            // the loop. line is reused by ref on each call.
            while (Check(smc.Smc_CNC_ExecuteReadLine(Channel, ref line)) && line != "")
            {
                // The separator goes only between lines. For example, reads of "G0 X1", "M30" and
                // "" give "G0 X1\r\nM30", with no trailing newline.
                text += (text == "" ? "" : "\r\n") + line;
            }
            // EndRead is also called after a loop that ended on an error, and whatever was read so
            // far still replaces the text box.
            Check(smc.Smc_CNC_EndRead(Channel));
            txt_Code.Text = text;
        }

        private void btn_Run_Click(object sender, EventArgs e)
        {
            Check(SmcEntity.Instance.Smc_CNC_ExecuteInterpolation(Channel));
        }

        private void btn_Pause_Click(object sender, EventArgs e)
        {
            Check(SmcEntity.Instance.Smc_CNC_Pause(Channel));
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Check(SmcEntity.Instance.Smc_CNC_StopInterpolation(Channel));
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            Check(SmcEntity.Instance.Smc_CNC_Reset(Channel));
        }

        private void btn_Override_Click(object sender, EventArgs e)
        {
            // num_Override runs from 0 to 2 in steps of 0.1 and defaults to 1. The decimal is
            // narrowed to float for the SDK.
            Check(SmcEntity.Instance.Smc_CNC_SetOverride(Channel, (float)num_Override.Value));
        }
    }
}
