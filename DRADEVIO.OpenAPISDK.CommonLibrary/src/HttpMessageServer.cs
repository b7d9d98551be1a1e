/*
 * Carries the SDK's messages over HTTP in both directions. For receiving, a static table holds one
 * HttpMessageServer per port. Register creates the server on first use and adds a handler under
 * "path|device address", and Unregister stops the server and closes its connections once its last
 * handler is gone. Each accepted connection gets its own background thread. That thread reads
 * requests through HttpMessage, picks the sender's handler or else the ANY_DEVICE one, and writes
 * the reply. For sending, HttpMessageClient posts with HttpWebRequest and turns web failures into
 * SDKLibraryCommunicationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.CommonLibrary
{
    /// <summary>Answers one message: its XML and the sender's address in, the reply's XML (or null for a report) out.</summary>
    public delegate string MessageHandler(string xml, string remoteAddress);

    /// <summary>
    /// The SDK's receive server: HTTP/1.1 with keep-alive on one port, TLS when the setting asks for it.
    /// A message is POSTed as XML to its function version's path (FunctionVersion.Path); the handler
    /// registered for that path answers it (a GET, such as the device description's, has an empty body). Several function versions share one port.
    /// </summary>
    public class HttpMessageServer
    {
        /// <summary>
        /// Register and Unregister hold this table's lock for the whole step, so a server is
        /// created, found or retired under it.
        /// </summary>
        private static readonly Dictionary<int, HttpMessageServer> s_Servers = new Dictionary<int, HttpMessageServer>();

        /// <summary>
        /// The key is the path, a bar and a device address, matching FunctionVersion.Path and the
        /// sender's address.
        /// </summary>
        private readonly Dictionary<string, MessageHandler> m_Handlers = new Dictionary<string, MessageHandler>();
        private readonly ReceiveSetting m_Setting;
        /// <summary>
        /// Loaded once from the file when the server is built; null means plain HTTP.
        /// </summary>
        private readonly X509Certificate2 m_Certificate;
        private readonly TcpListener m_Listener;
        /// <summary>
        /// Open connections are kept here so Unregister can close them; each Serve thread removes
        /// its own connection when it ends.
        /// </summary>
        private readonly List<TcpClient> m_Clients = new List<TcpClient>();

        /// <summary>
        /// The first registration on a port decides TLS, certificate and timeouts for every later
        /// registration that shares that port.
        /// </summary>
        private HttpMessageServer(ReceiveSetting setting)
        {
            m_Setting = setting;
            if (setting.Ssl)
            {
                m_Certificate = new X509Certificate2(setting.CertificateFilePath);
            }
            m_Listener = new TcpListener(IPAddress.Any, setting.Port);
            // Listens on all local addresses; if the port is taken, Start throws and Register adds
            // nothing to the table.
            m_Listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "HttpMessageServer:" + setting.Port }.Start();
        }

        /// <summary>
        /// Used in place of a device address, its handler answers senders that have no handler of
        /// their own.
        /// </summary>
        public const string ANY_DEVICE = "_@_ANY_DEVICE_@_";

        public static void Register(ReceiveSetting setting, string path, string deviceAddress, MessageHandler handler)
        {
            lock (s_Servers)
            {
                HttpMessageServer server;
                if (!s_Servers.TryGetValue(setting.Port, out server))
                {
                    server = new HttpMessageServer(setting);
                    s_Servers.Add(setting.Port, server);
                }
                lock (server.m_Handlers)
                {
                    // Assignment by indexer, so registering the same path and address again
                    // replaces the handler instead of throwing.
                    server.m_Handlers[path + "|" + deviceAddress] = handler;
                }
            }
        }

        public static void Unregister(int port, string path, string deviceAddress)
        {
            lock (s_Servers)
            {
                HttpMessageServer server;
                if (!s_Servers.TryGetValue(port, out server))
                {
                    return;
                }
                lock (server.m_Handlers)
                {
                    // Removing an absent key does nothing, and the server still stops if no
                    // handlers remain.
                    server.m_Handlers.Remove(path + "|" + deviceAddress);
                    if (server.m_Handlers.Count > 0)
                    {
                        return;
                    }
                }
                s_Servers.Remove(port);
                // Stopping the listener makes the blocked AcceptTcpClient throw, which ends the
                // accept thread.
                server.m_Listener.Stop();
                // A stopped server's kept-alive connections end with it; a later server on the port answers anew.
                lock (server.m_Clients)
                {
                    server.m_Clients.ForEach(c => c.Close());
                }
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (m_Clients)
                {
                    m_Clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    // The address is taken without the port, so it matches the device-address part
                    // of the handler keys.
                    string remote = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                    Stream stream = client.GetStream();
                    if (m_Certificate != null)
                    {
                        SslStream ssl = new SslStream(stream, false);
                        // The server presents its certificate only and asks the client for none.
                        ssl.AuthenticateAsServer(m_Certificate);
                        stream = ssl;
                    }
                    // The receive timeout is how long an idle kept-alive connection waits for its
                    // next request, and zero or less means 60 seconds. When it runs out, the read
                    // throws an IOException and the connection closes.
                    client.ReceiveTimeout = m_Setting.KeepAliveTimeout > 0 ? m_Setting.KeepAliveTimeout : 60000;
                    client.SendTimeout = m_Setting.Timeout;
                    string method, path, body;
                    bool keepAlive;
                    // The loop ends when the peer closes the connection before sending a new
                    // request line.
                    while (HttpMessage.ReadRequest(stream, out method, out path, out body, out keepAlive))
                    {
                        MessageHandler handler;
                        lock (m_Handlers)
                        {
                            // The sender's own handler wins over the ANY_DEVICE one.
                            if (!m_Handlers.TryGetValue(path + "|" + remote, out handler))
                            {
                                m_Handlers.TryGetValue(path + "|" + ANY_DEVICE, out handler);
                            }
                        }
                        if (handler == null)
                        {
                            HttpMessage.WriteResponse(stream, 404, "Not Found", null, keepAlive);
                        }
                        else
                        {
                            string reply;
                            try
                            {
                                reply = handler(body, remote);
                            }
                            catch (Exception ex)
                            {
                                // A handler's exception becomes a 500 reply whose body is the
                                // exception's type name and message, and the connection is kept
                                // for the next request.
                                HttpMessage.WriteResponse(stream, 500, "Internal Server Error", ex.GetType().Name + ": " + ex.Message, keepAlive);
                                continue;
                            }
                            // A null reply is written as an empty body.
                            HttpMessage.WriteResponse(stream, 200, "OK", reply, keepAlive);
                        }
                        if (!keepAlive)
                        {
                            return;
                        }
                    }
                }
                catch (IOException)
                {
                    // The peer closed the connection or the keep-alive time ran out.
                }
                catch (Exception)
                {
                    // A broken connection ends only itself.
                }
                finally
                {
                    // Runs on every exit, so Unregister never closes a connection that has already
                    // ended.
                    lock (m_Clients)
                    {
                        m_Clients.Remove(client);
                    }
                }
            }
        }
    }

    /// <summary>The plain HTTP/1.1 framing of one message: Content-Length bodies of XML in UTF-8.</summary>
    public static class HttpMessage
    {
        /// <summary>
        /// Reads the request line and headers byte by byte, then exactly Content-Length body bytes.
        /// keepAlive stays true unless the request sends "Connection: close". For example, "POST
        /// /1/3.0 HTTP/1.1" gives method POST and path /1/3.0.
        /// </summary>
        public static bool ReadRequest(Stream stream, out string method, out string path, out string body, out bool keepAlive)
        {
            method = path = body = null;
            keepAlive = true;
            string line = ReadLine(stream);
            if (string.IsNullOrEmpty(line))
            {
                return false;
            }
            string[] parts = line.Split(' ');
            method = parts[0];
            // A request line with no second part gets the path "/".
            path = parts.Length > 1 ? parts[1] : "/";
            int length = 0;
            // An empty line ends the headers.
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int colon = line.IndexOf(':');
                // Header names are lowercased before comparing, since HTTP header names are
                // case-insensitive.
                string name = line.Substring(0, colon).Trim().ToLowerInvariant();
                string value = line.Substring(colon + 1).Trim();
                if (name == "content-length")
                {
                    length = int.Parse(value);
                }
                else if (name == "connection" && value.Equals("close", StringComparison.OrdinalIgnoreCase))
                {
                    keepAlive = false;
                }
            }
            // Without a Content-Length header, length stays 0 and the body is an empty string.
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(buffer, read, length - read);
                if (n <= 0)
                {
                    throw new IOException("Connection closed in a message body.");
                }
                read += n;
            }
            body = Encoding.UTF8.GetString(buffer);
            return true;
        }

        public static void WriteResponse(Stream stream, int status, string reason, string body, bool keepAlive)
        {
            // Content-Length counts UTF-8 bytes, not characters; "ä", for example, counts as 2.
            byte[] content = Encoding.UTF8.GetBytes(body ?? "");
            string head = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + content.Length
                + "\r\nConnection: " + (keepAlive ? "keep-alive" : "close") + "\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads bytes up to \n and drops a trailing \r, turning each byte into one char. Returns
        /// null only at end of stream with nothing read, so an empty line and a closed connection
        /// can be told apart.
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    return sb.ToString().TrimEnd('\r');
                }
                sb.Append((char)b);
            }
            return sb.Length > 0 ? sb.ToString() : null;
        }
    }

    /// <summary>The SDK's client side: POSTs a message to the device and returns the reply's XML.</summary>
    public static class HttpMessageClient
    {
        public static string Send(string ipAddress, SendSetting setting, string path, string xml)
        {
            string url = (setting.Ssl ? "https://" : "http://") + ipAddress + ":" + setting.Port + path;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // A timeout of zero or less means 5 seconds.
            request.Timeout = setting.Timeout > 0 ? setting.Timeout : 5000;
            if (setting.OpenAPIAuthentication != null && !string.IsNullOrEmpty(setting.OpenAPIAuthentication.UserName))
            {
                // Basic authentication joins user name and password with a colon, encodes them as
                // UTF-8 and then Base64. It is skipped when there is no user name.
                string token = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(setting.OpenAPIAuthentication.UserName + ":" + setting.OpenAPIAuthentication.Password));
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + token;
            }
            if (setting.ProxySetting != null && setting.ProxySetting.Enable)
            {
                WebProxy proxy = new WebProxy(setting.ProxySetting.ProxyAddress);
                if (setting.ProxySetting.Credentials != null)
                {
                    proxy.Credentials = new NetworkCredential(setting.ProxySetting.Credentials.UserName, setting.ProxySetting.Credentials.Password);
                }
                request.Proxy = proxy;
            }
            else
            {
                // Unless the setting enables a proxy, none is used, not even the system default.
                request.Proxy = null;
            }
            byte[] content = Encoding.UTF8.GetBytes(xml);
            request.ContentLength = content.Length;
            try
            {
                using (Stream rs = request.GetRequestStream())
                {
                    rs.Write(content, 0, content.Length);
                }
                // A status that is not a success makes GetResponse throw a WebException.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                string detail = "";
                // For an HTTP error, the device's answer body is added to the message; for a
                // timeout or refused connection, Response is null and only the error text is used.
                if (ex.Response != null)
                {
                    using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        detail = " " + sr.ReadToEnd();
                    }
                }
                throw new SDKLibraryCommunicationException("No answer from " + url + ": " + ex.Message + detail, ex);
            }
        }
    }
}
