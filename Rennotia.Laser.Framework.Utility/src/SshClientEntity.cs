/*
 * Runs file and shell operations on a remote Linux host over SSH through SSH.NET. Each call opens
 * its own SshClient, and the write methods add an ScpClient on the same connection info. They run
 * a sudo chmod on the target directory, then either upload a file or stream text into a fixed file
 * name with echo. Both connections are disconnected on the way out. Every path and payload placed
 * in a shell command goes through ShellQuote first.
 */
using Renci.SshNet;
using System;
using System.IO;

namespace Rennotia.Laser.Framework.Utility;

public class SshClientEntity
{
    private static SshClientEntity m_instance = new SshClientEntity();
    public static SshClientEntity Instance => m_instance;

    /// <summary>
    /// Wraps the value in single quotes and turns each embedded quote into '\'' (close, escaped
    /// quote, reopen), so the shell reads the result as one literal word; null becomes ''. For
    /// example, a'b gives 'a'\''b'.
    /// </summary>
    private static string ShellQuote(string value)
    {
        return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
    }

    public void WriteFile(string host ,int port, string username, string passward, string localFilePath, string remotePath)
    {
        using (var sshClient = new SshClient(host, port, username, passward))
        {
            sshClient.Connect();
            if (sshClient.IsConnected)
            {
                using (var scpClient = new ScpClient(sshClient.ConnectionInfo))
                {
                    scpClient.Connect();
                    string chmodCommand = $"sudo -S chmod 777 {ShellQuote(remotePath)}";
                    sshClient.RunCommand(chmodCommand);
                    if (scpClient.IsConnected)
                    {
                        FileInfo fileInfo = new FileInfo(localFilePath);
                        scpClient.OperationTimeout = TimeSpan.FromSeconds(30);
                        // The upload target is the directory plus the local file's name: a
                        // remotePath of "/data" and a local file "C:\in\job.cnc" give
                        // "/data/job.cnc".
                        scpClient.Upload(fileInfo, remotePath + "/" + Path.GetFileName(localFilePath));
                        scpClient.Disconnect();
                    }
                  
                }
                sshClient.Disconnect();

            }
        }
    }

    public void WriteString(string host, int port, string username, string passward, string fileContent ,string remotePath = "/opt/MelmenexRTE/PlcLogic/SMC/0/")
    {
        using (var sshClient = new SshClient(host, port, username, passward))
        {
            sshClient.Connect();
            if (sshClient.IsConnected)
            {
                using (var scpClient = new ScpClient(sshClient.ConnectionInfo))
                {
                    scpClient.Connect();
                    string chmodCommand = $"sudo -S chmod 777 {ShellQuote(remotePath)}";
                    sshClient.RunCommand(chmodCommand);
                    if (scpClient.IsConnected)
                    {
                        scpClient.OperationTimeout = TimeSpan.FromSeconds(30);

                        // Null or empty content writes nothing and leaves any existing remote file
                        // as it was.
                        if(!string.IsNullOrEmpty(fileContent))
                        {
                            // Windows line breaks become Unix ones before chunking, so chunk
                            // lengths count the converted text.
                            fileContent = fileContent.Replace("\r\n", "\n");
                            int chunkSize = 60000; // 每次发送的最大长度
                            for (int i = 0; i < fileContent.Length; i += chunkSize)
                            {
                                // Cuts the text into pieces of at most 60000 characters; 130000
                                // characters give offsets 0, 60000 and 120000, and the last piece
                                // is 10000 long.
                                string chunk = fileContent.Substring(i, Math.Min(chunkSize, fileContent.Length - i));
                               
                                string checkFileCommand = "[ -f " + ShellQuote(remotePath + "/Channel-0.cnc") + " ] && echo \"True\" || echo \"False\"";
                                var checkFileOutput = sshClient.RunCommand(checkFileCommand);
                                // The remote test prints True or False, which bool.Parse reads
                                // after Trim removes the trailing newline.
                                bool isFileExist = bool.Parse(checkFileOutput.Result.Trim());
                                // Only the first chunk truncates, and only when the file exists;
                                // otherwise every chunk appends. echo -n adds no newline, so the
                                // chunks join into exactly the text sent.
                                if(isFileExist && i == 0)
                                {
                                    sshClient.RunCommand($"echo -n {ShellQuote(chunk)} > {ShellQuote(remotePath + "/Channel-0.cnc")}");
                                }
                                else
                                {
                                    // This branch also handles the first chunk when the file is
                                    // absent, because >> creates the file.
                                    sshClient.RunCommand($"echo -n {ShellQuote(chunk)} >> {ShellQuote(remotePath + "/Channel-0.cnc")}");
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

    public void Read(string host, int port, string username, string passward, ref string fileContent  ,string remoteFilePath = "/opt/MelmenexRTE/PlcLogic/SMC/0/Channel-0.cnc")
    {
        using (var sshClient = new SshClient(host, port, username, passward))
        {
            sshClient.Connect();
            // Result holds only cat's standard output, which becomes the returned content.
            var output = sshClient.RunCommand("cat " + ShellQuote(remoteFilePath));
            // 使用MemoryStream来捕获cat命令的输出
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The text is written to memory as UTF-8 and read back as the same text; Position
                // is reset so the reader starts from the beginning.
                StreamWriter sw = new StreamWriter(memoryStream);
                sw.Write(output.Result);
                sw.Flush();
                memoryStream.Position = 0;

                using (StreamReader reader = new StreamReader(memoryStream))
                {
                    fileContent = reader.ReadToEnd();
                }
            }
            sshClient.Disconnect();
        }
    }


    /// <summary>
    /// Connects with a fixed host, port and account, then runs sudo reboot on the remote host.
    /// </summary>
    public void reboot()
    {
        string host = "192.168.1.200";
        int port = 2224;
        string username = "melmenex";
        string passward = "<password>";
        using (var sshClient = new SshClient(host, port, username, passward))
        {
            sshClient.Connect();
            if (sshClient.IsConnected)
            {
                using (var scpClient = new ScpClient(sshClient.ConnectionInfo))
                {
                    string rebootCommand = "sudo reboot";
                    sshClient.RunCommand(rebootCommand);
                }
                sshClient.Disconnect();

            }
        }
    }

}
