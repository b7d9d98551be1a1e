using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DRADEVIO.CommonControl.Access;
using Microsoft.Win32;
using Xunit;

namespace DRADEVIO.Tests
{
    /// <summary>
    /// The FTP service's listener on a free port of 127.0.0.1, with its settings in the run's registry.
    /// </summary>
    public class FtpServerTests : IDisposable
    {
        private readonly RegCommon m_reg = new RegCommon();
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "dradeviftp-" + Guid.NewGuid().ToString("N"));
        private readonly FtpServerListener m_listener;
        private readonly int m_port;

        public FtpServerTests()
        {
            // Sets a fixed registry folder under the temp path only when the run has not set one.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "dradevio-registry"));
            }
            // Port 0 makes the system pick a free port. It is released at once so the listener can
            // bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            m_port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Directory.CreateDirectory(m_root);
            m_reg.SetPortNo(m_port.ToString());
            m_reg.SetRootFolder(m_root);
            m_reg.SetUserName("scan");
            m_reg.SetPassword("secret");
            m_reg.SetAnonymous(false);
            // The port is read back through RegCommon, so the listener gets the value SetPortNo
            // stored.
            m_listener = new FtpServerListener(m_reg.GetPortNo(), m_reg);
            new Thread(m_listener.StartListen) { IsBackground = true }.Start();
            // Waits up to 50 × 100 ms = 5 s for the listener to accept. The probe connection
            // counts as a session, which the mutex test relies on.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", m_port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            m_listener.StopListen();
            // The session check of a stopped listener would keep setting the session event of the next test's listener.
            ((System.Timers.Timer)typeof(FtpServerListener).GetField("m_CheckTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_listener)).Stop();
            Directory.Delete(m_root, true);
        }

        private FtpStatusCode Upload(string name, bool passive, NetworkCredential credential)
        {
            // KeepAlive is false so each upload opens and closes its own control connection.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://127.0.0.1:" + m_port + "/" + name);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Proxy = null;
            request.UsePassive = passive;
            request.KeepAlive = false;
            request.Credentials = credential;
            byte[] data = System.Text.Encoding.ASCII.GetBytes("scan " + name);
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    return response.StatusCode;
                }
            }
            catch (WebException e)
            {
                // Refusals such as a wrong login arrive as a WebException. The status code is
                // taken from its response.
                return ((FtpWebResponse)e.Response).StatusCode;
            }
        }

        [Fact]
        public void TwoFilesUploadedInPassiveAndActiveModeLandInTheRootFolder()
        {
            NetworkCredential user = new NetworkCredential("scan", "secret");
            // Two modes times two files gives four uploads. Prefixes keep their names distinct.
            foreach (bool passive in new[] { true, false })
            {
                foreach (string name in new[] { "scan1.pdf", "scan2.pdf" })
                {
                    string file = (passive ? "pasv-" : "port-") + name;
                    // ClosingData (226) means the server finished the transfer.
                    Assert.Equal(FtpStatusCode.ClosingData, Upload(file, passive, user));
                    Assert.Equal("scan " + file, File.ReadAllText(Path.Combine(m_root, file)));
                }
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndAnonymousFollowsTheSetting()
        {
            Assert.Equal(FtpStatusCode.NotLoggedIn, Upload("a.pdf", true, new NetworkCredential("scan", "wrong")));
            NetworkCredential anonymous = new NetworkCredential("anonymous", "mfp@");
            // Anonymous login is refused while the setting is false.
            Assert.Equal(FtpStatusCode.NotLoggedIn, Upload("b.pdf", true, anonymous));
            // The setting is changed on the running listener. The next login is expected to see
            // it.
            m_reg.SetAnonymous(true);
            Assert.Equal(FtpStatusCode.ClosingData, Upload("c.pdf", true, anonymous));
            // Only c.pdf exists, so the two refused uploads left no file behind.
            Assert.Equal(new[] { Path.Combine(m_root, "c.pdf") }, Directory.GetFiles(m_root));
        }

        [Fact]
        public void LogsAreWrittenAndPrunedAfterTheSaveDays()
        {
            Upload("logged.pdf", true, new NetworkCredential("scan", "secret"));
            // FindAllFileAndDel is given the folder with a trailing "/".
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FtpLogs", "activity") + "/";
            // The activity log file is named from today's date, for example activity_20240131.log
            // for 31 January 2024.
            Assert.Contains("stored " + Path.Combine(m_root, "logged.pdf"), File.ReadAllText(folder + "activity_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\FTP"))
            {
                // With 3 save days, a file 5 days old must be deleted and one 2 days old kept.
                key.SetValue("LogSaveDays", 3);
            }
            string old = folder + "activity_old.log", kept = folder + "activity_kept.log";
            File.WriteAllText(old, "");
            File.WriteAllText(kept, "");
            // Mono reports the older of the change and write times as the creation time.
            File.SetCreationTime(old, DateTime.Now.AddDays(-5));
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-5));
            File.SetCreationTime(kept, DateTime.Now.AddDays(-2));
            File.SetLastWriteTime(kept, DateTime.Now.AddDays(-2));
            // The accept loop runs this for each folder on the first connection after midnight.
            typeof(FtpServerListener).GetMethod("FindAllFileAndDel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_listener, new object[] { folder });
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(kept));
            // The kept file is removed so it does not linger in the shared log folder.
            File.Delete(kept);
        }

        [Fact]
        public void CommandsNeedTheLoginAndPathsStayUnderTheRootFolder()
        {
            using (TcpClient client = new TcpClient("127.0.0.1", m_port))
            {
                StreamReader reader = new StreamReader(client.GetStream());
                StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                Func<string, string> send = line => { writer.WriteLine(line); return reader.ReadLine(); };
                Assert.StartsWith("220", reader.ReadLine());
                // 530 before login, and the later check shows no "before" folder was created.
                Assert.StartsWith("530", send("MKD before"));
                send("USER scan");
                Assert.StartsWith("230", send("PASS secret"));
                // 425: STOR without a prior PORT or PASV has no data connection to use.
                Assert.StartsWith("425", send("STOR nodata.pdf"));
                // "../../in" cannot climb above the root, so the folder is created directly under
                // it.
                Assert.StartsWith("257", send("MKD ../../in"));
                // Leaving the root through ".." stops at "/", as PWD then reports.
                Assert.StartsWith("250", send("CWD ../../in/../.."));
                Assert.Equal("257 \"/\" is current directory.", send("PWD"));
                Assert.StartsWith("221", send("QUIT"));
            }
            // Only "in" exists under the root: the MKD before login made nothing.
            Assert.Equal(new[] { Path.Combine(m_root, "in") }, Directory.GetDirectories(m_root));
            Assert.False(Directory.Exists(Path.Combine(m_root, "before")));
        }

        private static bool SessionMutexExists()
        {
            try
            {
                // OpenExisting throws WaitHandleCannotBeOpenedException when no mutex of that name
                // exists. It is closed at once so this check does not hold it.
                Mutex.OpenExisting(FtpServerListener.GLOBAL_MUTEX_STRING_FTP_SESSION).Close();
                return true;
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                return false;
            }
        }

        [Fact]
        public void ASessionAfterAnIdleCheckHoldsTheSessionMutex()
        {
            // The constructor's connection was the first session. The session check (the 10 s timer's handler)
            // drops it once it has ended, which releases the mutex; a later check finds no session.
            MethodInfo check = typeof(FtpServerListener).GetMethod("DeleteListen");
            // Calls the check up to 50 times, 100 ms apart, until the constructor's probe session
            // is dropped and the mutex is gone.
            for (int i = 0; i < 50 && SessionMutexExists(); i++)
            {
                check.Invoke(m_listener, new object[] { null, null });
                Thread.Sleep(100);
            }
            Assert.False(SessionMutexExists());
            // One more check while no session is open, the idle check that the test's name refers
            // to.
            check.Invoke(m_listener, new object[] { null, null });

            using (TcpClient client = new TcpClient("127.0.0.1", m_port))
            {
                Assert.StartsWith("220", new StreamReader(client.GetStream()).ReadLine());
                // Gives the listener 500 ms to take the mutex for the new session.
                Thread.Sleep(500);
                Assert.True(SessionMutexExists());
            }
        }
    }
}
