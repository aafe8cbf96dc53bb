/*
 * Checks SSH uploads and reads done by SmcEntity and by the two SshClientEntity classes against a
 * local sshd, and verifies each result with a shell command sent over a separate SSH.NET
 * connection. xUnit builds a new instance for each test, so every test gets its own random remote
 * folder. The constructor creates that folder, and Dispose removes it along with the local temp
 * file. The CNC test points static Consts settings at this server and restores them in finally,
 * because those statics outlive the test.
 */
using System;
using System.IO;
using System.Linq;
using Renci.SshNet;
using Rennotia.Laser.Framework.SgmcSDK;
using Xunit;
using SdkSsh = Rennotia.Laser.Framework.SgmcSDK.SshClientEntity;
using UtilSsh = Rennotia.Laser.Framework.Utility.SshClientEntity;

namespace SmcTool.Tests
{
    // Needs the local sshd of .ci/start-sshd (127.0.0.1:2224, smcssh / smcssh-test).
    public class SshTests : IDisposable
    {
        const string Host = "127.0.0.1", User = "smcssh", Pass = "smcssh-test";
        const int Port = 2224;
        // Remote temp folder owned by the ssh user, removed after each test.
        readonly string dir = "/home/smcssh/" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Random local .cnc path. Only the tests that write it create the file, and File.Delete in
        /// Dispose does nothing when the file is absent.
        /// </summary>
        readonly string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cnc");

        public SshTests()
        {
            Remote("mkdir " + dir);
        }

        public void Dispose()
        {
            Remote("rm -rf " + dir);
            File.Delete(local);
        }

        /// <summary>
        /// Opens a new connection for each command and returns only the command's standard output.
        /// </summary>
        static string Remote(string cmd)
        {
            using (var ssh = new SshClient(Host, Port, User, Pass))
            {
                ssh.Connect();
                return ssh.RunCommand(cmd).Result;
            }
        }

        // Over two 60000-character segments, with CRLF and characters the shell would otherwise take
        // (few enough that an escaped segment stays within SSH.NET's 68536-byte packet).
        static readonly string LongText = string.Concat(Enumerable.Range(0, 3000).Select(i => $"N{i} G01 X{i}.5 Y{i}.25 F1000 ; $a \"b\" \\d 'e\r\n"));

        [Fact]
        public void CncTransmitUploadsProgramAndReadLineReturnsIt()
        {
            File.WriteAllText(local, "G01 X10 Y20\nM30\n");
            // Saved in the same order in which finally restores them by index.
            var saved = new[] { Consts.FilePath_CNCCode, Consts.Ssh_UserName, Consts.Ssh_Passworld, Consts.FileName_CmdCode, Consts.FileName_LineBuff };
            try
            {
                Consts.FilePath_CNCCode = Host;
                Consts.Ssh_UserName = User;
                Consts.Ssh_Passworld = Pass;
                Consts.FileName_CmdCode = dir;
                // The upload target is the remote folder plus the local file's name, so the cat
                // below reads exactly what Smc_CNC_Transmit_1 wrote.
                Consts.FileName_LineBuff = dir + "/" + Path.GetFileName(local);
                SmcEntity.Instance.Smc_CNC_Transmit_1(local);
                Assert.Equal("G01 X10 Y20\nM30\n", Remote("cat " + Consts.FileName_LineBuff));
                // echo adds a trailing newline, which is why the line read back ends with \n.
                Remote("echo 'N5 G00 X1' > " + Consts.FileName_LineBuff);
                var text = "";
                SmcEntity.Instance.Smc_CNC_ExecuteReadLine_1(ref text);
                Assert.Equal("N5 G00 X1\n", text);
            }
            finally
            {
                Consts.FilePath_CNCCode = saved[0];
                Consts.Ssh_UserName = saved[1];
                Consts.Ssh_Passworld = saved[2];
                Consts.FileName_CmdCode = saved[3];
                Consts.FileName_LineBuff = saved[4];
            }
        }

        [Fact]
        public void SdkWriteStringReplacesOldFileWithExactText()
        {
            Remote("echo old > " + dir + "/Channel-0.cnc");
            // Here the folder is passed with a trailing slash, and the Utility test passes it
            // without one. Both must replace the old content of Channel-0.cnc, and the CRLF line
            // ends of LongText must arrive as LF.
            SdkSsh.Instance.WriteString(Host, Port, User, Pass, LongText, dir + "/");
            Assert.Equal(LongText.Replace("\r\n", "\n"), Remote("cat " + dir + "/Channel-0.cnc"));
        }

        [Fact]
        public void UtilityWriteFileUploadsAndReadReturnsIt()
        {
            File.WriteAllText(local, "G02 X5 I2\n");
            UtilSsh.Instance.WriteFile(Host, Port, User, Pass, local, dir);
            var text = "";
            UtilSsh.Instance.Read(Host, Port, User, Pass, ref text, dir + "/" + Path.GetFileName(local));
            Assert.Equal("G02 X5 I2\n", text);
        }

        [Fact]
        public void UtilityWriteStringReplacesOldFileWithExactText()
        {
            Remote("echo old > " + dir + "/Channel-0.cnc");
            UtilSsh.Instance.WriteString(Host, Port, User, Pass, LongText, dir);
            Assert.Equal(LongText.Replace("\r\n", "\n"), Remote("cat " + dir + "/Channel-0.cnc"));
        }
    }
}
