/*
 * Answers the SDK's get-application-configuration event with a success response whose image
 * transfer settings come from the shared ApplicationSetting. Only FTP is handled. If the stored
 * FTP address is empty or still the loopback default, the address listening on the configured FTP
 * port is found by running netstat in a hidden shell. If no address is found, or the protocol is
 * not FTP, an error response replaces the success one on the event args. The session watch is
 * paused while this runs and restarted afterwards with the configured timer.
 */
using System;
using System.Diagnostics;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.BestDataModels;
using DRADEVIO.BestControls.Manager;
using DRADEVIO.BestControls;
using DRADEVIO.ScanMfpPanelManager.DataModels;

namespace DRADEVIO.ScanMfpPanelManager.Control
{
    /// <summary>
    /// SORTアプリケーション設定情報取得マネージャクラス
    /// </summary>
    public class SortGetApplicationConfigurationManager : AuthenticationManager
    {
        #region InitialSetting
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortGetApplicationConfigurationManager()
            : base()
        {

        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SortGetApplicationConfigurationManager()
        {
        }
        override public void Dispose()
        {
        }
        #endregion

        #region EventResponse
        override public void EventGetApplicationConfiguration(object sender,
            OpenAPISDK.SequenceScanLibrary.GetApplicationConfigurationEventArgs e, SessionInfo session)
        {
            try
            {
                // Pauses session watching while the response is built. It is restarted only at the
                // end of the try block.
                session.SessionWatchStop();

                ///出力データ生成
                OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration data =
                    new OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration();

                OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result result =
                    new OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result();

                // インスタンス取得
                InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

                data.Result = result;
                // Success is set up front. The error paths later replace the whole response object
                // rather than editing this one.
                result.ResultInfo = ((int)EnumOpenAPIResult.Success).ToString();

                // Assigned before the settings are computed. Because e.Response refers to data,
                // setting data.ImageTransferProtocolSetting afterwards still shows up in the
                // response.
                e.Response = data;

                // This call may itself assign an error response to e.Response, which then
                // replaces data and reaches the caller.
                data.ImageTransferProtocolSetting = GetImageTransferProtocolSetting(e, session);

                // Restarts the watch with the configured confirm timer. Any exception earlier in
                // the try block skips this call and is swallowed by the empty catch.
                session.SessionWatchStart(internalDataControl.OpenAPISetting.SessionConfirmTimer);
            }
            catch
            {
            }
        }
        #endregion


        #region 本体処理
        /// <summary>
        /// 画像転送プロトコル設定処理
        /// </summary>
        public override OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS.ImageTransferProtocolSetting
            GetImageTransferProtocolSetting(
            OpenAPISDK.SequenceScanLibrary.GetApplicationConfigurationEventArgs e, SessionInfo session)
        {
            // インスタンス取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();
            // The settings come from the shared singleton. The discovered FTP address below is
            // written onto this object.
            ApplicationSetting applicationSetting 
                = internalDataControl.ApplicationSetting;
            OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS.ImageTransferProtocolSetting imageTransferProtocolSetting =
                new OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS.ImageTransferProtocolSetting();
            // ImageTransfer is created empty and is never filled here, on every path including the
            // error ones.
            imageTransferProtocolSetting.ImageTransfer = new OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS.ImageTransfer();

            // The numeric protocol value is sent as a decimal string. It is set before the
            // protocol check, so unsupported types still carry it.
            imageTransferProtocolSetting.Type = applicationSetting.ProtocolType.ToString();

            if (applicationSetting.ProtocolType == (int)EnumTransferProtocolType.FTP)
            {
                //IPアドレスがデフォルトのまま、または設定されていない場合
                if (applicationSetting.FTPAddress == "127.0.0.1" || string.IsNullOrEmpty(applicationSetting.FTPAddress))
                {
                    //アドレス取得
                    applicationSetting.FTPAddress = getFTPAddress(applicationSetting.FTPPortNo);

                    //アドレスが取得できない場合ログ出力しエラーを返す
                    if (string.IsNullOrEmpty(applicationSetting.FTPAddress))
                    {
                        InternalDataControlSingleton.GetInstance().Output(
                            EnumApLogOutputType.CE_LOG_DEBUGMODE,
                            "ファイル転送先アドレスが取得できませんでした。");
    
                        // Builds a fresh error response: ResultInfo is Already, the code is
                        // internal error, and the description is the E_10 message text resolved
                        // for this session.
                        e.Response = new OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration();
                        e.Response.Result = new OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result();
                        e.Response.Result.ResultInfo = ((int)EnumOpenAPIResult.Already).ToString();
                        e.Response.Result.ErrorInfo = new OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.ErrorInfo();
                        e.Response.Result.ErrorInfo.Code = ((int)EnumOpenAPIResponseCode.OPENAPI_RESPONSE_CODE_INTERNAL_ERROR).ToString();
                        // インスタンス取得
                        InternalDataControl errorDataControl = InternalDataControlSingleton.GetInstance();
                        string strErrorMessage = errorDataControl.GetMessage(
                            EnumErrorScreenID.ERROR,
                            (int)EnumErrorMessageID.E_10,
                            EnumErrorType.ERR,
                            session);
                        e.Response.Result.ErrorInfo.Description = strErrorMessage;

                        // The returned object holds only Type and an empty ImageTransfer. Since
                        // e.Response now points to the new error response, the caller's data
                        // object is no longer what gets sent.
                        return imageTransferProtocolSetting;
                    }
                }

                imageTransferProtocolSetting.FtpConfiguration = new OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS.FtpConfiguration();
                imageTransferProtocolSetting.FtpConfiguration.Address = applicationSetting.FTPAddress; 


                // Anonymous is sent as a code, not a boolean: false maps to "1" and true maps to
                // "2".
                if (!(applicationSetting.FTPAnonymous))
                {
                    imageTransferProtocolSetting.FtpConfiguration.Anonymous = "1";
                }
                else
                {
                    imageTransferProtocolSetting.FtpConfiguration.Anonymous = "2";
                }

                // No folder is sent, so the folder is left to the receiving side.
                imageTransferProtocolSetting.FtpConfiguration.Folder = null;
                // A bool renders as "True" or "False". The port number renders as plain decimal
                // text.
                imageTransferProtocolSetting.FtpConfiguration.Passive = applicationSetting.FTPPassive.ToString();
                imageTransferProtocolSetting.FtpConfiguration.Password = applicationSetting.FTPPassword;
                imageTransferProtocolSetting.FtpConfiguration.PortNo = applicationSetting.FTPPortNo.ToString();

                // Uses the same mapping as Anonymous: proxy off maps to "1" and proxy on maps to
                // "2".
                if (!(applicationSetting.FTPProxy))
                {
                    imageTransferProtocolSetting.FtpConfiguration.Proxy = "1";
                }
                else
                {
                    imageTransferProtocolSetting.FtpConfiguration.Proxy = "2";
                }

                imageTransferProtocolSetting.FtpConfiguration.User = applicationSetting.FTPUser;
            }
            else
            {
                // Any protocol other than FTP gets the same error shape as the address failure,
                // but with message E_3, and the protocol value is logged.
                InternalDataControlSingleton.GetInstance().Output(
                    EnumApLogOutputType.CE_LOG_DEBUGMODE,
                    "未サポートプロトコルを受信しました。ProtocolType=" + applicationSetting.ProtocolType);

                e.Response = new OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration();
                e.Response.Result = new OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result();
                e.Response.Result.ResultInfo = ((int)EnumOpenAPIResult.Already).ToString();
                e.Response.Result.ErrorInfo = new OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.ErrorInfo();
                e.Response.Result.ErrorInfo.Code = ((int)EnumOpenAPIResponseCode.OPENAPI_RESPONSE_CODE_INTERNAL_ERROR).ToString();
                // インスタンス取得
                InternalDataControl errorDataControl = InternalDataControlSingleton.GetInstance();
                string strErrorMessage = errorDataControl.GetMessage(
                    EnumErrorScreenID.ERROR,
                    (int)EnumErrorMessageID.E_3,
                    EnumErrorType.ERR,
                    session);
                e.Response.Result.ErrorInfo.Description = strErrorMessage;
            }

            return imageTransferProtocolSetting;
        }
        #endregion


        #region Private method
        /// <summary>
        /// Port番号からアドレスを取得
        /// </summary>
        private string getFTPAddress(int chkPort)
        {
            char[] seps = { ' ' };
            string address = "";

            // Runs netstat through the command interpreter named in ComSpec. The /c switch makes
            // the shell exit after the command. UseShellExecute must be false for standard output
            // to be redirected and read here.
            Process p = new Process();
            p.EnableRaisingEvents = false;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.FileName = System.Environment.GetEnvironmentVariable("ComSpec");
            p.StartInfo.Arguments = "/c netstat -an -p TCP";
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.LoadUserProfile = true;
            p.Start();
            
            //ヘッダ部読み飛ばし
            p.StandardOutput.ReadLine();
            // These four reads skip the lines that netstat prints before the first connection row.
            p.StandardOutput.ReadLine();
            p.StandardOutput.ReadLine();
            p.StandardOutput.ReadLine();
 
            //取得できたPort番号が一致するまでループ
            while (!p.StandardOutput.EndOfStream)
            {
                string line = p.StandardOutput.ReadLine().Replace("\r\r\n", "\n");
                // Takes the text after the first colon, which sits in the local address column,
                // and splits it on spaces, so result[0] is the local port. For a row with the port
                // 21 after that colon, result[0] is "21".
                string[] result = line.Substring(line.IndexOf(":") + 1).Split(seps);

                // Only the first row in output order whose local port matches wins, whatever its
                // state. A later listener on the same port is never seen.
                if (result[0] == chkPort.ToString())
                {
                    // Assumes the local address starts at character 9, after the protocol column
                    // and its padding. If the first colon is at index 16, characters 9 to 15 are
                    // taken, which gives seven characters.
                    address = line.Substring(9, line.IndexOf(":") - 9);
                    if (address == "0.0.0.0")
                    {
                        // For the wildcard any-address, the first non-loopback IPv4 address that
                        // resolves for this host name is used instead. If none exists, the
                        // wildcard text is returned as it is.
                        foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()))
                        {
                            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(ip))
                            {
                                address = ip.ToString();
                                break;
                            }
                        }
                    }
                    return address;
                }
            }

            // Reached when no row matches the port, so the empty initial value is returned, and
            // the caller treats that as failure.
            return address;
        }
        #endregion
    }
}
