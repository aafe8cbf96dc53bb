namespace SmcTool
{
    partial class Frm_IOStatus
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
            this.lbl_Input = new System.Windows.Forms.Label();
            this.lbl_Output = new System.Windows.Forms.Label();
            this.dgv_Input = new System.Windows.Forms.DataGridView();
            this.dgv_Output = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Output)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Input
            // 
            this.lbl_Input.AutoSize = true;
            this.lbl_Input.Location = new System.Drawing.Point(12, 9);
            this.lbl_Input.Name = "lbl_Input";
            this.lbl_Input.Text = "数字量输入";
            // 
            // lbl_Output
            // 
            this.lbl_Output.AutoSize = true;
            this.lbl_Output.Location = new System.Drawing.Point(362, 9);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.Text = "数字量输出";
            // 
            // dgv_Input
            // 
            this.dgv_Input.AllowUserToAddRows = false;
            this.dgv_Input.AllowUserToDeleteRows = false;
            this.dgv_Input.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Input.Location = new System.Drawing.Point(12, 30);
            this.dgv_Input.Name = "dgv_Input";
            this.dgv_Input.ReadOnly = true;
            this.dgv_Input.RowHeadersVisible = false;
            this.dgv_Input.Size = new System.Drawing.Size(340, 410);
            this.dgv_Input.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            // 
            // dgv_Output
            // 
            this.dgv_Output.AllowUserToAddRows = false;
            this.dgv_Output.AllowUserToDeleteRows = false;
            this.dgv_Output.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Output.Location = new System.Drawing.Point(362, 30);
            this.dgv_Output.Name = "dgv_Output";
            this.dgv_Output.ReadOnly = true;
            this.dgv_Output.RowHeadersVisible = false;
            this.dgv_Output.Size = new System.Drawing.Size(340, 410);
            this.dgv_Output.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Frm_IOStatus
            // 
            this.ClientSize = new System.Drawing.Size(714, 452);
            this.Controls.Add(this.dgv_Output);
            this.Controls.Add(this.dgv_Input);
            this.Controls.Add(this.lbl_Output);
            this.Controls.Add(this.lbl_Input);
            this.Name = "Frm_IOStatus";
            this.Text = "IO";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_IOStatus_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Output)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lbl_Input;
        internal System.Windows.Forms.Label lbl_Output;
        internal System.Windows.Forms.DataGridView dgv_Input;
        internal System.Windows.Forms.DataGridView dgv_Output;
        private System.Windows.Forms.Timer timer1;
    }
}
