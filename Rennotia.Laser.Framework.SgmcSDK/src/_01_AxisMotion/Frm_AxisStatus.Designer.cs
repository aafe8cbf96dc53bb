namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    partial class Frm_AxisStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbo_Axis = new System.Windows.Forms.ComboBox();
            this.lv_Status = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // cbo_Axis
            // 
            this.cbo_Axis.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbo_Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Axis.Name = "cbo_Axis";
            // 
            // lv_Status
            // 
            this.lv_Status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Status.FullRowSelect = true;
            this.lv_Status.GridLines = true;
            this.lv_Status.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] { "轴状态", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "使能状态", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "实际位置", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "目标位置", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "实际速度", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "目标速度", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "实际加速度", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "实际力矩", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "回零状态", "" }),
            new System.Windows.Forms.ListViewItem(new string[] { "虚拟轴", "" })});
            this.lv_Status.Name = "lv_Status";
            this.lv_Status.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "项目";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "值";
            this.columnHeader2.Width = 150;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Frm_AxisStatus
            // 
            this.ClientSize = new System.Drawing.Size(280, 260);
            this.Controls.Add(this.lv_Status);
            this.Controls.Add(this.cbo_Axis);
            this.Name = "Frm_AxisStatus";
            this.Text = "轴状态";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_AxisStatus_FormClosing);
            this.Load += new System.EventHandler(this.Frm_AxisStatus_Load);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ComboBox cbo_Axis;
        private System.Windows.Forms.ListView lv_Status;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timer1;
    }
}
