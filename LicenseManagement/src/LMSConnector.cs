/*
 * Talks to the license web service through a DLKEnabler and keeps the install ID and the current
 * license keys as values under one HKEY_CURRENT_USER registry key. The constructor builds the
 * service client through the replaceable CreateDlkEnabler delegate and applies an optional proxy
 * read from that key. Each service method first resolves the install ID from the registry,
 * generating a hardware hash when none is stored. It then calls one service operation and folds
 * the reply or any exception into a ResultInfo, where callers treat a positive ResultCode as
 * failure. RegisterLicense writes the registry before calling the service and puts the earlier
 * values back if either step fails. UnRegisterLicense clears the matching stored key only after
 * the service reports success.
 */
using System;
using System.Net;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;
using LicenseManagement.com.dradevio.lms_enabler;

namespace LicenseManagement
{
    /// <summary>
    /// LMSにアクセスするモジュールのインターフェイス
    /// </summary>
    public class LMSConnector : ILMSConnector
    {
        #region 定数定義
        //エラーコード
        private const int m_ErrorCode = 4;
        /// <summary>
        /// ネットワーク例外
        /// </summary>
        private const int m_NetWorkErrCode = 7;
        //エラー詳細
        private const string m_ErrorDetail = "3006";
        /// <summary>
        /// ネットワーク例外
        /// </summary>
        private const string m_NetWorkErrDetail = "3007";

        //レジストリ関連定数
        private const string m_conStrKey = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        /// <summary>
        /// Value names stored under m_conStrKey: the install ID plus one license value for each of
        /// the two license kinds, chosen in RegisterLicense by its upgrade flag.
        /// </summary>
        private const string m_conInstallID = "InstallID";
        /// <summary>
        /// 現在使用中のライセンスキー
        /// </summary>
        private const string m_conLicense = "LicenseKey";
        /// <summary>
        /// 現在使用中のライセンスキーアップグレード版
        /// </summary>
        private const string m_conLicenseUpg = "LicenseKeyUpg";
        // LMSプロキシ
        private const string m_conLMSProxyServer = "LMSProxyServer";
        /// <summary>
        /// Proxy settings are read once in Initialize. Port, user and password are optional, but
        /// the server value must be non-empty for any proxy to be set.
        /// </summary>
        private const string m_conLMSProxyPort = "LMSProxyPort";
        private const string m_conLMSProxyUser = "LMSProxyUser";
        private const string m_conLMSProxyPassword = "LMSProxyPassword";
        #endregion 定数定義

        /// <summary>
        /// LMSClientEnablerオブジェクトを作成するためのデリゲート。
        /// </summary>
        public static CreateDLKEnablerDelegate CreateDlkEnabler = CreateSimpleDLKEnabler;


        // MS WebService LicenseManagementServiceへ接続するコネクター
        public DLKEnabler lmsService;

        /// <summary>
        /// LMSConnectorクラス
        /// </summary>
        public LMSConnector()
        {
            // Initialize catches every exception, so construction never fails. If the client
            // itself could not be created, lmsService stays null and each later service call ends
            // in its general catch with code 4.
            Initialize();
        }
        /// <summary>
        /// 初期処理
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Built through the static delegate so another factory can be assigned before an
                // LMSConnector is created. ConnectorManager caches a single instance, so assigning
                // the delegate afterwards does not affect that instance.
                lmsService = CreateDlkEnabler();
                // Opened read-only. A missing key skips proxy setup and leaves the client's proxy
                // untouched.
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, false))
                {
                    if (regKey != null)
                    {
                        // The casts expect string values. A value stored as another registry type
                        // throws InvalidCastException, which the catch below only traces, so the
                        // Url line is then skipped.
                        string v1 = (string)regKey.GetValue(m_conLMSProxyServer);
                        string v2 = (string)regKey.GetValue(m_conLMSProxyPort);
                        string vu = (string)regKey.GetValue(m_conLMSProxyUser);
                        string vp = (string)regKey.GetValue(m_conLMSProxyPassword);
                        if ((v1 != null) && (v1.Length != 0))
                        {
                            string proxy = (v2 == null) ? string.Format("http://{0}", v1) : string.Format("http://{0}:{1}", v1, v2);
                            // The true argument makes the proxy bypass local addresses.
                            WebProxy webProxy = new WebProxy(proxy, true);
                            if ((vu != null) && vu.Length != 0)
                            {
                                // Credentials are attached only when a user name is set. A missing
                                // password value passes null as the password.
                                webProxy.Credentials = new NetworkCredential(vu, vp);
                            }

                            lmsService.Proxy = webProxy;
                            Console.WriteLine(string.Format("Proxy={0}", proxy));
                        }
                    }
                }
                Console.WriteLine(string.Format("Url={0}", lmsService.Url.ToString()));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// ライセンス管理システムにライセンスを登録する
        /// </summary>
        /// <param name="licenseKey">登録したいライセンス</param>
        /// <param name="upgrade">ライセンスキーアップグレード版か(true)通常版か(false)</param>
        /// <returns>登録結果</returns>
        public ResultInfo RegisterLicense(string licenseKey, bool upgrade)
        {
            ResultInfo rs = new ResultInfo();
            // Previous values and existence flags are captured before any write, so
            // DeleteFromRegistry can return the registry to its earlier state if registration
            // fails.
            string oldInstallID = String.Empty;
            string oldLicenseKey = String.Empty; ;
            bool IsExitInstall = false;
            bool IsExitLicense = false;
            // The upgrade flag selects which of the two license value names this key is saved
            // under.
            string license = upgrade ? m_conLicenseUpg : m_conLicense;
            try
            {
                // Both checks return false when the registry key itself is missing, so a rollback
                // then deletes whatever this call wrote.
                IsExitInstall = IsRegeditExit(m_conInstallID);
                IsExitLicense = IsRegeditExit(license);
                string installID = String.Empty;
                //レジストリチェック
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
                if (regKey != null)
                {
                    // Missing values read as empty strings. They only matter for rollback when the
                    // matching existence flag is true.
                    oldInstallID = regKey.GetValue(m_conInstallID, "").ToString();
                    oldLicenseKey = regKey.GetValue(license, "").ToString();
                    // The default argument is evaluated before GetValue runs, so the hardware
                    // query in GenerateInstallID happens even when an ID is already stored. A
                    // stored ID still wins over the generated one.
                    installID = regKey.GetValue(m_conInstallID, Utility.GenerateInstallID()).ToString();
                    // A stored empty string is treated like no ID and replaced with a freshly
                    // generated one.
                    if (installID == "") installID = Utility.GenerateInstallID();
                    regKey.Close();
                }
                else
                {
                    // No registry key yet: the ID comes from hardware alone, and SaveToRegistry
                    // creates the key.
                    installID = Utility.GenerateInstallID();
                }
                // インストールのインストールIDとライセンス保存をレジストリへ保存
                if (!SaveToRegistry(installID, licenseKey, license)) //SaveToRegistry
                {
                    // A save failure maps to the general error pair and rolls back any partial
                    // write before the service is contacted.
                    rs.ErrorDetails = m_ErrorDetail;
                    rs.ResultCode = m_ErrorCode;
                    DeleteFromRegistry(oldInstallID, oldLicenseKey, IsExitInstall, IsExitLicense, license);
                    return rs;
                }
                // ライセンス管理システムに登録
                var res = lmsService.SetUsedAppLicenseKey(installID, licenseKey);
                // The service reply's code and detail pass through unchanged. A positive code
                // triggers the rollback below even though the save succeeded.
                rs.ErrorDetails = res.ErrDetails;
                rs.ResultCode = res.ResultCode;
            }
            catch (System.Net.WebException e)
            {
                // Network failures get their own code and detail, which Program maps to a network
                // error. The message is prefixed with a line break for console output.
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_NetWorkErrDetail;
                rs.ResultCode = m_NetWorkErrCode;
            }
            catch (Exception e)
            {
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_ErrorDetail;
                rs.ResultCode = m_ErrorCode;
            }
            // Single rollback point for service errors and exceptions; the save-failure path
            // returned after its own rollback. Example: if no key existed before, both flags are
            // false, so rollback deletes the new InstallID and license values and leaves an empty
            // key.
            if (rs.ResultCode > 0)
            {
                DeleteFromRegistry(oldInstallID, oldLicenseKey, IsExitInstall, IsExitLicense, license);
            }
            return rs;
        }

        /// <summary>
        /// 該当ライセンスをライセンス管理システムから削除する
        /// </summary>
        /// <param name="licenseKey">削除したいライセンス</param>
        public ResultInfo UnRegisterLicense(string licenseKey)
        {
            ResultInfo rs = new ResultInfo();
            try
            {
                string installID = String.Empty;
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
                if (regKey != null)
                {
                    // The install ID is resolved exactly as in RegisterLicense. Without a stored
                    // ID the hardware hash is sent, and it matches the registration only if the
                    // hardware values hash to the same ID.
                    installID = regKey.GetValue(m_conInstallID, Utility.GenerateInstallID()).ToString();
                    if (installID == "") installID = Utility.GenerateInstallID();
                    regKey.Close();
                }
                else
                {
                    installID = Utility.GenerateInstallID();
                }
                DeleteUsedAppLicenseKeyInfo res = lmsService.DeleteUsedAppLicenseKey(installID, licenseKey);
                rs.ErrorDetails = res.ErrDetails;
                rs.ResultCode = res.ResultCode;
                // Any positive code returns at once and leaves the stored license values in place.
                // Only success removes the key locally.
                if (rs.ResultCode > 0)
                {
                    return rs;
                }
                // アンインストール成功の場合にライセンスキーをレジストリから削除する
                DeleteLicenseFromRegistory(licenseKey);
            }
            catch (System.Net.WebException e)
            {
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_NetWorkErrDetail;
                rs.ResultCode = m_NetWorkErrCode;
            }
            catch (Exception e)
            {
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_ErrorDetail;
                rs.ResultCode = m_ErrorCode;
            }
            return rs;
        }

        /// <summary>
        /// ライセンスキーの基本情報を取得するメソッド
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <param name="licenseInfo">取得したライセンスキーの情報</param>
        /// <returns>取得結果</returns>
        public ResultInfo GetLicenseInfo(string licenseKey, out LicenseInfo licenseInfo)
        {
            ResultInfo rs = new ResultInfo();
            // The out parameter is assigned on every path: the filled object on success and null
            // in both catch blocks.
            LicenseInfo licenseInfo1 = null;
            try
            {
                licenseInfo1 = new LicenseInfo();
                // The lookup sends only the license key, no install ID. The fields are copied even
                // when the reply carries a positive ResultCode, so callers must check the result
                // first.
                AppLicenseCodeInfo info = lmsService.GetAppLicenseInfo(licenseKey);
                licenseInfo1.Activated = info.Activated;
                licenseInfo1.ApplicationID = info.ApplicationID;
                licenseInfo1.NumberOFLicense = (int)info.NumLicenses;
                licenseInfo1.Period = info.Period;
                licenseInfo = licenseInfo1;
                rs.ErrorDetails = info.ErrDetails;
                rs.ResultCode = info.ResultCode;
            }
            catch (System.Net.WebException e)
            {
                licenseInfo = null;
                // An HTTP error status carries an HttpWebResponse, whose status code and
                // description are reported. Other failures report the WebExceptionStatus and
                // message. Both paths use network code 7.
                if (e.Status == System.Net.WebExceptionStatus.ProtocolError)
                {
                    System.Net.HttpWebResponse httpResponse = (System.Net.HttpWebResponse)e.Response;
                    Console.WriteLine(httpResponse.ResponseUri);
                    rs.ErrorMessage = string.Format("\r\n StatusCode={0}\r\n {1}", httpResponse.StatusCode, httpResponse.StatusDescription);
                }
                else
                {
                    rs.ErrorMessage = string.Format("\r\n StatusCode={0}\r\n {1}", e.Status, e.Message);
                }
                rs.ErrorDetails = m_NetWorkErrDetail;
                rs.ResultCode = m_NetWorkErrCode;
            }
            catch (Exception e)
            {
                licenseInfo = null;
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_ErrorDetail;
                rs.ResultCode = m_ErrorCode;
            }
            return rs;
        }

        /// <summary>
        /// ライセンスキーが有効なものかチェックするメソッド
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <returns>チェック結果</returns>
        public ResultInfo ValidateLicense(string licenseKey)
        {
            ResultInfo rs = new ResultInfo();
            try
            {
                // The install ID is resolved as in RegisterLicense. Both the ID and the key go to
                // ValidateAppLicenseKey, and its code and detail are copied as they are.
                string installID = String.Empty;
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
                if (regKey != null)
                {
                    installID = regKey.GetValue(m_conInstallID, Utility.GenerateInstallID()).ToString();
                    if (installID == "") installID = Utility.GenerateInstallID();
                    regKey.Close();
                }
                else
                {
                    installID = Utility.GenerateInstallID();
                }
                ValidateAppLicenseKeyInfo res = lmsService.ValidateAppLicenseKey(installID, licenseKey);
                rs.ErrorDetails = res.ErrDetails;
                rs.ResultCode = res.ResultCode;
            }
            catch (System.Net.WebException e)
            {
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_NetWorkErrDetail;
                rs.ResultCode = m_NetWorkErrCode;
            }
            catch (Exception e)
            {
                rs.ErrorMessage = "\r\n" + e.Message;
                rs.ErrorDetails = m_ErrorDetail;
                rs.ResultCode = m_ErrorCode;
            }
            return rs;
        }

        /// <summary>
        /// インストールIDをレジストリから削除する
        /// </summary>
        public ResultInfo DeleteInstallIDFromRegistry()
        {
            // Both license value names are checked. The install ID is removed only when neither
            // holds a value; otherwise 99 with detail 9003 is returned and the ID stays.
            List<string> licenseList = new List<string>(new string[] { m_conLicense, m_conLicenseUpg });
            int licenseCnt = 0;
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
            // A using block accepts a null key and then disposes nothing. No exception is caught
            // here, so registry errors reach the caller.
            using (regKey)
            {
                if (regKey != null)
                {
                    foreach (string s in licenseList)
                    {
                        if (regKey.GetValue(s, null) != null)
                        {
                            licenseCnt++;
                        }
                    }
                }
                // When the install ID is deleted or the key is missing, this untouched ResultInfo
                // is returned.
                ResultInfo rs = new ResultInfo();
                if (licenseCnt > 0)
                {
                    rs = new ResultInfo();
                    rs.ResultCode = 99;
                    rs.ErrorDetails = "9003";
                    return rs;
                }
                if (regKey != null)
                {
                    // The false argument suppresses the exception when no InstallID value exists.
                    regKey.DeleteValue(m_conInstallID, false);
                }
                return rs;
            }
        }

        /// <summary>
        /// 指定したライセンスキーをレジストリから削除する
        /// </summary>
        /// <param name="licenseKey">削除したいライセンスキー</param>
        private void DeleteLicenseFromRegistory(string licenseKey)
        {
            // Removes every license value, under either name, whose stored text equals licenseKey
            // by ordinal, case-sensitive comparison. A missing value reads as null and never
            // matches a non-null key.
            List<string> licenseList = new List<string>(new string[] { m_conLicense, m_conLicenseUpg });
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
            using (regKey)
            {
                if (regKey != null)
                {
                    foreach (string s in licenseList)
                    {
                        String storedKey = (String)regKey.GetValue(s, null);
                        if (licenseKey == storedKey)
                        {
                            regKey.DeleteValue(s, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default factory for CreateDlkEnabler; it creates a client with no extra setup.
        /// </summary>
        private static DLKEnabler CreateSimpleDLKEnabler()
        {
            return new DLKEnabler();
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="strID">インストールID</param>
        /// <param name="strLicenseKey">ライセンスキー</param>
        /// <param name="conLicense">現在使用中のライセンスキー</param>
        private bool SaveToRegistry(string strID, string strLicenseKey, string conLicense)
        {
            // Returns false instead of throwing: every exception raised while opening, creating or
            // writing the key is swallowed.
            bool ret = true;
            try
            {
                // The key is opened writable first and created only when absent. Both the install
                // ID and the chosen license value are written in either case.
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
                if (regKey == null)
                {
                    regKey = Registry.CurrentUser.CreateSubKey(m_conStrKey);
                    if (regKey != null)
                    {
                        regKey.SetValue(m_conInstallID, strID);
                        regKey.SetValue(conLicense, strLicenseKey);
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    regKey.SetValue(m_conInstallID, strID);
                    regKey.SetValue(conLicense, strLicenseKey);
                }
                regKey.Close();
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 法陣に乗っ取り削除処理
        /// </summary>
        /// <param name="valInstall">元々値インストールID</param>
        /// <param name="valLicense">元々値現在使用中のライセンスキー</param>
        /// <param name="isExitInstall">レジストリインストールIDチェック</param>
        /// <param name="isExitLicense">レジストリライセンスチェック</param>
        private void DeleteFromRegistry(string valInstall, string valLicense, bool isExitInstall, bool isExitLicense, string conLicense)
        {
            // Restores the values RegisterLicense saw before writing: a value that did not exist
            // is deleted, and one that did is set back to its old text. Example: if LicenseKey
            // held K1 and K2 was written, it is set back to K1.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
            if (regKey != null)
            {
                //インストールIDを発行した場合、削除処理
                if (!isExitInstall)
                {
                    // When the key did not exist before, SaveToRegistry created it. The values are
                    // removed here, but the key itself stays.
                    regKey.DeleteValue(m_conInstallID, false);
                }
                else//インストールIDをすでに保存している場合、前の値を設定する
                {
                    regKey.SetValue(m_conInstallID, valInstall);
                }
                //現在保存しているライセンスキーを削除
                if (!isExitLicense)
                {
                    regKey.DeleteValue(conLicense, false);
                }
                else//現在保存しているライセンスキーを再設定する
                {
                    regKey.SetValue(conLicense, valLicense);
                }
                regKey.Close();
            }
        }

        /// <summary>
        /// レジストリを確認するメソッド
        /// </summary>
        /// <param name="name">判断したいレジストリの名前</param>
        /// <returns>(true)有り,(false)なし</returns>
        private bool IsRegeditExit(string name)
        {
            // Opening a missing key yields null, so GetValueNames then throws. The catch turns
            // that and any other error into false.
            bool ret = false;
            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_conStrKey, true);
                string[] strArray = regKey.GetValueNames();
                regKey.Close();
                foreach (string str in strArray)
                {
                    // Exact match on value names; the loop stops at the first hit.
                    if (str == name)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
    }
}
