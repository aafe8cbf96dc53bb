namespace SmcTool
{
    partial class Frm_GCode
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
            this.lbl_Channel = new System.Windows.Forms.Label();
            this.cbo_Channel = new System.Windows.Forms.ComboBox();
            this.btn_Open = new System.Windows.Forms.Button();
            this.btn_Download = new System.Windows.Forms.Button();
            this.btn_Read = new System.Windows.Forms.Button();
            this.btn_Run = new System.Windows.Forms.Button();
            this.btn_Pause = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.num_Override = new System.Windows.Forms.NumericUpDown();
            this.btn_Override = new System.Windows.Forms.Button();
            this.txt_Code = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.num_Override)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Channel
            // 
            this.lbl_Channel.AutoSize = true;
            this.lbl_Channel.Location = new System.Drawing.Point(12, 16);
            this.lbl_Channel.Name = "lbl_Channel";
            this.lbl_Channel.Text = "通道";
            // 
            // cbo_Channel
            // 
            this.cbo_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Channel.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cbo_Channel.Location = new System.Drawing.Point(60, 12);
            this.cbo_Channel.Name = "cbo_Channel";
            this.cbo_Channel.Size = new System.Drawing.Size(60, 25);
            // 
            // btn_Open
            // 
            this.btn_Open.Location = new System.Drawing.Point(140, 10);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(75, 28);
            this.btn_Open.Text = "打开";
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // btn_Download
            // 
            this.btn_Download.Location = new System.Drawing.Point(221, 10);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(75, 28);
            this.btn_Download.Text = "下载";
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            // 
            // btn_Read
            // 
            this.btn_Read.Location = new System.Drawing.Point(302, 10);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(75, 28);
            this.btn_Read.Text = "读取";
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // btn_Run
            // 
            this.btn_Run.Location = new System.Drawing.Point(12, 46);
            this.btn_Run.Name = "btn_Run";
            this.btn_Run.Size = new System.Drawing.Size(75, 28);
            this.btn_Run.Text = "运行";
            this.btn_Run.Click += new System.EventHandler(this.btn_Run_Click);
            // 
            // btn_Pause
            // 
            this.btn_Pause.Location = new System.Drawing.Point(93, 46);
            this.btn_Pause.Name = "btn_Pause";
            this.btn_Pause.Size = new System.Drawing.Size(75, 28);
            this.btn_Pause.Text = "暂停";
            this.btn_Pause.Click += new System.EventHandler(this.btn_Pause_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(174, 46);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(75, 28);
            this.btn_Stop.Text = "停止";
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(255, 46);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(75, 28);
            this.btn_Reset.Text = "复位";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // num_Override
            // 
            this.num_Override.DecimalPlaces = 2;
            this.num_Override.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_Override.Location = new System.Drawing.Point(350, 49);
            this.num_Override.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_Override.Name = "num_Override";
            this.num_Override.Size = new System.Drawing.Size(70, 25);
            this.num_Override.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_Override
            // 
            this.btn_Override.Location = new System.Drawing.Point(426, 46);
            this.btn_Override.Name = "btn_Override";
            this.btn_Override.Size = new System.Drawing.Size(75, 28);
            this.btn_Override.Text = "倍率";
            this.btn_Override.Click += new System.EventHandler(this.btn_Override_Click);
            // 
            // txt_Code
            // 
            this.txt_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Code.Location = new System.Drawing.Point(12, 84);
            this.txt_Code.Multiline = true;
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Code.Size = new System.Drawing.Size(560, 356);
            this.txt_Code.WordWrap = false;
            // 
            // Frm_GCode
            // 
            this.ClientSize = new System.Drawing.Size(584, 452);
            this.Controls.Add(this.txt_Code);
            this.Controls.Add(this.btn_Override);
            this.Controls.Add(this.num_Override);
            this.Controls.Add(this.btn_Reset);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Pause);
            this.Controls.Add(this.btn_Run);
            this.Controls.Add(this.btn_Read);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.cbo_Channel);
            this.Controls.Add(this.lbl_Channel);
            this.Name = "Frm_GCode";
            this.Text = "G代码";
            ((System.ComponentModel.ISupportInitialize)(this.num_Override)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lbl_Channel;
        internal System.Windows.Forms.ComboBox cbo_Channel;
        internal System.Windows.Forms.Button btn_Open;
        internal System.Windows.Forms.Button btn_Download;
        internal System.Windows.Forms.Button btn_Read;
        internal System.Windows.Forms.Button btn_Run;
        internal System.Windows.Forms.Button btn_Pause;
        internal System.Windows.Forms.Button btn_Stop;
        internal System.Windows.Forms.Button btn_Reset;
        internal System.Windows.Forms.NumericUpDown num_Override;
        internal System.Windows.Forms.Button btn_Override;
        internal System.Windows.Forms.TextBox txt_Code;
    }
}
