using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace DRADEVIO.CommonControl.Access
{
    /// <summary>
    /// FTP client of the sort destinations, in passive or active mode. Every path is an
    /// ftp://host[:port]/path URI, or host[:port]/path (as the panel service names a folder), and
    /// may carry the '\' that Path.Combine inserts.
    /// </summary>
    public class FTPClient
    {
        /// <summary>
        /// What GetList returns.
        /// </summary>
        public enum EnumGetListType
        {
            /// <summary>The listing lines as the server sends them.</summary>
            Detail,
            /// <summary>The names of the sub folders only.</summary>
            Directory,
            DIR = Directory,
            DIRECTORYONLY = Directory,
            /// <summary>The names of all entries.</summary>
            FileListName
        }

        /// <summary>
        /// A folder line of a Unix listing (eight fields before the name) or of a DOS listing.
        /// </summary>
        private static readonly Regex m_DirectoryLine = new Regex(@"^d\S*\s+(?:\S+\s+){7}(.+)$|<DIR>\s+(.+)$");

        private NetworkCredential m_Credential;
        private bool m_IsPassive;

        /// <summary>
        /// Anonymous login.
        /// </summary>
        public FTPClient(bool isPassive)
        {
            m_IsPassive = isPassive;
        }

        public FTPClient(string userName, string password, bool isPassive)
        {
            m_Credential = new NetworkCredential(userName, password);
            m_IsPassive = isPassive;
        }

        /// <summary>
        /// Turns '\' into '/' and mends the "ftp:/" that Path.GetDirectoryName leaves of "ftp://".
        /// </summary>
        public static string ReplaceUri(string uri)
        {
            uri = uri.Replace('\\', '/');
            if (uri.StartsWith("ftp:/", StringComparison.OrdinalIgnoreCase) && !uri.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
            {
                uri = uri.Insert(5, "/");
            }
            return uri;
        }

        public void CreateDir(string uri)
        {
            Create(uri, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close();
        }

        public void DeleteFile(string uri)
        {
            Create(uri, WebRequestMethods.Ftp.DeleteFile).GetResponse().Close();
        }

        /// <summary>
        /// Sends the local file to the URI.
        /// </summary>
        public void Upload(string uri, string localPath)
        {
            FtpWebRequest request = Create(uri, WebRequestMethods.Ftp.UploadFile);
            using (FileStream file = File.OpenRead(localPath))
            using (Stream stream = request.GetRequestStream())
            {
                file.CopyTo(stream);
            }
            request.GetResponse().Close();
        }

        /// <summary>
        /// True when the folder URI holds an entry of that name.
        /// </summary>
        public bool CheckExist(string uri, string name)
        {
            return GetList(uri, EnumGetListType.FileListName).Contains(name);
        }

        public List<string> GetList(string uri, EnumGetListType type)
        {
            List<string> list = new List<string>();
            FtpWebRequest request = Create(uri, type == EnumGetListType.FileListName ? WebRequestMethods.Ftp.ListDirectory : WebRequestMethods.Ftp.ListDirectoryDetails);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (type == EnumGetListType.Detail)
                    {
                        list.Add(line);
                    }
                    else if (type == EnumGetListType.FileListName)
                    {
                        // Some servers answer with the path of each entry.
                        list.Add(line.Substring(line.LastIndexOf('/') + 1));
                    }
                    else
                    {
                        Match match = m_DirectoryLine.Match(line);
                        string name = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                        if (match.Success && name != "." && name != "..")
                        {
                            list.Add(name);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// '%' and '#' are escaped so that names such as "a#(000001).pdf" stay whole. The server is
        /// reached directly, never through an HTTP proxy set for the machine.
        /// </summary>
        private FtpWebRequest Create(string uri, string method)
        {
            uri = ReplaceUri(uri);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create((uri.Contains("://") ? "" : "ftp://") + uri.Replace("%", "%25").Replace("#", "%23"));
            request.Method = method;
            request.UsePassive = m_IsPassive;
            request.Proxy = null;
            if (m_Credential != null)
            {
                request.Credentials = m_Credential;
            }
            return request;
        }
    }
}
