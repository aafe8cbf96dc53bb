/*
 * Converts objects to and from XML text with XmlSerializer and keeps that text in UTF-8 files.
 * SerializeXml creates the target directory if needed, turns the object into a string with
 * SerializeObject and passes it to FileHelper.WriteFile. DeserializeXml reads the file with
 * FileHelper.ReadFile and hands the text to DeserializeObject. The file-level methods catch
 * exceptions and print them to the console, and the read path returns default(T) on failure.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Rennotia
{
    internal class SerializeXmlHelper
    {
        public static void SerializeXml<T>(T obj, string xmlFileName)
        {
            // The lock is taken on the path string instance, so only calls that pass the same
            // string object exclude each other.
            lock (xmlFileName)
            {
                try
                {
                    string directory = Path.GetDirectoryName(xmlFileName);
                    // For a bare file name such as "a.xml", GetDirectoryName returns an empty
                    // string, so no directory is created.
                    if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }

                    string _xml = SerializeObject(obj);

                    FileHelper.WriteFile(xmlFileName, _xml, Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    Console.Write(ex);
                }
            }
        }

        public static string SerializeObject<T>(T obj)
        {
            if (obj == null)
            {
                // A null object becomes an empty string, so the file then holds only a line break.
                return string.Empty;
            }

            StringWriter stringWriter = new StringWriter();
            // The serializer is built from the static type T, not from the runtime type of obj.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(stringWriter, obj);
            return stringWriter.ToString();
        }

        public static T DeserializeXml<T>(string xmlFileName)
        {
            lock (xmlFileName)
            {
                try
                {
                    if (!File.Exists(xmlFileName))
                    {
                        Console.Write("文件读取失败，不存在该文件！");
                        return default(T);
                    }

                    string _xml = FileHelper.ReadFile(xmlFileName, Encoding.UTF8);
                    return DeserializeObject<T>(_xml);
                }
                catch (Exception ex)
                {
                    Console.Write(ex);
                    return default(T);
                }
            }
        }

        public static T DeserializeObject<T>(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
            {
                // Null or empty text returns default(T) without parsing anything.
                return default(T);
            }

            StringReader stringReader = new StringReader(xmlString);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stringReader);
        }

        /// <summary>
        /// Follows the same steps as FileHelper.WriteFile with an encoding, but prints the whole
        /// exception with Console.Write.
        /// </summary>
        public static void WriteFile(string path, string content, Encoding encoding)
        {
            try
            {
                object createLock = new object();
                ////判断是否存在不存在则创建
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
                Console.Write(e);
            }
        }
    }
}
