/*
 * Talks to one FTP server through FtpWebRequest, and each call builds a fresh request with the
 * stored credentials and connection settings. The CurrentDirectory setter normalises any path to
 * start and end with "/", and Upload and FtpFileExists work inside that folder. Listings go
 * through Read, which returns the non-blank reply lines decoded with Encoding. CheckFtpConnection
 * uses such a listing as its test, and ListDirectories parses the detailed listing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// A client of one FTP (or explicit FTPS) server, working in CurrentDirectory. Paths are kept
    /// with "/" and a trailing "/", so a name can be appended to them.
    /// </summary>
    public class FTPclient
    {
        private readonly string _user;
        private readonly string _password;
        private readonly bool _enableSsl;
        private string _currentDirectory = "/";

        public FTPclient(string server, string user, string password, bool enableSsl, string port, Encoding encoding, string path)
        {
            Server = server;
            _user = user;
            _password = password;
            _enableSsl = enableSsl;
            Port = string.IsNullOrEmpty(port) ? OBSConst.DEFAULT_FTP_PORT : port;
            Encoding = encoding;
            CurrentDirectory = path;
        }

        public string Server { get; private set; }
        public string Port { get; private set; }
        public Encoding Encoding { get; private set; }

        public string CurrentDirectory
        {
            get { return _currentDirectory; }
            set
            {
                // Null becomes empty, backslashes become slashes, and a leading and a trailing
                // slash are added, so "in\scans" becomes "/in/scans/" and null becomes "/".
                var path = (value ?? string.Empty).Replace('\\', '/').Trim();
                if (!path.StartsWith("/"))
                {
                    path = "/" + path;
                }
                if (!path.EndsWith("/"))
                {
                    path += "/";
                }
                _currentDirectory = path;
            }
        }

        /// <summary>
        /// True when the server takes the login and lists the current directory.
        /// </summary>
        public bool CheckFtpConnection()
        {
            try
            {
                // Any failure, whether login, a missing folder or a timeout, is logged and
                // returned as false instead of thrown.
                ListDirectory(CurrentDirectory);
                return true;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("FTP connection to " + Server + ":" + Port + " failed", GetType(), ex);
                return false;
            }
        }

        public bool FtpFileExists(string fileName)
        {
            // Only the last "/"-separated segment of each listed name is compared, exactly and
            // case-sensitively; listing errors are not caught here.
            return ListDirectory(CurrentDirectory).Any(n => n.Split('/').Last() == fileName);
        }

        /// <summary>
        /// False when the folder could not be made, as when it is already there.
        /// </summary>
        public bool FtpCreateDirectory(string path)
        {
            try
            {
                // The path is used as given, not joined to CurrentDirectory.
                using (Request(path, WebRequestMethods.Ftp.MakeDirectory).GetResponse())
                {
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the local file as fileName into the current directory.
        /// </summary>
        public bool Upload(string localFile, string fileName)
        {
            try
            {
                // The content goes into the request stream first, and only the later GetResponse
                // confirms the upload.
                var request = Request(CurrentDirectory + fileName, WebRequestMethods.Ftp.UploadFile);
                using (var source = File.OpenRead(localFile))
                using (var target = request.GetRequestStream())
                {
                    source.CopyTo(target);
                }
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Upload of " + localFile + " to " + CurrentDirectory + fileName + " failed", GetType(), ex);
                return false;
            }
        }

        /// <summary>
        /// The names of the sub-folders of the folder.
        /// </summary>
        public List<string> ListDirectories(string path)
        {
            var folders = new List<string>();
            foreach (var line in Read(path, WebRequestMethods.Ftp.ListDirectoryDetails))
            {
                // At most nine fields keep a name with spaces whole: "drwxr-xr-x 2 u g 4096 Jan 1
                // 10:00 My Docs" gives "My Docs" as fields[8]. Lines in other listing formats are
                // skipped.
                var fields = line.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 9 && line.StartsWith("d") && fields[8] != "." && fields[8] != "..")
                {
                    folders.Add(fields[8]);
                }
            }
            return folders;
        }

        private List<string> ListDirectory(string path)
        {
            return Read(path, WebRequestMethods.Ftp.ListDirectory);
        }

        private List<string> Read(string path, string method)
        {
            var lines = new List<string>();
            using (var response = Request(path, method).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding ?? Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim() != string.Empty)
                    {
                        lines.Add(line);
                    }
                }
            }
            return lines;
        }

        private FtpWebRequest Request(string path, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + Server + ":" + Port + "/" + path.TrimStart('/')));
            request.Method = method;
            request.Credentials = new NetworkCredential(_user, _password);
            request.EnableSsl = _enableSsl;
            // With no keep-alive, each request uses its own connection, and the timeout is in
            // milliseconds.
            request.UsePassive = true;
            request.KeepAlive = false;
            request.Timeout = 15000;
            return request;
        }
    }
}
