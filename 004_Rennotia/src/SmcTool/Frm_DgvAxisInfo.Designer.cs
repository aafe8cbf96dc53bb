namespace SmcTool
{
    partial class Frm_DgvAxisInfo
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
            this.dgv_AxisInfo = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_AxisInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_AxisInfo
            // 
            this.dgv_AxisInfo.AllowUserToAddRows = false;
            this.dgv_AxisInfo.AllowUserToDeleteRows = false;
            this.dgv_AxisInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_AxisInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_AxisInfo.Name = "dgv_AxisInfo";
            this.dgv_AxisInfo.ReadOnly = true;
            this.dgv_AxisInfo.RowHeadersVisible = false;
            foreach (var header in new[] { "轴", "状态", "使能", "指令位置", "实际位置", "指令速度", "实际速度" })
            {
                this.dgv_AxisInfo.Columns.Add(header, header);
            }
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Frm_DgvAxisInfo
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.dgv_AxisInfo);
            this.Name = "Frm_DgvAxisInfo";
            this.Text = "轴信息";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_AxisInfo)).EndInit();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.DataGridView dgv_AxisInfo;
        private System.Windows.Forms.Timer timer1;
    }
}
