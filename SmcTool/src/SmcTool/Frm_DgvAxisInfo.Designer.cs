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
            this.col_Axis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Power = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SetPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ActPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SetVel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ActVel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_AxisInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_AxisInfo
            // 
            this.dgv_AxisInfo.AllowUserToAddRows = false;
            this.dgv_AxisInfo.AllowUserToDeleteRows = false;
            this.dgv_AxisInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_AxisInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Axis,
            this.col_State,
            this.col_Power,
            this.col_SetPos,
            this.col_ActPos,
            this.col_SetVel,
            this.col_ActVel});
            this.dgv_AxisInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_AxisInfo.Name = "dgv_AxisInfo";
            this.dgv_AxisInfo.ReadOnly = true;
            this.dgv_AxisInfo.RowHeadersVisible = false;
            // 
            // col_Axis
            // 
            this.col_Axis.HeaderText = "轴";
            this.col_Axis.Name = "col_Axis";
            // 
            // col_State
            // 
            this.col_State.HeaderText = "状态";
            this.col_State.Name = "col_State";
            // 
            // col_Power
            // 
            this.col_Power.HeaderText = "使能";
            this.col_Power.Name = "col_Power";
            // 
            // col_SetPos
            // 
            this.col_SetPos.HeaderText = "指令位置";
            this.col_SetPos.Name = "col_SetPos";
            // 
            // col_ActPos
            // 
            this.col_ActPos.HeaderText = "实际位置";
            this.col_ActPos.Name = "col_ActPos";
            // 
            // col_SetVel
            // 
            this.col_SetVel.HeaderText = "指令速度";
            this.col_SetVel.Name = "col_SetVel";
            // 
            // col_ActVel
            // 
            this.col_ActVel.HeaderText = "实际速度";
            this.col_ActVel.Name = "col_ActVel";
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
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Axis;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_State;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Power;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SetPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ActPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SetVel;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ActVel;
    }
}
