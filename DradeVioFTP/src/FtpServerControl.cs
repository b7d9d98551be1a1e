/*
 * Runs one FTP control session over a TcpClient. StartProcessing reads command lines, splits each
 * into an upper-cased verb and its argument, and passes them to ProcessCommand until QUIT or the
 * end of the stream. Client paths are normalized by Resolve against the session's current folder
 * and mapped by LocalPath under the registry's root folder. STOR and LIST need a prior PASV or
 * PORT, and OpenDataConnection uses that setting up, so each transfer needs a new one. Every
 * answer goes through Reply, which writes to m_stream and logs it, so the stream must be set
 * before the first reply.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DRADEVIO.CommonControl.Access;

namespace DRADEVIO
{
    /// <summary>
    /// The FTP protocol for one client: login with the registry's user, password and anonymous
    /// settings, and the commands an uploading client uses. The client's "/" is the root folder.
    /// </summary>
    internal class FtpServerControl
    {
        /// <summary>
        /// Event log source
        /// </summary>
        private const string m_EventSource = "DradeVioFTP";

        private TcpClient m_client;
        private NetworkStream m_stream;
        private LogOutput m_logOutput;
        private RegCommon m_regAccess;
        /// <summary>
        /// The same encoding reads the commands and writes the replies and listings, so file names
        /// travel both ways in the system default encoding.
        /// </summary>
        private Encoding m_encoding = Encoding.Default;
        private string m_clientName = "";
        private string m_user;
        /// <summary>
        /// Stays false until a PASS succeeds; a new USER sets it back to false.
        /// </summary>
        private bool m_loggedIn;
        /// <summary>
        /// Always holds a value returned by Resolve, so it starts with "/" and never contains "."
        /// or "..".
        /// </summary>
        private string m_currentDir = "/";
        /// <summary>
        /// Only echoed in the TYPE reply; Store and List do not read it and copy bytes unchanged.
        /// </summary>
        private FtpType m_type = FtpType.Ascii;

        /// <summary>
        /// Passive mode: the listener the client connects to
        /// </summary>
        private TcpListener m_passiveListener;

        /// <summary>
        /// Active mode: the address the client sent by PORT
        /// </summary>
        private IPEndPoint m_activeEndPoint;

        /// <summary>
        /// Initializes a new instance of the FtpServerControl class
        /// </summary>
        public FtpServerControl(TcpClient client, LogOutput logOutput, RegCommon regObj)
        {
            m_client = client;
            m_logOutput = logOutput;
            m_regAccess = regObj;
        }

        /// <summary>
        /// Writes to the Windows event log of the service
        /// </summary>
        public static void WriteEventLog(string message, EventLogEntryType type = EventLogEntryType.Information)
        {
            try
            {
                // Any failure here, such as an unregistered source, is swallowed so that event
                // logging never ends the caller's work.
                EventLog.WriteEntry(m_EventSource, message, type);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Session thread: reads commands until QUIT or the client closes the connection
        /// </summary>
        public void StartProcessing()
        {
            try
            {
                // The remote endpoint text (address and port) prefixes every log line of this
                // session.
                m_clientName = m_client.Client.RemoteEndPoint.ToString();
                m_stream = m_client.GetStream();
                m_logOutput.WriteLogOutput(m_clientName + " connected");
                // The reader shares m_stream with Reply; ReadLine ends a line at CR, LF or CRLF.
                StreamReader reader = new StreamReader(m_stream, m_encoding);
                Reply(220, "DradeVio FTP Server ready.");
                string line;
                // ReadLine returns null once the client closes the connection, which ends the
                // session.
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    // Only the first space splits: "stor my scan.pdf" gives command "STOR" and
                    // argument "my scan.pdf", with the argument's case and inner spaces kept.
                    string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string argument = space < 0 ? "" : line.Substring(space + 1);
                    // The password is masked so it never reaches the debug log.
                    m_logOutput.WriteDebugOutput(m_clientName + " > " + (command == "PASS" ? "PASS ****" : line));
                    if (!ProcessCommand(command, argument))
                    {
                        break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                m_logOutput.WriteDebugOutput(e.ToString());
                m_logOutput.WriteErrorOutput(m_clientName + " session error: " + e.Message);
            }
            finally
            {
                // Runs however the session ends, so a pending passive listener and the client
                // socket are always released.
                ClosePassive();
                m_client.Close();
                m_logOutput.WriteLogOutput(m_clientName + " disconnected");
            }
        }

        /// <summary>
        /// Runs one command; false ends the session
        /// </summary>
        private bool ProcessCommand(string command, string argument)
        {
            // Before login only USER, PASS and QUIT are served; anything else gets 530 and the
            // session goes on.
            if (!m_loggedIn && command != "USER" && command != "PASS" && command != "QUIT")
            {
                Reply(530, "Please login with USER and PASS.");
                return true;
            }
            string path;
            switch (command)
            {
                case "USER":
                    // A new USER drops any earlier login, so a PASS must follow before other
                    // commands work again.
                    m_user = argument;
                    m_loggedIn = false;
                    Reply(331, "Password required for " + argument + ".");
                    break;
                case "PASS":
                    Login(argument);
                    break;
                case "TYPE":
                    string type = argument.ToUpperInvariant();
                    // Only the first letter counts: "A N" gives Ascii, "I" gives Image, "L 8"
                    // gives Binary.
                    if (type.StartsWith("A"))
                    {
                        m_type = FtpType.Ascii;
                    }
                    else if (type.StartsWith("I"))
                    {
                        m_type = FtpType.Image;
                    }
                    else if (type.StartsWith("L"))
                    {
                        m_type = FtpType.Binary;
                    }
                    else
                    {
                        Reply(504, "Type not implemented.");
                        break;
                    }
                    Reply(200, "Type set to " + m_type + ".");
                    break;
                case "PWD":
                    Reply(257, "\"" + m_currentDir + "\" is current directory.");
                    break;
                case "CDUP":
                case "CWD":
                    // CDUP resolves ".." from the current folder; at "/" it stays "/", so CDUP at
                    // the root succeeds.
                    path = Resolve(command == "CDUP" ? ".." : argument);
                    if (Directory.Exists(LocalPath(path)))
                    {
                        // The virtual path is kept, not the local one, so PWD never shows the root
                        // folder.
                        m_currentDir = path;
                        Reply(250, "CWD command successful.");
                    }
                    else
                    {
                        Reply(550, argument + ": No such directory.");
                    }
                    break;
                case "MKD":
                    path = Resolve(argument);
                    try
                    {
                        // CreateDirectory also makes missing parent folders and succeeds when the
                        // folder already exists.
                        Directory.CreateDirectory(LocalPath(path));
                        m_logOutput.WriteLogOutput(m_clientName + " created folder " + LocalPath(path));
                        Reply(257, "\"" + path + "\" created.");
                    }
                    catch (Exception e)
                    {
                        m_logOutput.WriteErrorOutput(m_clientName + " MKD " + path + " failed: " + e.Message);
                        Reply(550, argument + ": Cannot create the folder.");
                    }
                    break;
                case "PASV":
                    // Only one data setting is pending at a time: a new PASV drops an earlier
                    // listener and any PORT address.
                    ClosePassive();
                    m_activeEndPoint = null;
                    // The listener binds the address the client reached this server on, and port 0
                    // lets the system pick a free port.
                    IPAddress address = ((IPEndPoint)m_client.Client.LocalEndPoint).Address;
                    m_passiveListener = new TcpListener(address, 0);
                    m_passiveListener.Start();
                    int port = ((IPEndPoint)m_passiveListener.LocalEndpoint).Port;
                    // The port is sent as two bytes: 50000 gives 195,80 (195 × 256 + 80), and the
                    // address's dots become commas.
                    Reply(227, "Entering Passive Mode (" + address.ToString().Replace('.', ',') + "," + (port >> 8) + "," + (port & 255) + ").");
                    break;
                case "PORT":
                    string[] numbers = argument.Split(',');
                    int high, low;
                    IPAddress client;
                    if (numbers.Length != 6 || !IPAddress.TryParse(string.Join(".", numbers, 0, 4), out client)
                        || !int.TryParse(numbers[4], out high) || !int.TryParse(numbers[5], out low))
                    {
                        Reply(501, "Syntax error in PORT.");
                        break;
                    }
                    // A PORT cancels any passive listener, so the next transfer connects out to
                    // the client.
                    ClosePassive();
                    m_activeEndPoint = new IPEndPoint(client, high * 256 + low);
                    Reply(200, "PORT command successful.");
                    break;
                case "STOR":
                    Store(Resolve(argument));
                    break;
                case "LIST":
                    // An argument starting with "-", such as "-la", is taken as an option and the
                    // current folder is listed.
                    List(argument.StartsWith("-") ? "" : argument);
                    break;
                case "DELE":
                    path = Resolve(argument);
                    // Only files are deleted; a folder name fails File.Exists and gets 550.
                    if (File.Exists(LocalPath(path)))
                    {
                        File.Delete(LocalPath(path));
                        m_logOutput.WriteLogOutput(m_clientName + " deleted " + LocalPath(path));
                        Reply(250, "DELE command successful.");
                    }
                    else
                    {
                        Reply(550, argument + ": No such file.");
                    }
                    break;
                case "QUIT":
                    Reply(221, "Goodbye.");
                    // Returning false ends the read loop, and the finally block closes the
                    // connection.
                    return false;
                default:
                    Reply(502, command + " not implemented.");
                    break;
            }
            return true;
        }

        /// <summary>
        /// PASS: the registry's user and password, or any password for "anonymous" while the
        /// anonymous setting is on
        /// </summary>
        private void Login(string password)
        {
            // A PASS before any USER gets 503 and leaves the login state unchanged.
            if (m_user == null)
            {
                Reply(503, "Login with USER first.");
                return;
            }
            // "anonymous" is matched case-insensitively and its password is ignored; any other
            // user must match the registry's name and password exactly, read again on each PASS.
            bool anonymous = m_regAccess.GetAnonymous() && string.Equals(m_user, "anonymous", StringComparison.OrdinalIgnoreCase);
            if (anonymous || (m_user == m_regAccess.GetUserName() && password == m_regAccess.GetPassword()))
            {
                m_loggedIn = true;
                m_logOutput.WriteLogOutput(m_clientName + " user " + m_user + " logged in");
                Reply(230, "User " + m_user + " logged in.");
            }
            else
            {
                m_logOutput.WriteErrorOutput(m_clientName + " login failed for user " + m_user);
                Reply(530, "Login incorrect.");
            }
        }

        /// <summary>
        /// STOR: writes the data connection's bytes to the file
        /// </summary>
        private void Store(string path)
        {
            // Checked before the 150 reply, so a client without PASV or PORT gets no preliminary
            // reply.
            if (m_passiveListener == null && m_activeEndPoint == null)
            {
                Reply(425, "Use PORT or PASV first.");
                return;
            }
            string localPath = LocalPath(path);
            // The 150 goes out before the data connection is opened, because a passive client
            // connects only after this reply.
            Reply(150, "Opening data connection for " + path + ".");
            try
            {
                long size;
                // FileMode.Create replaces a file that already has this name.
                using (TcpClient data = OpenDataConnection())
                using (FileStream file = new FileStream(localPath, FileMode.Create, FileAccess.Write))
                {
                    // The copy runs until the client closes the data connection, which marks the
                    // end of the file.
                    data.GetStream().CopyTo(file);
                    // The size is read while the file is still open, before the using block
                    // disposes it.
                    size = file.Length;
                }
                m_logOutput.WriteLogOutput(m_clientName + " stored " + localPath + " (" + size + " bytes)");
                Reply(226, "Transfer complete.");
            }
            catch (Exception e)
            {
                m_logOutput.WriteDebugOutput(e.ToString());
                m_logOutput.WriteErrorOutput(m_clientName + " STOR " + localPath + " failed: " + e.Message);
                Reply(550, path + ": Transfer failed.");
            }
        }

        /// <summary>
        /// LIST: the folder in the form of "ls -l"
        /// </summary>
        private void List(string argument)
        {
            // The folder is checked first, so a missing folder gets 550 and the pending PASV or
            // PORT stays for the next command.
            DirectoryInfo folder = new DirectoryInfo(LocalPath(Resolve(argument)));
            if (!folder.Exists)
            {
                Reply(550, argument + ": No such directory.");
                return;
            }
            if (m_passiveListener == null && m_activeEndPoint == null)
            {
                Reply(425, "Use PORT or PASV first.");
                return;
            }
            StringBuilder listing = new StringBuilder();
            foreach (FileSystemInfo entry in folder.GetFileSystemInfos())
            {
                bool isFolder = entry is DirectoryInfo;
                // Each entry is one "ls -l" style line: permissions, link count, owner and group,
                // size padded to 12 (0 for folders), month, day and time, and the name.
                listing.AppendFormat(CultureInfo.InvariantCulture, "{0} 1 owner group {1,12} {2:MMM dd HH:mm} {3}\r\n",
                    isFolder ? "drwxr-xr-x" : "-rw-r--r--", isFolder ? 0 : ((FileInfo)entry).Length, entry.LastWriteTime, entry.Name);
            }
            Reply(150, "Opening data connection for file list.");
            using (TcpClient data = OpenDataConnection())
            {
                // The listing uses the control connection's encoding so names read the same as in
                // the commands.
                byte[] bytes = m_encoding.GetBytes(listing.ToString());
                data.GetStream().Write(bytes, 0, bytes.Length);
            }
            Reply(226, "Transfer complete.");
        }

        /// <summary>
        /// The data connection: accepted in passive mode, connected to the client in active mode
        /// </summary>
        private TcpClient OpenDataConnection()
        {
            if (m_passiveListener != null)
            {
                // Blocks until the client connects; the listener is then closed, so each transfer
                // needs a new PASV.
                TcpClient data = m_passiveListener.AcceptTcpClient();
                ClosePassive();
                return data;
            }
            TcpClient active = new TcpClient();
            IPEndPoint endPoint = m_activeEndPoint;
            // The endpoint is cleared before connecting, so a failed connect also needs a new
            // PORT.
            m_activeEndPoint = null;
            active.Connect(endPoint);
            return active;
        }

        private void ClosePassive()
        {
            if (m_passiveListener != null)
            {
                m_passiveListener.Stop();
                m_passiveListener = null;
            }
        }

        /// <summary>
        /// The client's path made absolute; ".." stops at "/"
        /// </summary>
        private string Resolve(string argument)
        {
            List<string> parts = new List<string>();
            // With current folder "/scans", "../in/./a.pdf" becomes "/scans/../in/./a.pdf", whose
            // parts give "/in/a.pdf"; backslashes count as separators.
            string path = argument.StartsWith("/") ? argument : m_currentDir + "/" + argument;
            foreach (string part in path.Replace('\\', '/').Split('/'))
            {
                // A ".." at the top has nothing to remove and is dropped, so "/../x" resolves to
                // "/x".
                if (part == ".." && parts.Count > 0)
                {
                    parts.RemoveAt(parts.Count - 1);
                }
                else if (part != "" && part != "." && part != "..")
                {
                    parts.Add(part);
                }
            }
            // No parts left gives "/", the root.
            return "/" + string.Join("/", parts);
        }

        /// <summary>
        /// The file or folder under the root folder
        /// </summary>
        private string LocalPath(string path)
        {
            // The leading "/" is trimmed so Path.Combine appends the path to the root: "/in/a.pdf"
            // becomes the root folder's in\a.pdf.
            return Path.Combine(m_regAccess.GetRootFolder(), path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        private void Reply(int code, string text)
        {
            // Each reply is one line, the code, a space and the text, ended by CRLF.
            byte[] bytes = m_encoding.GetBytes(code + " " + text + "\r\n");
            m_stream.Write(bytes, 0, bytes.Length);
            m_logOutput.WriteDebugOutput(m_clientName + " < " + code + " " + text);
        }
    }
}
