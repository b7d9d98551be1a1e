// Stand-in for the device's FTP box login (what ScanDirect speaks, on older models): "box" with
// "<nine-digit box>:<box password>" or "scan" with the four-digit box number, then active-mode LIST, RETR and
// DELE on the box's documents. The boxes are MfpBox's folders (<root>/<box number>/, <root>/<box number>.password).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MfpStub
{
    public sealed class MfpFtpBox : IDisposable
    {
        private readonly string m_Root;
        private readonly TcpListener m_Listener;

        public MfpFtpBox(string root, string address, int port)
        {
            m_Root = root;
            m_Listener = new TcpListener(IPAddress.Parse(address), port);
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = m_Listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_Listener.Stop();
        }

        private void Serve(TcpClient client)
        {
            Encoding sjis = Encoding.GetEncoding(932);
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, sjis))
            {
                Action<string> reply = text => { byte[] b = sjis.GetBytes(text + "\r\n"); stream.Write(b, 0, b.Length); };
                string user = null, box = null;
                IPEndPoint data = null;
                reply("220 MFP box ready.");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    string verb = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string argument = space < 0 ? "" : line.Substring(space + 1);
                    if (verb == "USER")
                    {
                        user = argument;
                        reply("331 Password required.");
                    }
                    else if (verb == "PASS")
                    {
                        box = Login(user, argument);
                        reply(box != null ? "230 Logged in." : "530 Login incorrect.");
                    }
                    else if (verb == "QUIT")
                    {
                        reply("221 Goodbye.");
                        return;
                    }
                    else if (box == null)
                    {
                        reply("530 Not logged in.");
                    }
                    else if (verb == "PORT")
                    {
                        int[] p = argument.Split(',').Select(int.Parse).ToArray();
                        data = new IPEndPoint(IPAddress.Parse(string.Join(".", p.Take(4))), p[4] * 256 + p[5]);
                        reply("200 PORT command successful.");
                    }
                    else if (verb == "TYPE")
                    {
                        reply("200 Type set.");
                    }
                    else if (verb == "LIST")
                    {
                        string[] files = Directory.GetFiles(box);
                        if (files.Length == 0)
                        {
                            reply("150 No files found.");
                        }
                        else
                        {
                            reply("150 Here comes the directory listing.");
                            Send(data, sjis.GetBytes(string.Concat(files.Select(f => string.Format(CultureInfo.InvariantCulture,
                                "-rw-r--r-- 1 mfp mfp {0} {1} {2}\r\n", new FileInfo(f).Length,
                                File.GetLastWriteTime(f).ToString("MMM dd HH:mm", new CultureInfo("en-US")), Path.GetFileName(f))))));
                        }
                        reply("226 Transfer complete.");
                    }
                    else if (verb == "RETR" || verb == "DELE")
                    {
                        string file = Path.Combine(box, Path.GetFileName(argument));
                        if (!File.Exists(file))
                        {
                            reply("550 No such file.");
                        }
                        else if (verb == "DELE")
                        {
                            File.Delete(file);
                            reply("250 Deleted.");
                        }
                        else
                        {
                            reply("150 Opening BINARY mode data connection.");
                            Send(data, File.ReadAllBytes(file));
                            reply("226 Transfer complete.");
                        }
                    }
                    else
                    {
                        reply("502 Command not implemented.");
                    }
                }
            }
        }

        /// <summary>The box folder the login opens, or null.</summary>
        private string Login(string user, string password)
        {
            string[] parts = (password ?? "").Split(new[] { ':' }, 2);
            int number;
            if ((user != "box" && user != "scan") || !int.TryParse(parts[0], out number))
            {
                return null;
            }
            string folder = Path.Combine(m_Root, number.ToString());
            string passwordFile = folder + ".password";
            string expected = File.Exists(passwordFile) ? File.ReadAllText(passwordFile).Trim() : "";
            string given = parts.Length > 1 ? parts[1] : "";
            return Directory.Exists(folder) && (user == "scan" || given == expected) ? folder : null;
        }

        private static void Send(IPEndPoint endPoint, byte[] bytes)
        {
            using (TcpClient data = new TcpClient())
            {
                data.Connect(endPoint);
                data.GetStream().Write(bytes, 0, bytes.Length);
            }
        }
    }
}
