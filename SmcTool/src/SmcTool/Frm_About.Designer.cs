namespace SmcTool
{
    partial class Frm_About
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
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.lbl_SdkVersion = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Name.Location = new System.Drawing.Point(20, 20);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Text = "SmcTool";
            // 
            // lbl_Version
            // 
            this.lbl_Version.Location = new System.Drawing.Point(20, 60);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(250, 24);
            // 
            // lbl_SdkVersion
            // 
            this.lbl_SdkVersion.Location = new System.Drawing.Point(20, 90);
            this.lbl_SdkVersion.Name = "lbl_SdkVersion";
            this.lbl_SdkVersion.Size = new System.Drawing.Size(250, 24);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(197, 125);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 28);
            this.btn_OK.Text = "确定";
            // 
            // Frm_About
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(284, 165);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_SdkVersion);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lbl_Name;
        internal System.Windows.Forms.Label lbl_Version;
        internal System.Windows.Forms.Label lbl_SdkVersion;
        internal System.Windows.Forms.Button btn_OK;
    }
}
