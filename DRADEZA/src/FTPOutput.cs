/*
 * Holds the settings of an output that sends documents to an FTP server, adding server,
 * credentials, port, SSL and encoding flags to the inherited WindowsOutput settings. Flag-like
 * settings are strings such as "false" rather than booleans. The port, encoding and XML getters
 * fall back to defaults when their stored value is empty, so XML serialization, which reads
 * through the getters, writes those defaults. A copy constructor duplicates another instance with
 * its own Naming objects and index list, and IsConfiguredModel combines the base check with a
 * check that a server or user is set.
 */
using System.Collections.Generic;
using System.Linq;
using OPI;
using OpenBeeApi;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DRADEZA
{
    public class FTPOutput : WindowsOutput
    {
        public string FtpServer { get; set; }
        public string FtpUser { get; set; }
        public string FtpUserPwd { get; set; }
        
        [XmlIgnore]
        private string _ftpPort;
        /// <summary>
        /// Returns OBSConst.DEFAULT_FTP_PORT when no port is stored; the constructor stores an
        /// empty string, so a new instance reports the default port.
        /// </summary>
        public string FtpPort {
            get {
                if (string.IsNullOrEmpty(_ftpPort))
                {
                    return OBSConst.DEFAULT_FTP_PORT;
                }
                else
                {
                    return _ftpPort;
                }
            }
            set {
                _ftpPort = value;
            }
        }
        public string EnableSSl { get; set; }
        [XmlIgnore]
        private string _ftpEncoding;
        /// <summary>
        /// Null or empty reads as the string "false", so the empty value set by the constructor
        /// reports "false".
        /// </summary>
        public string FtpEncoding
        {
            get
            {
                if (string.IsNullOrEmpty(_ftpEncoding))
                {
                    return "false";
                }
                return _ftpEncoding;
            }
            set
            {
                _ftpEncoding = value;
            }
        }
        [XmlIgnore]
        private string _xMLFtp;
        /// <summary>
        /// Same fallback as FtpEncoding: an unset or empty value reads as "false".
        /// </summary>
        public string XMLFtp {
            get
            {
                if (string.IsNullOrEmpty(_xMLFtp))
                {
                    return "false";
                }
                else {
                    return _xMLFtp;
                }
                
            }
            set {
                _xMLFtp = value;
            }
        }
        /// <summary>
        /// Sets the FTP and inherited settings to empty strings, empty Naming objects, an empty
        /// index list and "false" flags, so none of them starts null.
        /// </summary>
        public FTPOutput()
            : base()
        {
            this.RootFolder = string.Empty;
            this.FtpServer = string.Empty;
            this.FtpUser = string.Empty;
            this.FtpUserPwd = string.Empty;
            this.FolderNaming = new Naming(string.Empty, string.Empty, string.Empty);
            this.DocumentNaming = new Naming(string.Empty, string.Empty, string.Empty);
            this.FtpEncoding = string.Empty;
            this.XMLFtp = "false";
            this.DocQuality = string.Empty;
            this.DocFormat = string.Empty;
            this.DocType = string.Empty;
            this.AddIndexesToKeywords = "false";
            this.SelectedIndexes = new List<string>();
            this.EnableSSl = "false";
            // Left empty on purpose so the getter supplies the default port.
            this.FtpPort = string.Empty;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FTPOutput"/> with values coming from another FTP Output Model. 
        /// </summary>
        /// <param name="FTPOutput">The FTP Output to clone.</param>
        public FTPOutput(FTPOutput FTPOutput) {
            this.FtpServer = FTPOutput.FtpServer;
            this.FtpUser = FTPOutput.FtpUser;
            this.FtpUserPwd = FTPOutput.FtpUserPwd;
            this.RootFolder = FTPOutput.RootFolder;
            // Naming objects and the index list are copied into new instances, so editing them on
            // the copy leaves the source unchanged.
            this.FolderNaming = new Naming(FTPOutput.FolderNaming);
            this.DocumentNaming = new Naming(FTPOutput.DocumentNaming);
            this.XMLFtp = FTPOutput.XMLFtp;
            this.FtpEncoding = FTPOutput.FtpEncoding;
            this.DocQuality = FTPOutput.DocQuality;
            this.DocFormat = FTPOutput.DocFormat;
            this.DocType = FTPOutput.DocType;
            this.AddIndexesToKeywords = FTPOutput.AddIndexesToKeywords;
            this.SelectedIndexes = new List<string>(FTPOutput.SelectedIndexes);
            this.EnableSSl = FTPOutput.EnableSSl;
            // Reading through the getter means an empty port in the source is stored in the copy
            // as the explicit default port.
            this.FtpPort = FTPOutput.FtpPort;

        }
        [XmlIgnore]
        private bool _isConfiguredModel;
        [XmlIgnore]
        public bool IsConfiguredModel {
            get
            {
                // True when the base settings count as configured and server or user is filled, or
                // when the flag was set directly; base configured with only FtpUser set gives
                // true, while base configured with both empty gives false unless the flag was set.
                return (base.IsConfiguredModel && !EmptyConfigFTP()) || _isConfiguredModel;
            }
            set {
                _isConfiguredModel = value;
            }
        }
        /// <summary>
        /// Empty only when both server and user are null or empty; either one alone makes the
        /// configuration non-empty.
        /// </summary>
        private bool EmptyConfigFTP() {
            return (string.IsNullOrEmpty(FtpServer) && string.IsNullOrEmpty(FtpUser));
        }
    }
}
