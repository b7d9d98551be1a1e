/*----------------------------------------------------------------------------
コントロール名　：　ScanDirect.cs
機能概要　　　　：　パブリッククラス 複合機上のScandataファイルを取得する(BOX対応)

[注意事項]

複数プロセスからのアクセスを、同時刻には行わないで下さい。
----------------------------------------------------------------------------*/
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Net;    // Ftp処理を行うクラスをuseするとき使用する
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;

// プロジェクト用
namespace ScanDirect
{
    /// <summary>
    /// 複合機からから読み取った画像を取得する
    /// </summary>
    public class ScanDirect : System.ComponentModel.Component
    {
        /// <summary>
        /// 回答ステータス
        /// </summary>
        public class cmdReply
        {
            /// <summary>
            /// cmd is the command that was sent, with CR and LF removed, or "CONNECT" for the
            /// greeting; it stays null for replies read by CommandReply. code is the first three
            /// characters of the reply. msg is the text after the code and its separator.
            /// </summary>
            public string cmd;
            public string code;
            public string msg;
            public override string ToString()
            {
                // Formats a reply for display. For example, cmd "QUIT", code "221" and msg
                // "Goodbye" give "QUIT [221]Goodbye", with no space between the bracket and the
                // message.
                return cmd + " [" + code + "]" + msg;
            }
        }

        /// <summary>
        /// 複合機の応答を通知するイベントの引数
        /// </summary>
        public class ReplyEventArgs : EventArgs
        {
            private cmdReply _reply;

            /// <summary>
            /// Carries one parsed reply to Reply subscribers. OnReply gets a new instance for each
            /// reply read by ExecCmd, by CommandReply, and for the greeting in ResponseCallback.
            /// </summary>
            public ReplyEventArgs(cmdReply reply)
            {
                _reply = reply;
            }

            public cmdReply Reply
            {
                get
                {
                    return _reply;
                }
            }
        }

        /// <summary>
        /// Signature of the Reply event. Unlike the other events of this class, Reply starts with
        /// no handler, so OnReply checks it for null before calling.
        /// </summary>
        public delegate void ReplyEventHandler(object sender, ReplyEventArgs e);

        /// <summary>
        /// One server file chosen for fetching. GetFtpList fills these from the parsed listing
        /// after filtering and sorting. MainThread walks them in array order and passes name, size
        /// and time to FileStatus and Func_OneFile.
        /// </summary>
        class FtpDirectoryList
        {
            public string strFileName;      // ファイル名
            public long dwFileSize;         // ファイルのサイズ
            public DateTime objTempTime;    // ファイルの最終変更日時
        }

        /// <summary>
        /// Result codes of the download chain. Download, GetScanaFile, GetFileData and GetFile2
        /// return them, and Func_OneFile passes any nonzero one to GetFile handlers as lErrorCode.
        /// GetFileData also returns 1 (file complete) and 3 (stop requested), which none of these
        /// values equal.
        /// </summary>
        public class GetFile_ErrCode
        {
            public const int ERROR_SUCCESS = 0;          // ST_FTP_GET成功
            public const int ERR_FILE_GET = 7177;       // 複合機上ファイル取得失敗
            public const int ERR_TMP_WRITE = 7277;      // テンポラリファイル書き込みエラー
            public const int ERR_TMP_OBJECT = 7377;     // テンポラリファイルオブジェクトがない場合
            public const int ERR_FILE_SIZE = 7477;      // ファイルサイズエラー
            public const int ERR_TMP_OPEN = 8148;       // テンポラリファイルオープン失敗
            public const int ERR_FILE_OPEN = 8288;      // 複合機上のファイルオープン失敗
            public const int ERR_STOP_DISKFULL = 9199;  // Diskがいっぱいになって停止
            public GetFile_ErrCode()
            {
            }
        }

        private const int STATUS_REQ_LISTDIRECTORY = 1;
        private const int STATUS_FIN_LISTDIRECTORY = 2;
        /// <summary>
        /// Written into ErrorCode as text by GetFtpList.
        /// </summary>
        private const long ERROR_NO_MORE_FILES = 18;
        /// <summary>
        /// Machine kinds compared with _nMachineDetail. MT_ARMADA2 selects the nine-digit box text
        /// and the "box" login in SetConfig_Net; every other value gets the four-digit text and the
        /// "scan" login.
        /// </summary>
        private const int MT_OTHER = 0;
        private const int MT_ARMADA2 = 1;
        private const int MT_CCP = 2;

        [DllImport("kernel32.dll", EntryPoint = "SetLastError")]
        [STAThread]
        private static extern bool SetLastError(uint SetLastError, string CharSet);

        /// <summary>
        /// Used by WriteDebugFile to read the attribute bits of the debug directory before writing
        /// to it.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetFileAttributes", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetFileAttributes(string lpFileName);

        /// <summary>
        /// 読み込んだサイズを通知し、継続の可否を受け取る
        /// </summary>
        public event GetFileSizeHandler GetFileSize = delegate { };
        /// <summary>
        /// ログを取得する(ネットワーク)
        /// </summary>
        public event LogHandler Log = delegate { };
        /// <summary>
        /// ターゲットを取得する(ネットワーク)
        /// </summary>
        public event GetFileHandler GetFile = delegate { };

        /// <summary>
        /// ターゲットが取得対象(複合機)かの処理を行う
        /// </summary>
        public event FileStatusHandler FileStatus = delegate { };

        /// <summary>
        /// ターゲットの取得終了を行う
        /// </summary>
        public event EndGetFileHandler EndGetFile = delegate { };

        /// <summary>
        /// 複合機上のファイルを削除
        /// </summary>
        public event DelFileHandler DelFile = delegate { };

        /// <summary>
        /// IniFileへのパスを取得
        /// </summary>
        public event GetIniFilePathHandler GetIniFilePath = delegate { };

        ///////////////////////
        // 変数

        private System.ComponentModel.IContainer components;

        ///////////////////////
        // プロパティ

        /// <summary>
        /// スリープ時間(100ms単位)
        /// </summary>
        private long m_lSleepTime;
        /// <summary>
        /// サーバに接続するポートを取得する
        /// </summary>
        private int m_unPort;
        /// <summary>
        /// 読み込みファイルサイズ再取得カウンタ
        /// </summary>
        private int nGetZeroCnt;

        /// <summary>
        /// 保存ファイルを保存するディレクトリパス
        /// </summary>
        private string m_strLocalDir;
        /// <summary>
        /// 複合機のホスト(IPアドレス)名を取得する
        /// </summary>
        private string m_szIPAddres;

        /// <summary>
        /// 複合機機内のユーザーパス(ボックス)を取得する
        /// </summary>
        private string m_szBoxPass;

        /// <summary>
        /// ログインパスワード
        /// </summary>
        private string m_szPassword;

        /// <summary>
        /// ログインユーザーID 
        /// </summary>
        private string m_szUserID;

        /// <summary>
        /// ターゲットのボックス
        /// </summary>
        private string m_strBox;

        /// <summary>
        /// ステータスの状態を表す
        /// </summary>
        private string status;
        
        /// <summary>
        /// Holds a number as text: "0" at the start of GetFile2 and FileDelete, and
        /// ERROR_NO_MORE_FILES or "0" from GetFtpList.
        /// </summary>
        private string  ErrorCode;

        /// <summary>
        /// 処理に失敗した場合最後のエラーを返す
        /// </summary>
        private string LastErrorMsg;

        /// <summary>
        /// 複合機上にあるターゲットを取得する
        /// </summary>
        private string sFileName;

        /// <summary>
        /// リードバッファ
        /// </summary>
        private byte[] pRecvBuf;

        /// <summary>
        /// デバックファイル出力のオン・オフを設定する
        /// </summary>
        private bool m_bDebugFile;

        /// <summary>
        /// テンポラリファイル取得の時のFileStreamオブジェクト
        /// </summary>
        private System.IO.FileStream fs;

        /// <summary>
        /// メモリーストリームクラスのオブジェクト
        /// </summary>
        private System.IO.MemoryStream Ms;

        /// <summary>
        /// 制御用ソケット
        /// </summary>
        private Socket mClientSocket;

        /// <summary>
        /// データ用ソケット
        /// </summary>
        private Socket datasocket;

        /// <summary>
        /// リストを読み込む構造体のコレクション
        /// </summary>
        List<FtpDirectoryList> dirList;

        /// <summary>
        /// 複合機上のターゲットファイルのリスト
        /// </summary>
        FtpDirectoryList[] dirList2;

        /// <summary>
        /// 非同期通信用
        /// </summary>
        private ManualResetEvent wait;

        /// <summary>
        /// FTPの通信クラス
        /// </summary>
        private FtpWebRequest request;

        /// <summary>
        /// エラー時例外処理
        /// </summary>
        private Exception operationException;

        /// <summary>
        /// Preliminary reply to the last LIST, stored by ExecDataCmd. ResponseCallback reads it
        /// after GetList1, because GetList1 returns only text. ExecDataCmd's finally block reads it
        /// to decide whether a closing reply is still waiting on the control socket.
        /// </summary>
        private cmdReply replyList;

        /// <summary>
        /// 自ホスト名
        /// </summary>
        private string _sHostName;
        /// <summary>
        /// ターゲットのボックスナンバー
        /// </summary>
        private long _lBoxNo;
        /// <summary>
        /// 保存ファイルを保存するディレクトリパス
        /// </summary>
        private string _sSaveDirectory;
        /// <summary>
        /// 読み取ったファイルの削除を決定する
        /// </summary>
        private bool _bFileDel;
        /// <summary>
        /// 通常モードか検査モードかを決定する
        /// </summary>
        private short _nRunMode;
        /// <summary>
        /// サービスの停止(thread->Terminate)
        /// </summary>
        private bool _bRun;
        /// <summary>
        /// スリープ時間
        /// </summary>
        private long _lSleepTime;
        /// <summary>
        /// 待ち時間
        /// </summary>
        private long _lWaitTime;

        /// <summary>
        /// 複合機の機室(Armada2, 機能付き複合きか否か)
        /// </summary>
        private short _nMachineDetail;

        /// <summary>
        /// 複合機機内のユーザーパス(ボックス)を取得する
        /// </summary>
        private string _sBoxPass;

        /// <summary>
        /// 手動取得フラグ
        /// </summary>
        private bool _bManualFlag;

        /// <summary>
        /// 取得最大ファイル数
        /// </summary>
        private long _lMaxGetCnt;

        /// <summary>
        /// Blockサイズ(kbyte)
        /// </summary>
        private long _lRecvBufSize;
        /// <summary>
        /// バッファの取り込む時のループ回数
        /// </summary>
        private long _lWriteUnit;
        /// <summary>
        /// テンポラリサイズチェック用
        /// </summary>
        private uint FILE_ATTRIBUTE_DIRECTORY;
        /// <summary>
        /// テンポラリサイズチェック用
        /// </summary>
        private uint FILE_ATTRIBUTE_READONLY;
        /// <summary>
        /// テンポラリサイズチェック用
        /// </summary>
        private uint FILE_ATTRIBUTE_SYSTEM;
        /// <summary>
        /// テンポラリサイズチェック用
        /// </summary>
        private uint FILE_ATTRIBUTE_OFFLINE;

        enum TransferMode : int
        {
            Ascii = 0,
            Binary = 1,
        }
        /// <summary>
        /// Listing format chosen by GuessFileListStyle. GetList parses every record with the
        /// matching parser, and Unknown makes it return no entries at all.
        /// </summary>
        public enum FileListStyle : int
        {
            UnixStyle,
            WindowsStyle,
            Unknown
        }

        ///////////////////////
        // イベント

        public event ReplyEventHandler Reply;

        /// <summary>
        ///  外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void GetFileSize_handler(object o, GetFileSizeEventArgs e)
        {
            // Only writes a trace line and leaves the arguments untouched, so bNext keeps the true
            // value GetFileData set and the transfer goes on. None of these *_handler methods is
            // attached by this class; a caller has to subscribe them to the matching events.
            Console.WriteLine("GetFileSize_handler called");
        }
        /// <summary>
        ///  外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void Log_handler(object o, LogEventArgs e)
        {
            Console.WriteLine("Log_handler called");
        }
        /// <summary>
        ///  外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void GetFile_handler(object o, GetFileEventArgs e)
        {
            Console.WriteLine("GetFile_handler called");
        }
        /// <summary>
        ///  外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void FileStatus_handler(object o, FileStatusEventArgs e)
        {
            // Leaves bFileGet as MainThread set it, so with only this handler attached every
            // listed file is fetched.
            Console.WriteLine("FileStatus_handler called");
        }
        /// <summary>
        ///  外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void EndGetFile_handler(object o, EventArgs e)
        {
            Console.WriteLine("EndGetFile_handler called");
        }
        /// <summary>
        ///  外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void DelFile_handler(object o, DelFileEventArgs e)
        {
            Console.WriteLine("DelFile_handler called");
        }
        /// <summary>
        /// IniFilePath
        /// 外部設定時変更時発生(厳密には無いほうが良い) 
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void GetIniFilePath_handler(object o, GetIniFilePathEventArgs e)
        {
            // Leaves sIniFilePath as the event argument was created; IsDebugFile passes that value
            // unchanged to the INI read.
            Console.WriteLine("GetIniFilePath_handler called");
        }

        ///////////////////////
        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanDirect()
        {
            // Bit masks tested by WriteDebugFile. Their values equal the Win32
            // FILE_ATTRIBUTE_DIRECTORY, READONLY, SYSTEM and OFFLINE flags that GetFileAttributes
            // returns. Both constructors set them because they are instance fields, not constants.
            this.FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
            this.FILE_ATTRIBUTE_READONLY = 0x00000001;
            this.FILE_ATTRIBUTE_SYSTEM = 0x00000004;
            this.FILE_ATTRIBUTE_OFFLINE = 0x00000008;
            InitializeComponent();
            // Starts non-signalled and is only exposed through OperationComplete. It is created in
            // this constructor alone, and nothing in this class sets or resets it.
            wait = new ManualResetEvent(false);
        }
        ///////////////////////
        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public ScanDirect(System.ComponentModel.IContainer container)
        {
            this.FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
            this.FILE_ATTRIBUTE_READONLY = 0x00000001;
            this.FILE_ATTRIBUTE_SYSTEM = 0x00000004;
            this.FILE_ATTRIBUTE_OFFLINE = 0x00000008;
            //
            // Windows.Forms クラス コンポジション デザイナ サポートに必須です。
            //
            container.Add(this);
            // Registers with the container first so that the container disposes this component;
            // components is then created by InitializeComponent.
            InitializeComponent();
        }

        ///////////////////////
        // プロパティ設定

        /// <summary>
        /// 複合機のホスト(IPアドレス)名を取得する
        /// </summary>
        public string sHostName
        {
            set
            {
                // Changes go straight into the connection fields through SetConfig, always with
                // port 21. The login user and password are only rebuilt later, when Copy runs at
                // the start of GetScanData.
                if (_sHostName != value)
                {
                    _sHostName = value;
                    SetConfig(_sHostName, 21, _sSaveDirectory, _nMachineDetail, m_strBox, _sBoxPass);
                }
            }
            get
            {
                return this._sHostName;
            }
        }

        /// <summary>
        /// ターゲットのボックスナンバー
        /// </summary>
        public long lBoxNo
        {
            set
            {
                if (_lBoxNo != value)
                {
                    if (_nMachineDetail == MT_ARMADA2)
                    {
                        // The box number becomes fixed-width text that later forms the FTP
                        // password. For example, 12 gives "000000012" here and "0012" in the other
                        // branch. Numbers wider than the format keep every digit, so 123456 gives
                        // "123456".
                        m_strBox = value.ToString("000000000");
                    }
                    else
                    {
                        m_strBox = value.ToString("0000");
                    }
                    _lBoxNo = value;
                    // _lBoxNo is set first; SetConfig then parses m_strBox back into it, which
                    // leaves the same number.
                    SetConfig(_sHostName, 21, _sSaveDirectory, _nMachineDetail, m_strBox, _sBoxPass);
                }
            }
            get
            {
                return this._lBoxNo;
            }
        }

        /// <summary>
        /// 保存ファイルを保存するディレクトリパス
        /// </summary>
        public string sSaveDirectory
        {
            set
            {
                if (_sSaveDirectory != value)
                {
                    _sSaveDirectory = value;
                    SetConfig(_sHostName, 21, _sSaveDirectory, _nMachineDetail, m_strBox, _sBoxPass);
                }
            }
            get
            {
                return this._sSaveDirectory;
            }
        }

        /// <summary>
        /// 読み取ったファイルの削除を決定する
        /// </summary>
        public bool bFileDel
        {
            set
            {
                if (_bFileDel != value)
                {
                    _bFileDel = value;
                }
            }
            get
            {
                return this._bFileDel;
            }
        }

        /// <summary>
        /// 通常モードか検査モードかを決定する
        /// </summary>
        public short nRunMode
        {
            set
            {
                if (_nRunMode != value)
                {
                    _nRunMode = value;
                    // Only 0 and 1 are kept; any other value is stored as 1, so setting 5 leaves
                    // 1. A new instance holds 0, which makes GetScanaFile skip the download, so
                    // this must be set to 1 before files are transferred.
                    if (_nRunMode == 0)
                    {
                        // Reserve
                    }
                    else if (_nRunMode == 1)
                    {
                        // Reserve
                    }
                    else
                    {
                        _nRunMode = 1;
                    }
                }
            }
            get
            {
                return this._nRunMode;
            }
        }

        /// <summary>
        /// サービスの停止(thread->Terminate)
        /// </summary>
        public bool bRun
        {
            set
            {
                if (_bRun != value)
                {
                    // Read by Func_OneFile after each successful download: false returns 2 and
                    // ends MainThread's loop. A new instance holds false, so unless this is set to
                    // true, only the first successfully fetched file is handled, and no GetFile
                    // event is raised for it.
                    _bRun = value;
                }
            }
            get
            {
                return this._bRun;
            }
        }

        /// <summary>
        /// スリープ時間
        /// </summary>
        public long lSleepTime
        {
            set
            {
                if (_lSleepTime != value)
                {
                    // GetScanData rounds this down to a multiple of 100 into m_lSleepTime, so 250
                    // becomes 200. SleepPro waits that long before connecting, after the listing,
                    // and around each file.
                    _lSleepTime = value;
                }
            }
            get
            {
                return this._lSleepTime;
            }
        }

        /// <summary>
        /// 待ち時間
        /// </summary>
        public long lWaitTime
        {
            set
            {
                if (_lWaitTime != value)
                {
                    _lWaitTime = value;
                }
            }
            get
            {
                return this._lWaitTime;
            }
        }

        /// <summary>
        /// 複合機の機室(Armada2, 機能付き複合きか否か)
        /// </summary>
        public short nMachineDetail
        {
            set
            {
                if (_nMachineDetail != value)
                {
                    _nMachineDetail = value;
                    // Reformats the stored box number with the width of the new machine kind.
                    // lBoxNo and nMachineDetail can therefore be set in either order and m_strBox
                    // still ends up with the right width.
                    if (_nMachineDetail == MT_ARMADA2)
                    {
                        m_strBox = _lBoxNo.ToString("000000000");
                    }
                    else
                    {
                        m_strBox = _lBoxNo.ToString("0000");
                    }
                    SetConfig(_sHostName, 21, _sSaveDirectory, _nMachineDetail, m_strBox, _sBoxPass);
                }
            }
            get
            {
                return this._nMachineDetail;
            }
        }

        /// <summary>
        /// 複合機機内のユーザーパス(ボックス)を取得する
        /// </summary>
        public string sBoxPass
        {
            set
            {
                if (_sBoxPass != value)
                {
                    SetConfig(_sHostName, 21, _sSaveDirectory, _nMachineDetail, m_strBox, _sBoxPass);
                }
                // SetConfig_Net reads this field through GetBoxPass when Copy runs, so the value
                // assigned here is the one the next GetScanData uses for the "box" login.
                _sBoxPass = value;
            }
            get
            {
                return this._sBoxPass;
            }
        }

        /// <summary>
        /// 手動取得フラグ
        /// </summary>
        public bool bManualFlag
        {
            set
            {
                // When false, MainThread stops once lMaxGetCnt files have been passed to
                // Func_OneFile. When true, that cap is ignored and only a stop result ends the
                // loop.
                _bManualFlag = value;
            }
            get
            {
                return this._bManualFlag;
            }
        }

        /// <summary>
        /// 取得最大ファイル数
        /// </summary>
        public long lMaxGetCnt
        {
            set
            {
                // Compared only while bManualFlag is false. It counts files that FileStatus
                // allowed, whether or not their download succeeded.
                _lMaxGetCnt = value;
            }
            get
            {
                return this._lMaxGetCnt;
            }
        }

        /// <summary>
        /// Blockサイズ(kbyte)
        /// </summary>
        public long lRecvBufSize
        {
            set
            {
                // Size unit in kilobytes. Download receives in blocks of this many KB, treating 0
                // as 1. GetScanaFile writes in blocks of lRecvBufSize × 1024 × lWriteUnit bytes
                // and stores 1 back here when it finds 0.
                _lRecvBufSize = value;
            }
            get
            {
                return this._lRecvBufSize;
            }
        }
        /// <summary>
        /// バッファの取り込む時のループ回数
        /// </summary>
        public long lWriteUnit
        {
            set
            {
                // Multiplier for the write block in GetScanaFile. For example, lRecvBufSize 4 and
                // lWriteUnit 2 give 8192 bytes per GetFile2 call; 0 is replaced by 1.
                _lWriteUnit = value;
            }
            get
            {
                return this._lWriteUnit;
            }
        }

        /// <summary>
        /// 非同期通信ハンドル
        /// </summary>
        public ManualResetEvent OperationComplete
        {
            get
            {
                return this.wait;
            }
        }

        /// <summary>
        /// FTPの通信クラス
        /// </summary>
        public FtpWebRequest Request
        {
            // Only stored and returned; the transfers in this class run over raw sockets and never
            // use this request.
            set
            {
                this.request = value;
            }
            get
            {
                return this.request;
            }
        }

        /// <summary>
        /// エラー時の例外処理
        /// </summary>
        public Exception OperationException
        {
            // Only stored and returned; errors during a run go to LastErrorMsg and the Log event
            // instead.
            set
            {
                this.operationException = value;
            }
            get
            {
                return this.operationException;
            }
        }

        /// <summary>
        /// ステータスの状態
        /// </summary>
        public string StatusDescription
        {
            set
            {
                status = value;
            }
            get
            {
                return status;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Sockets and streams are closed by
            // Disconnect, Download and the cleanup at the start of GetScanData.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        //________________________________________以下 アクセサ

        /// <summary>
        /// ローカルディレクトリを返す
        /// </summary>
        /// <returns></returns>
        private string GetLocalDir()
        {
            return m_strLocalDir;
        }

        /// <summary>
        /// 取得ポート番号を返す
        /// </summary>
        /// <returns></returns>
        private int GetPort()
        {
            // m_unPort is set by SetConfig and SetConfig_Net, both of which turn 0 into 21.
            return m_unPort;
        }

        /// <summary>
        /// Hostを返す
        /// </summary>
        /// <returns></returns>
        private string GetIPAddress()
        {
            return _sHostName;
        }

        /// <summary>
        /// 取得ボックスナンバーを返す
        /// </summary>
        /// <returns></returns>
        private long GetBoxNo()
        {
            return _lBoxNo;
        }

        /// <summary>
        /// ボックスパスワードを返す
        /// </summary>
        /// <returns></returns>
        private string GetBoxPass()
        {
            return _sBoxPass;
        }

        /// <summary>
        /// 複合機の機種を返す
        /// </summary>
        /// <returns></returns>
        private int GetMachineDetail()
        {
            return _nMachineDetail;
        }

        //________________________________________

        /// <summary>
        /// デバックファイルに書く
        /// </summary>
        /// <param name="strSaveDir"></param>
        /// <param name="strData"></param>
        /// <param name="strIP"></param>
        /// <returns></returns>
        /// <remarks>
        /// BOXを考慮する(IP単位にデバックファイル作成)
        /// 1行書くごとに、ファイルをクローズしてます
        /// </remarks>
        private bool WriteDebugFile(string strSaveDir, string strData, string strIP)
        {
            string strFullPathName = "";
            // Adds a trailing backslash so file names can be appended. An empty strSaveDir makes
            // Substring throw ArgumentOutOfRangeException.
            if (strSaveDir.Substring(strSaveDir.Length - 1, 1) != "\\")
            {
                strSaveDir = strSaveDir + "\\";
            }
            System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(strSaveDir);
            // Creates the directory and any missing parents; nothing happens if it already exists.
            objDir.Create();
            // Reads the attribute bits of the directory just ensured, for comparison with the
            // masks set in the constructor.
            int intAtr = ScanDirect.GetFileAttributes(strSaveDir);
            if (((intAtr & (int)FILE_ATTRIBUTE_DIRECTORY) == (int)FILE_ATTRIBUTE_DIRECTORY) && ((intAtr & (int)FILE_ATTRIBUTE_DIRECTORY & (int)(FILE_ATTRIBUTE_OFFLINE | FILE_ATTRIBUTE_READONLY | FILE_ATTRIBUTE_SYSTEM)) != 0))
            {
                return false;
            }
            System.DateTime dtTmp = System.DateTime.Now;

            //ファイル作成
            if (strIP.Substring(0, 1) != "")
            {

                // Builds one file name per day and device. Month and day are not zero-padded, so
                // month 1 day 12 and month 11 day 2 both give the digits "112" after the year and
                // share one file.
                strFullPathName = strSaveDir.Substring(0, strSaveDir.Length) + "Debug" + dtTmp.Year + dtTmp.Month + dtTmp.Day + "_" + strIP + ".txt";
            }
            else
            {
                strFullPathName = strSaveDir.Substring(0, strSaveDir.Length) + "Debug" + dtTmp.Year + dtTmp.Month + dtTmp.Day + ".txt";
            }

            //ファイルが無い場合
            if (false == System.IO.File.Exists(strFullPathName))
            {
                //ファイルを作成する
                System.IO.File.Create(strFullPathName).Close();

            }

            // Append mode writes at the end, so every call adds one line after the earlier ones.
            System.IO.FileStream FS = new System.IO.FileStream(strFullPathName, System.IO.FileMode.Append);
            try
            {
                byte[] byteDataTmp = new byte[1024];
                int iLength = 0;
                string strDataTmp = "";

                // Each line starts with the current time in the current culture's default format,
                // then a space and the message.
                strDataTmp = System.DateTime.Now + " " + strData;
                strDataTmp = strDataTmp + System.Environment.NewLine;
                // The line is encoded as UTF-8, so the Japanese messages passed in come out as
                // multi-byte sequences; the 1024-byte array created above is simply replaced.
                byteDataTmp = System.Text.Encoding.UTF8.GetBytes(strDataTmp);
                iLength = byteDataTmp.Length;
                FS.Write(byteDataTmp, 0, iLength);

                // Closing here and disposing in finally both release the handle; closing a
                // FileStream a second time has no effect.
                FS.Close();
            }
            finally
            {
                if (FS != null)
                    ((IDisposable)FS).Dispose();
            }
            return true;
        }

        /// <summary>
        /// サーバ上のターゲットを取得する
        /// </summary>
        public void GetScanData()
        {
            // Closes whatever a previous run left open, ignores errors from each Close, and nulls
            // the field. A new run therefore always starts with a fresh file stream, memory stream
            // and sockets.
            if (fs != null)
            {
                try
                {
                    fs.Close();
                }
                catch (Exception)
                {

                }
                fs = null;
            }
            if (Ms != null)
            {
                try
                {
                    Ms.Close();
                }
                catch (Exception)
                {

                }
                Ms = null;
            }
            if (mClientSocket != null)
            {
                try
                {
                    mClientSocket.Close();
                }
                catch (Exception)
                {

                }
                mClientSocket = null;
            }
            if (datasocket != null)
            {
                try
                {
                    datasocket.Close();
                }
                catch (Exception)
                {

                }
                datasocket = null;
            }
            // Cleared per run so GetLastErrorString reports only this run's failure.
            LastErrorMsg = "";
            string strLogData = "";
            // 設定ファイルからデバックファイル出力の有無を読み込む
            m_bDebugFile = IsDebugFile();

            // スリープ時間は、100msの倍数にしておく
            m_lSleepTime = (_lSleepTime / 100) * 100;

            // The first Log line of a run names the host; Log is raised synchronously on the
            // calling thread.
            strLogData = "Start ScanData " + GetIPAddress();
            // イベントクラスのログ処理
            LogEventArgs Log = new LogEventArgs();

            Log.sLogData = strLogData;
            this.Log(this, Log);
            // Must run before SocketConnect. It copies the properties into m_szIPAddres and
            // m_unPort and builds the user and password that SocketConnect and ResponseCallback
            // read.
            Copy();
            SleepPro(m_lSleepTime);
            if (m_bDebugFile == true)
            {
                string strDataTmp  = "FTP接続（" + GetIPAddress() + ":" + GetBoxNo() + "）";
                WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
            }
            // Returns as soon as the connect has started. Login, listing and downloads continue in
            // ResponseCallback on a thread-pool thread, and the end of the run is reported only
            // through EndGetFile. Calling GetScanData again before then closes the sockets the
            // running transfer uses.
            SocketConnect();
        }

        /// <summary>
        /// 処理に失敗した場合最後のエラーを返す
        /// </summary>
        public string GetLastErrorString()
        {
            // After a failure this holds a server reply text, an exception's full text, or a
            // numeric code as text such as "7177" set by Func_OneFile. It is "" after a run that
            // recorded no failure.
            return LastErrorMsg;
        }

        /// <summary>
        /// バージョン情報を表示する
        /// </summary>
        public void AboutBox()
        {
            IDD_ABOUTBOX_SCANDIRECT dlgAbout = new IDD_ABOUTBOX_SCANDIRECT();
            dlgAbout.ShowDialog();
        }

        /// <summary>
        /// 複合機のレスポンスを通知する
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnReply(ReplyEventArgs e)
        {
            // Reply is the only event here without an empty default handler, hence the null check.
            if (Reply != null)
            {
                Reply(this, e);
            }
        }

        /// <summary>
        /// 接続を切る
        /// </summary>
        public void Disconnect()
        {
            if (mClientSocket != null)
            {
                // Sends QUIT. Replies 221 and 226 are accepted silently; any other reply's text
                // goes to LastErrorMsg. The socket is shut down and closed either way.
                cmdReply rr = ExecCmd("QUIT\r\n");
                switch (System.Convert.ToInt32(rr.code.Substring(0, 3)))
                {
                    case 221:
                        break;
                    case 226:
                        break;
                    default:
                        LastErrorMsg = rr.msg.ToString();
                        break;
                }
                mClientSocket.Shutdown(SocketShutdown.Both);
                mClientSocket.Close();
                // Nulling the field makes a later Disconnect do nothing, for example after
                // MainThread or ResponseCallback has already disconnected.
                mClientSocket = null;
            }
        }

        /// <summary>
        /// 非同期でソケットに接続する
        /// </summary>
        public void SocketConnect()
        {
            IPEndPoint endp = new IPEndPoint(IPAddress.Parse(m_szIPAddres), GetPort());
            try
            {

                // The control socket is IPv4 only, matching the InterNetwork endpoint built above.
                mClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // The socket is passed as state so ResponseCallback can complete the connect with
                // EndConnect.
                mClientSocket.BeginConnect(endp, new AsyncCallback(ResponseCallback), mClientSocket);
            }
            catch (Exception e)
            {
                //エラー
                throw e;
            }
        }

        /// <summary>
        /// 接続要求の応答イベント
        /// </summary>
        /// <param name="ar"></param>
        /// <remarks>
        /// ログイン後、リスト情報を取得してファイル取得処理を行う
        /// </remarks>
        private void ResponseCallback(IAsyncResult ar)
        {
            var strLogData = "";
            LogEventArgs objEvt;
            System.EventArgs e;
            try
            {
                string strDataTmp = "";
                Socket sock = (Socket)ar.AsyncState; // may get null ref exception
                // Connection failures surface here as exceptions. They go to the catch block
                // below, which logs them and raises EndGetFile.
                sock.EndConnect(ar);

                cmdReply rr = new cmdReply();
                byte[] byteData = new byte[256];
                byteData.Initialize();
                // Reads the server greeting once into 256 bytes and cuts code and message as
                // ExecCmd does, so "220 Ready\r\n" gives code "220" and message "Ready". The
                // greeting code is not checked.
                mClientSocket.Receive(byteData);
                string str = System.Text.Encoding.ASCII.GetString(byteData);
                rr.cmd = "CONNECT";
                rr.code = str.Substring(0, 3);
                rr.msg = str.Substring(4, str.IndexOf("\r\n") - 4);
                this.OnReply(new ReplyEventArgs(rr));
                int iReply = System.Convert.ToInt32(rr.code.Substring(0, 3));
                // A 230 reply means the user is logged in without a password, and 331 asks for
                // PASS; any other code ends the run. After PASS, only 230 is accepted.
                rr = ExecCmd("USER " + m_szUserID + "\r\n");
                int iRet1 = System.Convert.ToInt32(rr.code.Substring(0, 3));
                if (iRet1 != 230)
                {

                    if (iRet1 == 331)
                    {

                        rr = ExecCmd("PASS " + m_szPassword + "\r\n");
                        int iRet2 = System.Convert.ToInt32(rr.code.Substring(0, 3));
                        if (iRet2 != 230)
                        {
                            if (m_bDebugFile)
                            {

                                strDataTmp = " ＊FTP接続エラー ";
                                WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                            }

                            LastErrorMsg = rr.msg.ToString();

                            // This message joins the address and the box number with no separator,
                            // unlike the later "(address:box)" messages.
                            strLogData = "(" + m_szIPAddres + _lBoxNo + ")" + "Connect ReturnCode:" + rr.code + ",Message:" + rr.msg.ToString();
                            LogEventArgs objConnectRetEvt = new LogEventArgs();

                            objConnectRetEvt.sLogData = strLogData;
                            this.Log(this, objConnectRetEvt);

                            // Every exit from this callback ends with EndGetFile: on failure here
                            // and in the catch block, on an empty listing, or inside MainThread.
                            // It is the caller's only completion signal.
                            e = new System.EventArgs();
                            this.EndGetFile(this, e);
                            return;
                        }
                    }
                    else
                    {
                        if (m_bDebugFile)
                        {
                            strDataTmp = " ＊FTP接続エラー ";
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                        }

                        LastErrorMsg = rr.msg.ToString();

                        strLogData = "(" + m_szIPAddres + _lBoxNo + ")" + "Connect ReturnCode:" + rr.code + ",Message:" + rr.msg.ToString();
                        LogEventArgs objConnectRetEvt = new LogEventArgs();

                        objConnectRetEvt.sLogData = strLogData;
                        this.Log(this, objConnectRetEvt);

                        e = new System.EventArgs();
                        this.EndGetFile(this, e);
                        return;
                    }
                }

                //  成功

                strLogData = "(" + m_szIPAddres + _lBoxNo + ")" + "Connect ReturnCode:" + rr.code;
                objEvt = new LogEventArgs();

                objEvt.sLogData = strLogData;
                this.Log(this, objEvt);
                //list情報設定
                string strFileListString = GetList1("");
                //"150"	and	"No files found."
                if (replyList.code != "150" || replyList.msg == "No files found.")
                {
                    // GetList1 returns only the listing or a code as text, so the LIST preliminary
                    // reply kept by ExecDataCmd decides. Anything other than "150", or the text
                    // "No files found.", ends the run after a QUIT.
                    LastErrorMsg = replyList.msg.ToString();
                    strLogData = "(" + m_szIPAddres + _lBoxNo + ")" + "List ReturnCode:" + replyList.code + ",Message:" + replyList.msg.ToString();
                    objEvt = new LogEventArgs();

                    objEvt.sLogData = strLogData;
                    this.Log(this, objEvt);

                    Disconnect();
                    e = new System.EventArgs();
                    this.EndGetFile(this, e);

                    return;
                }




                // Parses the listing and keeps only non-empty .TIF, .PDF and .JPEG files in sorted
                // order. A record the parser cannot read throws into the catch block below.
                dirList2 = GetFtpList(strFileListString);

                SleepPro(m_lSleepTime);

                strLogData = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "FTP FileList Count:" + dirList2.Length;

                objEvt = new LogEventArgs();

                objEvt.sLogData = strLogData;
                this.Log(this, objEvt);

                // No candidate files: disconnect and report completion without calling MainThread.
                if (dirList2.Length == 0)
                {
                    Disconnect();

                    e = new System.EventArgs();
                    this.EndGetFile(this, e);

                    return;
                }

                // Runs synchronously on this callback thread and does its own Disconnect and
                // EndGetFile. An exception thrown inside it also lands in the catch below.
                MainThread();

            }
            catch (Exception ex)
            {
                if (m_bDebugFile == true)
                {
                    string strDataTmp = " ＊FTP接続エラー ";
                    WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                }


                // Keeps the full exception text, while the Log line carries only ex.Message. The
                // control socket is not closed here; the next GetScanData closes it.
                LastErrorMsg = ex.ToString();

                string strKakuTmp = "";
                strKakuTmp = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + ex.Message;
                LogEventArgs objEvtTmp = new LogEventArgs();

                objEvtTmp.sLogData = strKakuTmp;
                this.Log(this, objEvtTmp);
                System.EventArgs eTmp = new System.EventArgs();
                this.EndGetFile(this, eTmp);
            }
            return;
        }

        /// <summary>
        /// ファイル削除
        /// <param name="file">
        ///	Target file
        /// </param>
        /// <returns>0 success.</returns>
        /// </summary>
        public int RemoveFile(string file)
        {
            cmdReply rr = null;

            // Sends DELE on the control connection. Replies 250 and 226 count as deleted and
            // return 0. Any other reply returns its code as a number, so 550 returns 550, with the
            // reply text in LastErrorMsg.
            rr = ExecCmd("DELE " + file + "\r\n");

            switch (System.Convert.ToInt32(rr.code.Substring(0, 3)))
            {
                case 226:
                case 250:
                    return 0;
                default:
                    LastErrorMsg = rr.msg.ToString();
                    return int.Parse(rr.code);
            }
        }

        /// <summary>
        /// リスト情報取得
        /// </summary>
        /// <param name="curDir"></param>
        /// <returns></returns>
        public string GetList1(string curDir)
        {
            string result = null;
            int iRet = 0;

            // ExecDataCmd returns 1 on success and the reply code otherwise, so on failure this
            // method returns text such as "450" instead of a listing.
            iRet = ExecDataCmd("LIST " + curDir + "\r\n", ref result);

            if (iRet != 1)
                return iRet.ToString();
            // CRLF becomes CR, so "a\r\nb\r\n" becomes "a\rb\r". GetList then finds no "\n" and
            // splits on '\r' into "a", "b" and "", and the empty record is skipped.
            result = result.Replace("\r\n", "\r");
            return result;

        }

        /// <summary>
        /// ポート番号パラメータ取得
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private String PortParam(int port)
        {
            // Uses the last IPv4 address of the local host, or the first address of any family
            // when none is IPv4. The server connects back to this address.
            IPAddress localAddr = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            foreach (IPAddress addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    localAddr = addr;
                }
            }
            // Builds the PORT argument from six comma-separated numbers: the address bytes, then
            // the port's high and low byte. Port 50000 gives 195 (50000 / 256) and 80 (50000 %
            // 256), so the argument ends in ",195,80".
            string param = localAddr.ToString().Replace('.', ',');

            int p1, p2;
            p1 = port / 256;
            p2 = port % 256;

            return param + "," + p1 + "," + p2;
        }

        /// <summary>
        /// ダウンロード処理
        /// </summary>
        /// <param name="serverFile"></param>
        /// <param name="dwFileSize"></param>
        /// <returns></returns>
        public long Download(string serverFile, long dwFileSize)
        {
            long result = 0;
            cmdReply rr = null;
            // Receive block of lRecvBufSize kilobytes, so 4 gives 4096 bytes; 0 is treated as 1
            // here without changing the field.
            byte[] Data1 = new byte[(_lRecvBufSize == 0 ? 1 : _lRecvBufSize) * 1024];
            int intRecieveData = 0;
            int intAllRecieveData = 0;

            // 自分のIPアドレスを取得
            IPAddress localAddr = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            foreach (IPAddress addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    localAddr = addr;
                }
            }

            // Listenさせるソケットを作成
            TcpListener Listner = new TcpListener(localAddr, 0);
            try
            {
                // Listens on the address PortParam advertises, on a port chosen by the system. The
                // listener must be started before PORT is sent so the server can connect as soon
                // as RETR is accepted.
                Listner.Start();
                IPEndPoint ep = (IPEndPoint)Listner.LocalEndpoint;
                rr = ExecCmd("PORT " + PortParam(ep.Port) + "\r\n");
                rr = ExecCmd("TYPE I\r\n");
                rr = ExecCmd("RETR " + serverFile + "\r\n");

                // A 150 or 200 reply means the server will send the file over the data connection.
                // Any other reply ends with ERR_FILE_OPEN and its text in LastErrorMsg.
                switch (System.Convert.ToInt32(rr.code.Substring(0, 3)))
                {
                    case 150:
                    case 200:
                        // ファイルデータ受信用ストリーム
                        Ms = new System.IO.MemoryStream();

                        // Blocks until the server connects to the listener. The whole file is
                        // collected in the Ms field, which GetScanaFile later rewinds and copies
                        // to disk.
                        datasocket = Listner.AcceptSocket();
                        while (true)
                        {
                            // The previous block's count is added at the top of each pass, so the
                            // total is complete when a zero-byte receive ends the loop. For
                            // example, blocks of 1024, 500 and 0 bytes add 0, then 1024, then 500,
                            // leaving 1524.
                            intAllRecieveData = intAllRecieveData + intRecieveData;
                            Data1.Initialize();

                            try
                            {
                                // A receive that waits 60 s fails with socket error 10060, which
                                // is returned as the result and logged by GetScanaFile as a
                                // time-out. Other socket errors propagate to GetStart, which
                                // returns -1.
                                datasocket.ReceiveTimeout = 60000;
                                intRecieveData = datasocket.Receive(Data1, Data1.Length, SocketFlags.None);
                            }
                            catch (SocketException s)
                            {
                                if (s.ErrorCode == 10060)
                                {
                                    result = 10060;
                                    return result;
                                }
                                throw;
                            }
                            if (intRecieveData == 0)
                            {
                                break;
                            }

                            Ms.Write(Data1, 0, intRecieveData);
                        }
                        // The received total must equal the size from the listing. A difference
                        // returns ERR_FILE_GET and leaves the partial data in Ms.
                        if (dwFileSize != intAllRecieveData)
                        {
                            return GetFile_ErrCode.ERR_FILE_GET;
                        }
                        // result is still 0 here, which callers read as success.
                        return result;
                    default:
                        LastErrorMsg = rr.msg.ToString();
                        return GetFile_ErrCode.ERR_FILE_OPEN;
                }
            }
            finally
            {
                // Runs on every exit. It stops the listener and closes the data connection. After
                // a 150 or 200 RETR reply it also reads the server's closing reply, so that reply
                // is not taken for the answer to the next command.
                Listner.Stop();
                if (datasocket != null)
                {
                    datasocket.Shutdown(SocketShutdown.Both);
                    datasocket.Close();
                    datasocket = null;
                }
                if (System.Convert.ToInt32(rr.code.Substring(0, 3)) == 200 || System.Convert.ToInt32(rr.code.Substring(0, 3)) == 150)
                {
                    CommandReply();
                }
            }
        }

        /// <summary>
        /// データ接続ポートを取得
        /// </summary>
        /// <returns></returns>
        private Socket getDataSocket()
        {
            //################################ データソケット作成 ############################

            Socket datasocket = null;

            string ip = null;
            int port = 0;
            cmdReply rr = null;

            rr = ExecCmd("PASV\r\n");
            ip = rr.msg;
            ip = ip.Remove(0, ip.IndexOf('(') + 1);
            ip = ip.Substring(0, ip.IndexOf(')'));
            string[] tmp = ip.Split(',');
            ip = tmp[0] + "." + tmp[1] + "." + tmp[2] + "." + tmp[3];

            port = int.Parse(tmp[4]) * 256 + int.Parse(tmp[5]);

            datasocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            datasocket.Connect(new IPEndPoint(IPAddress.Parse(ip), port));

            return datasocket;

        }

        /// <summary>
        /// List情報取得用データ接続
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="outputData"></param>
        /// <returns></returns>
        private int ExecDataCmd(string cmd, ref string outputData)
        {
            // Same active-mode setup as Download, used by GetList1 for LIST. The listing arrives
            // on a connection accepted from the listener and is returned through outputData.
            Socket datasocket = null;

            // 自分のIPアドレスを取得
            IPAddress localAddr = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            foreach (IPAddress addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    localAddr = addr;
                }
            }

            // Listenさせるソケットを作成
            TcpListener Listner = new TcpListener(localAddr, 0);

            try
            {

                Listner.Start();
                IPEndPoint ep = (IPEndPoint)Listner.LocalEndpoint;
                // The reply to PORT is read but not checked.
                ExecCmd("PORT " + PortParam(ep.Port) + "\r\n");

                replyList = ExecCmd(cmd);


                // Only 150 goes on to the data connection. A 150 with "No files found.", and every
                // other code, is returned as a number, so 425 returns 425. The finally block below
                // still runs on these returns.
                switch (System.Convert.ToInt32(replyList.code.Substring(0, 3)))
                {
                    case 150:
                        if (replyList.msg == "No files found.")
                        {
                            LastErrorMsg = replyList.msg.ToString();
                            return System.Convert.ToInt32(replyList.code.Substring(0, 3));
                        }
                        break;
                    default:
                        LastErrorMsg = replyList.msg.ToString();
                        return System.Convert.ToInt32(replyList.code.Substring(0, 3));
                }


                //################################ データソケット作成 ############################
                Byte[] data = new Byte[1024];
                StringBuilder builder = new StringBuilder();
                int size = 0;


                datasocket = Listner.AcceptSocket();

                // Reads until the server closes the data connection with a zero-byte receive. Each
                // block is decoded with code page 932, so names encoded that way decode to the
                // right characters.
                do
                {
                    data.Initialize();
                    size = datasocket.Receive(data, 1024, SocketFlags.None);

                    builder.Append(System.Text.Encoding.GetEncoding(932).GetString(data, 0, size));
                } while (size != 0);
                outputData = builder.ToString();
            }
            finally
            {

                if (Listner != null)
                {
                    Listner.Stop();

                    Listner = null;
                }
                if (datasocket != null)
                {
                    datasocket.Shutdown(SocketShutdown.Both);
                    datasocket.Close();
                    datasocket = null;
                }

                // After a 150 reply, the closing reply of the transfer is read from the control
                // connection here, except when the preliminary reply text is exactly "Opening data
                // connection.".
                if (replyList.code == "150" && replyList.msg != "Opening data connection.")
                {
                    CommandReply();
                }

            }

            // 1 is the success value GetList1 tests for. The reply codes returned above are
            // three-digit numbers, so they never equal it.
            return 1;
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private cmdReply ExecCmd(string cmd)
        {
            byte[] Data = new byte[512];
            byte[] buffer = new byte[1024];
            int count = 0;
            cmdReply rr = new cmdReply();
            string str = string.Empty;

            /////////////////////////////////// コマンド送信 ///////////////////////////////////

            Data.Initialize();
            // Commands are sent as code page 932 bytes, the encoding also used to read replies and
            // listings.
            Data = System.Text.Encoding.GetEncoding(932).GetBytes(cmd);
            // Returns null when Send reports fewer bytes than the encoded command.
            if (mClientSocket.Send(Data) != Data.Length)
            {
                return null;
            }


            buffer.Initialize();
            // The first Receive blocks until the server answers; further reads happen only while
            // bytes are already waiting on the socket.
            do
            {
                count = mClientSocket.Receive(buffer);

                str = str + System.Text.Encoding.GetEncoding(932).GetString(buffer, 0, count);
            } while (mClientSocket.Available != 0);


            // The stored command text drops CR and LF, so "USER scan\r\n" is recorded as "USER
            // scan".
            cmd = cmd.Replace("\r", "");
            cmd = cmd.Replace("\n", "");


            rr.cmd = cmd;
            // Code is the first three characters; message runs from the fifth character to the
            // first CRLF. For example, "331 Password required\r\n" gives "331" and "Password
            // required", and later lines of a multi-line reply are not kept. A reply shorter than
            // four characters or without CRLF makes Substring throw.
            rr.code = str.Substring(0, 3);
            rr.msg = str.Substring(4, str.IndexOf("\r\n") - 4);
            this.OnReply(new ReplyEventArgs(rr));

            return rr;
        }

        /// <summary>
        /// サーバからの返答
        /// </summary>
        private void CommandReply()
        {
            // Reads a reply that answers no new command, such as the closing reply of a transfer.
            // It is decoded as ASCII and raised through OnReply with cmd left null.
            string str = string.Empty;
            byte[] buffer = new byte[1024];
            int count = 0;
            cmdReply rr = new cmdReply();


            do
            {
                buffer.Initialize();
                count = mClientSocket.Receive(buffer);
                str = System.Text.Encoding.ASCII.GetString(buffer, 0, count);
            } while (mClientSocket.Available != 0);


            // Nothing is raised when no bytes were read. Otherwise msg is all text after the code,
            // trimmed, including any further lines.
            if (str.Length != 0)
            {
                rr.code = str.Substring(0, 3);
                rr.msg = str.Substring(4).Trim();
                this.OnReply(new ReplyEventArgs(rr));
            }
        }

        /// <summary>
        /// メインスレッド
        /// </summary>
        /// <remarks>
        ///     複合機上のファイルを1件ずつ取得対象か確認し、
        ///     取得対象であればローカルフォルダに保存する
        /// </remarks>
        private void MainThread()
        {
            string objName = "";

            SleepPro(m_lSleepTime);

            string strLogData = "";

            // Only logs when the listing holds 500 or more candidates; nothing here limits the
            // count.
            if (dirList2.Length >= 500)
            {
                strLogData = "Count: 500";
                LogEventArgs objConnectRetEvt = new LogEventArgs();

                objConnectRetEvt.sLogData = strLogData;
                this.Log(this, objConnectRetEvt);
            }

            // One event argument object is reused for every file, and bFileGet is set to true only
            // once. A handler that sets it to false for one file must set it back to true, or
            // every later file is skipped too.
            FileStatusEventArgs Status = new FileStatusEventArgs();

            //判定：取得許可する
            Status.bFileGet = true;
            // Keeps the result of the last fetched file; entries refused by FileStatus do not
            // change it.
            int iContiTmp = 0;

            int iGetCount = 0;
            //==== ターゲットを取得する ====

            if (dirList2.Length != 0)
            {
                iGetCount = 0;
                for (int i = 0; i < dirList2.Length; i++)
                {
                    SleepPro(m_lSleepTime);

                    if (m_bDebugFile)
                    {
                        string strDataTmp = dirList2[i].strFileName + " 開始 （サイズ：" + dirList2[i].dwFileSize + "）";
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }

                    // Both name fields get the server file name; size and time come from the
                    // listing.
                    Status.sScannerFileName = dirList2[i].strFileName;

                    Status.sTempFileName = dirList2[i].strFileName;

                    Status.lFileSize = dirList2[i].dwFileSize;
                    Status.dtCreateTime = dirList2[i].objTempTime;
                    this.FileStatus(this, Status);

                    if (Status.bFileGet)
                    {
                        //スキャンデータファイルを取得し、
                        sFileName = dirList2[i].strFileName;
                        // sFileName is shared state: GetScanaFile, GetStart and Func_OneFile read
                        // it to name both the server file and the local file.
                        iContiTmp = Func_OneFile(dirList2[i].dwFileSize, dirList2[i].objTempTime);
                        // Counts every file FileStatus allowed, whether its download succeeded or
                        // not.
                        iGetCount = iGetCount + 1;
                    }
                    else
                    {
                        if (m_bDebugFile)
                        {
                            string strDataTmp = " ＊テンポラリフォルダに同ファイルがある、またはファイルコピー回数の上限を超えている";
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                        }

                        objName = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "Not Get File";

                        LogEventArgs objNytGetFileEvt = new LogEventArgs();

                        objNytGetFileEvt.sLogData = objName;
                        this.Log(this, objNytGetFileEvt);
                    }

                    if (m_bDebugFile)
                    {
                        string strDataTmp = dirList2[i].strFileName + " 終了";
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }

                    //取得完了。。。
                    if ((iContiTmp == 2) || (_bManualFlag == false && iGetCount >= (int)_lMaxGetCnt))
                    {
                        // Stops on a result of 2, or, when bManualFlag is false, once the count
                        // reaches lMaxGetCnt; with a cap of 3 the loop ends after the third
                        // allowed file. A cap of 0 ends it after the first entry even if that
                        // entry was refused, since 0 >= 0.
                        break;
                    }
                }
            }

            SleepPro(m_lSleepTime);

            if (m_bDebugFile == true)
            {
                string strDataTmp = "FTP切断（" + GetIPAddress() + ":" + GetBoxNo() + "）";
                WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());

            }
            // QUIT and close come before the completion event, so EndGetFile handlers see a closed
            // connection.
            Disconnect();

            System.EventArgs objDelEvt = new System.EventArgs();
            this.EndGetFile(this, objDelEvt);
        }
        /// <summary>
        /// 単一ファイルを取得し、必要であれば複合機上のファイルを削除する
        /// </summary>
        /// <param name="dwFileSize">
        /// </param>
        /// <param name="dtCreateTime">
        /// </param>
        /// <returns>
        /// 0 == ST_NOMAL
        /// 1 == ST_CONT
        /// 2 == ST_STOP
        /// </returns>
        /// <remarks>
        /// ２の場合このBOXの取得を中止する
        /// </remarks>
        private int Func_OneFile(long dwFileSize, DateTime dtCreateTime)
        {
            // Return values: 0 means the file was handled, 1 means a size error was reported and
            // MainThread continues, 2 means MainThread stops for the whole box.
            short nFileDelTmp = 0;
            long unGetErr = 0;

            unGetErr = GetScanaFile(dwFileSize);

            if (unGetErr != 0)
            {
                // ERR_STOP_DISKFULL, which GetScanaFile returns for a stop request or full disk,
                // ends the box at once with no GetFile event.
                if (unGetErr == GetFile_ErrCode.ERR_STOP_DISKFULL)
                {
                    if (m_bDebugFile)
                    {
                        string strDataTmp = " ＊全ファイル取得中止";
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }
                    return 2;
                }
                else if (unGetErr == GetFile_ErrCode.ERR_FILE_SIZE)
                {
                    // A size mismatch is reported through GetFile with the local path and does not
                    // stop the loop. The handler's delete choice is read, but no deletion follows
                    // on this path.
                    string strSaveFilePath = "";
                    if (_sSaveDirectory.Substring(_sSaveDirectory.Length - 1, 1) == "\\")
                    {
                        strSaveFilePath = _sSaveDirectory + sFileName;
                    }
                    else
                    {
                        strSaveFilePath = _sSaveDirectory + "\\" + sFileName;
                    }

                    GetFileEventArgs objSizeEvt = new GetFileEventArgs();

                    objSizeEvt.lErrorCode = unGetErr;
                    objSizeEvt.sSaveFilePath = strSaveFilePath;
                    this.GetFile(this, objSizeEvt);
                    nFileDelTmp = objSizeEvt.nFileDelete;
                    return 1;

                }
                else
                {
                    // Every other nonzero code is reported through GetFile and then stops the box.
                    // This includes ERR_FILE_GET, ERR_FILE_OPEN, the ERR_TMP_ codes and 10060.
                    if (m_bDebugFile)
                    {
                        string strDataTmp = " ＊このBOXのファイル取得中止";
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }

                    if ((unGetErr == GetFile_ErrCode.ERR_FILE_GET) || (unGetErr == GetFile_ErrCode.ERR_FILE_OPEN))
                    {

                        // For these two codes only, LastErrorMsg is replaced by the number as
                        // text, such as "7177".
                        LastErrorMsg = unGetErr.ToString();

                    }
                    string strSaveFilePath = "";
                    if (_sSaveDirectory.Substring(_sSaveDirectory.Length - 1, 1) == "\\")
                    {
                        strSaveFilePath = _sSaveDirectory + sFileName;
                    }
                    else
                    {
                        strSaveFilePath = _sSaveDirectory + "\\" + sFileName;
                    }

                    GetFileEventArgs objErrEvt = new GetFileEventArgs();
                    objErrEvt.lErrorCode = unGetErr;
                    objErrEvt.sSaveFilePath = strSaveFilePath;
                    this.GetFile(this, objErrEvt);
                    nFileDelTmp = objErrEvt.nFileDelete;
                    return 2;
                }

            }
            else
            {
                // サービスメインルーチンに対して中止指示があった場合
                // 処理を終了
                if (_bRun == false)
                {

                    // With bRun false the downloaded file is already saved, but the box stops
                    // before GetFile is raised and nothing is deleted on the server.
                    if (m_bDebugFile)
                    {
                        string strDataTmp = " ＊BOX内全ファイル取得完了";
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }

                    return 2;
                }
                else
                {

                    string strSaveFilePath = "";
                    if (_sSaveDirectory.Substring(_sSaveDirectory.Length - 1, 1) == "\\")
                    {
                        strSaveFilePath = _sSaveDirectory + sFileName;
                    }
                    else
                    {
                        strSaveFilePath = _sSaveDirectory + "\\" + sFileName;
                    }

                    // Success is reported with lErrorCode 0. A handler that sets nFileDelete to 1
                    // has the file deleted on the server.
                    GetFileEventArgs objErrEvt = new GetFileEventArgs();
                    objErrEvt.lErrorCode = unGetErr;
                    objErrEvt.sSaveFilePath = strSaveFilePath;
                    this.GetFile(this, objErrEvt);
                    nFileDelTmp = objErrEvt.nFileDelete;
                    if (nFileDelTmp == 1)
                    {
                        bool bRet;

                        bRet = DeleteScanaFile(sFileName,
                                               strSaveFilePath,
                                               unGetErr);

                        if (bRet == true)
                        {
                            // For a .TIF file, the server file with the same base name and a .TXT
                            // extension is deleted too, so "A.TIF" also removes "A.TXT". A failure
                            // there is only written to the debug file.
                            if (sFileName.EndsWith(".TIF", StringComparison.CurrentCultureIgnoreCase))
                            {
                                string strTxtFile = System.IO.Path.ChangeExtension(sFileName, ".TXT");


                                long dwDelErr = FileDelete(strTxtFile);
                                if (m_bDebugFile && dwDelErr != 0)
                                {
                                    string strDataTmp = " ＊" + sFileName + "削除エラー " + dwDelErr + "）";
                                    WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                                }
                            }
                            SleepPro(m_lSleepTime);
                        }
                        else
                        {
                            // DeleteScanaFile has already raised DelFile with bDelete false and
                            // the server's code. This logs "Not Delete File" and raises DelFile
                            // once more with the download code, which is 0 on this path.
                            string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")Not Delete File";
                            LogEventArgs objDelFileEvt = new LogEventArgs();
                            objDelFileEvt.sLogData = strWk;
                            this.Log(this, objDelFileEvt);

                            DelFileEventArgs ErrEvt = new DelFileEventArgs();
                            ErrEvt.lErrorCode = unGetErr;
                            ErrEvt.sSaveFilePath = strSaveFilePath;
                            ErrEvt.bDelete = false;
                            this.DelFile(this, ErrEvt);

                        }

                    }

                }
            }

            // 0 also covers a fetched file that the handler chose to keep on the server.
            return 0;

        }

        /// <summary>
        /// テンポラリファイルを取得
        /// </summary>
        /// <param name="dwFileSize">サーバ上のファイルサイズ</param>
        /// <returns>0 ERROR_SUCCESS(複合機−＞テンポラリゲット成功)</returns>
        /// <remarks>
        /// 内部エラー
        /// GetFile_ErrCode.ERR_FILE_GET = 7177  '複合機上ファイル取得失敗
        /// GetFile_ErrCode.ERR_TMP_WRITE = 7277 'テンポラリファイル書き込みエラー
        /// GetFile_ErrCode.ERR_TMP_OBJECT= 7377 'テンポラリファイルオブジェクトがない場合
        /// GetFile_ErrCode.ERR_FILE_SIZE = 7477 'ファイルサイズエラー
        /// 外部エラー
        /// GetFile_ErrCode.ERR_TMP_OPEN = 8148  'テンポラリファイルオープン失敗
        /// GetFile_ErrCode.ERR_FILE_OPEN = 8288 '複合機上のファイルオープン失敗
        /// 内部エラー
        /// GetFile_ErrCode.ERR_STOP_DISKFULL = 9199 'Diskがいっぱいになって停止
        /// </remarks>
        private int GetScanaFile(long dwFileSize)
        {
            //　ミックス対応については環境依存なのでFTPのみ
            long unFtpGetRslt = 0;

            string strLogData = "";
            string strDataTmp = "";

            // In mode 0 nothing is downloaded. FileGet's result is discarded, "Get Error" is
            // logged, and the method falls through to return 0, which Func_OneFile treats as a
            // successful fetch.
            if (_nRunMode == 0)
            {
                FileGet(sFileName);
                SleepPro(m_lSleepTime);

                strLogData = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "Get Error";
                LogEventArgs objFileEvt = new LogEventArgs();

                objFileEvt.sLogData = strLogData;
                this.Log(this, objFileEvt);
            }
            else
            {
                // Downloads the whole file into Ms; 0 means the full listed size arrived.
                unFtpGetRslt = GetStart(dwFileSize);     // 複合機にFTP接続してファイルを開く
                if (unFtpGetRslt == 0)
                {
                    int iGetRet = 0;

                    long dwReadValue = 0;
                    SleepPro(m_lSleepTime);
                    string strSaveFilePath = "";
                    //読み取り後ＴＩＦＦをローカルファイルに書き込みに行く
                    if (_sSaveDirectory.Substring(_sSaveDirectory.Length - 1, 1) == "\\")
                    {
                        strSaveFilePath = _sSaveDirectory + sFileName;
                    }
                    else
                    {
                        strSaveFilePath = _sSaveDirectory + "\\" + sFileName;
                    }

                    // Zero sizes are replaced by 1 and stored back into the fields, so the
                    // properties read 1 afterwards.
                    if (_lRecvBufSize == 0)
                    {
                        _lRecvBufSize = 1;
                    }
                    if (_lWriteUnit == 0)
                    {
                        _lWriteUnit = 1;
                    }

                    // Write block size; 4 × 1024 × 2 gives 8192 bytes.
                    int iBufLen = (int)_lRecvBufSize * 1024 * (int)_lWriteUnit;

                    pRecvBuf = new byte[iBufLen];

                    try
                    {
                        // Rejects server names that resolve outside the save directory, such as
                        // "..\\x.tif". The IOException is caught below and becomes ERR_TMP_OPEN,
                        // so no local file is created.
                        if (!IsPathUnderDirectory(_sSaveDirectory, strSaveFilePath))
                        {
                            throw new System.IO.IOException("Invalid file name: " + sFileName);
                        }
                        // FileMode.Create replaces any local file of the same name.
                        fs = new System.IO.FileStream(strSaveFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        // Download left Ms positioned at its end; rewinding lets GetFile2 copy it
                        // from the first byte.
                        Ms.Seek(0, System.IO.SeekOrigin.Begin);
                    }
                    catch (System.Exception e)
                    {
                        iGetRet = GetFile_ErrCode.ERR_TMP_OPEN;
                        LastErrorMsg = e.ToString();
                    }

                    if (iGetRet != GetFile_ErrCode.ERR_TMP_OPEN)
                    {
                        // GetFileData returns 0 while blocks remain; the loop ends on 1
                        // (complete), 3 (stop) or an error code. It sleeps 100 ms per block, so 1
                        // MB in 8192-byte blocks takes 128 passes and about 12.8 s of sleep.
                        nGetZeroCnt = 0;
                        while (true)
                        {
                            iGetRet = GetFileData(ref dwReadValue, dwFileSize);
                            if (iGetRet != GetFile_ErrCode.ERROR_SUCCESS)
                                break;
                            System.Threading.Thread.Sleep(100);
                        }

                        // Both streams are closed but the fields keep their references;
                        // GetScanData's cleanup closes them again, which has no effect.
                        if (Ms != null) Ms.Close();

                        if (fs != null) fs.Close();
                    }

                    // 1 falls through to return 0 at the end of the method.
                    if (iGetRet == 1)
                    {
                        if (m_bDebugFile == true)
                        {
                            strDataTmp = "  取得終了（サイズ：" + dwReadValue.ToString() + "）";
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                        }
                    }
                    else if (iGetRet == GetFile_ErrCode.ERR_FILE_SIZE)
                    {
                        return iGetRet;
                    }
                    else if (iGetRet == GetFile_ErrCode.ERR_FILE_GET)
                    {
                        return iGetRet;

                    }
                    else if (iGetRet == GetFile_ErrCode.ERR_TMP_WRITE)
                    {
                        return iGetRet;

                    }
                    else if (iGetRet == GetFile_ErrCode.ERR_TMP_OBJECT)
                    {
                        return iGetRet;
                    }
                    else if (iGetRet == 3)
                    {

                        // A stop request from GetFileSize, such as for a full disk, becomes
                        // ERR_STOP_DISKFULL, which Func_OneFile turns into a stop for the whole
                        // box.
                        strLogData = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "Stop Get File";
                        LogEventArgs objStopEvt = new LogEventArgs();

                        objStopEvt.sLogData = strLogData;
                        this.Log(this, objStopEvt);

                        return GetFile_ErrCode.ERR_STOP_DISKFULL;
                    }
                    else if (iGetRet == GetFile_ErrCode.ERR_TMP_OPEN)
                    {
                        if (m_bDebugFile == true)
                        {
                            strDataTmp = "  ＊テンポラリファイルオープン失敗";
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                        }

                        strLogData = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "GetStart ErrorCode:" + iGetRet;
                        LogEventArgs objGetErrEvt = new LogEventArgs();

                        objGetErrEvt.sLogData = strLogData;

                        this.Log(this, objGetErrEvt);

                        return GetFile_ErrCode.ERR_TMP_OPEN;
                    }

                }
                else
                {
                    // 複合機側での取得ファイルを開くことが原因で失敗した
                    if (unFtpGetRslt == 10060)
                    {

                        // The time-out code is returned unchanged; Func_OneFile handles it like
                        // the other errors and stops the box.
                        if (m_bDebugFile)
                        {
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, "タイムアウト発生", GetIPAddress());
                        }

                        LogEventArgs objTimeOutEvt = new LogEventArgs();

                        strLogData = "Time Out Error";
                        strLogData = "(" + GetIPAddress() + ":" + GetBoxNo() + ")" + strLogData;
                        objTimeOutEvt.sLogData = strLogData;
                        this.Log(this, objTimeOutEvt);
                        return (int)unFtpGetRslt;
                    }
                    else
                    {
                        // -1 from GetStart, and Download's own ERR_FILE_GET and ERR_FILE_OPEN, are
                        // all reported as ERR_FILE_OPEN. A size mismatch that Download returned as
                        // 7177 therefore leaves this method as 8288.
                        if (m_bDebugFile == true)
                        {
                            strDataTmp = " ＊複合機上のファイルオープン失敗 " + unFtpGetRslt;
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                        }

                        strLogData = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "GetStart ErrorCode:" + unFtpGetRslt;
                        LogEventArgs objErrEvt = new LogEventArgs();
                        objErrEvt.sLogData = strLogData;
                        this.Log(this, objErrEvt);
                        return GetFile_ErrCode.ERR_FILE_OPEN;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// パスが指定ディレクトリ配下にあるかを判定する
        /// </summary>
        private static bool IsPathUnderDirectory(string strBaseDir, string strPath)
        {
            // GetFullPath resolves "..", and resolves relative input against the process's current
            // directory, before the prefix test.
            string strFullBase = System.IO.Path.GetFullPath(strBaseDir);
            // The trailing separator stops a sibling with a longer name from matching. Base
            // "D:\\Scan" becomes "D:\\Scan\\", so "D:\\Scan2\\a.tif" is rejected. The comparison
            // ignores case.
            if (!strFullBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                strFullBase = strFullBase + System.IO.Path.DirectorySeparatorChar;
            }
            string strFullPath = System.IO.Path.GetFullPath(strPath);
            return strFullPath.StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 検査モード時のファイル取得処理
        /// </summary>
        /// <param name="sFileName">
        /// </param>
        /// <returns>1</returns>
        private long FileGet(string sFileName)
        {
            string objName = "";
            long nFileGetRet = 0;

            objName = _sSaveDirectory + "\\" + sFileName;

            // nFileGetRet starts at 0, so the else branch always runs and 1 is returned. Nothing
            // is read or written; objName is only built.
            if (nFileGetRet != 0)
            {
                nFileGetRet = 0;
            }
            else
            {
                nFileGetRet = 1;
            }
            return nFileGetRet;
        }

        /// <summary>
        /// ファイル取得開始処理
        /// </summary>
        /// <param name="dwFileSize"></param>
        /// <returns></returns>
        private long GetStart(long dwFileSize)
        {
            long result = 0;

            try
            {
                // Passes on Download's code: 0, 10060, ERR_FILE_GET or ERR_FILE_OPEN. Any
                // exception becomes -1 with its message in LastErrorMsg; this covers a failed PORT
                // or any socket error other than the time-out.
                result = Download(sFileName, dwFileSize);
            }
            catch (System.Exception e)
            {
                result = -1;
                if (m_bDebugFile == true)
                {
                    string strDataTmp = " ＊FTPファイルオープンエラー " + result;
                    WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                }
                LastErrorMsg = e.Message;
                return -1;
            }
            return result;
        }

        /// <summary>
        /// バッファ処理
        /// </summary>
        /// <param name="unSum">
        /// </param>
        /// <param name="dwFileSize"></param>
        /// <returns>0 OK　3 処理中断　1 正常終了 ＞ 0 以外のとき処理中止</returns>
        /// <remarks>
        /// 内部エラー
        /// """GetFile_ErrCode.ERR_FILE_GET  """
        /// """GetFile_ErrCode.ERR_TMP_WRITE """
        /// """GetFile_ErrCode.ERR_TMP_OBJECT"""
        /// """GetFile_ErrCode.ERR_FILE_SIZE """
        /// </remarks>
        private int GetFileData(ref long unSum, long dwFileSize)
        {
            int lngReadBuf;
            string strDataTmp;

            // GetFile2 ignores its arguments; the block size comes from pRecvBuf, which
            // GetScanaFile sized. The result is either a byte count or one of the error codes.
            lngReadBuf = GetFile2(dwFileSize, _lWriteUnit);

            unSum = unSum + lngReadBuf;


            // 0 means Ms has no more data.
            if (lngReadBuf == GetFile_ErrCode.ERROR_SUCCESS)
            {
                if (m_bDebugFile == true)
                {
                    strDataTmp = "  CInternetFile::Read （" + lngReadBuf.ToString("000000") + " バイト[" + unSum.ToString("000000000") + "バイト]）";
                    WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                }

                // On the first empty read, a total equal to the listed size completes the file and
                // returns 1. Otherwise the method waits 5 s and calls itself. That call reads
                // again, lands in the branch below with nGetZeroCnt 1, and returns ERR_FILE_SIZE
                // if the totals still differ.
                if (nGetZeroCnt == 0)
                {
                    nGetZeroCnt = nGetZeroCnt + 1;
                    if (unSum == dwFileSize)
                    {
                        string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "Get File";
                        LogEventArgs objGetFileEvt = new LogEventArgs();
                        objGetFileEvt.sLogData = strWk;
                        this.Log(this, objGetFileEvt);

                        nGetZeroCnt = 0;
                        return 1;
                    }

                    System.Threading.Thread.Sleep(5000);

                    int iRetTmp = 0;
                    iRetTmp = GetFileData(ref unSum, dwFileSize);

                    return iRetTmp;

                }
                else if (nGetZeroCnt == 1)
                {
                    // Reset so the next file starts with a fresh retry count.
                    nGetZeroCnt = 0;
                    if (unSum == dwFileSize)
                    {
                        string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "Get File";
                        LogEventArgs objGetFileEvt = new LogEventArgs();
                        objGetFileEvt.sLogData = strWk;
                        this.Log(this, objGetFileEvt);
                        return 1;
                    }
                    else
                    {
                        if (m_bDebugFile == true)
                        {
                            strDataTmp = " ＊ファイルサイズエラー";
                            WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                        }
                        string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "Get File Error: File size error";
                        LogEventArgs objGetFileEvt = new LogEventArgs();
                        objGetFileEvt.sLogData = strWk;
                        this.Log(this, objGetFileEvt);
                        return GetFile_ErrCode.ERR_FILE_SIZE;
                    }
                }
            }
            else if (lngReadBuf == GetFile_ErrCode.ERR_FILE_GET)
            {
                string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "GetFile Error";
                LogEventArgs objReadEvt = new LogEventArgs();
                objReadEvt.sLogData = strWk;
                this.Log(this, objReadEvt);
                return GetFile_ErrCode.ERR_FILE_GET;
            }
            else if (lngReadBuf == GetFile_ErrCode.ERR_TMP_WRITE)
            {
                string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "GetFile Error: Writing file was failure.";
                LogEventArgs objWriteEvt = new LogEventArgs();
                objWriteEvt.sLogData = strWk;
                this.Log(this, objWriteEvt);
                return GetFile_ErrCode.ERR_TMP_WRITE;
            }

            else if (lngReadBuf == GetFile_ErrCode.ERR_TMP_OBJECT)
            {
                string strWk = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + "GetFile Error";
                LogEventArgs objObjEvt = new LogEventArgs();
                objObjEvt.sLogData = strWk;
                this.Log(this, objObjEvt);
                return GetFile_ErrCode.ERR_TMP_OBJECT;
            }
            else
            {
                if (m_bDebugFile == true)
                {
                    // Logs only blocks shorter than the full buffer, normally the last one, such
                    // as 3000 bytes after full 8192-byte blocks.
                    if (lngReadBuf != _lRecvBufSize * 1024 * _lWriteUnit)
                    {
                        strDataTmp = "  resstream.Read （" + lngReadBuf.ToString("000000") + " バイト[" + unSum.ToString("000000000 バイト]）");
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }
                }

                bool bNext = true;
                // Each written block is reported to GetFileSize with its size. A handler that sets
                // bNext to false stops the transfer with 3, which GetScanaFile maps to
                // ERR_STOP_DISKFULL.
                GetFileSizeEventArgs objContEvt = new GetFileSizeEventArgs();
                objContEvt.bNext = true;
                objContEvt.lSize = lngReadBuf;
                this.GetFileSize(this, objContEvt);
                bNext = objContEvt.bNext;
                if (bNext == false)
                {
                    if (m_bDebugFile == true)
                    {
                        strDataTmp = " ＊中止ボタンが押された or ディスクフルエラー";
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }
                    return 3;
                }

            }
            // 0 tells GetScanaFile's loop to read the next block.
            return 0;

        }

        /// <summary>
        /// 受信データをローカルファイルに書き込む
        /// </summary>
        /// <param name="dwRecvBufSize"></param>
        /// <param name="dwWriteUnit"></param>
        /// <returns>書き込んだバイト数</returns>
        /// <remarks>
        /// 内部エラー
        /// GetFile_ErrCode.ERR_FILE_GET  7177
        /// GetFile_ErrCode.ERR_TMP_WRITE 7277
        /// GetFile_ErrCode.ERR_TMP_OBJECT7377
        /// </remarks>
        private int GetFile2(long dwRecvBufSize, long dwWriteUnit)
        {

            ErrorCode = 0.ToString();

            int nReadBuf = 0;
            int nReadBufSumRecv = 0;
            try
            {
                // Reads up to one full buffer from the memory stream that Download filled and
                // GetScanaFile rewound.
                nReadBuf = Ms.Read(pRecvBuf, 0, pRecvBuf.Length);
            }
            catch (System.Net.WebException webexc)
            {

                if (webexc.Status == WebExceptionStatus.Timeout)
                {
                    return GetFile_ErrCode.ERR_FILE_GET;
                }

                long lErrorCode = (int)webexc.Status;

                if (m_bDebugFile == true)
                {
                    string strDataTmp = " ＊FTPファイルオープンエラー " + lErrorCode;
                    WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                }
                LastErrorMsg = webexc.ToString();
                return GetFile_ErrCode.ERR_FILE_GET;
            }
            catch (System.IO.IOException ioEx)
            {
                // An I/O error while reading is reported as ERR_FILE_GET, with its text in
                // LastErrorMsg.
                LastErrorMsg = ioEx.ToString();
                return GetFile_ErrCode.ERR_FILE_GET;
            }

            // A zero-byte read writes nothing and returns 0, which GetFileData treats as the end
            // of the data.
            if (nReadBuf != 0)
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Write(pRecvBuf, 0, nReadBuf);
                        nReadBufSumRecv += nReadBuf;
                    }
                    else
                    {
                        // With no open local file, nothing is written and ERR_TMP_OBJECT is
                        // returned.
                        return GetFile_ErrCode.ERR_TMP_OBJECT;
                    }

                }
                catch (System.Exception ex)
                {
                    if (m_bDebugFile == true)
                    {
                        string strDataTmp = " ＊テンポラリファイル書き込みエラー " + ex.ToString();
                        WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                    }

                    // Any write failure, such as a full disk, becomes ERR_TMP_WRITE.
                    return GetFile_ErrCode.ERR_TMP_WRITE;
                }
            }

            // The number of bytes written in this call, at most pRecvBuf.Length.
            return nReadBufSumRecv;
        }

        /// <summary>
        /// 複合機上のファイルを削除する
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns>0 成功</returns>
        private long FileDelete(string sFileName)
        {
            ErrorCode = 0.ToString();

            long nReadBuf = 0;
            long result;

            try
            {
                // RemoveFile returns 0 for a 250 or 226 reply and the numeric reply code
                // otherwise, such as 550.
                nReadBuf = RemoveFile(sFileName);
                result = nReadBuf;
            }
            catch (System.Net.WebException webexc)
            {
                FtpWebResponse objResponse = (System.Net.FtpWebResponse)webexc.Response;
                result = nReadBuf;
            }

            return result;
        }

        /// <summary>
        /// 複合機上のファイルを削除し、結果を通知する
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="sSaveFilePath"></param>
        /// <param name="unGetErr"></param>
        /// <returns></returns>
        private bool DeleteScanaFile(string sFileName, string sSaveFilePath, long unGetErr)
        {
            string strLogData;
            // Deletes the file on the server and reports the outcome. On success DelFile gets
            // bDelete true and the download code; on failure it gets bDelete false and the
            // server's reply code. A Log line follows.
            long lDelFile = FileDelete(sFileName);

            if (lDelFile == 0)
            {
                strLogData = "Delete File";

                DelFileEventArgs objDelFileEvt = new DelFileEventArgs();

                objDelFileEvt.lErrorCode = unGetErr;
                objDelFileEvt.sSaveFilePath = sSaveFilePath;
                objDelFileEvt.bDelete = true;
                this.DelFile(this, objDelFileEvt);

            }
            else
            {
                if (m_bDebugFile == true)
                {
                    string strDataTmp = " ＊" + sFileName + "削除エラー " + lDelFile;
                    WriteDebugFile(System.Windows.Forms.Application.StartupPath, strDataTmp, GetIPAddress());
                }

                //削除出来なくても終了

                strLogData = "Delete File Error";

                DelFileEventArgs objDelFileEvt = new DelFileEventArgs();

                objDelFileEvt.lErrorCode = lDelFile;
                objDelFileEvt.sSaveFilePath = sSaveFilePath;
                objDelFileEvt.bDelete = false;

                this.DelFile(this, objDelFileEvt);
            }


            // Prefixed with the address and box, giving "(" + address + ":12)Delete File" for box
            // 12.
            strLogData = "(" + m_szIPAddres + ":" + _lBoxNo + ")" + strLogData;

            LogEventArgs objWriteLogEvt = new LogEventArgs();

            objWriteLogEvt.sLogData = strLogData;
            this.Log(this, objWriteLogEvt);


            // true only when the server accepted the deletion.
            return lDelFile == 0 ? true : false;
        }

        /// <summary>
        /// 複合機上にあるターゲットリストを取得する
        /// </summary>
        private FtpDirectoryList[] GetFtpList(string Datastring)
        {
            // Rebuilt on every call, so the returned array holds only this listing's files.
            dirList = new List<FtpDirectoryList>();


            FileStruct[] aa = GetList(Datastring);

            ArrayList listTmp = new ArrayList();
            if (aa.Length > 0)
            {

                // Windows-style "<DIR>" entries leave Size null, which Convert.ToInt32 turns into
                // 0, so the size test also drops directories.
                for (int i = 0; i < aa.Length; i++)
                {
                    if (aa.Length == 0)
                    {
                        break;
                    }

                    // Entries of size zero are dropped here. A size beyond the int range throws.
                    if (aa[i].Name != "." && aa[i].Name != ".." && Convert.ToInt32(aa[i].Size) != 0)
                    {
                        //対象の画像ファイルだったら(tiff,pdf,jpeg)
                        if (aa[i].Name.EndsWith(".TIF", StringComparison.CurrentCultureIgnoreCase) ||
                            aa[i].Name.EndsWith(".PDF", StringComparison.CurrentCultureIgnoreCase) ||
                            aa[i].Name.EndsWith(".JPEG", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Only names ending in .TIF, .PDF or .JPEG pass, ignoring case, so
                            // "scan.jpg" is skipped. ListSort's own comparison then orders the
                            // list, and that order is the order MainThread fetches in.
                            listTmp.Add(new ListSort(aa[i].CreateTime, aa[i].Name, Convert.ToInt32(aa[i].Size)));
                        }
                    }
                }
                if (listTmp.Count > 0)
                {
                    listTmp.Sort();

                    foreach (ListSort item in listTmp)
                    {

                        FtpDirectoryList ff = new FtpDirectoryList();
                        ff.strFileName = item.strFileName;
                        ff.dwFileSize = item.dwFileSize;
                        ff.objTempTime = item.objTempTime;
                        dirList.Add(ff);
                    }
                }
                else if (aa.Length == 0)
                {
                    ErrorCode = ERROR_NO_MORE_FILES.ToString();
                    LastErrorMsg = "Not Find!! ";
                }
            }
            else
            {
                // An empty parse result leaves ErrorCode "0" and LastErrorMsg "" and returns an
                // empty array; ResponseCallback then disconnects.
                ErrorCode = 0.ToString();
                LastErrorMsg = "";
            }

            return dirList.ToArray();
        }

        /// <summary>
        /// ファイルストラクタの定義(変更日時、（ディレクトリである）、保存ファイル名)
        /// </summary>
        private struct FileStruct
        {
            /// <summary>
            /// Filled by the two record parsers. The Windows parser leaves Flags, Owner and Group
            /// null, and Size null for directories.
            /// </summary>
            public string Flags;
            public string Owner;
            public string Group;
            public bool IsDirectory;
            public string Size;
            public DateTime CreateTime;
            public string Name;
        }

        private FileStruct[] GetList(string datastring)
        {
            List<FileStruct> myListArray = new List<FileStruct>();

            string[] dataRecords;

            // Splits on '\n' when the text contains CRLF or LF, otherwise on '\r'. After
            // GetList1's replacement the '\r' branch is the usual one.
            if (SplitWord(datastring, "\r\n"))
            {
                dataRecords = datastring.Split('\n');
            }
            else if (SplitWord(datastring, "\n"))
            {
                dataRecords = datastring.Split('\n');
            }
            else
            {
                dataRecords = datastring.Split('\r');
            }

            // The style is guessed once, from the first recognisable record, and applied to all
            // records; Unknown yields an empty result.
            FileListStyle _directoryListStyle = GuessFileListStyle(dataRecords);


            foreach (string s in dataRecords)
            {
                if (_directoryListStyle != FileListStyle.Unknown && s != "")
                {
                    FileStruct f = new FileStruct();
                    // Placeholder name, overwritten by both style cases. Errors in a malformed
                    // record are not caught here and reach ResponseCallback's catch block.
                    f.Name = "..";


                    switch (_directoryListStyle)
                    {
                        case FileListStyle.UnixStyle:
                            f = ParseFileStructFromUnixStyleRecord(s);
                            break;
                        case FileListStyle.WindowsStyle:
                            f = ParseFileStructFromWindowsStyleRecord(s);
                            break;
                    }
                    if (f.Name != "." && f.Name != "..")
                    {
                        myListArray.Add(f);
                    }
                }
            }
            return myListArray.ToArray();
        }

        private static bool SplitWord(string target, string word)
        {
            // True when word occurs anywhere in target; an empty word gives false.
            if (word == "")
            {
                return false;
            }
            if (target.IndexOf(word) >= 0)
            {
                return true;
            }

            return false;
        }

        private FileStruct ParseFileStructFromWindowsStyleRecord(string Record)
        {

            FileStruct f = new FileStruct();

            // Expected columns: an 8-character date, a 7-character time such as "08:05PM", then
            // "<DIR>" or a size, then the name. DateTime.Parse reads date and time with the
            // current culture.
            string processstr = Record.Trim();

            string dateStr = processstr.Substring(0, 8); processstr = processstr.Substring(8).Trim();
            string timeStr = processstr.Substring(0, 7); processstr = processstr.Substring(7).Trim();

            f.CreateTime = DateTime.Parse(dateStr + " " + timeStr);

            if (processstr.Substring(0, 5) == "<DIR>")
            {
                f.IsDirectory = true;
                processstr = processstr.Substring(5).Trim();

            }
            else
            {
                // The size column is stored in Size and then cut off.
                f.Size = processstr.Substring(0, processstr.IndexOf(' '));
                // Removes the size and the one space after it, so the remainder, spaces included,
                // becomes the name.
                processstr = processstr.Remove(0, processstr.IndexOf(' ') + 1);
                f.IsDirectory = false;
            }

            f.Name = processstr;
            return f;

        }

        public FileListStyle GuessFileListStyle(string[] recordList)
        {
            foreach (string s in recordList)
            {
                // A record whose first 10 characters are a permission string such as "-rw-r--r--"
                // means Unix style. One whose first 8 characters are three pairs of digits joined
                // by hyphens means Windows style. The first record that matches decides.
                if (s.Length > 10
                 && System.Text.RegularExpressions.Regex.IsMatch(s.Substring(0, 10), "(-|d)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)"))
                {
                    return FileListStyle.UnixStyle;
                }
                else if (s.Length > 8
                 && System.Text.RegularExpressions.Regex.IsMatch(s.Substring(0, 8), "[0-9][0-9]-[0-9][0-9]-[0-9][0-9]"))
                {
                    return FileListStyle.WindowsStyle;
                }
            }
            return FileListStyle.Unknown;
        }

        private FileStruct ParseFileStructFromUnixStyleRecord(string Record)
        {
            FileStruct f = new FileStruct();
            string processstr = Record.Trim();
            // Keeps the first nine characters of the permission string, and a leading 'd' marks a
            // directory. Substring(11) then skips the ten permission characters and the space
            // after them.
            f.Flags = processstr.Substring(0, 9);
            f.IsDirectory = (f.Flags[0] == 'd');
            processstr = (processstr.Substring(11)).Trim();
            // Removes the link count, then cuts owner, group and size, each up to the next space.
            _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);   //不要な項目を切り取る
            f.Owner = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            f.Group = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            f.Size = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            // Takes the date text up to the first space at or after index 8, which covers month,
            // day and time or year. In "Mmm dd hh:mm name" the spaces are at 3, 6 and 12, so the
            // cut ends at 12; with a one-digit day it ends at 11.
            string dateStr = _cutSubstringFromStringWithTrim(ref processstr, ' ', 8);
            string year = _cutSubstringFromStringWithTrim(ref dateStr, ' ', 0);
            string day = _cutSubstringFromStringWithTrim(ref dateStr, ' ', 0);
            // Rebuilds the date with single spaces; the variable named year holds the month, and
            // day holds the day. The formats accept either a time or a year after the day, parsed
            // with the en-US culture.
            dateStr = year + " " + day + " " + dateStr.Trim(' ');
            string[] dateStrFormat = { "MMM d H:mm", "MMM dd H:mm", "MMM d yyyy", "MMM dd yyyy" };
            f.CreateTime = DateTime.ParseExact(dateStr, dateStrFormat, new System.Globalization.CultureInfo("en-us", true), System.Globalization.DateTimeStyles.None);
            // A record with a time but no year parses into the current year, so a result in the
            // future is moved back one year.
            if (f.CreateTime > DateTime.Now) f.CreateTime = f.CreateTime.AddYears(-1);    //閏年は考慮しない
            f.Name = processstr;    //最後の残りはファイルorディレクトリ名
            return f;
        }

        private string _cutSubstringFromStringWithTrim(ref string s, char c, int startIndex)
        {
            // Returns the text before the first c at or after startIndex and leaves the trimmed
            // rest in s, so "1 owner group" returns "1" and leaves "owner group". When no c
            // follows, IndexOf gives -1 and Substring throws.
            int pos1 = s.IndexOf(c, startIndex);
            string retString = s.Substring(0, pos1);
            s = (s.Substring(pos1)).Trim();
            return retString;

        }

        /// <summary>
        /// デバックファイル出力のオン・オフを設定ファイルから読み込む
        /// </summary>
        /// <returns></returns>
        private bool IsDebugFile()
        {
            bool bRes ;
            System.Text.StringBuilder stbDebugFile = new System.Text.StringBuilder(1024);
            string sAppName = "SYSTEM";
            string sKeyName = "DebugFile";

            string sDefault = "default";
            uint nSize = (uint)stbDebugFile.Capacity;
            string sIniFilePath;

            GetIniFilePathEventArgs objGetIniFilePathEvt = new GetIniFilePathEventArgs();
            // The INI path comes from the GetIniFilePath handler, raised on every GetScanData. If
            // no handler sets it, the read uses whatever the event argument held.
            this.GetIniFilePath(this, objGetIniFilePathEvt);
            sIniFilePath = objGetIniFilePathEvt.sIniFilePath;

            // Reads key DebugFile in section SYSTEM, with "default" as the fallback. Only the
            // exact text "ON" enables debug output, so "on" or a missing key leave it off.
            IniFileHandler.GetPrivateProfileString(sAppName, sKeyName, sDefault, stbDebugFile, nSize, sIniFilePath);
            if (stbDebugFile.ToString().Equals("ON"))
            {
                bRes = true;
            }
            else
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// スリープ実行
        /// </summary>
        /// <param name="dwSleepTime"></param>
        /// <remarks>
        /// dwSleepTime　→　スリープ時間
        /// 細分化して処理している
        /// </remarks>
        private void SleepPro(long dwSleepTime)
        {
            // Sleeps in 100 ms steps until the remaining time is used up. 200 gives two steps, 250
            // gives three (300 ms), and zero or negative values return at once.
            int unSplitTime = 100;
            while (true)
            {
                if (dwSleepTime <= 0)
                {
                    break;
                }
                System.Threading.Thread.Sleep(unSplitTime);
                dwSleepTime = dwSleepTime - unSplitTime;
            }
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        private void Copy()
        {
            // Runs at the start of every GetScanData, so property changes take effect on the next
            // run. It also rebuilds the login user and password from the current box text and box
            // password.
            SetConfig_Net(GetIPAddress(), GetPort(), GetLocalDir(), GetMachineDetail(), GetBoxNo(), GetBoxPass());
        }

        /// <summary>
        /// 実行ファイルのあるディレクトリを取得する処理
        /// </summary>
        /// <returns></returns>
        private string GetCurrentDirectory()
        {
            string strPathTmp = System.Windows.Forms.Application.StartupPath;
            string result;
            // Falls back to the process's current directory when the startup path is empty.
            if (strPathTmp != "")
            {
                result = strPathTmp;
                return result;
            }
            else
            {
                result = System.IO.Directory.GetCurrentDirectory();
                return result;
            }
        }

        /// <summary>
        /// 接続設定の反映
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="unPort"></param>
        /// <param name="strLocalForder"></param>
        /// <param name="nMachineDetail"></param>
        /// <param name="strBoxNo"></param>
        /// <param name="strBoxPass"></param>
        private void SetConfig(string strIP, int unPort, string strLocalForder, short nMachineDetail, string strBoxNo, string strBoxPass)
        {
            if (strIP == null)
            {
                m_szIPAddres = "0.0.0.0";
            }
            else
            {
                m_szIPAddres = strIP;
            }

            if (unPort == 0)
            {
                m_unPort = 21;
            }
            else
            {
                m_unPort = unPort;
            }

            if (strLocalForder == null)
            {
                m_strLocalDir = GetCurrentDirectory();
            }
            else
            {
                m_strLocalDir = strLocalForder;
            }

            // The padded box text is parsed back into _lBoxNo, so "0012" gives 12, and non-numeric
            // text throws FormatException. Before any box number is set, m_strBox is null and the
            // number stays 0.
            if (strBoxNo != null)
            {
                _lBoxNo = long.Parse(strBoxNo);
            }
            else
            {
                _lBoxNo = 0;
            }

            m_szBoxPass = strBoxPass;
            _nMachineDetail = nMachineDetail;

        }

        /// <summary>
        /// 接続設定の反映(ログイン情報)
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="unPort"></param>
        /// <param name="strLocalForder"></param>
        /// <param name="nMachineDetail"></param>
        /// <param name="strBoxNo"></param>
        /// <param name="strBoxPass"></param>
        private void SetConfig_Net(string strIP, int unPort, string strLocalForder, int nMachineDetail, long strBoxNo, string strBoxPass)
        {
            if (strIP == null)
            {
                m_szIPAddres = "0.0.0.0";
            }
            else
            {
                m_szIPAddres = strIP;
            }

            if (unPort == 0)
            {
                m_unPort = 21;
            }
            else
            {
                m_unPort = unPort;
            }

            if (strLocalForder == null)
            {
                m_strLocalDir = GetCurrentDirectory();
            }
            else
            {
                m_strLocalDir = strLocalForder;
            }

            // Chooses the login from the stored machine kind, not the nMachineDetail parameter;
            // both hold the same value when called from Copy. The box text comes from m_strBox,
            // not from the strBoxNo parameter.
            if (_nMachineDetail == MT_ARMADA2)
            {
                // 改行を含むとFTPコマンドとして解釈されるため除去する
                strBoxPass = (strBoxPass ?? "").Replace("\r", "").Replace("\n", "");
                m_szUserID = "box";
                // With box 12 and box password "abc", the login is user "box" with password
                // "000000012:abc".
                m_szPassword = m_strBox + ":" + strBoxPass;
            }
            else
            {
                // Other machines log in as "scan" with only the four-digit box text, such as
                // "0012", as the password.
                m_szUserID = "scan";
                m_szPassword = m_strBox;
            }
        }
    }

}
