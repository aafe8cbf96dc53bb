using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.Utility.Helpers
{
    /// <summary>
    /// 资源工厂(用于资源的枚举等操作)
    /// resource loader factory
    /// </summary>
    public class ResourceFactory
    {
        /// <summary>
        /// 用于一段程序的资源加载
        /// create by assembly
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static ResourceLoader CreateByAssembly(Assembly assembly)
        {
            return new ResourceLoader(assembly);
        }
    }

    /// <summary>
    /// 资源加载,用于简单的加载操作
    /// </summary>
    public class ResourceLoader
    {
        /// <summary>
        /// This initial value is always replaced by the constructor's argument.
        /// </summary>
        private Assembly m_assembly = Assembly.GetExecutingAssembly();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="assembly"></param>
        public ResourceLoader(Assembly assembly)
        {
            m_assembly = assembly;
            // Dump is marked Conditional("DEBUG"), so this call is compiled in only in DEBUG
            // builds.
            Dump();
        }

        /// <summary>
        /// 根据相对路径加载Cursor
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public Cursor GetCursor(string url)
        {
            // GetManifestResourceStream returns null for an unknown name, and the constructor
            // below then throws; the name must be the full manifest name, case-sensitive.
            Stream s = m_assembly.GetManifestResourceStream(url);
            // The stream is closed right after construction, so the Cursor must have read what it
            // needs while being constructed.
            Cursor cursor = new Cursor(s);
            s.Close();
            return cursor;
        }

        /// <summary>
        /// 根据相对路径加载Icon
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public Icon GetIcon(string url)
        {
            Stream s = m_assembly.GetManifestResourceStream(url);
            Icon icon = new Icon(s);
            s.Close();
            return icon;
        }

        /// <summary>
        /// 根据相对路径加载Image
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public Bitmap GetBitmap(string url)
        {
            Stream s = m_assembly.GetManifestResourceStream(url);
            // A Bitmap may keep reading its source stream after construction, so the bitmap
            // returned is a copy that owns its pixels and the stream can be closed.
            Bitmap bitmap;
            using (Bitmap source = new Bitmap(s))
            {
                bitmap = new Bitmap(source);
            }
            s.Close();
            return bitmap;
        }

        [Conditional("DEBUG")]
        public void Dump()
        {
            // Writes every manifest resource name to a text file in the application base
            // directory, named after the first resource.
            string[] resNames = m_assembly.GetManifestResourceNames();
            // 1. 构造文件名
            string firstRes = resNames.Length > 0 ? resNames[0] : "NoResources";// e.g. "MyApp.Resources.logo.png.out";
            // 去掉非法文件系统字符
            firstRes = string.Concat(firstRes.Split(Path.GetInvalidFileNameChars()));

            string fileName = $"ResourceDump_{firstRes}.txt";
            string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);

            // Passing false overwrites any earlier dump of the same name.
            using (var writer = new StreamWriter(fullPath, false))
            {
                foreach (string name in resNames)
                    writer.WriteLine(name);
            }

            Console.WriteLine("Resource paths have been dumped to: " + fullPath);
        }
    }
}
