namespace SmcTool
{
    partial class Frm_GearOption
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
            this.lbl_Slot = new System.Windows.Forms.Label();
            this.lbl_Master = new System.Windows.Forms.Label();
            this.lbl_Slave = new System.Windows.Forms.Label();
            this.num_Slot = new System.Windows.Forms.NumericUpDown();
            this.num_Master = new System.Windows.Forms.NumericUpDown();
            this.num_Slave = new System.Windows.Forms.NumericUpDown();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_GearIn = new System.Windows.Forms.Button();
            this.btn_GearOut = new System.Windows.Forms.Button();
            this.txt_Status = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.num_Slot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Master)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Slave)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Slot
            // 
            this.lbl_Slot.AutoSize = true;
            this.lbl_Slot.Location = new System.Drawing.Point(12, 16);
            this.lbl_Slot.Name = "lbl_Slot";
            this.lbl_Slot.Text = "齿轮槽";
            // 
            // lbl_Master
            // 
            this.lbl_Master.AutoSize = true;
            this.lbl_Master.Location = new System.Drawing.Point(12, 50);
            this.lbl_Master.Name = "lbl_Master";
            this.lbl_Master.Text = "主轴";
            // 
            // lbl_Slave
            // 
            this.lbl_Slave.AutoSize = true;
            this.lbl_Slave.Location = new System.Drawing.Point(12, 84);
            this.lbl_Slave.Name = "lbl_Slave";
            this.lbl_Slave.Text = "从轴";
            // 
            // num_Slot
            // 
            this.num_Slot.Location = new System.Drawing.Point(80, 12);
            this.num_Slot.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.num_Slot.Name = "num_Slot";
            this.num_Slot.Size = new System.Drawing.Size(80, 25);
            // 
            // num_Master
            // 
            this.num_Master.Location = new System.Drawing.Point(80, 46);
            this.num_Master.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.num_Master.Name = "num_Master";
            this.num_Master.Size = new System.Drawing.Size(80, 25);
            // 
            // num_Slave
            // 
            this.num_Slave.Location = new System.Drawing.Point(80, 80);
            this.num_Slave.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.num_Slave.Name = "num_Slave";
            this.num_Slave.Size = new System.Drawing.Size(80, 25);
            this.num_Slave.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(12, 116);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 28);
            this.btn_Set.Text = "设置";
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_GearIn
            // 
            this.btn_GearIn.Location = new System.Drawing.Point(93, 116);
            this.btn_GearIn.Name = "btn_GearIn";
            this.btn_GearIn.Size = new System.Drawing.Size(75, 28);
            this.btn_GearIn.Text = "啮合";
            this.btn_GearIn.Click += new System.EventHandler(this.btn_GearIn_Click);
            // 
            // btn_GearOut
            // 
            this.btn_GearOut.Location = new System.Drawing.Point(174, 116);
            this.btn_GearOut.Name = "btn_GearOut";
            this.btn_GearOut.Size = new System.Drawing.Size(75, 28);
            this.btn_GearOut.Text = "脱开";
            this.btn_GearOut.Click += new System.EventHandler(this.btn_GearOut_Click);
            // 
            // txt_Status
            // 
            this.txt_Status.Location = new System.Drawing.Point(12, 152);
            this.txt_Status.Multiline = true;
            this.txt_Status.Name = "txt_Status";
            this.txt_Status.ReadOnly = true;
            this.txt_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Status.Size = new System.Drawing.Size(316, 200);
            // 
            // Frm_GearOption
            // 
            this.ClientSize = new System.Drawing.Size(340, 364);
            this.Controls.Add(this.txt_Status);
            this.Controls.Add(this.btn_GearOut);
            this.Controls.Add(this.btn_GearIn);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.num_Slave);
            this.Controls.Add(this.num_Master);
            this.Controls.Add(this.num_Slot);
            this.Controls.Add(this.lbl_Slave);
            this.Controls.Add(this.lbl_Master);
            this.Controls.Add(this.lbl_Slot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_GearOption";
            this.Text = "电子齿轮";
            ((System.ComponentModel.ISupportInitialize)(this.num_Slot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Master)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Slave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lbl_Slot;
        internal System.Windows.Forms.Label lbl_Master;
        internal System.Windows.Forms.Label lbl_Slave;
        internal System.Windows.Forms.NumericUpDown num_Slot;
        internal System.Windows.Forms.NumericUpDown num_Master;
        internal System.Windows.Forms.NumericUpDown num_Slave;
        internal System.Windows.Forms.Button btn_Set;
        internal System.Windows.Forms.Button btn_GearIn;
        internal System.Windows.Forms.Button btn_GearOut;
        internal System.Windows.Forms.TextBox txt_Status;
    }
}
