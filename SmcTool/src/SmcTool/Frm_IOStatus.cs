/*
 * Shows 16 digital inputs and 16 digital outputs in two grids. The constructor creates one
 * SgIoInput and one SgIoOutput per port and binds each list to its grid. A 200 ms timer polls the
 * SDK for six status strings, copies their characters into the bound objects and repaints both
 * grids. Clicking a check box sends the opposite of the displayed value to the SDK rather than
 * editing the object, and the next tick shows the outcome. Closing the form stops the timer.
 */
using Rennotia.Laser.Framework.Controls.Utility;
using Rennotia.Laser.Framework.SgmcSDK;
using Rennotia.SoftMotionCard.Tool;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmcTool
{
    public partial class Frm_IOStatus : Form
    {
        /// <summary>
        /// Both grids and every loop use this count. Ports beyond the length of a status string
        /// read as false.
        /// </summary>
        private const int PortCount = 16;

        /// <summary>
        /// Position i in each list is port i. The timer and the click handler both index by this
        /// order.
        /// </summary>
        private readonly List<SgIoInput> inputs = new List<SgIoInput>();
        private readonly List<SgIoOutput> outputs = new List<SgIoOutput>();

        public Frm_IOStatus()
        {
            InitializeComponent();
            for (int i = 0; i < PortCount; i++)
            {
                inputs.Add(new SgIoInput("DI" + i, i));
                outputs.Add(new SgIoOutput("DO" + i, i));
            }
            // Columns are added with AutoGenerateColumns off before binding, so each grid shows
            // only these five columns.
            AddColumns(dgv_Input);
            AddColumns(dgv_Output);
            dgv_Input.DataSource = inputs;
            dgv_Output.DataSource = outputs;
        }

        private static void AddColumns(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            // These DataPropertyName values are also the keys of the switch in
            // dgv_CellContentClick.
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(SgIoPort.Name), HeaderText = "名称" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(SgIoPort.Status), HeaderText = "状态" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(SgIoPort.ForceSwitch), HeaderText = "强制" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(SgIoPort.ForceValue), HeaderText = "强制值" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(SgIoPort.Type), HeaderText = "类型" });
        }

        /// <summary>
        /// 从缓存的IO状态刷新：每个通道一个 '0'/'1' 字符，通道0在前
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string inStatus = "", inSwitch = "", inValue = "", outStatus = "", outSwitch = "", outValue = "";
            if (SmcEntity.Instance.GetDigitIOStatus(ref inStatus, ref inSwitch, ref inValue, ref outStatus, ref outSwitch, ref outValue) != SgmcErrorCodes.NoError)
            {
                // On an SDK error the tick changes nothing, so the grids keep showing the last
                // good values.
                return;
            }
            for (int i = 0; i < PortCount; i++)
            {
                inputs[i].Status = Bit(inStatus, i);
                inputs[i].ForceSwitch = Bit(inSwitch, i);
                inputs[i].ForceValue = Bit(inValue, i);
                outputs[i].Status = Bit(outStatus, i);
                outputs[i].ForceSwitch = Bit(outSwitch, i);
                outputs[i].ForceValue = Bit(outValue, i);
            }
            // A plain List raises no change events, so the grids must be repainted to show the new
            // values.
            dgv_Input.Invalidate();
            dgv_Output.Invalidate();
        }

        private static bool Bit(string text, int index)
        {
            // For example, "0100" gives true only for index 1. A missing character or any
            // character other than '1' reads as false.
            return index < text.Length && text[index] == '1';
        }

        /// <summary>
        /// 点击勾选框：输出状态切换输出，强制/强制值切换对应的强制设置
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var grid = (DataGridView)sender;
            // Header clicks arrive with RowIndex -1 and have no bound port.
            if (e.RowIndex < 0)
            {
                return;
            }
            var port = (SgIoPort)grid.Rows[e.RowIndex].DataBoundItem;
            var bitno = (ushort)port.Index;
            // The same handler serves both grids, so the port's runtime type decides between the
            // DI and DO calls.
            var output = port is SgIoOutput;
            var smc = SmcEntity.Instance;
            var ret = SgmcErrorCodes.NoError;
            switch (grid.Columns[e.ColumnIndex].DataPropertyName)
            {
                case nameof(SgIoPort.Status):
                    // Clicking Status on an input row sends nothing, ret stays NoError and no
                    // message is shown.
                    if (output)
                    {
                        ret = smc.Smc_IO_WriteDO(bitno, ConvertHelper.BoolToUshort(!port.Status));
                    }
                    break;
                case nameof(SgIoPort.ForceSwitch):
                    // The value sent is the inverse of the last polled value, so each click
                    // toggles relative to what the grid currently shows.
                    var on = ConvertHelper.BoolToUshort(!port.ForceSwitch);
                    ret = output ? smc.Smc_IO_SetForceSwitch_DO(bitno, on) : smc.Smc_IO_SetForceSwitch_DI(bitno, on);
                    break;
                case nameof(SgIoPort.ForceValue):
                    var value = ConvertHelper.BoolToUshort(!port.ForceValue);
                    ret = output ? smc.Smc_IO_SetForceValue_DO(bitno, value) : smc.Smc_IO_SetForceValue_DI(bitno, value);
                    break;
            }
            if (ret != SgmcErrorCodes.NoError)
            {
                MessageBox.Show("执行失败：" + ret);
            }
        }

        private void Frm_IOStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling so the timer no longer calls the SDK after the form has closed.
            timer1.Stop();
        }
    }
}
