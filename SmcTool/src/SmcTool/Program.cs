/*
 * Starts the Windows Forms application. It loads the settings from Parameter.xml beside the
 * executable into Parameter.Instance, or uses the defaults when nothing is loaded, then runs
 * MainWindow.Instance's message loop on this STA thread.
 */
using Rennotia;
using System;
using System.IO;
using System.Windows.Forms;

namespace SmcTool
{
    internal static class Program
    {
        public static string xml_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameter.xml");

        /// <summary>
        /// 启动画面图片，不存在时 SplashHelper 自行绘制空白图片
        /// </summary>
        public static string image = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "splash.png");

        /// <summary>
        /// 使用帮助文档
        /// </summary>
        public static string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmcTool使用帮助.html");

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Parameter.Instance = SerializeXmlHelper.DeserializeXml<Parameter>(xml_path) ?? new Parameter();
            Application.Run(MainWindow.Instance);
        }
    }
}
