/*
 * Writes a string to a file, replacing any previous content and adding a line terminator, and
 * reads a whole file back as one string. Both write overloads create the file if it is missing,
 * then write under one shared static lock. Any exception is caught and only its message is printed
 * to the console. Reading opens the file with read/write sharing, so the file can be read while
 * another stream has it open for writing.
 */
using System;
using System.IO;
using System.Text;

namespace Rennotia
{
    internal class FileHelper
    {
        /// <summary>
        /// Both write overloads share this static lock, so writes made through this class from
        /// different threads happen one at a time. The existence check and file creation run before
        /// the lock is taken.
        /// </summary>
        private static readonly object createLock = new object();

        /// <summary>
        /// 默认写txt
        /// </summary>
        public static void WriteFile(string path, string content)
        {
            try
            {
                ////判断是否存在不存在则创建
                if (!File.Exists(path))
                {
                    FileStream _fileStream = File.Create(path);
                    _fileStream.Close();
                }

                lock (createLock)
                {
                    // Passing false for append truncates existing content. Encoding.Default is the
                    // platform's default encoding.
                    using (StreamWriter stream = new StreamWriter(path, false, Encoding.Default))
                    {
                        stream.WriteLine(content);
                        stream.Close();
                        stream.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 写文件，可以带编码格式，如UTF-8,GB2312
        /// </summary>
        public static void WriteFile(string path, string content, Encoding encoding)
        {
            try
            {
                //判断是否存在不存在则创建
                if (!File.Exists(path))
                {
                    FileStream _fileStream = File.Create(path);
                    _fileStream.Close();
                }

                lock (createLock)
                {
                    using (StreamWriter stream = new StreamWriter(path, false, encoding))
                    {
                        stream.WriteLine(content);
                        stream.Close();
                        stream.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读取已知编码格式的文件内容
        /// </summary>
        public static string ReadFile(string path, Encoding encoding)
        {
            if (!File.Exists(path))
            {
                // When the file is missing, this fixed message comes back as the content instead
                // of an exception or null.
                return "指定文件不存在！";
            }

            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader stream = new StreamReader(fileStream, encoding);
            //读出来
            string content = stream.ReadToEnd();
            stream.Close();
            stream.Dispose();
            return content;
        }
    }
}
