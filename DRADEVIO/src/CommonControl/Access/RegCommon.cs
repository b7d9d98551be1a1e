using System;
using System.Globalization;
using System.Net;
using Microsoft.Win32;

namespace DRADEVIO.CommonControl.Access
{
    /// <summary>
    /// Settings shared by the services and the settings program, kept under
    /// HKEY_LOCAL_MACHINE\SOFTWARE\DRADEVIO\SortExpert. The FTP service's values sit in the FTP
    /// subkey, where the settings program also reads RootFolder directly.
    /// </summary>
    public class RegCommon
    {
        /// <summary>
        /// The service whose start error is recorded. FTP and FTPType name the same slot: the
        /// panel service writes it as FTP, the settings program reads it as FTPType.
        /// </summary>
        public enum EnumServiceType
        {
            SortMainServiceType = 0,
            PanelServiceType = 1,
            FTPType = 2,
            FTP = FTPType,
            BOXType = 3
        }

        private const string m_conBaseKey = @"SOFTWARE\DRADEVIO\SortExpert";
        private const string m_conFTP = @"\FTP";
        private const string m_conBox = @"\Box";
        private const string m_conLogManager = @"\LogManager";
        private const string m_conServiceError = @"\ServiceError\";

        #region FTP service
        public int GetPortNo() { return Convert.ToInt32(Read(m_conFTP, "PortNo", 21)); }
        public void SetPortNo(string portNo) { Write(m_conFTP, "PortNo", int.Parse(portNo)); }
        public string GetRootFolder() { return (string)Read(m_conFTP, "RootFolder", ""); }
        public void SetRootFolder(string rootFolder) { Write(m_conFTP, "RootFolder", rootFolder); }
        public string GetUserName() { return (string)Read(m_conFTP, "UserName", ""); }
        public void SetUserName(string userName) { Write(m_conFTP, "UserName", userName); }
        public string GetPassword() { return (string)Read(m_conFTP, "Password", ""); }
        public void SetPassword(string password) { Write(m_conFTP, "Password", password); }
        public bool GetAnonymous() { return Convert.ToInt32(Read(m_conFTP, "Anonymous", 0)) != 0; }
        public void SetAnonymous(bool anonymous) { Write(m_conFTP, "Anonymous", anonymous ? 1 : 0); }
        public bool IsProxy() { return Convert.ToInt32(Read(m_conFTP, "Proxy", 0)) != 0; }
        public void SetProxy(bool proxy) { Write(m_conFTP, "Proxy", proxy ? 1 : 0); }
        public bool GetPassive() { return Convert.ToInt32(Read(m_conFTP, "Passive", 0)) != 0; }
        public bool IsPasv() { return GetPassive(); }
        public void SetPassive(bool passive) { Write(m_conFTP, "Passive", passive ? 1 : 0); }
        /// <summary>Which FTP logs are written; the FTP service's LogOutput reads the number.</summary>
        public int GetLogOutPut() { return Convert.ToInt32(Read(m_conFTP, "LogOutPut", 0)); }
        public int GetLogSaveDays() { return Convert.ToInt32(Read(m_conFTP, "LogSaveDays", 7)); }

        /// <summary>
        /// Address the FTP service listens on and hands to the MFP; 127.0.0.1 is the default,
        /// which the panel service replaces by the address found listening on the port.
        /// Null when the stored text is no IP address.
        /// </summary>
        public IPAddress GetIPAddress()
        {
            IPAddress address;
            return IPAddress.TryParse((string)Read(m_conFTP, "IPAddress", "127.0.0.1"), out address) ? address : null;
        }

        /// <summary>
        /// True when the text is four decimal numbers 0-255 joined by dots; it is then rewritten
        /// in its plain form (e.g. "192.168.001.010" gives "192.168.1.10").
        /// </summary>
        public bool CheckIPAddress(ref string ipAddress)
        {
            string[] parts = (ipAddress ?? "").Split('.');
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                if (parts.Length != 4 || !byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return false;
                }
            }
            ipAddress = new IPAddress(bytes).ToString();
            return true;
        }
        #endregion

        #region Box service and log manager
        public string GetTempFileRootPath() { return (string)Read(m_conBox, "TempFileRootPath", ""); }
        public void SetTempFileRootPath(string path) { Write(m_conBox, "TempFileRootPath", path); }
        public bool GetIsMfpFileDelete() { return Convert.ToInt32(Read(m_conBox, "IsMfpFileDelete", 0)) != 0; }
        public void SetIsMfpFileDelete(bool isDelete) { Write(m_conBox, "IsMfpFileDelete", isDelete ? 1 : 0); }
        public int GetFTPPort() { return Convert.ToInt32(Read(m_conBox, "FTPPort", 21)); }
        public void SetFTPPort(int port) { Write(m_conBox, "FTPPort", port); }
        /// <summary>Unset, the device's ports that SD_TCP names (DEV_NONSSL_PORT, DEV_SSL_PORT).</summary>
        public int GetTCPPort() { return Convert.ToInt32(Read(m_conBox, "TCPPort", 59158)); }
        public void SetTCPPort(int port) { Write(m_conBox, "TCPPort", port); }
        public int GetSSLPort() { return Convert.ToInt32(Read(m_conBox, "SSLPort", 59159)); }
        public void SetSSLPort(int port) { Write(m_conBox, "SSLPort", port); }
        /// <summary>TCP port of the log manager's remoting server.</summary>
        public int GetLogManagerPort() { return Convert.ToInt32(Read(m_conLogManager, "Port", 8090)); }
        #endregion

        #region Service errors
        /// <summary>
        /// Reads the error a service recorded at start. False when none was recorded.
        /// </summary>
        public bool GetErrorInfo(EnumServiceType type, out int errorCode, out string errorMessage)
        {
            object code = Read(m_conServiceError + (int)type, "ErrorCode", null);
            errorCode = code == null ? 0 : Convert.ToInt32(code);
            errorMessage = (string)Read(m_conServiceError + (int)type, "ErrorMessage", "");
            return code != null;
        }

        /// <summary>
        /// Records a service's start error; code 0 with an empty message clears it.
        /// </summary>
        public void SetErrorInfo(EnumServiceType type, int errorCode, string errorMessage)
        {
            Write(m_conServiceError + (int)type, "ErrorCode", errorCode);
            Write(m_conServiceError + (int)type, "ErrorMessage", errorMessage);
        }
        #endregion

        /// <summary>
        /// Reads one value under any root; null when the key or the value is missing.
        /// </summary>
        public object GetRegistryData(RegistryKey root, string subKey, string valueName)
        {
            using (RegistryKey key = root.OpenSubKey(subKey, false))
            {
                return key == null ? null : key.GetValue(valueName);
            }
        }

        private object Read(string subKey, string valueName, object defaultValue)
        {
            return GetRegistryData(Registry.LocalMachine, m_conBaseKey + subKey, valueName) ?? defaultValue;
        }

        private static void Write(string subKey, string valueName, object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(m_conBaseKey + subKey))
            {
                key.SetValue(valueName, value);
            }
        }
    }
}
