/*
 * Uploads a local file or a string to a remote host over SSH, reads a remote file back as text,
 * and runs a sudo reboot. Each public call opens its own SSH session and disposes it before
 * returning. Both write methods first remount the target filesystem read-write with a shell
 * command. WriteFile then copies the file over SCP, while WriteString sends the text in chunks
 * with echo redirection into a fixed file name under remotePath. Two private helpers escape paths
 * and text so they can be spliced into remote command lines.
 */
using Renci.SshNet;
using Rennotia.Laser.Framework.Utility;
using System;
using System.IO;
using System.Text;

namespace Rennotia.Laser.Framework.SgmcSDK
{
    public class SshClientEntity
    {
        /// <summary>
        /// Created once for the type; the class has no other fields, so each method works only from
        /// its arguments or from Consts.
        /// </summary>
        private static SshClientEntity m_instance = new SshClientEntity();

        public static SshClientEntity Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="host">目标IP</param>
        /// <param name="port">SSH2端口号</param>
        /// <param name="username">用户名</param>
        /// <param name="passward">密码</param>
        /// <param name="localFilePath">本地文件全路径</param>
        /// <param name="remotePath">远程存放文件路径</param>
        public void WriteFile(string host, int port, string username, string passward, string localFilePath, string remotePath = "/opt/MelmenexRTE/PlcLogic/SMC/0")
        {
            // The ScpClient below is built from this client's ConnectionInfo, so it logs in with
            // the same credentials but needs its own Connect call.
            using (SshClient sshClient = new SshClient(host, port, username, passward))
            {
                sshClient.Connect();
                // If the client is not connected after Connect, nothing is written and the method
                // returns without a result.
                if (sshClient.IsConnected)
                {
                    using (ScpClient scpClient = new ScpClient(sshClient.ConnectionInfo))
                    {
                        scpClient.Connect();

                        // Remounts the filesystem that holds remotePath (its mount point, from df)
                        // read-write before any write. This runs after the SCP connect but before
                        // the upload, whatever the connect result.
                        string cmd = "/sbin/mount -o remount,rw \"$(df -P " + EscapeForShell(remotePath) + " | awk 'NR==2{print $NF}')\"";
                        sshClient.RunCommand(cmd);

                        if (scpClient.IsConnected)
                        {
                            FileInfo fileInfo = new FileInfo(localFilePath);
                            scpClient.OperationTimeout = TimeSpan.FromSeconds(30);
                            // The target is remotePath, a slash, then the local file name, so
                            // remotePath must name a directory; e.g. remotePath "/data" with local
                            // file "a.cnc" gives "/data/a.cnc".
                            scpClient.Upload(fileInfo, remotePath + "/" + Path.GetFileName(localFilePath));
                            scpClient.Disconnect();
                        }
                    }
                    sshClient.Disconnect();
                }
            }
        }

        /// <summary>
        /// 写字符串
        /// </summary>
        /// <param name="host">目标IP</param>
        /// <param name="port">SSH2端口号</param>
        /// <param name="username">用户名</param>
        /// <param name="passward">密码</param>
        /// <param name="fileContent">文本内容</param>
        /// <param name="remotePath">远程存放文件路径</param>
        public void WriteString(string host, int port, string username, string passward, string fileContent, string remotePath = "/opt/MelmenexRTE/PlcLogic/SMC/0/")
        {
            // Here the text is written by shell commands on the SSH session, not by SCP; the SCP
            // client's IsConnected only decides whether writing happens.
            using (SshClient sshClient = new SshClient(host, port, username, passward))
            {
                sshClient.Connect();
                if (sshClient.IsConnected)
                {
                    using (ScpClient scpClient = new ScpClient(sshClient.ConnectionInfo))
                    {
                        scpClient.Connect();
                        // Same remount as in WriteFile, run on the SSH session before any segment
                        // is written.
                        string cmd = "/sbin/mount -o remount,rw \"$(df -P " + EscapeForShell(remotePath) + " | awk 'NR==2{print $NF}')\"";
                        sshClient.RunCommand(cmd);
                        if (scpClient.IsConnected)
                        {
                            scpClient.OperationTimeout = TimeSpan.FromSeconds(30);
                            // Null or empty content writes nothing, so an existing Channel-0.cnc
                            // keeps its old contents.
                            if (!String.IsNullOrEmpty(fileContent))
                            {
                                // CRLF becomes LF before splitting, so the segment offsets count
                                // the characters actually written.
                                fileContent = fileContent.Replace("\r\n", "\n");
                                // Keeps each echo command line bounded; e.g. 130000 characters
                                // give three segments of 60000, 60000 and 10000, written with >,
                                // >> and >>.
                                int segmentSize = 60000; // 分段大小为60000字符
                                for (int i = 0; i < fileContent.Length; i += segmentSize)
                                {
                                    // The length is capped at what remains, so the last segment
                                    // never runs past the end of the text.
                                    string segment = fileContent.Substring(i, Math.Min(segmentSize, fileContent.Length - i));
                                    // 检查文件是否存在
                                    SshCommand checkResult = sshClient.RunCommand("[ -f " + EscapeForShell(remotePath) + "Channel-0.cnc ] && echo True || echo False");

                                    // 解析结果
                                    bool check = bool.Parse(checkResult.Result.Trim());
                                    // 分段写: only later segments append, so the first one replaces
                                    // what an earlier write left
                                    if (check && i > 0)
                                    {
                                        // 在文件末尾添加内容
                                        sshClient.RunCommand("echo -n \"" + EscapeForDoubleQuotes(segment) + "\" >> " + EscapeForShell(remotePath) + "Channel-0.cnc");
                                    }
                                    else
                                    {
                                        // Always taken for the first segment (i is 0), which
                                        // truncates the file before the later segments append to
                                        // it.
                                        sshClient.RunCommand("echo -n \"" + EscapeForDoubleQuotes(segment) + "\" > " + EscapeForShell(remotePath) + "Channel-0.cnc");
                                    }
                                }
                            }
                            scpClient.Disconnect();
                        }
                    }
                    sshClient.Disconnect();
                }
            }
        }

        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="host">目标IP</param>
        /// <param name="port">SSH2端口号</param>
        /// <param name="username">用户名</param>
        /// <param name="passward">密码</param>
        /// <param name="fileContent">读取的文本</param>
        /// <param name="remoteFilePath">读取的文件地址</param>
        public void Read(string host, int port, string username, string passward, ref string fileContent, string remoteFilePath = "/opt/MelmenexRTE/PlcLogic/SMC/0/Channel-0.cnc")
        {
            // No IsConnected check is made here; Connect is expected to throw if the session
            // cannot be opened.
            using (SshClient sshClient = new SshClient(host, port, username, passward))
            {
                sshClient.Connect();
                // Result holds only the command's standard output, so a missing file gives an
                // empty string rather than an exception.
                var catCmd = sshClient.RunCommand("cat " + EscapeForShell(remoteFilePath));
                using (MemoryStream ms = new MemoryStream())
                {
                    // The text is written to the stream and read back with the default encoding on
                    // both sides, so fileContent ends up with the same text as catCmd.Result.
                    StreamWriter writer = new StreamWriter(ms);
                    writer.Write(catCmd.Result);
                    writer.Flush();
                    ms.Position = 0;
                    using (StreamReader reader = new StreamReader(ms))
                    {
                        fileContent = reader.ReadToEnd();
                    }
                }

                sshClient.Disconnect();
            }
        }

        /// <summary>
        /// 重启控制器
        /// </summary>
        public void reboot()
        {
            // Host, user name and password come from Consts and the port is fixed to 2224, so the
            // method takes no arguments.
            string host = Consts.FilePath_CNCCode;
            int port = 2224;
            string username = Consts.Ssh_UserName;
            string passward = Consts.Ssh_Passworld;
            using (SshClient sshClient = new SshClient(host, port, username, passward))
            {
                sshClient.Connect();
                if (sshClient.IsConnected)
                {
                    using (ScpClient scpClient = new ScpClient(sshClient.ConnectionInfo))
                    {
                        // sudo -S reads the password from standard input, so no terminal is
                        // needed and the password is not part of the command text.
                        string cmd = "sudo -S reboot ";
                        var rebootCmd = sshClient.CreateCommand(cmd);
                        // BeginExecute starts the command without waiting, so the password line
                        // can be written to its input while sudo reads from it.
                        var result = rebootCmd.BeginExecute();
                        using (Stream input = rebootCmd.CreateInputStream())
                        {
                            byte[] line = Encoding.UTF8.GetBytes(passward + "\n");
                            input.Write(line, 0, line.Length);
                        }
                        // Waits for the command started above to end before the session is
                        // disconnected.
                        rebootCmd.EndExecute(result);
                    }
                    sshClient.Disconnect();
                }
            }
        }

        /// <summary>
        /// Puts a backslash before every character that is not a letter, a digit or one of the
        /// listed safe characters, so the value reaches the shell as one word; e.g. "/a b$" becomes
        /// "/a\ b\$". Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeForShell(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c) && "/._-~+:=@,".IndexOf(c) < 0)
                    builder.Append('\\');
                builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Escapes the four characters that stay special inside double quotes; backslashes go first
        /// so the ones added for the other characters are not doubled again, e.g. a"$b becomes
        /// a\"\$b.
        /// </summary>
        private static string EscapeForDoubleQuotes(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("`", "\\`");
        }
    }

}
