// Stand-in for the device's document boxes over its TCP box interface (what SD_TCP speaks): packets of a
// 12-byte header (signature, size, ID: WDAT 1 carries an ESC command, RREQ 2 asks for up to n bytes of the
// answer, RDAT 0x80000001 returns them; an RDAT without data ends a transfer). Answers are
// "ESC*s<id>:<value>W" followed by binary data. The boxes are folders: <root>/<box number>/ holds the
// documents, <root>/<box number>.password the box password (none: the box takes an empty one),
// <root>/exauth.txt the external authentication servers (name,type,default per line) and
// <root>/midauth.dat the customised login screen information, <root>/users.txt the users of the external
// authentication server (name,password per line; with it the device asks for a user login).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace MfpStub
{
    public sealed class MfpBox : IDisposable
    {
        private const uint RDAT = 0x80000001;
        /// <summary>The device's error number for a refused login.</summary>
        private const int ERR_AUTHENTICATION = 21;

        private readonly string m_Root;
        private readonly string m_DeviceName;
        private readonly TcpListener m_Listener;

        public MfpBox(string root, string address, int port, string deviceName)
        {
            m_Root = root;
            m_DeviceName = deviceName;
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

        /// <summary>One connection: its challenge, logged-in box, current document and pending answer.</summary>
        private sealed class Session
        {
            public byte[] Challenge = new byte[16];
            public string Box;
            public string Document;
            public int Error;
            public byte[] Answer = new byte[0];
            public int Position;
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                Session session = new Session();
                new Random().NextBytes(session.Challenge);
                byte[] header = new byte[12];
                while (Read(stream, header))
                {
                    byte[] payload = new byte[BitConverter.ToUInt32(header, 4) - 12];
                    if (!Read(stream, payload))
                    {
                        return;
                    }
                    if (BitConverter.ToUInt32(header, 8) == 1)
                    {
                        session.Answer = Answer(session, payload);
                        session.Position = 0;
                    }
                    else
                    {
                        int count = Math.Min(BitConverter.ToInt32(payload, 0), session.Answer.Length - session.Position);
                        byte[] packet = new byte[12 + Math.Max(count, 0)];
                        Array.Copy(BitConverter.GetBytes(3u), 0, packet, 0, 4);
                        Array.Copy(BitConverter.GetBytes((uint)packet.Length), 0, packet, 4, 4);
                        Array.Copy(BitConverter.GetBytes(RDAT), 0, packet, 8, 4);
                        Array.Copy(session.Answer, session.Position, packet, 12, packet.Length - 12);
                        session.Position += packet.Length - 12;
                        stream.Write(packet, 0, packet.Length);
                    }
                }
            }
        }

        private static bool Read(Stream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
            }
            return true;
        }

        private static byte[] Reply(string id, string value, params byte[][] data)
        {
            byte[] head = Encoding.UTF8.GetBytes("\x1b*s" + id + ":" + value + "W");
            return head.Concat(data.SelectMany(d => d)).ToArray();
        }

        private byte[] Answer(Session session, byte[] payload)
        {
            string command = Encoding.UTF8.GetString(payload);
            int letter = 3;
            while (letter < command.Length && (char.IsDigit(command[letter]) || "-:p".IndexOf(command[letter]) >= 0))
            {
                letter++;
            }
            string number = command.Substring(3, letter - 3);
            string code = command.Substring(2, 1) + (letter < command.Length ? command[letter] : ' ');
            switch (code)
            {
                case "sE":
                case "sU":
                    return Inquiry(session, number);
                case "hB":
                    if (number == "-1")
                    {
                        session.Box = null;
                        return Reply("0", "1");
                    }
                    return Login(session, command, payload.Skip(letter + 1).ToArray());
                case "hD":
                    session.Document = DocumentOf(session, uint.Parse(number));
                    return Reply("0", session.Document != null ? "1" : "0");
                case "hP":
                case "hT":
                case "jJ":
                    return Reply("0", "1");
                case "wL":
                    return number == "-1" ? Reply("0", "1") : UserLogin(session, payload.Skip(letter + 1).ToArray());
                case "wS":
                    return File.ReadAllBytes(session.Document);
                case "hX":
                    string document = DocumentOf(session, uint.Parse(number));
                    if (document != null)
                    {
                        File.Delete(document);
                    }
                    return Reply("0", document != null ? "1" : "0");
                case "oE":
                    session.Error = 0;
                    return Reply("0", "1");
                default:
                    return Reply("0", "N");
            }
        }

        private byte[] Inquiry(Session session, string number)
        {
            switch (number)
            {
                case "21004": return Reply(number, "2");
                case "21005": return Reply(number, "0");
                case "261": return Reply(number, session.Challenge.Length.ToString(), session.Challenge);
                case "259": return Reply(number, session.Error != 0 ? session.Error.ToString() : "1",
                    Encoding.UTF8.GetBytes(new string(' ', 42) + m_DeviceName.PadRight(81, '\0')));
                case "20002":
                    return Reply(number, File.Exists(Path.Combine(m_Root, "users.txt")) ? "2" : "0");
                case "20004":
                case "20005":
                    return Reply(number, "0");
                case "256": return DocumentList(session);
                case "21001": return Reply(number, new FileInfo(session.Document).Length.ToString());
                case "267":
                    string file = Path.Combine(m_Root, "exauth.txt");
                    List<byte> servers = new List<byte>();
                    foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                    {
                        string[] item = line.Split(',');
                        byte[] name = new byte[33];
                        Encoding.ASCII.GetBytes(item[0], 0, Math.Min(item[0].Length, 32), name, 0);
                        servers.AddRange(name);
                        servers.Add(byte.Parse(item[1]));
                        servers.Add(byte.Parse(item[2]));
                    }
                    return Reply(number, servers.Count.ToString(), servers.ToArray());
                default:
                    if (number.StartsWith("269:"))
                    {
                        byte[] screen = File.ReadAllBytes(Path.Combine(m_Root, "midauth.dat"));
                        return Reply("269", screen.Length.ToString(), screen);
                    }
                    return Reply(number, "N");
            }
        }

        /// <summary>"ESC*h&lt;box&gt;p&lt;n&gt;B" and n bytes: MD5 of the challenge and the box password.</summary>
        private byte[] Login(Session session, string command, byte[] sent)
        {
            string[] box = command.Substring(3, command.IndexOf('B') - 3).Split('p');
            string folder = Path.Combine(m_Root, box[0]);
            string passwordFile = folder + ".password";
            string password = File.Exists(passwordFile) ? File.ReadAllText(passwordFile).Trim() : "";
            byte[] expected = password == "" ? new byte[0] : Digest(session, password);
            if (Directory.Exists(folder) && sent.SequenceEqual(expected))
            {
                session.Box = folder;
                return Reply("0", "1");
            }
            session.Error = ERR_AUTHENTICATION;
            return Reply("0", "0");
        }

        /// <summary>"ESC*w&lt;n&gt;L" with the user name, a zero byte and MD5 of the challenge and the user's password.</summary>
        private byte[] UserLogin(Session session, byte[] sent)
        {
            int end = Array.IndexOf(sent, (byte)0);
            string name = Encoding.UTF8.GetString(sent, 0, end);
            foreach (string line in File.ReadAllLines(Path.Combine(m_Root, "users.txt")))
            {
                string[] user = line.Split(',');
                if (user[0] == name && sent.Skip(end + 1).SequenceEqual(Digest(session, user[1])))
                {
                    return Reply("0", "1");
                }
            }
            session.Error = ERR_AUTHENTICATION;
            return Reply("0", "0");
        }

        /// <summary>MD5 of the session's challenge and the password, as a login sends it.</summary>
        private static byte[] Digest(Session session, string password)
        {
            return MD5.Create().ComputeHash(session.Challenge.Concat(Encoding.UTF8.GetBytes(password)).ToArray());
        }

        private static string[] Documents(Session session)
        {
            return Directory.GetFiles(session.Box).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        /// <summary>A document's ID: its position in the box, from 1.</summary>
        private static string DocumentOf(Session session, uint id)
        {
            string[] documents = session.Box == null ? new string[0] : Documents(session);
            return id >= 1 && id <= documents.Length ? documents[id - 1] : null;
        }

        /// <summary>
        /// "&lt;bytes after the first 50&gt;:&lt;count&gt;/&lt;count&gt;" and 335-byte records: name, pages,
        /// registration time, operation (bit 0x40: stored by an application), format (2 PDF, 1 TIFF, 0 JPEG), ID.
        /// </summary>
        private byte[] DocumentList(Session session)
        {
            string[] documents = Documents(session);
            List<byte> records = new List<byte>();
            for (int i = 0; i < documents.Length; i++)
            {
                byte[] record = new byte[335];
                record[197] = 3;
                Encoding.UTF8.GetBytes(Path.GetFileNameWithoutExtension(documents[i])).CopyTo(record, 198);
                BitConverter.GetBytes((ushort)1).CopyTo(record, 289);
                Encoding.ASCII.GetBytes(File.GetLastWriteTime(documents[i]).ToString("yyyy/MM/dd HH:mm:ss")).CopyTo(record, 293);
                record[328] = 0x40;
                string extension = Path.GetExtension(documents[i]).ToUpperInvariant();
                BitConverter.GetBytes((ushort)(extension == ".PDF" ? 2 : extension == ".TIF" ? 1 : 0)).CopyTo(record, 329);
                BitConverter.GetBytes((uint)(i + 1)).CopyTo(record, 331);
                records.AddRange(record);
            }
            string count = documents.Length + "/" + documents.Length;
            int rest = records.Count;
            for (int i = 0; i < 3; i++)
            {
                rest = Math.Max(0, records.Count - (50 - Reply("256", rest + ":" + count).Length));
            }
            return Reply("256", (documents.Length == 0 ? 0 : rest) + ":" + count, records.ToArray());
        }
    }
}
