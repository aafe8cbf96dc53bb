namespace SmcTool
{
    partial class MainWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.控制CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换板卡ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.号板卡ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.号板卡ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.号板卡ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.号板卡ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.通讯方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pCIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.串口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_homing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停靠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消息框ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.轴状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.示波器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.位置比较ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编码器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.点位运动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插补运动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.数字量输入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数字量输出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.捕获ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电压输出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电压输入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.控制器配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.程序烧录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.运动程序编译器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电子齿轮ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.窗口WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭所有窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.轴状态ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.点位运动ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.jogToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用帮助F1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Status = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Move = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Jog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Home = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_GCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Power = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_IO = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Stop = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.logView1 = new Rennotia.Laser.Framework.Controls.LogView.LogView();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.控制CToolStripMenuItem,
            this.toolStripMenuItem1,
            this.工具TToolStripMenuItem,
            this.窗口WToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 1, 0, 1);
            this.menuStrip1.Size = new System.Drawing.Size(620, 48);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 控制CToolStripMenuItem
            // 
            this.控制CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.切换板卡ToolStripMenuItem,
            this.通讯方式ToolStripMenuItem,
            this.复位ToolStripMenuItem,
            this.toolStripSeparator2,
            this.ToolStripMenuItem_homing,
            this.toolStripSeparator5,
            this.languageToolStripMenuItem,
            this.停靠ToolStripMenuItem,
            this.消息框ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.控制CToolStripMenuItem.Name = "控制CToolStripMenuItem";
            this.控制CToolStripMenuItem.Size = new System.Drawing.Size(114, 35);
            this.控制CToolStripMenuItem.Text = "控制(&C)";
            this.控制CToolStripMenuItem.Visible = false;
            // 
            // 切换板卡ToolStripMenuItem
            // 
            this.切换板卡ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.号板卡ToolStripMenuItem,
            this.号板卡ToolStripMenuItem1,
            this.号板卡ToolStripMenuItem2,
            this.号板卡ToolStripMenuItem3});
            this.切换板卡ToolStripMenuItem.Name = "切换板卡ToolStripMenuItem";
            this.切换板卡ToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.切换板卡ToolStripMenuItem.Text = "切换板卡";
            // 
            // 号板卡ToolStripMenuItem
            // 
            this.号板卡ToolStripMenuItem.Name = "号板卡ToolStripMenuItem";
            this.号板卡ToolStripMenuItem.Size = new System.Drawing.Size(233, 44);
            this.号板卡ToolStripMenuItem.Text = "0号板卡";
            // 
            // 号板卡ToolStripMenuItem1
            // 
            this.号板卡ToolStripMenuItem1.Name = "号板卡ToolStripMenuItem1";
            this.号板卡ToolStripMenuItem1.Size = new System.Drawing.Size(233, 44);
            this.号板卡ToolStripMenuItem1.Text = "1号板卡";
            // 
            // 号板卡ToolStripMenuItem2
            // 
            this.号板卡ToolStripMenuItem2.Name = "号板卡ToolStripMenuItem2";
            this.号板卡ToolStripMenuItem2.Size = new System.Drawing.Size(233, 44);
            this.号板卡ToolStripMenuItem2.Text = "2号板卡";
            // 
            // 号板卡ToolStripMenuItem3
            // 
            this.号板卡ToolStripMenuItem3.Name = "号板卡ToolStripMenuItem3";
            this.号板卡ToolStripMenuItem3.Size = new System.Drawing.Size(233, 44);
            this.号板卡ToolStripMenuItem3.Text = "3号板卡";
            // 
            // 通讯方式ToolStripMenuItem
            // 
            this.通讯方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pCIToolStripMenuItem,
            this.串口ToolStripMenuItem});
            this.通讯方式ToolStripMenuItem.Name = "通讯方式ToolStripMenuItem";
            this.通讯方式ToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.通讯方式ToolStripMenuItem.Text = "通讯方式";
            // 
            // pCIToolStripMenuItem
            // 
            this.pCIToolStripMenuItem.Name = "pCIToolStripMenuItem";
            this.pCIToolStripMenuItem.Size = new System.Drawing.Size(195, 44);
            this.pCIToolStripMenuItem.Text = "PCI";
            // 
            // 串口ToolStripMenuItem
            // 
            this.串口ToolStripMenuItem.Name = "串口ToolStripMenuItem";
            this.串口ToolStripMenuItem.Size = new System.Drawing.Size(195, 44);
            this.串口ToolStripMenuItem.Text = "串口";
            // 
            // 复位ToolStripMenuItem
            // 
            this.复位ToolStripMenuItem.Name = "复位ToolStripMenuItem";
            this.复位ToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.复位ToolStripMenuItem.Text = "复位";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(256, 6);
            // 
            // ToolStripMenuItem_homing
            // 
            this.ToolStripMenuItem_homing.Name = "ToolStripMenuItem_homing";
            this.ToolStripMenuItem_homing.Size = new System.Drawing.Size(259, 44);
            this.ToolStripMenuItem_homing.Text = "回零";
            this.ToolStripMenuItem_homing.Click += new System.EventHandler(this.ToolStripMenuItem_homing_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(256, 6);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.otherToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(232, 44);
            this.defaultToolStripMenuItem.Text = "Default";
            // 
            // otherToolStripMenuItem
            // 
            this.otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            this.otherToolStripMenuItem.Size = new System.Drawing.Size(232, 44);
            this.otherToolStripMenuItem.Text = "Other";
            // 
            // 停靠ToolStripMenuItem
            // 
            this.停靠ToolStripMenuItem.Name = "停靠ToolStripMenuItem";
            this.停靠ToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.停靠ToolStripMenuItem.Text = "停靠";
            // 
            // 消息框ToolStripMenuItem
            // 
            this.消息框ToolStripMenuItem.Name = "消息框ToolStripMenuItem";
            this.消息框ToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.消息框ToolStripMenuItem.Text = "消息框";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(259, 44);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.轴状态ToolStripMenuItem,
            this.示波器ToolStripMenuItem,
            this.位置比较ToolStripMenuItem,
            this.pIDToolStripMenuItem,
            this.编码器ToolStripMenuItem,
            this.toolStripSeparator3,
            this.点位运动ToolStripMenuItem,
            this.jogToolStripMenuItem,
            this.ptToolStripMenuItem,
            this.fToolStripMenuItem,
            this.gearToolStripMenuItem,
            this.插补运动ToolStripMenuItem,
            this.toolStripSeparator4,
            this.数字量输入ToolStripMenuItem,
            this.数字量输出ToolStripMenuItem,
            this.捕获ToolStripMenuItem,
            this.电压输出ToolStripMenuItem,
            this.电压输入ToolStripMenuItem,
            this.iOToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(114, 46);
            this.toolStripMenuItem1.Text = "运动(&M)";
            // 
            // 轴状态ToolStripMenuItem
            // 
            this.轴状态ToolStripMenuItem.Name = "轴状态ToolStripMenuItem";
            this.轴状态ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.轴状态ToolStripMenuItem.Text = "轴状态";
            this.轴状态ToolStripMenuItem.Click += new System.EventHandler(this.轴状态ToolStripMenuItem_Click);
            // 
            // 示波器ToolStripMenuItem
            // 
            this.示波器ToolStripMenuItem.Name = "示波器ToolStripMenuItem";
            this.示波器ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.示波器ToolStripMenuItem.Text = "示波器";
            this.示波器ToolStripMenuItem.Visible = false;
            // 
            // 位置比较ToolStripMenuItem
            // 
            this.位置比较ToolStripMenuItem.Name = "位置比较ToolStripMenuItem";
            this.位置比较ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.位置比较ToolStripMenuItem.Text = "位置比较";
            this.位置比较ToolStripMenuItem.Visible = false;
            // 
            // pIDToolStripMenuItem
            // 
            this.pIDToolStripMenuItem.Name = "pIDToolStripMenuItem";
            this.pIDToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.pIDToolStripMenuItem.Text = "PID";
            this.pIDToolStripMenuItem.Visible = false;
            // 
            // 编码器ToolStripMenuItem
            // 
            this.编码器ToolStripMenuItem.Name = "编码器ToolStripMenuItem";
            this.编码器ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.编码器ToolStripMenuItem.Text = "编码器";
            this.编码器ToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(264, 6);
            // 
            // 点位运动ToolStripMenuItem
            // 
            this.点位运动ToolStripMenuItem.Name = "点位运动ToolStripMenuItem";
            this.点位运动ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.点位运动ToolStripMenuItem.Text = "点位运动";
            this.点位运动ToolStripMenuItem.Click += new System.EventHandler(this.点位运动ToolStripMenuItem_Click);
            // 
            // jogToolStripMenuItem
            // 
            this.jogToolStripMenuItem.Name = "jogToolStripMenuItem";
            this.jogToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.jogToolStripMenuItem.Text = "JOG";
            this.jogToolStripMenuItem.Click += new System.EventHandler(this.jogToolStripMenuItem_Click);
            // 
            // ptToolStripMenuItem
            // 
            this.ptToolStripMenuItem.Name = "ptToolStripMenuItem";
            this.ptToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.ptToolStripMenuItem.Text = "PT";
            this.ptToolStripMenuItem.Visible = false;
            // 
            // fToolStripMenuItem
            // 
            this.fToolStripMenuItem.Name = "fToolStripMenuItem";
            this.fToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.fToolStripMenuItem.Text = "FollowMove";
            this.fToolStripMenuItem.Visible = false;
            // 
            // gearToolStripMenuItem
            // 
            this.gearToolStripMenuItem.Name = "gearToolStripMenuItem";
            this.gearToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.gearToolStripMenuItem.Text = "Gear";
            this.gearToolStripMenuItem.Visible = false;
            // 
            // 插补运动ToolStripMenuItem
            // 
            this.插补运动ToolStripMenuItem.Name = "插补运动ToolStripMenuItem";
            this.插补运动ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.插补运动ToolStripMenuItem.Text = "插补运动";
            this.插补运动ToolStripMenuItem.Visible = false;
            this.插补运动ToolStripMenuItem.Click += new System.EventHandler(this.插补运动ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(264, 6);
            // 
            // 数字量输入ToolStripMenuItem
            // 
            this.数字量输入ToolStripMenuItem.Name = "数字量输入ToolStripMenuItem";
            this.数字量输入ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.数字量输入ToolStripMenuItem.Text = "数字量输入";
            this.数字量输入ToolStripMenuItem.Visible = false;
            this.数字量输入ToolStripMenuItem.Click += new System.EventHandler(this.数字量输入ToolStripMenuItem_Click);
            // 
            // 数字量输出ToolStripMenuItem
            // 
            this.数字量输出ToolStripMenuItem.Name = "数字量输出ToolStripMenuItem";
            this.数字量输出ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.数字量输出ToolStripMenuItem.Text = "数字量输出";
            this.数字量输出ToolStripMenuItem.Visible = false;
            this.数字量输出ToolStripMenuItem.Click += new System.EventHandler(this.数字量输出ToolStripMenuItem_Click);
            // 
            // 捕获ToolStripMenuItem
            // 
            this.捕获ToolStripMenuItem.Name = "捕获ToolStripMenuItem";
            this.捕获ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.捕获ToolStripMenuItem.Text = "捕获";
            this.捕获ToolStripMenuItem.Visible = false;
            // 
            // 电压输出ToolStripMenuItem
            // 
            this.电压输出ToolStripMenuItem.Name = "电压输出ToolStripMenuItem";
            this.电压输出ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.电压输出ToolStripMenuItem.Text = "电压输出";
            this.电压输出ToolStripMenuItem.Visible = false;
            // 
            // 电压输入ToolStripMenuItem
            // 
            this.电压输入ToolStripMenuItem.Name = "电压输入ToolStripMenuItem";
            this.电压输入ToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.电压输入ToolStripMenuItem.Text = "电压输入";
            this.电压输入ToolStripMenuItem.Visible = false;
            // 
            // iOToolStripMenuItem
            // 
            this.iOToolStripMenuItem.Name = "iOToolStripMenuItem";
            this.iOToolStripMenuItem.Size = new System.Drawing.Size(267, 44);
            this.iOToolStripMenuItem.Text = "IO";
            this.iOToolStripMenuItem.Click += new System.EventHandler(this.iOToolStripMenuItem_Click);
            // 
            // 工具TToolStripMenuItem
            // 
            this.工具TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.控制器配置ToolStripMenuItem,
            this.程序烧录ToolStripMenuItem,
            this.tuningToolStripMenuItem,
            this.运动程序编译器ToolStripMenuItem,
            this.电子齿轮ToolStripMenuItem});
            this.工具TToolStripMenuItem.Name = "工具TToolStripMenuItem";
            this.工具TToolStripMenuItem.Size = new System.Drawing.Size(112, 46);
            this.工具TToolStripMenuItem.Text = "工具(&T)";
            // 
            // 控制器配置ToolStripMenuItem
            // 
            this.控制器配置ToolStripMenuItem.Name = "控制器配置ToolStripMenuItem";
            this.控制器配置ToolStripMenuItem.Size = new System.Drawing.Size(315, 44);
            this.控制器配置ToolStripMenuItem.Text = "控制器配置";
            this.控制器配置ToolStripMenuItem.Click += new System.EventHandler(this.控制器配置ToolStripMenuItem_Click);
            // 
            // 程序烧录ToolStripMenuItem
            // 
            this.程序烧录ToolStripMenuItem.Name = "程序烧录ToolStripMenuItem";
            this.程序烧录ToolStripMenuItem.Size = new System.Drawing.Size(315, 44);
            this.程序烧录ToolStripMenuItem.Text = "程序烧录";
            this.程序烧录ToolStripMenuItem.Visible = false;
            // 
            // tuningToolStripMenuItem
            // 
            this.tuningToolStripMenuItem.Name = "tuningToolStripMenuItem";
            this.tuningToolStripMenuItem.Size = new System.Drawing.Size(315, 44);
            this.tuningToolStripMenuItem.Text = "Tuning";
            this.tuningToolStripMenuItem.Visible = false;
            // 
            // 运动程序编译器ToolStripMenuItem
            // 
            this.运动程序编译器ToolStripMenuItem.Name = "运动程序编译器ToolStripMenuItem";
            this.运动程序编译器ToolStripMenuItem.Size = new System.Drawing.Size(315, 44);
            this.运动程序编译器ToolStripMenuItem.Text = "运动程序编译器";
            this.运动程序编译器ToolStripMenuItem.Click += new System.EventHandler(this.运动程序编译器ToolStripMenuItem_Click);
            // 
            // 电子齿轮ToolStripMenuItem
            // 
            this.电子齿轮ToolStripMenuItem.Name = "电子齿轮ToolStripMenuItem";
            this.电子齿轮ToolStripMenuItem.Size = new System.Drawing.Size(315, 44);
            this.电子齿轮ToolStripMenuItem.Text = "电子齿轮";
            this.电子齿轮ToolStripMenuItem.Click += new System.EventHandler(this.电子齿轮ToolStripMenuItem_Click);
            // 
            // 窗口WToolStripMenuItem
            // 
            this.窗口WToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭所有窗口ToolStripMenuItem,
            this.轴状态ToolStripMenuItem1,
            this.点位运动ToolStripMenuItem1,
            this.jogToolStripMenuItem1});
            this.窗口WToolStripMenuItem.Name = "窗口WToolStripMenuItem";
            this.窗口WToolStripMenuItem.Size = new System.Drawing.Size(122, 35);
            this.窗口WToolStripMenuItem.Text = "窗口(&W)";
            this.窗口WToolStripMenuItem.Visible = false;
            // 
            // 关闭所有窗口ToolStripMenuItem
            // 
            this.关闭所有窗口ToolStripMenuItem.Name = "关闭所有窗口ToolStripMenuItem";
            this.关闭所有窗口ToolStripMenuItem.Size = new System.Drawing.Size(291, 44);
            this.关闭所有窗口ToolStripMenuItem.Text = "关闭所有窗口";
            // 
            // 轴状态ToolStripMenuItem1
            // 
            this.轴状态ToolStripMenuItem1.Name = "轴状态ToolStripMenuItem1";
            this.轴状态ToolStripMenuItem1.Size = new System.Drawing.Size(291, 44);
            this.轴状态ToolStripMenuItem1.Text = "轴状态";
            // 
            // 点位运动ToolStripMenuItem1
            // 
            this.点位运动ToolStripMenuItem1.Name = "点位运动ToolStripMenuItem1";
            this.点位运动ToolStripMenuItem1.Size = new System.Drawing.Size(291, 44);
            this.点位运动ToolStripMenuItem1.Text = "点位运动";
            // 
            // jogToolStripMenuItem1
            // 
            this.jogToolStripMenuItem1.Name = "jogToolStripMenuItem1";
            this.jogToolStripMenuItem1.Size = new System.Drawing.Size(291, 44);
            this.jogToolStripMenuItem1.Text = "JOG";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用帮助F1ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(117, 46);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 使用帮助F1ToolStripMenuItem
            // 
            this.使用帮助F1ToolStripMenuItem.Name = "使用帮助F1ToolStripMenuItem";
            this.使用帮助F1ToolStripMenuItem.Size = new System.Drawing.Size(286, 44);
            this.使用帮助F1ToolStripMenuItem.Text = "使用帮助(F1)";
            this.使用帮助F1ToolStripMenuItem.Click += new System.EventHandler(this.使用帮助F1ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(286, 44);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 409);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(620, 41);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(257, 31);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(257, 31);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(124, 31);
            this.toolStripStatusLabel3.Text = "CNC";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 121);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 169);
            this.panel1.TabIndex = 4;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton1.Image = global::SmcTool.Properties.Resources.icon_连接_彩色_1x;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton1.Size = new System.Drawing.Size(72, 67);
            this.toolStripButton1.Text = "连接";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton2.Image = global::SmcTool.Properties.Resources.icon_断开_彩色_1x;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton2.Size = new System.Drawing.Size(72, 67);
            this.toolStripButton2.Text = "断开";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 73);
            // 
            // toolStripButton_Status
            // 
            this.toolStripButton_Status.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Status.Image = global::SmcTool.Properties.Resources.icon_状态_彩色_1x;
            this.toolStripButton_Status.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Status.Name = "toolStripButton_Status";
            this.toolStripButton_Status.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Status.Size = new System.Drawing.Size(72, 67);
            this.toolStripButton_Status.Text = "状态";
            this.toolStripButton_Status.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Status.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton_Move
            // 
            this.toolStripButton_Move.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Move.Image = global::SmcTool.Properties.Resources.icon_移动_彩色_1x;
            this.toolStripButton_Move.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Move.Name = "toolStripButton_Move";
            this.toolStripButton_Move.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Move.Size = new System.Drawing.Size(89, 67);
            this.toolStripButton_Move.Text = "点位";
            this.toolStripButton_Move.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Move.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton_Jog
            // 
            this.toolStripButton_Jog.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Jog.Image = global::SmcTool.Properties.Resources.icon_JOG_彩色_1x;
            this.toolStripButton_Jog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Jog.Name = "toolStripButton_Jog";
            this.toolStripButton_Jog.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Jog.Size = new System.Drawing.Size(64, 67);
            this.toolStripButton_Jog.Text = "JOG";
            this.toolStripButton_Jog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Jog.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton_Home
            // 
            this.toolStripButton_Home.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Home.Image = global::SmcTool.Properties.Resources.icon_Home_彩色_1x;
            this.toolStripButton_Home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Home.Name = "toolStripButton_Home";
            this.toolStripButton_Home.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Home.Size = new System.Drawing.Size(94, 67);
            this.toolStripButton_Home.Text = "回零";
            this.toolStripButton_Home.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Home.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton_GCode
            // 
            this.toolStripButton_GCode.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_GCode.Image = global::SmcTool.Properties.Resources.icon_GCode_彩色_1x;
            this.toolStripButton_GCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_GCode.Name = "toolStripButton_GCode";
            this.toolStripButton_GCode.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_GCode.Size = new System.Drawing.Size(102, 67);
            this.toolStripButton_GCode.Text = "G代码";
            this.toolStripButton_GCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_GCode.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton_Power
            // 
            this.toolStripButton_Power.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Power.Image = global::SmcTool.Properties.Resources.icon_Power_彩色_1x;
            this.toolStripButton_Power.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Power.Name = "toolStripButton_Power";
            this.toolStripButton_Power.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Power.Size = new System.Drawing.Size(96, 67);
            this.toolStripButton_Power.Text = "使能";
            this.toolStripButton_Power.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Power.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton_Start
            // 
            this.toolStripButton_Start.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Start.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Start.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Start.Image")));
            this.toolStripButton_Start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Start.Name = "toolStripButton_Start";
            this.toolStripButton_Start.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Start.Size = new System.Drawing.Size(72, 67);
            this.toolStripButton_Start.Text = "开始";
            this.toolStripButton_Start.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Start.Visible = false;
            this.toolStripButton_Start.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton_IO
            // 
            this.toolStripButton_IO.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_IO.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_IO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_IO.Image")));
            this.toolStripButton_IO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_IO.Name = "toolStripButton_IO";
            this.toolStripButton_IO.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_IO.Size = new System.Drawing.Size(51, 67);
            this.toolStripButton_IO.Text = "IO";
            this.toolStripButton_IO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_IO.Visible = false;
            this.toolStripButton_IO.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButton_Stop
            // 
            this.toolStripButton_Stop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Stop.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripButton_Stop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Stop.Image")));
            this.toolStripButton_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Stop.Name = "toolStripButton_Stop";
            this.toolStripButton_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripButton_Stop.Size = new System.Drawing.Size(72, 67);
            this.toolStripButton_Stop.Text = "停止";
            this.toolStripButton_Stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Stop.Visible = false;
            this.toolStripButton_Stop.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripButton_Status,
            this.toolStripButton_Move,
            this.toolStripButton_Jog,
            this.toolStripButton_Home,
            this.toolStripButton_GCode,
            this.toolStripButton_Power,
            this.toolStripButton_Start,
            this.toolStripButton_IO,
            this.toolStripButton_Stop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 48);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(620, 73);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // logView1
            // 
            this.logView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logView1.Filter_Debug = false;
            this.logView1.Filter_Error = false;
            this.logView1.Filter_Fatal = false;
            this.logView1.Filter_Info = false;
            this.logView1.Filter_Warn = false;
            this.logView1.FullTitle = false;
            this.logView1.Location = new System.Drawing.Point(0, 290);
            this.logView1.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.logView1.Name = "logView1";
            this.logView1.ShowHistoricalData = false;
            this.logView1.Size = new System.Drawing.Size(620, 119);
            this.logView1.SubDir = "";
            this.logView1.TabIndex = 2;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(620, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.logView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SmcTool";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.Shown += new System.EventHandler(this.MainWindow_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 控制CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 窗口WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切换板卡ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 号板卡ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 号板卡ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 号板卡ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 号板卡ToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 通讯方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pCIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 串口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停靠ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 消息框ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 轴状态ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 示波器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 位置比较ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编码器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 点位运动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插补运动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 数字量输入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数字量输出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 捕获ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电压输出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电压输入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 控制器配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 程序烧录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 运动程序编译器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闭所有窗口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 轴状态ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 点位运动ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem jogToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 使用帮助F1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_homing;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel1;
        private Rennotia.Laser.Framework.Controls.LogView.LogView logView1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripMenuItem 电子齿轮ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Status;
        private System.Windows.Forms.ToolStripButton toolStripButton_Move;
        private System.Windows.Forms.ToolStripButton toolStripButton_Jog;
        private System.Windows.Forms.ToolStripButton toolStripButton_Home;
        private System.Windows.Forms.ToolStripButton toolStripButton_GCode;
        private System.Windows.Forms.ToolStripButton toolStripButton_Power;
        private System.Windows.Forms.ToolStripButton toolStripButton_Start;
        private System.Windows.Forms.ToolStripButton toolStripButton_IO;
        private System.Windows.Forms.ToolStripButton toolStripButton_Stop;
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
