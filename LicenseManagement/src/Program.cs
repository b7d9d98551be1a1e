/*
 * Command-line entry point that returns an integer status for an operation chosen by three
 * arguments. When the first argument equals INITIALIZE_INSTALL_LICENSE, it only records product
 * settings through LisenceCommon. Otherwise the first argument holds comma-separated license keys
 * and the second selects IN or UN. IN checks the keys' application IDs against the configured
 * product and, when the third argument is "2", registers each key through the shared LMSConnector.
 * UN validates and unregisters each key, then removes the install ID. A failing step stops the run
 * and GetMessageCode turns its result into the exit code; bad arguments return 8 and exceptions
 * return 1.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.CommonControl.Access;

namespace LicenseManagement
{
    /// <summary>
    /// Licenense管理UnInstall時Action。
    /// </summary>
    /// <remarks>パラメータに使用用Licence Keyを指定してください。
    /// Arg1：Licence Key
    /// Arg2：IN(ライセンス管理登録)、UN(ライセンス管理削除)
    /// return値：0(成功)、1(予期しないエラー)、3(該当Licence Keyが見つからない)、4(その他ライセンス管理側エラー)
    ///           7(ネットワーク障害等の原因)
    /// </remarks>
    public class Program
    {
        private const string m_0000 = "0000"; //Normal処理終了
        private const string m_3001 = "3001"; //指定情報が登録されていない
        private const string m_3002 = "3002"; //指定したライセンスキーは、他のインストールで利用されている
        private const string m_3003 = "3003"; //指定したインストールIDのライセンスキーが、利用中でない
        private const string m_3004 = "3004"; //指定したアプリで無効なライセンスキーが指定された
        private const string m_3005 = "3005"; //指定したライセンスキーが、他のインストールで登録されている
        private const string m_3006 = "3006"; //その他LMS内部エラー
        private const string m_9001 = "9001"; //アップグレード版の登録をリクエスト している
        private const string m_9002 = "9002"; //通常版の登録をリクエスト している
        private const string m_9003 = "9003"; //ライセンスがすべて削除できない
        /// <summary>
        /// Compared with the first argument to choose the settings branch instead of a license
        /// operation.
        /// </summary>
        private const string INITIALIZE_INSTALL_LICENSE = "e932dc4cf1fdb191a354d204a460bb77fa6da663";
        /// <summary>
        /// Created fresh at the start of each run and used to read and write the product, install
        /// date and install code.
        /// </summary>
        private static LisenceCommon m_licenseCommon;
        /// <summary>
        /// Assigned only in the license branch of Main; the helper methods below rely on it being
        /// set first.
        /// </summary>
        private static ILMSConnector m_lmsConnector;

        /// <summary>
        /// Licenense管理UnInstall時Action。
        /// </summary>
        /// <remarks>パラメータに使用用Licence Keyを指定してください。
        /// Arg1：Licence Key
        /// Arg2：IN(ライセンス管理登録)、UN(ライセンス管理削除)
        /// return値：0(成功)、1(予期しないエラー)、3(該当Licence Keyが見つからない)、4(その他ライセンス管理側エラー)
        ///           7(ネットワーク障害等の原因)
        /// </remarks>
        public static int Main(string[] args)
        {
            m_licenseCommon = new LisenceCommon();
            try
            {
                //種別設定の場合
                if (args.Length == 3 && 0 < args[1].Trim().Length && args[0] == INITIALIZE_INSTALL_LICENSE)
                {
                    // Settings branch: args[1] is parsed as an integer product value, so a
                    // non-numeric value throws and Main returns 1.
                    m_licenseCommon.SetApplicationProduct((EnumApplicationProduct)int.Parse(args[1]));
                    //可視化月表示開始日の判断
                    if (!m_licenseCommon.InstallDate.HasValue)
                    {
                        // The install date is written only when none is present yet, so an
                        // existing date is kept.
                        m_licenseCommon.InstallDate = DateTime.Now;
                    }
                    // A third argument of "1" also stores the application ID as the install code;
                    // any other value leaves it unchanged.
                    if (args[2] == "1")
                    {
                        m_licenseCommon.InstallCode = m_licenseCommon.GetApplicationId();
                    }
                    Console.WriteLine("OK\n");
                    return 0;
                }
                else if (args.Length == 3 && 0 < args[1].Trim().Length)
                {
                    // The same shared connector serves every call in this run.
                    m_lmsConnector = ConnectorManager.CreateLMSConnectorObject();
                    // Splitting with a limit of 2 gives at most two keys: "A,B,C" becomes "A" and
                    // "B,C", while "A" alone stays one key.
                    string[] licenseKeys = args[0].Split(new char[] { ',' }, 2);
                    ResultInfo tmpInfo = null;
                    Dictionary<string, string> appIdInfo;
                    if (args[1] == "IN")
                    {
                        // Every key's application ID is checked before any registration, so a
                        // mismatch leaves the registry and the service untouched.
                        tmpInfo = GetLicenseKeyInfo(licenseKeys, out appIdInfo);
                        if (0 < tmpInfo.ResultCode)
                        {
                            Console.WriteLine(tmpInfo.ErrorMessage);
                            return (int)GetMessageCode(tmpInfo);
                        }
                        // Only a third argument of "2" registers. Any other value stops after the
                        // check and reports OK without registering.
                        if (args[2] == "2")
                        {
                            foreach (string licensekey in licenseKeys)
                            {
                                // A key is registered as the upgrade kind exactly when its
                                // application ID equals the literal compared here. Keys registered
                                // before a failing one stay registered.
                                tmpInfo = RegistLicense(licensekey,appIdInfo[licensekey] == "SMC-V2UPG");
                                if (0 < tmpInfo.ResultCode)
                                {
                                    Console.WriteLine(tmpInfo.ErrorMessage);
                                    return (int)GetMessageCode(tmpInfo);
                                }
                            }
                            // The install code is recorded only after all keys registered
                            // successfully.
                            m_licenseCommon.InstallCode = m_licenseCommon.GetApplicationId();
                        }
                    }
                    else if (args[1] == "UN")
                    {
                        // Keys after the first failure are not attempted.
                        foreach (string licensekey in licenseKeys)
                        {
                            tmpInfo = UnRegistLicense(licensekey);
                            if (0 < tmpInfo.ResultCode)
                            {
                                Console.WriteLine(tmpInfo.ErrorMessage);
                                return (int)GetMessageCode(tmpInfo);
                            }
                        }
                        // Runs only after every key was removed. It fails with 9003 if any license
                        // value is still stored, such as one kept under the other license name.
                        tmpInfo = m_lmsConnector.DeleteInstallIDFromRegistry();
                        if (0 < tmpInfo.ResultCode)
                        {
                            Console.WriteLine(tmpInfo.ErrorMessage);
                            return (int)GetMessageCode(tmpInfo);
                        }
                        // Cleared only when the install ID removal succeeded.
                        m_licenseCommon.InstallCode = null;
                    }
                }
                else
                {
                    // A wrong argument count or a blank second argument returns 8. An operation
                    // word other than IN or UN matches neither branch and reaches the OK output
                    // below.
                    return 8;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a parse or registry error, prints its message and stack
                // trace and returns 1.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return 1;
            }
            Console.WriteLine("OK\n");
            return 0;
        }

        /// <summary>
        /// SetUsedAppLicenseKey実行処理
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <param name="upgrade">ライセンスキー種類(true:アップグレード版,false:通常版)</param>
        private static ResultInfo RegistLicense(string licenseKey, bool upgrade)
        {
            return m_lmsConnector.RegisterLicense(licenseKey, upgrade);
        }
        /// <summary>
        /// ライセンスキーを使用しているアプリの情報を削除します
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        private static ResultInfo UnRegistLicense(string licenseKey)
        {
            // Validation must pass first. Its failing result is returned unchanged, and the key is
            // then not unregistered.
            ResultInfo tmpInfo = m_lmsConnector.ValidateLicense(licenseKey);
            if (0 < tmpInfo.ResultCode)
            {
                return tmpInfo;
            }
            tmpInfo = m_lmsConnector.UnRegisterLicense(licenseKey);
            return tmpInfo;
        }

        /// <summary>
        /// ライセンスキーのvalidationチェック
        /// </summary>
        /// <param name="licenseKeys">比較対象ライセンスキー配列</param>
        /// <returns>エラーコード</returns>
        private static ResultInfo GetLicenseKeyInfo(string[] licenseKeys, out Dictionary<string, string> appIds)
        {
            //仕分け名人以外のappId一致の禁止
            ResultInfo tmpInfo = null;
            // Maps each license key to its application ID, filled in argument order.
            appIds = new Dictionary<string, string>();
            foreach (string licenseKey in licenseKeys)
            {
                LicenseInfo info = new LicenseInfo();
                tmpInfo = m_lmsConnector.GetLicenseInfo(licenseKey, out info);
                // The first lookup failure is returned as it is.
                if (0 < tmpInfo.ResultCode)
                {
                    return tmpInfo;
                }
                else if(appIds.ContainsValue(info.ApplicationID))
                {
                    // Two keys with the same application ID are rejected with 3004. A key given
                    // twice also lands here, before Dictionary.Add could throw on the duplicate
                    // key.
                    return CreateResultInfo(Program.m_3004);
                }
                appIds.Add(licenseKey, info.ApplicationID);
            }
            // Product rules apply only after every key's ID is known.
            EnumApplicationProduct ep = m_licenseCommon.GetApplicationProduct();
            if (appIds.Count == 1)
            {
                // For this product value, a single key carrying either of the two literal IDs is
                // answered with 9001 or 9002 instead of proceeding.
                if (EnumApplicationProduct.SmallSortmaster == ep)
                {
                    if (appIds.ContainsValue("SMC"))
                    {
                        return CreateResultInfo(Program.m_9001);
                    }
                    else if (appIds.ContainsValue("SMC-V2UPG"))
                    {
                        return CreateResultInfo(Program.m_9002);
                    }
                }
                // Otherwise a single key must carry the application ID that LisenceCommon reports.
                if (!appIds.ContainsValue(m_licenseCommon.GetApplicationId()))
                {
                    return CreateResultInfo(Program.m_3004);
                }
            }
            else if (appIds.Count == 2)
            {
                // Two keys are refused outright for this product value. For other products, one of
                // the two IDs must be the upgrade ID, and the duplicate check above ensures the
                // other differs.
                if (EnumApplicationProduct.Sortmaster == ep)
                {
                    return CreateResultInfo(Program.m_3004);
                }
                if (!appIds.ContainsValue("SMC-V2UPG"))
                {
                    return CreateResultInfo(Program.m_3004);
                }
            }
            // Reaching here returns the last GetLicenseInfo result, whose ResultCode was not
            // positive.
            return tmpInfo;
        }

        /// <summary>
        /// ResultInfoを作成する
        /// </summary>
        /// <param name="errorDetails">エラー詳細</param>
        private static ResultInfo CreateResultInfo(string errorDetails)
        {
            // Code 99 matches none of the specific codes in GetMessageCode, so the detail alone
            // decides the outcome in its final branch.
            ResultInfo tmpInfo = new ResultInfo();
            tmpInfo.ResultCode = 99;
            tmpInfo.ErrorDetails = errorDetails;
            return tmpInfo;
        }

        /// <summary>
        /// ResultInfoに対するEnumMsgRetの変換メソッド
        /// </summary>
        /// <param name="tmpInfo">ResultInfo</param>
        /// <returns>EnumMsgRet</returns>
        private static EnumMsgRet GetMessageCode(ResultInfo tmpInfo)
        {
            // Codes 2, 3 and 5 are refined by detail, and 7 always means network. Every other
            // code, including 4 and 99, falls to the detail switch at the end, and unknown details
            // become InternalError.
            if (tmpInfo.ResultCode == 2)
            {
                if (Program.m_3001 == tmpInfo.ErrorDetails)
                {
                    return EnumMsgRet.NoLicenseKey;
                }
                else
                {
                    return EnumMsgRet.InternalError;
                }
            }
            else if (tmpInfo.ResultCode == 3)
            {
                switch (tmpInfo.ErrorDetails)
                {
                    case Program.m_3002:
                        return EnumMsgRet.UsedLicenseKey;
                    case Program.m_3003:
                        return EnumMsgRet.UnActiveLicenseKey;
                    case Program.m_3004:
                        return EnumMsgRet.InvalidLicenseKey;
                    default:
                        return EnumMsgRet.InternalError;
                }
            }
            else if (tmpInfo.ResultCode == 5)
            {
                // Detail 3003 maps to ErrorInstallID under code 5 but to UnActiveLicenseKey under
                // code 3.
                if (Program.m_3003 == tmpInfo.ErrorDetails || Program.m_3005 == tmpInfo.ErrorDetails)
                {
                    return EnumMsgRet.ErrorInstallID;
                }
                else
                {
                    return EnumMsgRet.InternalError;
                }
            }
            else if (tmpInfo.ResultCode == 7)
            {
                return EnumMsgRet.ErrorNetWork;
            }
            else
            {
                // Example: DeleteInstallIDFromRegistry returns 99 with 9003, which lands here as
                // FailedAllLicenseDelete. Code 4 with 3006 becomes InternalError.
                switch (tmpInfo.ErrorDetails)
                {
                    case Program.m_3004:
                        return EnumMsgRet.InvalidLicenseKey;
                    case Program.m_9001:
                        return EnumMsgRet.RequestUpgradeLicenseKey;
                    case Program.m_9002:
                        return EnumMsgRet.RequestBasicLicenseKey;
                    case Program.m_9003:
                        return EnumMsgRet.FailedAllLicenseDelete;
                    default:
                        return EnumMsgRet.InternalError;
                }
            }
        }
    }
}
