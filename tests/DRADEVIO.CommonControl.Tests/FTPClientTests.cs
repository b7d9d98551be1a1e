/*
 * Tests FTPClient against a python3 pyftpdlib server that each test instance starts in its
 * constructor and kills in Dispose, so every test gets its own server and temporary root. The
 * constructor reads the server's chosen port from its first output line and builds the base URI
 * from it. The tests append folder and file names to that URI and check the results both through
 * the client and directly in the root folder. ReplaceUri is covered with plain string cases.
 */
using System;
using System.Diagnostics;
using System.IO;
using DRADEVIO.CommonControl.Access;
using Xunit;

namespace DRADEVIO.CommonControl.Tests
{
    /// <summary>
    /// Runs Debian's pyftpdlib (python3-pyftpdlib) on 127.0.0.1 at a free port.
    /// </summary>
    public class FTPClientTests : IDisposable
    {
        /// <summary>
        /// Binding port 0 lets the system pick a free port. The port is printed and flushed at once
        /// because the constructor blocks until it reads it. User scan/secret is rooted at argv[1].
        /// </summary>
        private const string Server =
            "import logging, sys\n" +
            "from pyftpdlib.authorizers import DummyAuthorizer\n" +
            "from pyftpdlib.handlers import FTPHandler\n" +
            "from pyftpdlib.servers import FTPServer\n" +
            "FTPHandler.authorizer = DummyAuthorizer()\n" +
            "FTPHandler.authorizer.add_user('scan', 'secret', sys.argv[1], perm='elradfmw')\n" +
            "logging.basicConfig(level=logging.WARNING)\n" +
            "server = FTPServer(('127.0.0.1', 0), FTPHandler)\n" +
            "print(server.address[1], flush=True)\n" +
            "server.serve_forever()\n";

        private readonly string m_root = Path.Combine(Path.GetTempPath(), "ftproot-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_server;
        private readonly string m_uri;

        public FTPClientTests()
        {
            Directory.CreateDirectory(m_root);
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "-c \"" + Server + "\" " + m_root);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_server = Process.Start(start);
            m_uri = "ftp://127.0.0.1:" + m_server.StandardOutput.ReadLine().Trim() + "/";
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
            Directory.Delete(m_root, true);
        }

        [Fact]
        public void UploadListCheckAndDeleteInPassiveAndActiveMode()
        {
            string local = Path.GetTempFileName();
            File.WriteAllText(local, "scan");
            foreach (bool passive in new[] { true, false })
            {
                FTPClient client = new FTPClient("scan", "secret", passive);
                string folder = passive ? "仕分け 1" : "active";
                client.CreateDir(m_uri + folder);
                // The '\' of Path.Combine on Windows and the duplicate-name suffix "#(n)", as the sort service sends them.
                string file = m_uri + folder + @"\doc#(000001).pdf";
                client.Upload(file, local);
                // On disk the file sits under the folder as doc#(000001).pdf, so the upload turned
                // the '\' into a path separator and kept '#' in the name.
                Assert.Equal("scan", File.ReadAllText(Path.Combine(m_root, folder, "doc#(000001).pdf")));

                Assert.Contains(folder, client.GetList(m_uri, FTPClient.EnumGetListType.Directory));
                Assert.True(client.CheckExist(m_uri + folder + "/", "doc#(000001).pdf"));
                client.DeleteFile(file);
                Assert.False(client.CheckExist(m_uri + folder + "/", "doc#(000001).pdf"));
            }
            File.Delete(local);
            Assert.Throws<System.Net.WebException>(() => new FTPClient("scan", "wrong", true).GetList(m_uri, FTPClient.EnumGetListType.Detail));
        }

        [Fact]
        public void ReplaceUriMendsWhatPathFunctionsDoToAnFtpUri()
        {
            // A lone backslash after the scheme becomes "//" and each later backslash becomes '/'.
            // The scheme's case is kept, and a string without a scheme only has its backslashes
            // replaced.
            Assert.Equal("ftp://host/sort/a", FTPClient.ReplaceUri(@"ftp:\host\sort\a"));
            Assert.Equal("FTP://host/sort/a", FTPClient.ReplaceUri(@"FTP://host/sort\a"));
            Assert.Equal("name/b", FTPClient.ReplaceUri(@"name\b"));
        }
    }
}
