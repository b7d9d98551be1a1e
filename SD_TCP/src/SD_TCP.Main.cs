/*
 * Runs one session with a multifunction device's box over its TCP socket interface and reports the
 * results to the host through events. Each public call goes through BeginOperation, which resets
 * the per-run fields and starts an asynchronous connect. The connect callback then calls
 * NextSection, a loop over m_dwStatus that alternates between handling a received reply and
 * sending the next request. Login, document listing, per-document transfer and the logout chain
 * are all steps of that one state machine. The helpers here parse replies, pick the UI language
 * code and wrap DES with an 8-byte key.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SD_TCP
{
    /// <summary>
    /// 複合機のBOXから原稿を取得する(TCPソケットIF)。公開メソッド、イベント、状態遷移と補助処理。
    /// </summary>
    public partial class SD_TCP : System.ComponentModel.Component
    {
        /// <summary>ESCコード</summary>
        private const string szEsc = "\x1b";

        /// <summary>チャレンジ値</summary>
        private byte[] m_byCallengeValue = new byte[64];

        /// <summary>機器名</summary>
        private char[] m_szDeviceName;

        /// <summary>デバッグファイル出力</summary>
        private sdDebugFile.DebugFile DebugFile = new sdDebugFile.DebugFile();

        /// <summary>ログ</summary>
        public event LogHandler Log = delegate { };
        /// <summary>取得対象ファイルの通知(取得可否を返す)</summary>
        public event FileStatusHandler FileStatus = delegate { };
        /// <summary>書き込んだサイズの通知(継続可否を返す)</summary>
        public event GetFileSizeHandler GetFileSize = delegate { };
        /// <summary>ファイル取得結果</summary>
        public event GetFileHandler GetFile = delegate { };
        /// <summary>複合機上のファイル削除</summary>
        public event DelFileHandler DelFile = delegate { };
        /// <summary>取得終了</summary>
        public event EndGetFileHandler EndGetFile = delegate { };
        /// <summary>INIファイルパスの取得</summary>
        public event GetIniFilePathHandler GetIniFilePath = delegate { };
        /// <summary>外部認証サーバ情報取得完了</summary>
        public event FinGetExAuthInfoHandler FinGetExAuthInfo = delegate { };
        /// <summary>中間認証画面情報取得完了</summary>
        public event FinGetMidAuthInfoHandler FinGetMidAuthInfo = delegate { };

        // The slices raise the same events under other names.
        private LogHandler LogEvent { get { return Log; } }
        private FinGetMidAuthInfoHandler FinGetMidAuthInfoEvent { get { return FinGetMidAuthInfo; } }
        private DelFileHandler DelFileEvent { get { return DelFile; } }
        private FileStatusHandler CheckFile { get { return FileStatus; } }
        private GetFileSizeHandler CheckDiskFree { get { return GetFileSize; } }
        private EndGetFileHandler StopEvent { get { return EndGetFile; } }

        /// <summary>
        /// Fields not assigned here keep their zero values. So bFileDel is false and documents are
        /// not deleted after download. nBoxType is 0 (BT_PUBLIC), which skips SetUserDirectory.
        /// nMachineDetail is 0 (not MD_POD), so ReqLoginBox is chosen over ReqLoginBoxPOD.
        /// </summary>
        public SD_TCP()
        {
            _sHostName = "";
            _lBoxNo = DEF_BOXNO;
            _sSaveDirectory = "";
            _bRun = true;
            _lTimeOut = 30000;
            _sBoxPass = "";
            _lReqDataSize = DEF_RECVBUFSIZE;
            _lWriteUnit = DEF_WRITEUNIT;
            _lMaxGetCnt = DEF_GETCNT;
            _sAdminPass = "";
            _sMachineType = "";
            _sUserName = "";
            _sUserPass = "";
            _sAccountID = "";
            _sAccountPass = "";
            _sExAuthSvr = "";
            _sMidAuthFilePath = "";
            _sCode = "";
            _lNonSSLPort = DEV_NONSSL_PORT;
            _lSSLPort = DEV_SSL_PORT;
        }

        /// <summary>
        /// BOXの原稿を取得する(非同期。ファイル毎にFileStatus、GetFileSize、GetFile、DelFile、最後にEndGetFile)
        /// </summary>
        public void GetScanData()
        {
            // Returns as soon as the connect has been started; results arrive only through events
            // raised later from the connect callback's thread.
            BeginOperation(OP_SCANDATA);
        }

        /// <summary>
        /// 外部認証サーバ情報を取得する(非同期。結果はFinGetExAuthInfo)
        /// </summary>
        public void GetExAuthSvrInfo()
        {
            BeginOperation(OP_GETEXAUTH);
        }

        /// <summary>
        /// 中間認証画面情報を取得する(非同期。結果はFinGetMidAuthInfo)
        /// </summary>
        public void GetMidAuthScreenInfo()
        {
            BeginOperation(OP_GETMIDAUTH);
        }

        /// <summary>
        /// 処理に失敗した場合最後のエラーを返す
        /// </summary>
        public string GetLastErrorString()
        {
            // BeginOperation clears this to an empty string at each start, and connect and SSL
            // setup failures among others set it, so it describes only the latest run.
            return m_strLastErrorMsg;
        }

        /// <summary>
        /// 接続を開始する。SSLポートへの接続結果はpTcpSock_SSL_Connect_Callbackで受け、NextSectionへ進む
        /// </summary>
        private void BeginOperation(int nOperation)
        {
            // All per-run state lives in instance fields. Starting a second operation on the same
            // instance before the first reaches STATUS_END or STATUS_CLOSE overwrites
            // m_nOperation, the login flags, the document list and pTcpSock of the running one.
            m_nOperation = nOperation;
            m_strInstallDir = Application.StartupPath;
            // Re-read at every start, so a change in the INI file takes effect on the next
            // operation without recreating the component.
            m_bDebugFile = ReadDebugFileSetting();
            m_strLastErrorMsg = "";
            m_nLastErrorCode = 0;
            m_bSSLConn = false;
            m_bNonSSL = false;
            // The login flags start false because the logout chain in NextSection sends a logout
            // only for each flag that a login handler has set to true.
            m_bBoxLogin = false;
            m_bAccountLogin = false;
            m_bUserLogin = false;
            m_bCustomizedLogin = false;
            m_bNextDataWaitFlag = false;
            // A new list and a zero index each run. The FIN_DOCINFO cases compare
            // m_stCurrentDocument with the list count to decide whether a document is left.
            m_lstDocInfo = new System.Collections.Generic.List<DOCINFODATA>();
            m_stCurrentDocument = 0;
            m_nFileCnt = 0;
            m_lFormat = FORMAT_SCANTIME;
            m_lPage = 0;
            m_bAllPage = false;
            // STATUS_START makes NextSection return at once, so nothing is sent until the connect
            // callback moves the state to STATUS_CONNECTED or STATUS_END.
            m_dwStatus = STATUS_START;
            // A fresh TcpClient for every run. The SSL port is tried first; the callback falls
            // back to the non-SSL port on a socket error.
            pTcpSock = new TcpClient();
            pTcpSock.BeginConnect(_sHostName, _lSSLPort, new AsyncCallback(pTcpSock_SSL_Connect_Callback), pTcpSock);
        }

        /// <summary>
        /// INIファイル [SYSTEM] DebugFile=ON のときデバッグファイルを出力する
        /// </summary>
        private bool ReadDebugFileSetting()
        {
            // The path is supplied by the host through the GetIniFilePath event. A null, empty or
            // nonexistent path turns debug output off.
            GetIniFilePathEventArgs e = new GetIniFilePathEventArgs();
            GetIniFilePath(this, e);
            if (string.IsNullOrEmpty(e.sIniFilePath) || !File.Exists(e.sIniFilePath))
            {
                return false;
            }
            string section = "";
            // Line-based scan: a trimmed line starting with '[' becomes the current section, and
            // the first matching key line inside [SYSTEM] returns true. Section names are matched
            // case-sensitively and key lines have all spaces removed, so "DebugFile = ON" enables
            // output while "debugfile=on" or "DebugFile=On" does not.
            foreach (string line in File.ReadAllLines(e.sIniFilePath))
            {
                string s = line.Trim();
                if (s.StartsWith("["))
                {
                    section = s;
                }
                else if (section == "[SYSTEM]" && s.Replace(" ", "") == "DebugFile=ON")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 状態に応じて、受信した応答を処理し次の要求を送る。終了状態まで繰り返す
        /// </summary>
        private void NextSection()
        {
            // Loops until a state that hands control elsewhere. STATUS_WAIT, STATUS_START and
            // STATUS_END return at once, and STATUS_CLOSE closes the socket and cleans up before
            // returning.
            while (true)
            {
                // Snapshots of the state and of the receive buffer reference, taken before the
                // handler runs. The check after the switch compares against them to detect a pass
                // that made no progress.
                int dwStatus = m_dwStatus;
                byte[] lpRecvBuf = m_lpRecvBuf;
                switch (m_dwStatus)
                {
                    case STATUS_WAIT:
                    case STATUS_START:
                    case STATUS_END:
                        return;
                    // Chooses the stream for all later traffic: an SslStream when the SSL port
                    // answered, otherwise the plain NetworkStream. A failed handshake goes
                    // straight to STATUS_CLOSE without retrying on the non-SSL port; no login flag
                    // is set yet, so no logout is owed.
                    case STATUS_CONNECTED:
                        if (m_bSSLConn)
                        {
                            SSLStream = StartSSLComm();
                            if (SSLStream == null)
                            {
                                m_bSSLConn = false;
                                m_dwStatus = STATUS_CLOSE;
                                continue;
                            }
                        }
                        else
                        {
                            NetStream = pTcpSock.GetStream();
                        }
                        ReqTcpSockMajorVersion();
                        break;
                    case STATUS_CLOSE:
                        SocketClose();
                        Cleanup();
                        return;

                    // 応答の処理
                    case STATUS_REQ_MAJORVERSION: ResTcpSockMajorVersion(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_MINORVERSION: ResTcpSockMinorVersion(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_CHALLENGE: ResChallengeValue(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DEVICENAME: ResDeviceName(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DEVICENAME2: ResDeviceName2(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_USERLOGINTYPE: ResUserLoginType(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_PUBLIC: ResPublic(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_BOXADMIN: ResBoxAdmin(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_USERLOGIN: ResLoginUser(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_USERLOGIN2: ResLoginUser2(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_CUSTOMIZEDLOGIN: ResCustomizedLogin(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_USERFORBIDDEN: ResUserforbiddenFunction(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_SETUSERDIR: ResLoginUserDir(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ACNTLOGINTYPE: ResAccountLoginType(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ACNTLOGINTYPE2: ResAccountLoginType2(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ACNTLOGIN: ResLoginAccount(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ACNTFORBIDDEN: ResAccountforbiddenFunction(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_BOXLOGIN:
                    case STATUS_REQ_BOXLOGIN_POD: ResLoginBox(m_lpRecvBuf, m_nRecvBufLen); break;
                    // For each document-list query, the REQ_ state hands the first reply to a
                    // ReqFileList..._2nd method and the _2ND state handles the next one, so each
                    // list takes two steps. The external and intermediate auth queries use the
                    // same two-step pattern.
                    case STATUS_REQ_DOCINFO: ReqFileList_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO_2ND: ResFileList_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO2: ReqFileList2_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO2_2ND: ResFileList2_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO3: ReqFileList3_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO3_2ND: ResFileList3_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO4: ReqFileList4_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO4_2ND: ResFileList4_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO5: ReqFileList5_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DOCINFO5_2ND: ResFileList5_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_SETDOC: ResSetDocument(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_SETDOC2: ResSetDocument2(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_SETPAGE: ResSetPage(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_SETFORMAT: ResSetFormat(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_SETCOMPRESSION: ResSetCompression(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DATASIZE: ResDataSize(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DATASIZE2: ResDataSize2(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_GETFILE: ResGetFile(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ABORTTRANS: ResAbortTrans(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_DELFILE: ResDelFile(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_BOXLOGOUT: ResLogoutBox(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ACNTLOGOUT: ResLogoutAccount(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_USERLOGOUT: ResLogoutUser(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_USERLOGOUT2: ResLogoutUser2(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_CUSTOMIZEDLOGOUT: ResCustomizedLogout(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_ERR: ResDevErrorCode(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_CLEARERRS: ResClearErrors(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_EXAUTHINFO: ReqExAuthInfo_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_EXAUTHINFO_2ND: ResExAuthInfo_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_MIDAUTHINFO: ReqMidAuthInfo_2nd(m_lpRecvBuf, m_nRecvBufLen); break;
                    case STATUS_REQ_MIDAUTHINFO_2ND: ResMidAuthInfo_2nd(m_lpRecvBuf, m_nRecvBufLen, true); break;

                    // 次の要求
                    case STATUS_FIN_MAJORVERSION: ReqTcpSockMinorVersion(); break;
                    case STATUS_FIN_MINORVERSION:
                        // The challenge step runs only when m_bChap is set; otherwise the device
                        // name request follows the minor version directly.
                        if (m_bChap) { ReqChallengeValue(); } else { ReqDeviceName(); }
                        break;
                    case STATUS_FIN_CHALLENGE: ReqDeviceName(); break;
                    // The path splits here by operation. The two auth-info operations query their
                    // data without any login, while a scan-data run continues into the login
                    // sequence.
                    case STATUS_FIN_DEVICENAME:
                    case STATUS_FIN_DEVICENAME2:
                        if (m_nOperation == OP_GETEXAUTH) { ReqExAuthInfo(); }
                        else if (m_nOperation == OP_GETMIDAUTH) { ReqMidAuthInfo(); }
                        else { ReqUserLoginType(); }
                        break;
                    case STATUS_FIN_USERLOGINTYPE: ReqPublic(); break;
                    case STATUS_FIN_PUBLIC: ReqBoxAdmin(); break;
                    case STATUS_FIN_BOXADMIN:
                        // Login choice: CustomizedLogin when m_nLoginUser is LU_CUSTOMIZE,
                        // otherwise UserLogin2 from version 3.0, otherwise UserLogin.
                        if (m_nLoginUser == LU_CUSTOMIZE) { ReqCustomizedLogin(); }
                        else if (m_fVersion >= 3.0) { ReqLoginUser2(); }
                        else { ReqLoginUser(); }
                        break;
                    case STATUS_FIN_USERLOGIN:
                    case STATUS_FIN_USERLOGIN2:
                    case STATUS_FIN_CUSTOMIZEDLOGIN:
                        // Forbidden functions are queried only after a successful user or
                        // customized login; otherwise account login follows directly. The user
                        // directory is then set only for BT_USER boxes.
                        if (m_bUserLogin || m_bCustomizedLogin) { ReqUserforbiddenFunction(); }
                        else { ReqAccountStage(); }
                        break;
                    case STATUS_FIN_USERFORBIDDEN:
                        if (_nBoxType == BT_USER) { ReqLoginUserDir(); } else { ReqAccountStage(); }
                        break;
                    case STATUS_FIN_SETUSERDIR: ReqAccountStage(); break;
                    case STATUS_FIN_ACNTLOGINTYPE: ReqLoginAccount(); break;
                    case STATUS_FIN_ACNTLOGIN: ReqAccountforbiddenFunction(); break;
                    case STATUS_FIN_ACNTFORBIDDEN:
                        if (_nMachineDetail == MD_POD) { ReqLoginBoxPOD(); } else { ReqLoginBox(); }
                        break;
                    case STATUS_FIN_BOXLOGIN:
                        if (m_fVersion >= 3.0) { ReqFileList5(); } else { ReqFileList(); }
                        break;
                    case STATUS_FIN_DOCINFO:
                    case STATUS_FIN_DOCINFO2:
                    case STATUS_FIN_DOCINFO3:
                    case STATUS_FIN_DOCINFO4:
                    case STATUS_FIN_DOCINFO5:
                        // Ends the transfer loop through STATUS_STOP when the list is empty or the
                        // index has passed the last entry. Example: with 3 documents, indexes 0, 1
                        // and 2 start a transfer, and index 3 goes to STOP.
                        if (m_lstDocInfo.Count == 0 || m_stCurrentDocument >= m_lstDocInfo.Count) { m_dwStatus = STATUS_STOP; }
                        else if (m_fVersion >= 3.0) { ReqSetDocument2(); }
                        else { ReqSetDocument(); }
                        break;
                    case STATUS_FIN_SETDOC:
                    case STATUS_FIN_SETDOC2: ReqSetPage(); break;
                    case STATUS_FIN_SETPAGE: ReqSetFormat(); break;
                    case STATUS_FIN_SETFORMAT:
                    case STATUS_FIN_SETCOMPRESSION:
                        if (m_fVersion >= 3.0) { ReqDataSize2(); } else { ReqDataSize(); }
                        break;
                    case STATUS_FIN_DATASIZE:
                    case STATUS_FIN_DATASIZE2:
                        // If the local file cannot be opened, the document is skipped and no
                        // GetFile request is sent for it.
                        if (OpenLocalFile()) { ReqGetFile(true); } else { NextFile(); }
                        break;
                    case STATUS_FIN_GETFILE:
                        // NextPage may start another page and change the state. Only when the
                        // state is still FIN_GETFILE is the document complete; it is then deleted
                        // on the device if bFileDel is set.
                        NextPage();
                        if (m_dwStatus == STATUS_FIN_GETFILE)
                        {
                            if (_bFileDel) { ReqDelFile(); } else { NextFile(); }
                        }
                        break;
                    case STATUS_FIN_DELFILE: NextFile(); break;
                    // Device error sequence: read the current error number, then clear errors.
                    case STATUS_ERR_OCCURRED: ReqDevErrorCode(); break;
                    case STATUS_FIN_ERR: ReqClearErrors(); break;
                    case STATUS_FIN_EXAUTHINFO:
                    case STATUS_FIN_MIDAUTHINFO:
                    case STATUS_STOP:
                        // Auth-info completion and STOP share the logout chain: box, then account,
                        // then customized or user logout, each sent only if its login flag is set,
                        // and finally STATUS_CLOSE. Example: with only a box login, the box logout
                        // is sent, and once its reply is handled FIN_BOXLOGOUT and FIN_ACNTLOGOUT
                        // pass straight through to CLOSE.
                        if (m_bBoxLogin) { ReqLogoutBox(); } else { m_dwStatus = STATUS_FIN_BOXLOGOUT; }
                        break;
                    case STATUS_FIN_BOXLOGOUT:
                        if (m_bAccountLogin) { ReqLogoutAccount(); } else { m_dwStatus = STATUS_FIN_ACNTLOGOUT; }
                        break;
                    case STATUS_FIN_ACNTLOGOUT:
                        if (m_bCustomizedLogin) { ReqCustomizedLogout(); }
                        else if (m_bUserLogin && m_fVersion >= 3.0) { ReqLogoutUser2(); }
                        else if (m_bUserLogin) { ReqLogoutUser(); }
                        else { m_dwStatus = STATUS_CLOSE; }
                        break;
                    default:
                        // States without a case, such as STATUS_REQ_SETPAGEDATA or
                        // STATUS_REQ_SETHDDSCAN5, end the run through STOP and the logout chain.
                        m_dwStatus = STATUS_STOP;
                        break;
                }
                // A reply that left the state unchanged is incomplete: the rest is read before it is
                // handled again.
                if (m_dwStatus == dwStatus && m_lpRecvBuf == lpRecvBuf && !Wait_For_Recive())
                {
                    // When the wait fails and the state is still unchanged, STOP routes the run
                    // into the logout chain instead of handling the same reply forever. The state
                    // is checked again because Wait_For_Recive may itself have changed it.
                    if (m_dwStatus == dwStatus)
                    {
                        m_dwStatus = STATUS_STOP;
                    }
                }
            }
        }

        /// <summary>
        /// 部門ログインの種類を問い合わせる
        /// </summary>
        private void ReqAccountStage()
        {
            // Shared by the three places that move on to account login. From version 3.0 it uses
            // the second form of the login-type inquiry.
            if (m_fVersion >= 3.0) { ReqAccountLoginType2(); } else { ReqAccountLoginType(); }
        }

        /// <summary>
        /// 1ファイルの受信終了(空のRDAT)
        /// </summary>
        private void OnRecvFileEnd()
        {
            // The last m_dwFilePointer bytes held in m_pWriteBuf are flushed before closing, so a
            // tail smaller than a full write unit is not lost.
            if (m_pLocalFile != null && m_dwFilePointer > 0)
            {
                m_pLocalFile.Write(m_pWriteBuf, 0, (int)m_dwFilePointer);
                m_dwFilePointer = 0;
            }
            CloseLocalFile();
            // The state is set before FinGetFile is called, so NextSection takes the FIN_GETFILE
            // branch next unless FinGetFile changes it.
            m_dwStatus = STATUS_FIN_GETFILE;
            FinGetFile(m_dwGetFileErr);
        }

        /// <summary>
        /// 接続できずに終わったことを通知する
        /// </summary>
        private void FireFinNGEvent()
        {
            // Raises the current operation's completion event with empty arguments, so the host
            // learns the run ended even though no connection was made. m_nOperation then becomes
            // 0, which matches no case, so a second call raises nothing.
            switch (m_nOperation)
            {
                case OP_SCANDATA:
                    EndGetFile(this, EventArgs.Empty);
                    break;
                case OP_GETEXAUTH:
                    FinGetExAuthInfo(this, new FinGetExAuthInfoEventArgs());
                    break;
                case OP_GETMIDAUTH:
                    FinGetMidAuthInfo(this, new FinGetMidAuthInfoEventArgs());
                    break;
            }
            m_nOperation = 0;
        }

        /// <summary>
        /// ログ用のBOX名 "(IPアドレス:BOX番号)"
        /// </summary>
        private string GetBoxName()
        {
            // Example: host "mfp" and box 1 give "(mfp:1)". Connect and SSL error log lines begin
            // with it.
            return "(" + _sHostName + ":" + _lBoxNo + ")";
        }

        /// <summary>
        /// 応答 ESC*s&lt;リソース番号&gt;:&lt;値&gt;W... の値を返す。値が揃っていないときは""
        /// </summary>
        private string AnalyzeResData(string strData)
        {
            // Searches for ':' after "*s" and then for the next 'W'. Example: "\x1b*s123:ABCW" has
            // ':' at index 6 and 'W' at 10, so Substring(7, 3) returns "ABC". If "*s" is missing,
            // IndexOf gives -1 and the ':' search starts at index 0.
            int nStart = strData.IndexOf(':', strData.IndexOf("*s") + 1);
            int nEnd = nStart < 0 ? -1 : strData.IndexOf('W', nStart);
            if (nEnd < 0)
            {
                return "";
            }
            return strData.Substring(nStart + 1, nEnd - nStart - 1);
        }

        /// <summary>
        /// 画面の言語 (LANG_*)
        /// </summary>
        private int GetLangType()
        {
            // The match uses the two-letter ISO code of the UI culture. "zh" gives LANG_TW only
            // for exactly "zh-TW" and LANG_CN for every other Chinese culture, and any unlisted
            // language gives LANG_EN.
            switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "ja": return LANG_JP;
                case "fr": return LANG_FR;
                case "it": return LANG_IT;
                case "de": return LANG_GR;
                case "es": return LANG_SP;
                case "ko": return LANG_KR;
                case "zh": return CultureInfo.CurrentUICulture.Name == "zh-TW" ? LANG_TW : LANG_CN;
                default: return LANG_EN;
            }
        }

        /// <summary>
        /// 機種種別をキーにDES暗号化する(パスワードを8バイト単位で暗号化し、バッファを置き換える)
        /// </summary>
        private bool EncodeDes(string strKey, ref byte[] pBuf, short nLen)
        {
            // Encrypts the first nLen bytes of pBuf and replaces pBuf with the result. Zero
            // padding rounds the output up to whole 8-byte blocks; for example, nLen 5 gives 8
            // bytes and nLen 10 gives 16. On failure pBuf is left untouched and false is returned.
            byte[] result = RunDes(KeyOf(Encoding.ASCII.GetBytes(strKey ?? "")), pBuf, nLen, true);
            if (result == null)
            {
                return false;
            }
            pBuf = result;
            return true;
        }

        /// <summary>
        /// チャレンジ値をキーにDES暗号化する(0終端までを暗号化し、長さを返す)
        /// </summary>
        private bool EncodeDesByChallenge(byte[] byChallenge, byte[] pBuf, ref short nLen)
        {
            // Encrypts only up to the first zero byte, or the whole buffer if there is none, and
            // writes the result back into pBuf. Example: a 16-byte buffer with a zero at index 10
            // encrypts 10 bytes into 16, which fits, so nLen becomes 16. A 12-byte buffer with no
            // zero would produce 16 bytes, which does not fit, so false is returned.
            int n = Array.IndexOf(pBuf, (byte)0);
            byte[] result = RunDes(KeyOf(byChallenge), pBuf, n < 0 ? pBuf.Length : n, true);
            if (result == null || result.Length > pBuf.Length)
            {
                return false;
            }
            Array.Copy(result, pBuf, result.Length);
            nLen = (short)result.Length;
            return true;
        }

        /// <summary>
        /// 任意のキーでDES復号化する
        /// </summary>
        private bool DecodeDesByArbKey(string strKey, ref byte[] pBuf, ref short nLen)
        {
            // Decrypts nLen bytes of pBuf with ECB and zero padding, then replaces both pBuf and
            // nLen with the result. Any CryptographicException from RunDes comes back as null, and
            // the method returns false.
            byte[] result = RunDes(KeyOf(Encoding.ASCII.GetBytes(strKey)), pBuf, nLen, false);
            if (result == null)
            {
                return false;
            }
            pBuf = result;
            nLen = (short)result.Length;
            return true;
        }

        /// <summary>
        /// Builds an 8-byte DES key from the first 8 bytes of source; a shorter source leaves the
        /// remaining bytes zero.
        /// </summary>
        private static byte[] KeyOf(byte[] source)
        {
            byte[] key = new byte[8];
            Array.Copy(source, key, Math.Min(8, source.Length));
            return key;
        }

        /// <summary>
        /// ECB mode with zero padding, so each 8-byte block is handled on its own. Encrypted output
        /// is always a whole number of blocks. A CryptographicException, for example from the key
        /// or the data length, becomes null, so callers report false instead of throwing.
        /// </summary>
        private static byte[] RunDes(byte[] key, byte[] data, int nLen, bool bEncrypt)
        {
            try
            {
                using (DES des = DES.Create())
                {
                    des.Mode = CipherMode.ECB;
                    des.Padding = PaddingMode.Zeros;
                    des.Key = key;
                    ICryptoTransform transform = bEncrypt ? des.CreateEncryptor() : des.CreateDecryptor();
                    return transform.TransformFinalBlock(data, 0, nLen);
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// AES-CBCで暗号化する(機器のAES DLLの関数。stubs/aes の置き換えを呼ぶ)
        /// </summary>
        private static void KM_MES_AES_CBC_EncryptWord(byte[] pbyData, int nDataLen, int nMode, byte[] pbyKey, ref int nOutLen)
        {
            // Passes the arguments straight through; the output length is returned through
            // nOutLen.
            KM_MES_AES.Aes.KM_MES_AES_CBC_EncryptWord(pbyData, nDataLen, nMode, pbyKey, ref nOutLen);
        }
    }
}
