using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace DRADEVIO.CommonControl.Tests
{
    /// <summary>
    /// Debian's Samba (smbd) serving the share \\127.0.0.1\share at a free port to the user running the test
    /// (password "secret"), stopped with the test. The share logins go there as the program makes them: the
    /// mpr.dll stand-in is pointed at the port (MPR_SMB_PORT), NET USE goes to the cmd stand-in (ComSpec).
    /// </summary>
    internal sealed class SambaShare : IDisposable
    {
        public readonly string User = Environment.UserName;
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "samba-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Smbd;

        public SambaShare()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Directory.CreateDirectory(Path.Combine(m_Folder, "share"));
            string conf = Path.Combine(m_Folder, "smb.conf");
            File.WriteAllText(conf, string.Format("[global]\nsmb ports = {1}\ninterfaces = 127.0.0.1\nbind interfaces only = yes\n" +
                "disable netbios = yes\nmap to guest = never\nload printers = no\nprintcap name = /dev/null\ndisable spoolss = yes\n" +
                "lock directory = {0}\nstate directory = {0}\ncache directory = {0}\nprivate dir = {0}\npid directory = {0}\n" +
                "ncalrpc dir = {0}/ncalrpc\nlog file = {0}/log\npassdb backend = tdbsam:{0}/passdb.tdb\n[share]\npath = {0}/share\n", m_Folder, port));
            Process passwd = Process.Start(new ProcessStartInfo("smbpasswd", "-c " + conf + " -a -s " + User) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            passwd.StandardInput.Write("secret\nsecret\n");
            passwd.StandardInput.Close();
            passwd.WaitForExit();
            // In the foreground smbd ends when its input closes: with the test, or with the test run.
            m_Smbd = Process.Start(new ProcessStartInfo("/usr/sbin/smbd", "-s " + conf + " --foreground") { UseShellExecute = false, RedirectStandardInput = true });
            Environment.SetEnvironmentVariable("MPR_SMB_PORT", port.ToString());
            Environment.SetEnvironmentVariable("ComSpec", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "cmd", "cmd.sh")));
            for (DateTime end = DateTime.Now.AddSeconds(20); ; System.Threading.Thread.Sleep(200))
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException) when (DateTime.Now < end)
                {
                }
            }
        }

        public void Dispose()
        {
            m_Smbd.StandardInput.Close();
            m_Smbd.WaitForExit(10000);
            Directory.Delete(m_Folder, true);
        }
    }
}
