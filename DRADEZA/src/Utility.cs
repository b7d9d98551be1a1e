using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using OPI;

namespace DRADEZA
{
    public static partial class Utility
    {
        #region Log

        /// <summary>
        /// Sends the log lines to the log file of the day, OBSConst.LogFile.
        /// </summary>
        public static void InitLog()
        {
            var layout = new PatternLayout("%date %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();
            // The programs of the product (the service, the workflow host) share the log of the day.
            var appender = new FileAppender { File = OBSConst.LogFile, AppendToFile = true, Layout = layout, LockingModel = new FileAppender.MinimalLock() };
            appender.ActivateOptions();
            log4net.LogManager.GetRepository(typeof(Utility).Assembly).ResetConfiguration();
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Utility).Assembly), appender);
        }

        #endregion Log

        #region Password

        /// <summary>
        /// Stored passwords: AES, the IV first, in Base64.
        /// </summary>
        private static readonly byte[] PasswordKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DRADEZA.Utility.Password"));

        public static string EncryptString(string text)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = PasswordKey;
                // One text always gives one cipher: the settings screens compare a stored password
                // with the encrypted form value.
                aes.IV = PasswordKey.Take(16).ToArray();
                var plain = Encoding.UTF8.GetBytes(text);
                var cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string DecryptString(string text)
        {
            var data = Convert.FromBase64String(text);
            using (var aes = Aes.Create())
            {
                aes.Key = PasswordKey;
                aes.IV = data.Take(16).ToArray();
                var plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                return Encoding.UTF8.GetString(plain);
            }
        }

        /// <summary>
        /// True when the text reads back through DecryptString.
        /// </summary>
        public static bool IsPwdCrypted(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text) || text.Length % 4 != 0 || Convert.FromBase64String(text).Length < 32)
                {
                    return false;
                }
                DecryptString(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Password

        #region Proxy

        /// <summary>
        /// The proxy chosen in the preferences (uctProxy): none, the system's or the one defined
        /// there. Null means a direct connection.
        /// </summary>
        public static IWebProxy GetProxyConfig()
        {
            if (IsPreferenceTrue(OBSConst.PREF_OBS_DEFINED_PROXY))
            {
                var proxy = new WebProxy(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_IP),
                                         int.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_PORT)));
                var login = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_LOGIN);
                if (!string.IsNullOrEmpty(login))
                {
                    proxy.Credentials = new NetworkCredential(login, PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_PWD));
                }
                return proxy;
            }
            if (IsPreferenceTrue(OBSConst.PREF_OBS_DefaultProxy))
            {
                return WebRequest.GetSystemWebProxy();
            }
            return null;
        }

        public static void GetWebRequestProxy(ref HttpWebRequest request)
        {
            request.Proxy = GetProxyConfig();
        }

        private static bool IsPreferenceTrue(string name)
        {
            bool value;
            return bool.TryParse(PreferencesManager.GetValueOfAttribute(name), out value) && value;
        }

        #endregion Proxy

        #region Files

        /// <summary>
        /// False when the file exists and could not be deleted.
        /// </summary>
        public static bool DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Delete " + path, typeof(Utility), ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the copy of the file kept in the cancel folder beside it.
        /// </summary>
        public static bool DeleteFileFromCancel(string path)
        {
            return DeleteFile(Path.Combine(Path.GetDirectoryName(path), "cancel", Path.GetFileName(path)));
        }

        public static string GetLastModificationDate(FileInfo file)
        {
            return file.LastWriteTime.ToString();
        }

        /// <summary>
        /// True once at least one printer is saved in the MFP folder.
        /// </summary>
        public static bool ExistsConfiguredMfp()
        {
            return Directory.Exists(OBSConst.MFP_FOLDER) && Directory.GetFiles(OBSConst.MFP_FOLDER, "*.setting").Length > 0;
        }

        #endregion Files

        #region Preferences

        /// <summary>
        /// The OCR languages of the langueocr preference ("LANG_FRE;LANG_ENG;").
        /// </summary>
        public static List<string> GetOcrListLanguagesFromPreference()
        {
            var value = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_LANGUE_OCR) ?? string.Empty;
            return value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        #endregion Preferences
    }
}
