/*
 * The constructor loads the shared Parameter.Instance values into the fields. OK stores the IP
 * with surrounding spaces removed and the port as an int, then closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace SmcTool
{
    /// <summary>
    /// 连接参数：控制器 IP 和端口，确定时才写入 Parameter.Instance
    /// </summary>
    public partial class Frm_Parameter : Form
    {
        public Frm_Parameter()
        {
            InitializeComponent();
            txt_Ip.Text = Parameter.Instance.Ip;
            num_Port.Value = Parameter.Instance.Port;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Parameter.Instance.Ip = txt_Ip.Text.Trim();
            Parameter.Instance.Port = (int)num_Port.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
