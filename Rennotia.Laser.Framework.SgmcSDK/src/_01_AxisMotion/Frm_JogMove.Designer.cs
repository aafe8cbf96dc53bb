namespace Rennotia.Laser.Framework.SgmcSDK._01_AxisMotion
{
    partial class Frm_JogMove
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
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbo_Axis = new System.Windows.Forms.ComboBox();
            this.nud_Vel = new System.Windows.Forms.NumericUpDown();
            this.nud_Acc = new System.Windows.Forms.NumericUpDown();
            this.nud_Dec = new System.Windows.Forms.NumericUpDown();
            this.nud_Jerk = new System.Windows.Forms.NumericUpDown();
            this.btn_Backward = new System.Windows.Forms.Button();
            this.btn_Forward = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Vel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Acc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Dec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Jerk)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "轴号";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "JOG速度";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "加速度";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "减速度";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "加加速度";
            // 
            // cbo_Axis
            // 
            this.cbo_Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Axis.Location = new System.Drawing.Point(95, 12);
            this.cbo_Axis.Name = "cbo_Axis";
            this.cbo_Axis.Size = new System.Drawing.Size(150, 20);
            this.cbo_Axis.SelectedIndexChanged += new System.EventHandler(this.cbo_Axis_SelectedIndexChanged);
            // 
            // nud_Vel
            // 
            this.nud_Vel.DecimalPlaces = 3;
            this.nud_Vel.Location = new System.Drawing.Point(95, 42);
            this.nud_Vel.Maximum = new decimal(100000000);
            this.nud_Vel.Name = "nud_Vel";
            this.nud_Vel.Size = new System.Drawing.Size(150, 20);
            // 
            // nud_Acc
            // 
            this.nud_Acc.DecimalPlaces = 3;
            this.nud_Acc.Location = new System.Drawing.Point(95, 72);
            this.nud_Acc.Maximum = new decimal(100000000);
            this.nud_Acc.Name = "nud_Acc";
            this.nud_Acc.Size = new System.Drawing.Size(150, 20);
            // 
            // nud_Dec
            // 
            this.nud_Dec.DecimalPlaces = 3;
            this.nud_Dec.Location = new System.Drawing.Point(95, 102);
            this.nud_Dec.Maximum = new decimal(100000000);
            this.nud_Dec.Name = "nud_Dec";
            this.nud_Dec.Size = new System.Drawing.Size(150, 20);
            // 
            // nud_Jerk
            // 
            this.nud_Jerk.DecimalPlaces = 3;
            this.nud_Jerk.Location = new System.Drawing.Point(95, 132);
            this.nud_Jerk.Maximum = new decimal(100000000);
            this.nud_Jerk.Name = "nud_Jerk";
            this.nud_Jerk.Size = new System.Drawing.Size(150, 20);
            // 
            // btn_Backward
            // 
            this.btn_Backward.Location = new System.Drawing.Point(12, 170);
            this.btn_Backward.Name = "btn_Backward";
            this.btn_Backward.Size = new System.Drawing.Size(110, 36);
            this.btn_Backward.Text = "反向";
            this.btn_Backward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Backward_MouseDown);
            this.btn_Backward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Jog_MouseUp);
            // 
            // btn_Forward
            // 
            this.btn_Forward.Location = new System.Drawing.Point(135, 170);
            this.btn_Forward.Name = "btn_Forward";
            this.btn_Forward.Size = new System.Drawing.Size(110, 36);
            this.btn_Forward.Text = "正向";
            this.btn_Forward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Forward_MouseDown);
            this.btn_Forward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Jog_MouseUp);
            // 
            // Frm_JogMove
            // 
            this.ClientSize = new System.Drawing.Size(260, 220);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbo_Axis);
            this.Controls.Add(this.nud_Vel);
            this.Controls.Add(this.nud_Acc);
            this.Controls.Add(this.nud_Dec);
            this.Controls.Add(this.nud_Jerk);
            this.Controls.Add(this.btn_Backward);
            this.Controls.Add(this.btn_Forward);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_JogMove";
            this.Text = "JOG运动";
            this.Load += new System.EventHandler(this.Frm_JogMove_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Vel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Acc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Dec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Jerk)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbo_Axis;
        private System.Windows.Forms.NumericUpDown nud_Vel;
        private System.Windows.Forms.NumericUpDown nud_Acc;
        private System.Windows.Forms.NumericUpDown nud_Dec;
        private System.Windows.Forms.NumericUpDown nud_Jerk;
        private System.Windows.Forms.Button btn_Backward;
        private System.Windows.Forms.Button btn_Forward;
    }
}
