namespace SmcTool
{
    partial class Frm_Controls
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.num_AxisCount = new System.Windows.Forms.NumericUpDown();
            this.txt_HomeSequence = new System.Windows.Forms.TextBox();
            this.num_Pos0 = new System.Windows.Forms.NumericUpDown();
            this.num_Pos1 = new System.Windows.Forms.NumericUpDown();
            this.num_Pos2 = new System.Windows.Forms.NumericUpDown();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_AxisCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Pos0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Pos1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Pos2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Text = "轴数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Text = "回零顺序";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Text = "回零后位置";
            // 
            // num_AxisCount
            // 
            this.num_AxisCount.Location = new System.Drawing.Point(100, 20);
            this.num_AxisCount.Maximum = 8;
            this.num_AxisCount.Minimum = 1;
            this.num_AxisCount.Name = "num_AxisCount";
            this.num_AxisCount.Size = new System.Drawing.Size(80, 21);
            this.num_AxisCount.Value = 1;
            // 
            // txt_HomeSequence
            // 
            this.txt_HomeSequence.Location = new System.Drawing.Point(100, 55);
            this.txt_HomeSequence.Name = "txt_HomeSequence";
            this.txt_HomeSequence.Size = new System.Drawing.Size(250, 21);
            this.txt_HomeSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_HomeSequence_KeyPress);
            // 
            // num_Pos0
            // 
            this.num_Pos0.DecimalPlaces = 3;
            this.num_Pos0.Location = new System.Drawing.Point(100, 90);
            this.num_Pos0.Maximum = 100000;
            this.num_Pos0.Minimum = -100000;
            this.num_Pos0.Name = "num_Pos0";
            this.num_Pos0.Size = new System.Drawing.Size(80, 21);
            // 
            // num_Pos1
            // 
            this.num_Pos1.DecimalPlaces = 3;
            this.num_Pos1.Location = new System.Drawing.Point(185, 90);
            this.num_Pos1.Maximum = 100000;
            this.num_Pos1.Minimum = -100000;
            this.num_Pos1.Name = "num_Pos1";
            this.num_Pos1.Size = new System.Drawing.Size(80, 21);
            // 
            // num_Pos2
            // 
            this.num_Pos2.DecimalPlaces = 3;
            this.num_Pos2.Location = new System.Drawing.Point(270, 90);
            this.num_Pos2.Maximum = 100000;
            this.num_Pos2.Minimum = -100000;
            this.num_Pos2.Name = "num_Pos2";
            this.num_Pos2.Size = new System.Drawing.Size(80, 21);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(190, 130);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(275, 130);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.Text = "取消";
            // 
            // Frm_Controls
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(380, 175);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.num_AxisCount);
            this.Controls.Add(this.txt_HomeSequence);
            this.Controls.Add(this.num_Pos0);
            this.Controls.Add(this.num_Pos1);
            this.Controls.Add(this.num_Pos2);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Controls";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制器配置";
            ((System.ComponentModel.ISupportInitialize)(this.num_AxisCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Pos0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Pos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Pos2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.NumericUpDown num_AxisCount;
        internal System.Windows.Forms.TextBox txt_HomeSequence;
        internal System.Windows.Forms.NumericUpDown num_Pos0;
        internal System.Windows.Forms.NumericUpDown num_Pos1;
        internal System.Windows.Forms.NumericUpDown num_Pos2;
        internal System.Windows.Forms.Button btn_OK;
        internal System.Windows.Forms.Button btn_Cancel;
    }
}
