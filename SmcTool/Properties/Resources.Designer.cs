using System.Drawing;
using System.Globalization;
using System.Resources;

namespace SmcTool.Properties
{
    /// <summary>
    /// 强类型资源类，工具栏图片（空白占位图）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SmcTool.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap icon_连接_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_连接_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_断开_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_断开_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_状态_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_状态_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_移动_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_移动_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_JOG_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_JOG_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_Home_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_Home_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_GCode_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_GCode_彩色_1x", resourceCulture); }
        }

        internal static Bitmap icon_Power_彩色_1x
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_Power_彩色_1x", resourceCulture); }
        }
    }
}
