/*
 * Fetches scanned files from one box on a multifunction device into a per-device, per-box
 * temporary folder. It uses one of two protocol components: _scandirect for the three detail codes
 * IsFtp accepts, and _sd_tcp otherwise. The two authentication-info queries also go through
 * _sd_tcp. GetBoxFiles takes a machine-wide named mutex, configures the chosen component, starts
 * the transfer and blocks on _manualResetEvent until the component's end callback sets it. During
 * the transfer, the component's callbacks do several things: they decide per file whether to fetch
 * it (temp-folder, log-database and .err-marker checks), count received bytes against disk space,
 * verify saved files, write .err notice files and relay progress through public events.
 * OnEndGetFile then sweeps leftovers, signals a named event for other processes and raises
 * EndGetFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.MFPSpec;
using DRADEVIO.SortDataControls;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.LogManager.DataAccess;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Threading;
using ScanDirect;
using SD_TCP;
using System.Text.RegularExpressions;

namespace DRADEVIO.Box.BoxConnector
{
    /// <summary>
    /// 定周期でのボックスポーリング機能
    /// </summary>
    public class BoxConnector
    {
        /// <summary>
        /// Prefix of the named event signalled in OnEndGetFile. The full name appends the device IP
        /// address, an underscore and _boxNo, so each device/box pair gets its own event, and the
        /// Global prefix makes it visible across sessions.
        /// </summary>
        private const String BOXEVENT_HEADER = "Global\\SMC_";

        public const long ERROR_SUCCESS = 0L;
        /// <summary>
        /// Temporaryフォルダリミットオーバー
        /// </summary>
        public const int OVER_FILE_COPY = 0x187A;
        /// <summary>
        /// HDDFull
        /// </summary>
        public const uint ERR_HDD_FULL = 0xFFFFFFFE;
        /// <summary>
        /// 内部エラー
        /// </summary>
        public const uint ERR_OTHER = 0xFFFFFFF0;
        /// <summary>
        /// Key of the only entry the main constructor puts in _errorcodeToMessageId, and the second
        /// line of every notice file from WriteNoticeFile. OVER_FILE_COPY, ERR_HDD_FULL and
        /// ERR_OTHER above are used in this code only as eight-digit hex error codes in log lines.
        /// </summary>
        public const uint ERR_FILE_SIZE_ERROR = 0xFFFFFFF1;
        /// <summary>
        /// Position in _mfpInfo.BOXList, used by makeLogLine to add the box number to log lines.
        /// The auth-info requests set it to -1, so their logs show only the IP address.
        /// </summary>
        protected internal int _boxIndex;
		/// <summary>
		/// Box number on the device, taken from BOXList in GetBoxFiles. It names the temp
		/// subfolder, filters log-database queries and is part of the end event name; the auth-info
		/// requests set it to -1.
		/// </summary>
		protected internal int _boxNo;

        /// <summary>
        /// Save paths reported by GetFile callbacks, rebuilt empty at the start of each
        /// GetBoxFiles. OnEndGetFile and SDTCPDllEventEndGetFile use it to tell finished files from
        /// leftovers in the temp folder.
        /// </summary>
        protected internal List<String> _completedFileNames;

        /// <summary>
        /// Handle to the global named mutex. It is set by getMutex, waited on in mutexWaitOne, and
        /// released, closed and nulled by releaseMutex.
        /// </summary>
        protected Mutex _mut;

        /// <summary>
        /// Both components are created and wired in the main constructor, whichever one GetBoxFiles
        /// later picks through IsFtp(_machineDetailCode).
        /// </summary>
        protected internal ScanDirect.ScanDirect _scandirect = null;

        protected internal SD_TCP.SD_TCP _sd_tcp = null;

        protected internal MFPInfo _mfpInfo;

        protected internal MFPSpecInfo _specInfo;

        /// <summary>
        /// Numeric detail code from ConvertMachineDetailCode. It selects the component in
        /// GetBoxFiles and is passed to both components as nMachineDetail.
        /// </summary>
        protected internal short _machineDetailCode;

        protected internal BoxParameter _boxParam;

        protected internal string _currentScannerFileName;

        /// <summary>
        /// Upper-cased temp-folder name of the file currently offered, set by the FileStatus
        /// handlers and blanked when the name is rejected. The DelFile, error-file and end-of-run
        /// logic all build paths from it.
        /// </summary>
        protected internal string _currentTempFileName;

        protected internal DateTime _currentCreateTime;

        /// <summary>
        /// Running total of chunk sizes from the GetFileSize callbacks, reset to 0 each time a file
        /// is accepted. SDTCPDllEventGetFile treats a saved file shorter than this as invalid.
        /// </summary>
        protected internal Int64 _currentFileSize = 0;

        /// <summary>
        /// Set equal to _currentFileSize in each size callback, so the progress total given to the
        /// GetFileSize event matches the running count.
        /// </summary>
        protected internal Int64 _currentMaxFileSize = 0;

        /// <summary>
        /// Maps error codes to message ids. It is filled by the main constructor and searched by
        /// ErrorCodeToMessageId; it stays null after the parameterless constructor.
        /// </summary>
        public List<msgerr> _errorcodeToMessageId = null;

        private string m_LogFilePath;

        private EnumApLogOutputType m_LogOutputType;

        private string m_ProtocolLogFilePath;

        private string m_SDTCPIniFilePath;

        private string m_ScanDirectIniFilePath;

        /// <summary>
        /// Retry threshold: FileSizeError consults the log database only when this is above 1, and
        /// FindLogRetryFiles stops retrying once the counted attempts reach it.
        /// </summary>
        private int m_GetFileRetryCount;

        /// <summary>
        /// Source of the message text for WriteNoticeFile. If it is unset, that method's GetMessage
        /// call throws and its catch only logs, so no Error event is raised.
        /// </summary>
        private MessageDataAccess m_messageData;

        /// <summary>
        /// Pairs a component error code (errcd) with a message id (msgcd) passed to
        /// messageData.GetMessage.
        /// </summary>
        public class msgerr
        {
            public UInt32 errcd;
            public int msgcd;
            public msgerr()
            {

            }
        }
        /// <summary>
        /// GetBoxFiles waits on this, and both end callbacks set it in their finally blocks.
        /// Because it is manual-reset, a Set that happens before the wait still releases it, and
        /// GetBoxFiles resets it afterwards for the next run.
        /// </summary>
        protected internal ManualResetEvent _manualResetEvent = new ManualResetEvent(false);

        /// <summary>
        /// Handlers receive the running byte count, a ref continue flag, the device file name and
        /// the total. Returning true makes the size callbacks stop the transfer.
        /// </summary>
        public event GetFileSizeEventHandler GetFileSize;

        /// <summary>
        /// Handlers get the error code, save path and delete flag by ref, pointing at the
        /// component's event-args fields, so any change a listener makes goes back to the
        /// component.
        /// </summary>
        public event GetFileEventHandler GetFile;

        /// <summary>
        /// Raised from OnEndGetFile's finally block with _boxParam.PollingBox, so listeners hear
        /// about the end of a run even when the sweep throws.
        /// </summary>
        public event EndGetFileEventHandler EndGetFile;

        /// <summary>
        /// Receives a file name and a message. It is raised by the end callbacks when the component
        /// reports an error, and by WriteErrorFile and WriteNoticeFile after they write a .err
        /// file.
        /// </summary>
        public event ErrorEventHandler Error;

        /// <summary>
        /// Receives the parsed external-server list, or null when the component returned no data.
        /// </summary>
        public event FinGetExAuthInfoEventHandler FinGetExAuthInfo;

        public event FinGetMidAuthInfoEventHandler FinGetMidAuthInfo;

		public string LogFilePath
		{
			get
			{
				return this.m_LogFilePath;
			}
			set
			{
				this.m_LogFilePath = value;
			}
		}

		/// <summary>
		/// Log threshold: WriteFileLog and LogOutput write an entry only when its type's value is
		/// at or below this one.
		/// </summary>
		public EnumApLogOutputType LogOutputType
		{
			get
			{
				return this.m_LogOutputType;
			}
			set
			{
				this.m_LogOutputType = value;
			}
		}

		public string ProtocolLogFilePath
		{
			get
			{
				return this.m_ProtocolLogFilePath;
			}
			set
			{
				this.m_ProtocolLogFilePath = value;
			}
		}

		/// <summary>
		/// Handed to _sd_tcp when it asks through its GetIniFilePath callback;
		/// ScanDirectIniFilePath below does the same for _scandirect.
		/// </summary>
		public string SDTCPIniFilePath
		{
			get
			{
				return this.m_SDTCPIniFilePath;
			}
			set
			{
				this.m_SDTCPIniFilePath = value;
			}
		}

		public string ScanDirectIniFilePath
		{
			get
			{
				return this.m_ScanDirectIniFilePath;
			}
			set
			{
				this.m_ScanDirectIniFilePath = value;
			}
		}

		public int GetFileRetryCount
		{
			get
			{
				return this.m_GetFileRetryCount;
			}
			set
			{
				this.m_GetFileRetryCount = value;
			}
		}

		public MessageDataAccess messageData
		{
			get
			{
				return this.m_messageData;
			}
			set
			{
				this.m_messageData = value;
			}
		}
		/// <summary>
		/// Leaves both components, _boxParam, _mfpInfo and the error map unset, so members that
		/// rely on them need the other constructor.
		/// </summary>
		public BoxConnector()
		{
			
		}

        /// <summary>
        /// Builds a connector for one device. Every component callback is wired before setup so no
        /// event is missed. SetupMFPSpec must run before SetupSDTCP and SetupScanDirect because
        /// both read _machineDetailCode, and SetupSDTCP also reads _specInfo. These setup methods
        /// are virtual and run from the constructor, so a derived override runs before the derived
        /// constructor body.
        /// </summary>
        public BoxConnector(MFPInfo mfpInfo)
        {
			// The map holds one entry, ERR_FILE_SIZE_ERROR to message id 1, which WriteNoticeFile
			// looks up.
			this._errorcodeToMessageId = new List<BoxConnector.msgerr>();
			var value = new BoxConnector.msgerr();
			value.errcd = ERR_FILE_SIZE_ERROR;
			value.msgcd = 1;
			this._errorcodeToMessageId.Add(value);
			this._scandirect = new ScanDirect.ScanDirect();
			this._sd_tcp = new SD_TCP.SD_TCP();
			this._scandirect.Log += new ScanDirect.LogHandler(this.ScanDirectDllEventLog);
			this._scandirect.FileStatus += new ScanDirect.FileStatusHandler(this.ScanDirectDllEventFileStatus);
			this._scandirect.GetFileSize += new ScanDirect.GetFileSizeHandler(this.ScanDirectDllEventGetFileSize);
			this._scandirect.GetFile += new ScanDirect.GetFileHandler(this.ScanDirectDllEventGetFile);
			this._scandirect.DelFile += new ScanDirect.DelFileHandler(this.ScanDirectDllEventDelFile);
			this._scandirect.EndGetFile += new ScanDirect.EndGetFileHandler(this.ScanDirectDllEventEndGetFile);
			this._scandirect.GetIniFilePath += new ScanDirect.GetIniFilePathHandler(this.ScanDirectDllEventGetIniFilePath);
			this._sd_tcp.Log += new SD_TCP.LogHandler(this.SDTCPDllEventLog);
			this._sd_tcp.FileStatus += new SD_TCP.FileStatusHandler(this.SDTCPDllEventFileStatus);
			this._sd_tcp.GetFileSize += new SD_TCP.GetFileSizeHandler(this.SDTCPDllEventGetFileSize);
			this._sd_tcp.GetFile += new SD_TCP.GetFileHandler(this.SDTCPDllEventGetFile);
			this._sd_tcp.DelFile += new SD_TCP.DelFileHandler(this.SDTCPDllEventDelFile);
			this._sd_tcp.EndGetFile += new SD_TCP.EndGetFileHandler(this.SDTCPDllEventEndGetFile);
			this._sd_tcp.GetIniFilePath += new SD_TCP.GetIniFilePathHandler(this.SDTCPDllEventGetIniFilePath);
			this._sd_tcp.FinGetExAuthInfo += new SD_TCP.FinGetExAuthInfoHandler(this.SDTCPDllEventFinGetExAuthInfo);
			this._sd_tcp.FinGetMidAuthInfo += new SD_TCP.FinGetMidAuthInfoHandler(this.SDTCPDllEventFinGetMidAuthInfo);
			// Created before the setup calls, which read its FTP and TCP parameters, limits and
			// delete flag.
			this._boxParam = new BoxParameter();
			this._mfpInfo = mfpInfo;
			this.SetupMFPSpec(mfpInfo);
            this.SetupSDTCP();
			this.SetupScanDirect();
        }

        /// <summary>
        /// FTPプロトコルかどうか
        /// </summary>
        public static bool IsFtp(int detailCode)
        {
            // Appコードスペックのdtlcodeが"AC32"~"AC34"の場合はSD_FTPを利用する
            switch (detailCode)
            {
                // Only these three detail codes select the FTP-based _scandirect; every other
                // value, including 0 from a missing spec, uses _sd_tcp.
                case (int)EnumMFPDetailCode.DTL_AC32:
                    // 同じncsファイルを利用している機種なので、同じdtlcodeパターン判定を行う
                case (int)EnumMFPDetailCode.DTL_AC33:
                case (int)EnumMFPDetailCode.DTL_AC34:
                    return true;
                default:
                    return false;

            }
        }

        /// <summary>
        /// 機種詳細コードを数値に変換する
        /// </summary>
        public static short ConvertMachineDetailCode(MFPSpecInfo specInfo)
        {
            // A null spec yields 0 instead of a parse.
            if (specInfo != null)
            {
                // Enum.Parse takes the member name (or a numeric string) from DetailCode and
                // throws ArgumentException for anything else, which ends the constructor.
                EnumMFPDetailCode enumDtlCode = (EnumMFPDetailCode)System.Enum.Parse(typeof(EnumMFPDetailCode), specInfo.DetailCode);
                return (short)enumDtlCode;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// BOX内のファイルリストを取得
        /// </summary>
        public bool GetBoxFiles(int boxIndex)
        {
            String logStr = "";
            // Runs one synchronous fetch for the box at boxIndex. It records the box, takes the
            // global mutex (skipping the run on failure), configures and starts the chosen
            // component, then blocks until an end callback sets _manualResetEvent. All per-file
            // work happens in the callbacks during that wait.
            this._boxIndex = boxIndex;
            // boxIndex must be a valid BOXList index; otherwise this line throws before the mutex
            // is requested.
            this._boxNo = this._mfpInfo.BOXList[boxIndex].BOXNo;
            // A fresh list per run, so the end-of-run sweeps only count files saved in this run.
            this._completedFileNames = new List<string>();

            // マルチドライバ同期処理用Mutexクラス
            if (!mutexWaitOne())
            {
                // A false return means another holder kept the mutex past MutexTimeout or the wait
                // failed; the box is left for a later call.
                logStr = "■ START GetBoxFiles : × MUTEX failed.. SKIP! GetBoxFiles";
                logStr = LogOutput(EnumApLogOutputType.Info, this._boxIndex, logStr);
                return false;
            }
            logStr = "■ START GetBoxFiles : ○ MUTEX Success. START GetBoxFiles";
            logStr = LogOutput(EnumApLogOutputType.Info, this._boxIndex, logStr);
            try
            {
                // The FTP path needs only box number, password and folder; the TCP path below also
                // passes user, section and authentication settings.
                if (IsFtp(this._machineDetailCode))
                {
                    this._scandirect.lBoxNo = this._boxNo;
                    this._scandirect.sBoxPass = this._mfpInfo.BOXList[boxIndex].BOXPassword;
                    this._scandirect.bManualFlag = false;
                    // GetTempPath also creates <TempFileRootPath>\<IP>\<boxNo> if it is missing;
                    // this is the folder the components save into and the callbacks inspect.
                    this._scandirect.sSaveDirectory = this.GetTempPath();
                    // 取得開始
                    this._scandirect.GetScanData();
                }
                else
                {
                    this._sd_tcp.lBoxNo = this._boxNo;
                    this._sd_tcp.sBoxPass = this._mfpInfo.BOXList[boxIndex].BOXPassword;
                    this._sd_tcp.nBoxType = (short)this._mfpInfo.BOXList[boxIndex].BOXType;
                    this._sd_tcp.sUserName = this._mfpInfo.BOXList[boxIndex].UserAuth.UserName;
                    this._sd_tcp.sUserPass = this._mfpInfo.BOXList[boxIndex].UserAuth.Password;
                    this._sd_tcp.sExAuthSvr = this._mfpInfo.BOXList[boxIndex].UserAuth.ExAuthServer;
                    this._sd_tcp.lMidAuthFileID = this._mfpInfo.BOXList[boxIndex].UserAuth.MidAuthFileID;
                    // The intermediate-auth file location is the application's startup folder.
                    this._sd_tcp.sMidAuthFilePath = Application.StartupPath;
                    this._sd_tcp.sAccountID = this._mfpInfo.BOXList[boxIndex].SectionAuth.SectionName;
                    this._sd_tcp.sAccountPass = this._mfpInfo.BOXList[boxIndex].SectionAuth.Password;
                    this._sd_tcp.bManualFlag = false;
                    this._sd_tcp.sSaveDirectory = this.GetTempPath();
                    this._sd_tcp.nBoxUsed = (short)this._mfpInfo.BOXList[boxIndex].BOXUsed;

                    // FAX転送先
                    // 未設定で存在しないとき
                    try
                    {
                        // A missing FAX transfer setting makes this read throw, and the type then
                        // falls back to 0.
                        this._sd_tcp.lFAXTransferType = _mfpInfo.FAXTransferSetting.FAXTransferType;
                    }
                    catch (Exception)
                    {
                        this._sd_tcp.lFAXTransferType = 0;
                    }
                    // 取得ファイル保存形式
                    // 未設定時はmulti
                    if (this._mfpInfo.BOXList[boxIndex].BOXFileFormat == -1)
                    {
                        // SD_TCP Multipage = 1
                        this._mfpInfo.BOXList[boxIndex].BOXFileFormat = 1;
                    }
                    // A stored -1 is replaced by 1 in _mfpInfo itself, so later runs see 1 too.
                    this._sd_tcp.lAcquisitionFormat = this._mfpInfo.BOXList[boxIndex].BOXFileFormat;
                    WriteFileLog(EnumApLogOutputType.DebugTrace, "GetBoxFiles", "", "this._boxNo=["+this._boxNo+"]FAXTransferType=["+this._sd_tcp.lFAXTransferType+"]" );
                    // 取得開始
                    this._sd_tcp.GetScanData();
                }
                // 処理待ち
                this._manualResetEvent.WaitOne();
                // Reset only after the wait returns, ready for the next run; if GetScanData
                // throws, the wait is skipped and the event is left as it was.
                this._manualResetEvent.Reset();
            }
            catch (Exception e)
            {
                // Exceptions from configuration or start are logged with the box's IP and number;
                // the finally block still releases the mutex.
                logStr = this.LogOutputErorr(boxIndex, e);
            }
            finally
            {
                this.releaseMutex();
            }
            // Reaching this line gives true even when the try block caught an exception; false
            // comes only from the mutex check.
            return true;
        }
        /// <summary>
        /// 外部サーバ情報を取得
        /// </summary>
        public bool GetExAuthServerInfo()
        {
            String logStr = "";
            // Both set to -1 so log lines omit the box and OnFinGetExAuthInfo logs without one.
            this._boxIndex = -1;
            this._boxNo = -1;

            // マルチドライバ同期処理用Mutexクラス
            if (!mutexWaitOne())
            {
                logStr = "■ START GetExAuthServerInfo : × MUTEX failed.. SKIP! GetExAuthServerInfo";
                logStr = LogOutput(EnumApLogOutputType.Info, -1, logStr);
                return false;
            }
            logStr = "■ START GetExAuthServerInfo : ○ MUTEX Success. START GetExAuthServerInfo";
            logStr = LogOutput(EnumApLogOutputType.Info, -1, logStr);

            // The box fields left on _sd_tcp by the last GetBoxFiles are cleared first. The
            // query's result arrives through SDTCPDllEventFinGetExAuthInfo rather than through a
            // wait here, so the mutex is released as soon as GetExAuthSvrInfo returns.
            try
            {
                // BOX関連情報をクリアする。
                this.ClearBoxParameterSDTCP();

                // 外部サーバ情報取得開始
                this._sd_tcp.GetExAuthSvrInfo();
            }
            catch (Exception e)
            {
                logStr = this.LogOutputErorr(-1, e);
            }
            finally
            {
                this.releaseMutex();
            }
            // Returns true once the mutex was obtained, whether or not the request threw.
            return true;
        }
        /// <summary>
        /// 中間認証情報を取得
        /// </summary>
        public bool GetMidAuthScreenInfo()
        {
            String logStr = "";
            // Same flow as GetExAuthServerInfo; the result comes back through
            // SDTCPDllEventFinGetMidAuthInfo.
            this._boxIndex = -1;
            this._boxNo = -1;

            // マルチドライバ同期処理用Mutexクラス
            if (!mutexWaitOne())
            {
                logStr = "■ START GetMidAuthScreenInfo : × MUTEX failed.. SKIP! GetMidAuthScreenInfo";
                logStr = LogOutput(EnumApLogOutputType.Info, this._boxIndex, logStr);
                return false;
            }
            logStr = "■ START GetMidAuthScreenInfo : ○ MUTEX Success. START GetMidAuthScreenInfo";
            logStr = LogOutput(EnumApLogOutputType.Info, this._boxIndex, logStr);

            try
            {
                // BOX関連情報をクリアする。
                this.ClearBoxParameterSDTCP();

                // 中間認証情報取得開始
                this._sd_tcp.GetMidAuthScreenInfo();
            }
            catch (Exception e)
            {
                logStr = this.LogOutputErorr(-1, e);
            }
            finally
            {
                this.releaseMutex();
            }
            return true;
        }
        /* **************************
        * scandirectイベント
        * **************************/
        protected internal void ScanDirectDllEventLog(Object sender, ScanDirect.LogEventArgs e)
        {
            try
            {
                // Component trace text goes only to the protocol log, which WriteProtocolLog
                // writes only when IsProtocolLogEnable is on.
                WriteProtocolLog("ScanDirectDllEventLog", e.sLogData);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventLog", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void ScanDirectDllEventFileStatus(Object sender, ScanDirect.FileStatusEventArgs e)
        {
            try
            {
                // Logs the raw callback arguments before any decision, including the bFileGet
                // value the component passed in.
                var log = "EventParam(dtCreateTime={0},fileSize=0x{1:X8},scanaFileName={2},tempFileName={3},bFileGet={4})";
                var line = string.Format(log,
                    e.dtCreateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"), e.lFileSize
                    , e.sScannerFileName, e.sTempFileName, e.bFileGet);
                WriteFileLog(EnumApLogOutputType.Info, "FileStatus", "", line);

              
                // The device-side name is kept even if the file is refused, because the
                // GetFileSize event reports it.
                this._currentScannerFileName = e.sScannerFileName;
                // Refuses names with characters invalid in a file name (directory separators
                // included) and the names "." and "..", so the temp name can only point at an
                // entry directly inside the box's temp folder.
                if (!IsPlainFileName(e.sTempFileName))
                {
                    this._currentTempFileName = "";
                    e.bFileGet = false;
                    WriteFileLog(EnumApLogOutputType.Info, "ScanDirectDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), "");
                    return;
                }
                // Upper-cased so the exact comparisons elsewhere (WriteNoticeFile, the end-of-run
                // checks) do not depend on the component's casing.
                this._currentTempFileName = e.sTempFileName.ToUpper();
                string tempPath = GetTempPath();
                string[] tempFileList;
                // The pattern is name*extension; for SCAN.PDF it matches SCAN.PDF, SCAN(1).PDF and
                // also any other name starting with SCAN that ends in .PDF.
                tempFileList = GetFileListOfTempPath(tempPath, this._currentTempFileName);
                if (tempFileList != null && tempFileList.Length > 0)
                {
                    // More matching files than AcquireFileNumLimit means earlier copies of this
                    // name are piling up, so this file is refused.
                    if (tempFileList.Length > this._boxParam.AcquireFileNumLimit)
                    {
                        e.bFileGet = false;
                        WriteFileLog(EnumApLogOutputType.Info, "ScanDirectDllEventFileStatus", BoxConnector.OVER_FILE_COPY.ToString("X8"), "");
                        return;
                    }

                    // An existing file with the exact name is moved to a numbered name such as
                    // SCAN(2).PDF, so the incoming file can be saved under the plain name; if only
                    // prefix matches exist, nothing is moved.
                    RenameTempFile(tempPath + "\\" + this._currentTempFileName);
                }
                else
                {
                    // 保存先に同名ファイルなし
                    // DBログ確認
                    PageResult pageResult = FindLogSameFiles();
                    // With no local copy, a log entry for the same device, box and name whose
                    // result is not Retry marks the file as already fetched, so it is refused.
                    if (pageResult.Total > 0)
                    {
                        e.bFileGet = false;
                        WriteFileLog(EnumApLogOutputType.Info, "ScanDirectDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), "");
                        return;
                    }
                }
                // Only accepted files get here; the size counters start from 0 for the chunks that
                // follow.
                e.bFileGet = true;
                this._currentCreateTime = e.dtCreateTime;
                this._currentFileSize = 0;
                this._currentMaxFileSize = 0;
            }
            catch (Exception ex)
            {
                // On an exception e.bFileGet keeps whatever value it had when the exception was
                // thrown.
                WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }


        }

        protected internal void ScanDirectDllEventGetFileSize(Object sender, ScanDirect.GetFileSizeEventArgs e)
        {
            try
            {
                // Each callback adds one chunk; for example, chunks of 4096 and 1024 give 5120.
                this._currentFileSize += e.lSize;
                this._currentMaxFileSize = this._currentFileSize;
                string log = "\r\n{0} ファイル取得中 {1:D}/{2:D}";
                string line = string.Format(log, this._currentTempFileName, this._currentFileSize, this._currentMaxFileSize);

                // Free disk space is checked before each chunk; a false result stops the transfer
                // without asking listeners.
                e.bNext = CheckHDDLimit();
                if (!e.bNext)
                {
                    return;
                }
                var returnResult = false;
                if (this.GetFileSize != null)
                {
                    // The listener may set bNext through the ref; a true return value overrides it
                    // to false just below.
                    returnResult = this.GetFileSize(this._currentFileSize, ref e.bNext, this._currentScannerFileName, this._currentMaxFileSize);
                }

                //中止処理受信
                if (returnResult)
                {
                    e.bNext = false;
                }

            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventGetFileSize", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void ScanDirectDllEventGetFile(Object sender, ScanDirect.GetFileEventArgs e)
        {
            try
            {
                var logmemo = "";

                // For any nonzero code the component's last error text becomes the log memo.
                if (e.lErrorCode != 0)
                {
                    logmemo = GetScanDirectErrorMessage();
                    //ゼロファイル
                    if (e.lErrorCode == 0x1c6d || e.lErrorCode == 0x23ef)
                    {
                        // For these two codes an .err marker named after the current temp file is
                        // written and Error is raised; the saved file is kept on this path.
                        WriteErrorFile(logmemo, e.lErrorCode.ToString("X8"));
                    }
                }
                else
                {
                    logmemo = "取得したファイル：" + e.sSaveFilePath;
                }
                // The delete flag is 1 only when deleting from the device is enabled and the code
                // is not 0x1d35; every other case passes 2.
                if (this._boxParam.IsMfpFileDelete && e.lErrorCode != 0x1d35)
                {
                    e.nFileDelete = 1;
                }
                else
                {
                    e.nFileDelete = 2;
                }
                WriteFileLog(EnumApLogOutputType.Info, "GetFile", e.lErrorCode.ToString("X8"), logmemo);
                //取得済みファイルに加える
                this._completedFileNames.Add(e.sSaveFilePath);

			    // The save path is recorded before the listener runs so the end-of-run sweep skips
			    // it; the listener can still change the code, path and delete flag through the
			    // refs.
			    if(this.GetFile != null)
			    {
				    this.GetFile(ref e.lErrorCode,ref e.sSaveFilePath,ref e.nFileDelete);
			    }
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventGetFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void ScanDirectDllEventDelFile(Object sender, ScanDirect.DelFileEventArgs e)
        {
            try
            {
                WriteFileLog(EnumApLogOutputType.Info, "ScanDirectDllEventDelFile", e.lErrorCode.ToString("X8"), "bDelete=[" + e.bDelete + "]");
                // The local copy named by _currentTempFileName is deleted only when the component
                // was set to delete files and this callback reports bDelete false.
                if (this._scandirect.bFileDel && !e.bDelete)
                {
                    // 一時ファイルを削除する
                    string path = GetTempPath() + "\\" + this._currentTempFileName;
                    DeleteTempFile(path);
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventDelFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }
        protected internal void ScanDirectDllEventEndGetFile(Object sender, EventArgs e)
        {
            try
            {
                // The end-of-run sweep and EndGetFile event come first; the component's error, if
                // any, is reported after them.
                OnEndGetFile();

                //SD_FTPを使用して取込中にエラーが発生しても、取込処理自体は完了するため、
                //取込処理でのエラーを通知する。
                if (string.IsNullOrEmpty(GetScanDirectErrorMessage()) == false)
                {
                    WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventEndGetFile", BoxConnector.ERR_OTHER.ToString("X8"), this.GetScanDirectErrorMessage());
                    if (this.Error != null)
                    {
                        this.Error(this._currentTempFileName, GetScanDirectErrorMessage());
                    }
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "ScanDirectDllEventEndGetFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
            finally
            {
                // Releases GetBoxFiles in every case, including when the sweep or error reporting
                // threw.
                this._manualResetEvent.Set();
            }
        }

        protected internal void ScanDirectDllEventGetIniFilePath(Object sender, ScanDirect.GetIniFilePathEventArgs e)
        {
            // Answers the component's request for its settings file with the configured path.
            e.sIniFilePath = this.ScanDirectIniFilePath;
        }


        /* **************************
        * SD_TCPイベント
        * **************************/
        protected internal void SDTCPDllEventLog(Object sender, SD_TCP.LogEventArgs e)
        {
            try
            {
                WriteProtocolLog("SDTCPDllEventLog", e.sLogData);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "OnOcxEventLog", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void SDTCPDllEventFileStatus(Object sender, SD_TCP.FileStatusEventArgs e)
        {
            try
            {

                var log = "EventParam(dtCreateTime={0},fileSize=0x{1:X8},scanaFileName={2},tempFileName={3},bFileGet={4})";
                var line = string.Format(log,
                    e.dtCreateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"), e.lFileSize
                    , e.sScannerFileName, e.sTempFileName, e.bFileGet);
                WriteFileLog(EnumApLogOutputType.Info, "FileStatus", "", line);

				// From here to the size-limit check this mirrors ScanDirectDllEventFileStatus.
				this._currentScannerFileName = e.sScannerFileName;
                if (!IsPlainFileName(e.sTempFileName))
                {
                    this._currentTempFileName = "";
                    e.bFileGet = false;
                    WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), "");
                    return;
                }
                this._currentTempFileName = e.sTempFileName.ToUpper();
                string tempPath = GetTempPath();
                string[] tempFileList;
                tempFileList = GetFileListOfTempPath(tempPath, this._currentTempFileName);
                if (tempFileList != null && tempFileList.Length > 0)
                {
                    if (tempFileList.Length > this._boxParam.AcquireFileNumLimit)
                    {
                        e.bFileGet = false;
						WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventFileStatus", BoxConnector.OVER_FILE_COPY.ToString("X8"), "");
                        return;
                    }

                    RenameTempFile(tempPath + "\\" + this._currentTempFileName);
                }
                else
                {
                    // 保存先に同名ファイルなし
                    // DBログ確認
					PageResult pageResult = FindLogSameFiles();
					if (pageResult.Total > 0)
                    {
                        e.bFileGet = false;
                        WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), "");
                        return;
                    }

                    // エラーファイルが存在するかどうか
                    FileInfo fi = new FileInfo(tempPath + "\\" + this._currentTempFileName + ".err");
                    // Unlike the FTP path, an existing <name>.err marker left by WriteErrorFile or
                    // WriteNoticeFile also refuses the file, so a name that failed before is not
                    // fetched again while the marker remains.
                    if (fi.Exists)
                    {
                        e.bFileGet = false;
                        WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), "");
                        return;
                    }
                }
                e.bFileGet = true;
                this._currentCreateTime = e.dtCreateTime;
                this._currentFileSize = 0;
                this._currentMaxFileSize = 0;
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void SDTCPDllEventGetFileSize(Object sender, SD_TCP.GetFileSizeEventArgs e)
        {
            try
            {
                // Same running total, disk check and listener override as
                // ScanDirectDllEventGetFileSize.
                this._currentFileSize +=  e.lSize;
                this._currentMaxFileSize = this._currentFileSize;
                string log = "\r\n{0} ファイル取得中 {1:D}/{2:D}";
                string line = string.Format(log, this._currentTempFileName, this._currentFileSize , this._currentMaxFileSize);

                e.bNext = CheckHDDLimit();
                if (!e.bNext)
                {
                    return;
                }
                var returnResult = false;
                if (this.GetFileSize != null)
                {
                    returnResult = this.GetFileSize(this._currentFileSize, ref e.bNext, this._currentScannerFileName, this._currentMaxFileSize);
                }

                //中止処理受信
                if (returnResult)
                {
                    e.bNext = false;
                }

            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventGetFileSize", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void SDTCPDllEventGetFile(Object sender, SD_TCP.GetFileEventArgs e)
        {
            try
            {
                WriteFileLog(EnumApLogOutputType.DebugTrace, "GetFile---------------", e.lErrorCode.ToString("X8"), "---");
                var logmemo = "";
                var noticeFlg = false;
                
               // ファイルサイズ取得
                  string fn = Path.GetFileName(e.sSaveFilePath);
              

                  // If the saved file does not exist, the later fi.Length read throws and the
                  // catch only logs, so the path is not recorded and the GetFile event is not
                  // raised.
                  FileInfo fi = new FileInfo(e.sSaveFilePath);
                  //取込できなかった場合(サーバー向け時など)
                  //ファイルサイズ取得時点でのサイズがゼロ または　ファイルサイズ未取得チェック
                  //ファイルが２重取込判定できなため、上位にてファイルが削除されない。

               
                if (e.lErrorCode != 0)
                {
                   
                    // For any nonzero code the component's last error text becomes the log memo.
                    logmemo = GetSDTCPErrorMessage();
                    //ゼロファイル
                    if (e.lErrorCode == 0x1c6d || e.lErrorCode == 0x23ef)
                    {
                        // For these two codes the .err marker is written and the saved file
                        // deleted, and noticeFlg skips the size check, so fi.Length is never read
                        // for a deleted file.
                        WriteErrorFile(logmemo, e.lErrorCode.ToString("X8"));
                        // 取得したファイルを削除する
                        DeleteTempFile(e.sSaveFilePath);
                        noticeFlg = true;
                    }
                   
                }
                else
                {
                    logmemo = "取得したファイル：" + e.sSaveFilePath;
                }


                // A saved file of 0 bytes, or one shorter than the bytes counted in the size
                // callbacks, goes to FileSizeError. For example, 2048 counted but 1024 on disk
                // fails, while 2048 on disk passes.
                if (!noticeFlg)
                {
                    // ファイルチェック
                    if (fi.Length == 0 || fi.Length < _currentFileSize)
                    {
                        //ファイル無効
                        this.FileSizeError(logmemo, e.lErrorCode.ToString("X8"), fn);
                        noticeFlg = true;
                    }
                }
                // Deleting from the device (flag 1) requires the setting, a zero error code and no
                // size or zero-file problem; every failure passes 2.
                if (this._boxParam.IsMfpFileDelete && e.lErrorCode == 0 && !noticeFlg)
                {
                    e.nFileDelete = 1;
                }
                else
                {
                    e.nFileDelete = 2;
                }
                WriteFileLog(EnumApLogOutputType.Info, "GetFile", e.lErrorCode.ToString("X8"), logmemo);
                //取得済みファイルに加えるDelFile以降の処理不要のため。
                this._completedFileNames.Add(e.sSaveFilePath);

			    // The listener sees the final flag and can still change the code, path and flag
			    // through the refs.
			    if(this.GetFile != null)
			    {
				    this.GetFile(ref e.lErrorCode,ref e.sSaveFilePath,ref e.nFileDelete);
			    }
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventGetFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void SDTCPDllEventDelFile(Object sender, SD_TCP.DelFileEventArgs e)
        {
            try
            {
                WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventDelFile", e.lErrorCode.ToString("X8"), "bDlete=[" + e.bDelete + "]");
                // Same condition as the FTP DelFile handler; the save path is logged only at
                // DebugTrace level.
                if (this._sd_tcp.bFileDel && !e.bDelete)
                {
                    // 一時ファイルを削除する
                    string path = GetTempPath() + "\\" + this._currentTempFileName;
                    DeleteTempFile(path);
                }

                WriteFileLog(EnumApLogOutputType.DebugTrace, "SDTCPDllEventDelFile", "", "取得したファイル：" + e.sSaveFilePath);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventDelFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void SDTCPDllEventEndGetFile(Object sender, EventArgs e)
        {
            try
            {
                //SD_TCPを使用して取込中にエラーが発生しても、取込処理自体は完了するため、
                //取込処理でのエラーを通知する。
                if (string.IsNullOrEmpty(GetSDTCPErrorMessage()) == false)
                {
                    // Here, unlike the FTP path, the error is reported before the end-of-run
                    // sweep.
                    WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventEndGetFile", BoxConnector.ERR_OTHER.ToString("X8"), this.GetSDTCPErrorMessage());
                    if (this.Error != null)
                    {
                        this.Error(this._currentTempFileName, GetSDTCPErrorMessage());
                    }
                    // If the file being received still exists and no GetFile callback reported it
                    // (case-insensitive full-path match), the transfer stopped partway, so it goes
                    // through FileSizeError with code "0", which may schedule a retry and deletes
                    // it.
                    if (!String.IsNullOrEmpty(_currentTempFileName))
                    {
                        FileInfo fi = new FileInfo(Path.Combine(GetTempPath(), _currentTempFileName));
                        if (fi.Exists)
                        {
                            // 取得中のファイルが残っているとき
                            // 今まで処理したファイルリストと照合
                            var find = false;
                            foreach (var fil in _completedFileNames)
                            {
                                //全部大文字に見る
                                if (fil.ToUpper() == System.IO.Path.Combine(GetTempPath(), _currentTempFileName).ToUpper())
                                {
                                    find = true;
                                    break;
                                }
                            }
                            if (!find)
                            {
                                FileSizeError(GetSDTCPErrorMessage(), "0", _currentTempFileName);
                            }
                        }

                    }
                }

                // Runs after the partial-file check above, so the sweep no longer sees that file
                // when FileSizeError managed to delete it.
                OnEndGetFile();
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventEndGetFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
            finally
            {
                // Releases GetBoxFiles whatever happened above.
                this._manualResetEvent.Set();
            }
        }

        protected internal void SDTCPDllEventGetIniFilePath(Object sender, SD_TCP.GetIniFilePathEventArgs e)
        {
            e.sIniFilePath = this.SDTCPIniFilePath;
        }

        protected internal void SDTCPDllEventFinGetExAuthInfo(Object sender, SD_TCP.FinGetExAuthInfoEventArgs e)
        {
            try
            {
                WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventFinGetExAuthInfo", "", "外部サーバ情報取得処理完了");
                // No data from the component is passed on as null rather than an empty list.
                if (e.bySuccess == null)
                {
                    this.OnFinGetExAuthInfo(null);
                    return;
                }
                // ローカル変数に受信バイト配列格納
                Byte[] data = e.bySuccess;
                // サーバー数格納ローカル変数
                Int32 serverCnt = 0;
                // ログ文字列格納
                String logStr = "";
                // 外部サーバー情報リスト
                List<ExAuthServerInfo> esvrInfoList = new List<ExAuthServerInfo>();

                WriteFileLog(EnumApLogOutputType.DebugTrace, "SDTCPDllEventFinGetExAuthInfo", "", "受信バイト配列サイズ：" + data.Length);

                // 受信バイト配列サイズチェック(サーバー数とサーバー名のバイト数が取得できないと無効)
                if (data.Length >= (sizeof(Int32) + 33))
                {
                    // Layout: a 4-byte server count followed by 35 bytes per server (a 33-byte
                    // NUL-padded name, a 1-byte type, a 1-byte default flag). The 37-byte minimum
                    // covers the count plus one name; shorter data gives an empty list.
                    Byte[] bytes = new Byte[sizeof(Int32)];
                    //  先頭から4byte分をサーバー数として取得する
                    System.Array.Copy(data, bytes, sizeof(Int32));
                    // BitConverter reads the count in the machine's byte order.
                    serverCnt = BitConverter.ToInt32(bytes, 0);

                    //  ログ出力
                    WriteFileLog(EnumApLogOutputType.DebugTrace, "SDTCPDllEventFinGetExAuthInfo", "", "サーバー数：" + serverCnt);

                    // サーバー情報をListに格納する
                    // 外部サーバー情報格納開始バイト場所
                    Int32 startIndex = 4;

                    // The loop follows the count without checking it against data.Length. For
                    // example, count 2 needs 4 + 70 = 74 bytes; shorter data makes Array.Copy or
                    // indexing throw, which the catch logs without raising FinGetExAuthInfo.
                    for (Int32 i = 0; i < serverCnt; i++)
                    {
                        // サーバー情報を格納するオブジェクトを生成
                        ExAuthServerInfo eSvr = new ExAuthServerInfo();

                        // サーバー名取得
                        Byte[] bytes2 = new Byte[33];
                        // Copies the 33 name bytes starting at startIndex, which is 4 for the
                        // first server and 39 for the second.
                        System.Array.Copy(data, startIndex, bytes2, 0, (33));

                        char[] array = new char[bytes2.Length];
                        int startLength = 0;
                        // Each byte becomes a char by value and reading stops at the first NUL.
                        // For example, bytes 'A','B',0 give the name "AB"; without a NUL all 33
                        // bytes are used.
                        for (int k = 0; k < bytes2.Length; k++)
                        {
                            array[k] = (char)bytes2[k];
                            if (array[k] == (char)0)
                            {
                                break;
                            }
                            startLength += 1;
                        }
                        // サーバー名
                        eSvr.name = new string(array, 0, startLength);
                        startIndex += (33);

                        // サーバ種別取得
                        eSvr.type = (ExAuthServerType)(data[startIndex]);
                        // The type byte is cast straight to ExAuthServerType; only a default byte
                        // equal to 1 counts as true.
                        startIndex += 1;
                        // 既定サーバ設定取得
                        eSvr.defaultFlag = data[startIndex] == 1;
                        startIndex += 1;

                        esvrInfoList.Add(eSvr);
                    }
                    // ログ出力
                    logStr = string.Format("{0}の外部サーバー情報取得完了。", this._mfpInfo.MFPName);
                    WriteFileLog(EnumApLogOutputType.Info, "FinGetExAuthInfo", "", logStr);
                }
                else
                {
                    // In this case an empty list, not null, is handed on below.
                    logStr = string.Format("{0}の外部サーバー情報はありません。", this._mfpInfo.MFPName);
                    WriteFileLog(EnumApLogOutputType.Info, "FinGetExAuthInfo", "", logStr);
                }

                // フォームに処理を移譲する
                OnFinGetExAuthInfo(esvrInfoList);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "OnOcxEventFinGetExAuthInfo", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        protected internal void SDTCPDllEventFinGetMidAuthInfo(Object sender, SD_TCP.FinGetMidAuthInfoEventArgs e)
        {
            try
            {
                // The mid-auth bytes are passed on unparsed, null included.
                WriteFileLog(EnumApLogOutputType.Info, "SDTCPDllEventFinGetMidAuthInfo", "", "中間認証情報取得処理完了");

                // フォームに処理を移譲する
                OnFinGetMidAuthInfo(e.bySuccess);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "SDTCPDllEventFinGetMidAuthInfo", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }

        /* **************************
        * 使用関数
        * **************************/
        protected internal virtual void SetupMFPSpec(MFPInfo mfpInfo)
        {
			// Loads the spec by the device's MFPSpecKey through the overridable factory, then
			// derives _machineDetailCode from it.
			MFPSpecDataAccess mfpSpecDataAccess = this.CreateMFPSpecDataAccess();
			this._specInfo = mfpSpecDataAccess.GetMFPSpecInfo(mfpInfo.MFPSpecKey);
			this._machineDetailCode = BoxConnector.ConvertMachineDetailCode(this._specInfo);
        }


		protected internal virtual void SetupScanDirect()
		{
			// Fixed run mode and sleep values; the remaining settings come from _boxParam and
			// _mfpInfo.
			this._scandirect.nRunMode = 1;
			this._scandirect.lSleepTime = 200;
			this._scandirect.nMachineDetail = this._machineDetailCode;
			this._scandirect.bFileDel = this._boxParam.IsMfpFileDelete;
			this._scandirect.sHostName = this._mfpInfo.IPAddress;
			// Seconds from the settings become the component's wait value: 30 gives 30000.
			this._scandirect.lWaitTime = (long)(this._boxParam.FTPParameter.GetWaitTime * 1000);
			this._scandirect.lRecvBufSize = (long)this._boxParam.FTPParameter.RecvBufSize;
			this._scandirect.lWriteUnit = (long)this._boxParam.FTPParameter.WriteUnit;
			this._scandirect.lMaxGetCnt = (long)this._boxParam.AcquireFileNumLimit;
			this._scandirect.bRun = true;
		}

        protected internal virtual void SetupSDTCP()
        {
            // The TCP component uses the same delete flag and file limit as the FTP one. Its
            // timeout is the TCP wait time times 1000, its write unit is fixed at 16, and it also
            // reads _specInfo, which must be non-null here.
            this._sd_tcp.bFileDel = this._boxParam.IsMfpFileDelete;
            this._sd_tcp.nMachineDetail = this._machineDetailCode;
            this._sd_tcp.sHostName = this._mfpInfo.IPAddress;
            this._sd_tcp.lSSLPort = this._boxParam.TCPParameter.SSLPort;
            this._sd_tcp.lNonSSLPort = this._boxParam.TCPParameter.Port;
            this._sd_tcp.sMachineType = this._specInfo.MachineType;
            this._sd_tcp.sCode = this._specInfo.Code;
            this._sd_tcp.sAdminPass = this._mfpInfo.BOXAdminPass;
            this._sd_tcp.lTimeOut = (long)(this._boxParam.TCPParameter.GetWaitTime * 1000);
            this._sd_tcp.lReqDataSize = (long)this._boxParam.TCPParameter.ReqDataSize;
            this._sd_tcp.lWriteUnit = 16;
            this._sd_tcp.lMaxGetCnt = (long)this._boxParam.AcquireFileNumLimit;
            this._sd_tcp.bRun = true;
        }

        protected internal void ClearBoxParameterSDTCP()
        {
            // Empties the per-box fields and sets manual mode with no save folder, so an auth
            // query does not reuse the last box's credentials.
            this._sd_tcp.lBoxNo = 0;
            this._sd_tcp.sBoxPass = "";
            this._sd_tcp.nBoxType = (short)0;
            this._sd_tcp.sUserName = "";
            this._sd_tcp.sUserPass = "";
            this._sd_tcp.sExAuthSvr = "";
            this._sd_tcp.lMidAuthFileID = 0;
            this._sd_tcp.sMidAuthFilePath = Application.StartupPath;
            this._sd_tcp.sAccountID = "";
            this._sd_tcp.sAccountPass = "";
            this._sd_tcp.bManualFlag = true;
            this._sd_tcp.sSaveDirectory = "";
        }

        protected internal virtual String GetTempPath()
        {
            // For box 3 this gives <TempFileRootPath>\<device IP>\3. The auth requests' _boxNo of
            // -1 would give a folder named -1.
            string path = Path.Combine(this._boxParam.TempFileRootPath, this._mfpInfo.IPAddress);
            path = Path.Combine(path, this._boxNo.ToString());

            # region 同一PJ
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
            // The directory is checked on every call; if it cannot be created the failure is
            // ignored, and later file operations on the path fail on their own.
            if (!di.Exists)
            {
                try
                {
                    di.Create();
                }
                catch (Exception)
                {
                    // 作成に失敗しても処理を続行する
                }
            }
            #endregion

           return path;
        }

        /// <summary>
        /// ハードディスクの残容量を調査する
        /// </summary>
        protected internal bool CheckHDDLimit()
        {
            // The first character of the path is taken as the drive letter; a path not starting
            // with one makes DriveInfo throw, and the catch returns false.
            string temppath = this.GetTempPath();
            string drvstr = temppath.Substring(0,1);

			try
			{
				System.IO.DriveInfo drvInfo = new System.IO.DriveInfo(drvstr);
				// HDDLimit is in megabytes: 500 gives 524,288,000 bytes.
				long writable_length = this._boxParam.HDDLimit * 1024L * 1024L;
                if (writable_length <= 0)
                {
                    // A limit of zero or less falls back to 150 MB, 157,286,400 bytes.
                    writable_length = (150 * 1024 * 1024);
                }
				// Continuing needs free space at least equal to the limit; equality passes.
				if (writable_length <= drvInfo.TotalFreeSpace)
				{
					return true;
				}
				WriteFileLog(EnumApLogOutputType.Error, "OnOcxEventFileStatus", BoxConnector.ERR_HDD_FULL.ToString("X8"), string.Format("HDD Full!! HDD空き容量が足りません。ファイル取得処理を中止します:[{0}]", this._boxParam.HDDLimit));
				WriteProtocolLog("OnOcxEventFileStatus", "HDD Full!!");
				return false;
			}
			catch (Exception)
			{
				//ドライブ準備なのでガード入れる
				WriteFileLog(EnumApLogOutputType.Error, "OnOcxEventFileStatus", BoxConnector.ERR_OTHER.ToString("X8"), string.Format("Drive NOT Ready!!. ファイル取得処理を中止します:[{0}]", this._boxParam.HDDLimit));
			}

            // Reached only when the drive query throws, so a drive that is not ready stops the
            // transfer.
            return false;
        }

        private static bool IsPlainFileName(string name)
        {
            // Path.GetInvalidFileNameChars includes the directory separators, so names carrying a
            // path are refused.
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..";
        }

        protected string[] GetFileListOfTempPath(string tempPath, string param_m_strTempFileName)
         {

             string[] files = null;
             string head = System.IO.Path.GetFileNameWithoutExtension(param_m_strTempFileName);
             string feet = System.IO.Path.GetExtension(param_m_strTempFileName);
             // For SCAN.PDF the pattern is SCAN*.PDF. A full path works too, since only its
             // file-name part is used.
             string search = head + "*" + feet;
             try
             {
                 // Exceptions such as a missing folder are logged and rethrown, so callers' catch
                 // blocks handle them.
                 files = System.IO.Directory.GetFiles(tempPath, search);
             }
             catch (Exception ex)
             {
                 WriteFileLog(EnumApLogOutputType.Error, "getFileListOfTempPath", BoxConnector.ERR_OTHER.ToString("X8"), string.Format("Temporaryフォルダファイルリスト取得エラー{0}", tempPath + "\\" + search));
                 throw ex;
             }
             return files;
         }

        protected internal string RenameTempFile(string filePath)
        {
            // The new name is computed before the existence check, and the log line is written
            // even when nothing is moved.
            string newFilename = this.makeSaveFileName(filePath);

            WriteFileLog(EnumApLogOutputType.Info, "RenameTempFile", "0"
            , string.Format("リネームします{0}:{1}", filePath, newFilename));
            // Returns the new name after the move, or null when the file is not there.
            if (File.Exists(filePath))
            {
                File.Move(filePath, GetTempPath() + "\\" + newFilename);
                return newFilename;
            }
            else
            {
                return null;
            }
        }

        protected internal void DeleteTempFile(String filePath)
        {
            try
            {
                // A missing file is not an error; a failed delete is logged and rethrown to the
                // caller.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "DeleteTempFile", BoxConnector.ERR_OTHER.ToString("X8"), string.Format("Tempファイル削除失敗[{0}]", filePath));
                throw ex;
            }
        }

        protected string makeSaveFileName(string filePath)
        {
            System.Console.WriteLine("filePath:" + filePath);

            string namehead = Path.GetFileNameWithoutExtension(filePath);
            string ext = Path.GetExtension(filePath);


            // Tempフォルダ内のファイルリスト取得
             string[] files = this.GetFileListOfTempPath(this.GetTempPath(),filePath);
            String newStr = "";

            // Tempフォルダ内に既にファイルがある場合はファイル名を修正
            if (files != null && files.Length > 0)
            {
                List<int> usefiles = new List<int>();

                foreach (string file in files)
                {
                    // Only names of the form head(number)ext are counted; the captured number is
                    // kept in usefiles.
                    Regex r = new Regex(namehead + @"\(([0-9]+)\)" + ext);
                    Match m = r.Match(file);
                    if (m.Success)
                    {
                        try
                        {
                            usefiles.Add(Int32.Parse(m.Groups[1].Value));
                        }
                        catch
                        {
                        }
                    }
                }

                // Picks the lowest unused number from 1 to 9999. For example, with SCAN(1).PDF and
                // SCAN(3).PDF present the result is SCAN(2).PDF; if all are taken, newStr stays
                // empty.
                for (int i = 1; i <= 9999; i++)
                {
                    if (!usefiles.Contains(i))
                    {
                        newStr = String.Format("{0}", i);
                        break;
                    }
                }

            }

            // With no matching files, or no free number, the original name comes back unchanged.
            string newFilename = namehead + ext;
            if (!newStr.Equals(""))
            {
                newFilename = namehead + "(" + newStr + ")" + ext;
            }

            return newFilename;
        }


        protected String GetScanDirectErrorMessage()
        {
            // Null is passed through; other text is trimmed, so a whitespace-only message reads as
            // empty to the end callbacks.
            string error = this._scandirect.GetLastErrorString();
            if (error == null) return error;
            return error.Trim();
        }

        protected String GetSDTCPErrorMessage()
        {
            String error = this._sd_tcp.GetLastErrorString();
            if (error == null) return error;
            return error.Trim();
        }

        /// <summary>
        ///【対応バージョン】V2.0.0
        ///【対応内容】重複ファイル取得対応
        /// </summary>
        protected internal PageResult FindLogSameFiles()
        {
            // Asks the local log service whether this box already logged the current temp name
            // with a result other than Retry. On any failure the exception is logged and a freshly
            // constructed PageResult is returned.
            PageResult pageResult = new PageResult();
            try
            {
                // 操作履歴検索
                BoxLogCondition condition = new BoxLogCondition();
                // The box range is From = To = _boxNo, so only this box matches.
                condition.MfpIPAddress = this._mfpInfo.IPAddress;
                condition.BoxNoFrom = this._boxNo;
                condition.BoxNoTo = this._boxNo;
                condition.FileName = this._currentTempFileName;
                //リトライファイルは除く
                condition.NotResult = EnumResult.Retry.ToString();

            // データアクセス
            RemoteDataAccessFactory dataAccessFactory = RemoteDataAccessFactory.GetInstance();

			// Web層のアドレスを設定
			dataAccessFactory.Host = "localhost";
            // Port read once from RegCommon when the type is initialized.
            dataAccessFactory.Port = BoxConnector._LogServerPort;
            IBoxLogDataAccess dataAccess = dataAccessFactory.CreateBoxLogDataAccess();
          

            pageResult = dataAccess.Find("localhost", condition);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "FindLogSameFiles", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());

            }
            return pageResult;
        }

        protected internal bool FindLogRetryFiles(String filename)
        {
            // Decides whether a failed file will be fetched again (true) or reported (false),
            // keeping the attempt count in the log database as a result of the form Retry(n).
            // Files with only Retry rows are not seen as duplicates by FindLogSameFiles, so they
            // can be offered again.
            WriteFileLog(EnumApLogOutputType.DebugTrace, "FindLogRetryFiles", "0", filename);

            // True is returned unless a Retry(n) row reaches the limit; a database exception also
            // leaves it true.
            bool retryflg = true;

            bool sameflg = false;

            List<int> dellist = new List<int>();
            PageResult pageResult = new PageResult();

            try
            {
                // 操作履歴検索
                BoxLogCondition condition = new BoxLogCondition();
                condition.MfpIPAddress = this._mfpInfo.IPAddress;
                condition.BoxNoFrom = this._boxNo;
                condition.BoxNoTo = this._boxNo;
                condition.FileName = filename;
                condition.Result = EnumResult.Retry.ToString();

                // データアクセス
                RemoteDataAccessFactory dataAccessFactory = RemoteDataAccessFactory.GetInstance();

			// Web層のアドレスを設定
			dataAccessFactory.Host = "localhost";
                dataAccessFactory.Port = BoxConnector._LogServerPort;
                IBoxLogDataAccess dataAccess = dataAccessFactory.CreateBoxLogDataAccess();
                pageResult = dataAccess.Find("localhost", condition);

                if (pageResult.Total > 0)
                {
                    // Every returned row's RegistDate is set to now before the rows are examined.
                    foreach (BoxLogDataSet.BoxLogRow row in pageResult.DataSet.Tables[0].Rows)
                    {
                        row.RegistDate = DateTime.Now;
                    }
                    foreach (BoxLogDataSet.BoxLogRow row in pageResult.DataSet.Tables[0].Rows)
                    {
                        WriteFileLog(EnumApLogOutputType.DebugTrace, "FindLogRetryFiles", "0", string.Format("row[{0}].result={1},filename={2}"
                        , row.LogNo, row.Result.ToString(), row.FileName));

                        if (!sameflg)
                        {

                            // Only the first row whose result matches Retry(n) is evaluated; later
                            // rows go to the delete list.
                            Regex r = new Regex("Retry\\(([0-9]+)\\)");
                            Match m = r.Match(row.Result);
                            if (m.Success)
                            {
                                try
                                {
                                    Int32 cnt = Int32.Parse(m.Groups[1].Value);
                                    // With GetFileRetryCount 3, Retry(1) becomes Retry(2) and true
                                    // is returned; at Retry(2), 2 + 1 >= 3 gives false, so the
                                    // file is reported instead.
                                    if (cnt + 1 >= m_GetFileRetryCount)
                                    {
                                        WriteFileLog(EnumApLogOutputType.DebugTrace, "FindLogRetryFiles", "0"
                                            , string.Format("RetryOver GetFileRetryCount={0}", m_GetFileRetryCount));
                                        retryflg = false;

                                    }
                                    else
                                    {
                                        WriteFileLog(EnumApLogOutputType.DebugTrace, "FindLogRetryFiles", "0"
                                            , string.Format("RetryCount Up GetFileRetryCount={0}", m_GetFileRetryCount));

                                        //Retry回数+1
                                        row.Result = string.Format("Retry({0})", (cnt + 1));
                                        row.RegistDate = DateTime.Now;
                                        dataAccess.Insert("localhost", (BoxLogDataSet)pageResult.DataSet);
                                    }
                                    // Set after one matching row is handled, so every remaining
                                    // row is treated as a surplus duplicate.
                                    sameflg = true;

                                }
                                catch (Exception ex)
                                {
                                    // 例外の場合はログを削除対象とする
                                    WriteFileLog(EnumApLogOutputType.Error, "FindLogRetryFiles", BoxConnector.ERR_OTHER.ToString("X8")
                                        , string.Format("row[{0}].result={1},filename={2}, error{3}"
                        , row.LogNo, row.Result.ToString(), row.FileName, ex.ToString()));
                                    // A row whose number cannot be parsed is dropped.
                                    dellist.Add(row.LogNo);
                                }
                            }

                        }
                        else
                        {
                            WriteFileLog(EnumApLogOutputType.Error, "FindLogRetryFiles", BoxConnector.ERR_OTHER.ToString("X8")
                                , string.Format("row[{0}].result={1},filename={2}"
                                                , row.LogNo, row.Result.ToString(), row.FileName));
                            dellist.Add(row.LogNo);
                        }
                    }
                    if (dellist.Count > 0)
                    {
                        // The surplus rows are removed in one call after the loop.
                        dataAccess.Delete("localhost", dellist);
                    }
                }
                else
                {
                    // A first failure inserts a Retry(1) row with FileSize 0 and returns true.
                    BoxLogDataSet boxlogdataset = new BoxLogDataSet();
                    BoxLogDataSet.BoxLogRow newrow = boxlogdataset.BoxLog.NewBoxLogRow();
                    newrow.MfpIPAddress = this._mfpInfo.IPAddress;
                    newrow.BoxNo = this._boxNo;
                    newrow.FileName = filename;
					newrow.FileDate =  DateTime.Now;
                    newrow.FileSize = 0;
                    newrow.RegistDate = DateTime.Now;
                    newrow.Result = "Retry(1)";
                    boxlogdataset.BoxLog.AddBoxLogRow(newrow);
                    dataAccess.Insert("localhost", boxlogdataset);
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "FindLogRetryFiles", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());

            }
            return retryflg;
        }

        protected internal virtual String WriteProtocolLog(String eventName, String message)
        {
            String buffer = null;
            try
            {
                // Returns null when protocol logging is off; any write failure is swallowed.
                if (this._boxParam.IsProtocolLogEnable)
                {
                    buffer = String.Format("{0}:{1}", eventName, message);
                    LogControl.Output(ProtocolLogFilePath, buffer);
                }
            }
            catch (Exception)
            {
            }

            return buffer;
        }

        protected internal virtual String WriteFileLog(EnumApLogOutputType type, String eventName, String errorCode, String message)
        {
            // Output shape is event:message :: errorCode=[code]]; the returned text is the same
            // whether or not it was written.
            String buffer = String.Format("{0}:{2} :: errorCode=[{1}]]", eventName, errorCode, message);

            if (type <= this.LogOutputType)
            {
                LogControl.Output(LogFilePath, buffer);
            }

            return buffer;
        }

        protected internal string LogOutput(EnumApLogOutputType type, int bindex, String message)
        {
            // Appends the IP and box suffix from makeLogLine and writes only when the level passes
            // LogOutputType.
            var line = this.makeLogLine(bindex);
            var formStr = message + line;
            if (type <= this.LogOutputType)
            {
                LogControl.Output(LogFilePath, formStr);
            }
            return formStr;
        }

        /// <summary>
        /// ログにエラーキャッチ内容を書く
        /// </summary>
        /// <param name="bindex">ボックスインデックス -1の時はボックス情報外とする</param>
        /// <param name="ex">エラー内容</param>
        protected internal string LogOutputErorr(int bindex, Exception ex)
        {
            // Written without checking the log level, and the header always names GetBoxFiles,
            // whatever the caller.
            string formStr = "";
            string line = this.makeLogLine(bindex);
            formStr = "■ ERROR GetBoxFiles " + line;
            formStr = formStr + "\n" + ex.Source;
            formStr = formStr + "\n" + ex.Message;
            formStr = formStr + "\n" + ex.StackTrace;
            LogControl.Output(LogFilePath, formStr);
            return formStr;
        }

        protected internal string makeLogLine(int bindex)
        {
            string line = "";

            // A negative index gives only the IP address; otherwise bindex must be a valid BOXList
            // index.
            if (bindex >= 0)
            {
                line = string.Format("/ IPaddr = [{0}] :: BoxNo.=[{1}]",
                        this._mfpInfo.IPAddress, this._mfpInfo.BOXList[bindex].BOXNo);
            }
            else
            {
                line = string.Format("/ IPaddr = [{0}]", this._mfpInfo.IPAddress);
            }

            return line;
        }


        protected internal virtual void WriteErrorFile(string emsg, String ecode)
        {
            // Without a current temp name, the marker is named from a timestamp such as
            // 20240101_120000_000.err.
            string fileName = this._currentTempFileName;

            if (fileName == null || fileName == "")
            {
                var wk = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
                fileName = wk;
            }
            fileName += ".err";

            // CreateText replaces any existing marker; the file holds only the error code.
            // Exceptions are not caught here, so they reach the calling handler's catch.
            StreamWriter sw1 = File.CreateText(Path.Combine(GetTempPath(), fileName));
            //文言不要のため。
            sw1.Write(ecode);
            sw1.Close();
            // Listeners get the marker's name, not the data file's name.
            if (this.Error != null) this.Error(fileName, emsg);
        }

        protected internal virtual msgerr ErrorCodeToMessageId(UInt32 errcd)
        {
            try
            {
                WriteFileLog(EnumApLogOutputType.DebugTrace, "ErrorCodeToMessageId", errcd.ToString("X8"), "");

                // Returns the first entry with the code, or null if there is none; an unset map
                // makes the loop throw, which the catch turns into null.
                foreach (msgerr ret in this._errorcodeToMessageId)
                {
                    if (ret.errcd == errcd)
                    {
                        return ret;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "ErrorCodeToMessageId", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
            return null;
        }


        protected internal virtual void WriteNoticeFile(string emsg, String ecode, String filename)
        {
            try
            {
                WriteFileLog(EnumApLogOutputType.Error, "WriteNoticeFile", ecode
                             , string.Format("filepath={0}:{1}", filename, emsg));
                string fileName = filename;
                fileName += ".err";
                // Creates or replaces <filename>.err in the box's temp folder; the data file must
                // still exist, because fi.Length is read below.
                StreamWriter sw1 = File.CreateText(Path.Combine(GetTempPath(), fileName));
                FileInfo fi = new FileInfo(Path.Combine(GetTempPath(), filename));

                // Both branches currently resolve message id 1, since the constructor's only map
                // entry for this code maps to 1.
                msgerr err = this.ErrorCodeToMessageId(BoxConnector.ERR_FILE_SIZE_ERROR);
                //メッセージIDも取得
                string wMessage = "";
                if (err != null)
                {
                    wMessage = this.m_messageData.GetMessage("ERRORFILE", err.msgcd, "MESSAGE").Message;
                }
                else
                {
                    wMessage = this.m_messageData.GetMessage("ERRORFILE", 1, "MESSAGE").Message;
                }
                sw1.WriteLine(ecode);
                sw1.WriteLine(BoxConnector.ERR_FILE_SIZE_ERROR.ToString("X8"));
                // The expected size is added only for the file currently being received (its name
                // is upper-cased); other files show just their length on disk.
                if (filename.ToUpper() == this._currentTempFileName)
                {
                    sw1.WriteLine(string.Format(" {0} FileSize = {1}/{2}", wMessage, fi.Length.ToString(), this._currentFileSize));
                }
                else
                {
					//サイズ0
					sw1.WriteLine(string.Format(" {0} FileSize = {1}", wMessage, fi.Length.ToString()));
                }

                sw1.Close();

                // Raised only after the notice file is closed; any failure before that is only
                // logged.
                if (this.Error != null) this.Error(fileName, emsg);
            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "WriteNoticeFile", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
        }


        protected internal virtual void FileSizeError(string emsg, String ecode, String filename)
        {
            bool returnResult = false;
            try
            {
                WriteFileLog(EnumApLogOutputType.Error, "FileSizeError", ecode
                             , string.Format("filepath={0}:{1}", filename, emsg));
                // filename is a bare name resolved in the box's temp folder. If the file is
                // missing, it returns before the retry check, so neither a retry nor a notice
                // happens.
                FileInfo fi = new FileInfo(Path.Combine(GetTempPath(), filename));
                if (!fi.Exists)
                {
                    //エラーファイルを残して終了
                    WriteFileLog(EnumApLogOutputType.Error, "FileSizeError", BoxConnector.ERR_OTHER.ToString("X8"), string.Format("{0} is not found", Path.Combine(GetTempPath(), filename)));
                    return;
                }


                // A retry limit of 1 or less skips the database and reports straight away.
                if (this.GetFileRetryCount > 1)
                {
                    returnResult = FindLogRetryFiles(filename);
                }
                else
                {
                    returnResult = false;
                }
                if (!returnResult)
                {
                    // Retryしない場合は通知
                    this.WriteNoticeFile(emsg, ecode, filename);
                }
                // The data file is deleted whether a retry was scheduled or a notice was written.
                string fn = GetTempPath() + "\\" + filename;
                // 取得したファイルを削除する
                DeleteTempFile(fn);


            }
            catch (Exception ex)
            {
                WriteFileLog(EnumApLogOutputType.Error, "FileSizeError", BoxConnector.ERR_OTHER.ToString("X8"), ex.ToString());
            }
            return ;
        }

        protected internal virtual MFPSpecDataAccess CreateMFPSpecDataAccess()
        {
            // Virtual factory, so a derived class can supply the spec lookup.
            MFPSpecDataAccess mfpSpecDataAccess = new MFPSpecDataAccess();
            mfpSpecDataAccess.Initialize();
            return mfpSpecDataAccess;
        }



		protected internal void getMutex()
		{
			try
			{
				// All processes on the machine share one mutex by this name; it is opened if it
				// exists and created unowned if not.
				this._mut = Mutex.OpenExisting("Global\\DRADEVIO.Box.BoxConnector.BoxConnector");
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				this._mut = new Mutex(false, "Global\\DRADEVIO.Box.BoxConnector.BoxConnector");
			}
			catch (Exception ex)
			{
				// Other failures are only logged and _mut stays as it was, so a null _mut makes
				// the next WaitOne throw and mutexWaitOne return false.
				LogOutputErorr(this._boxIndex, ex);
			}
		}

		protected internal bool mutexWaitOne()
		{

			// The wait lasts up to MutexTimeout seconds; a timeout or any other exception returns
			// false, and the caller then skips its work.
			try
			{
                // マルチドライバ同期処理用Mutexクラス
				this.getMutex();
				// 二重起動防止用
                if (this._mut.WaitOne(_boxParam.MutexTimeout * 1000, false) == false)
				{
					return false;
				}
			}
			catch (AbandonedMutexException ex)
			{
				// 多重取込異常終了時は、Mutexが解放されないので開放する。
				// 取得したMutexを解放する
                if (this._mut != null)
                {
                    // A wait that throws this exception has still acquired the mutex, so it is
                    // released and the run skipped; _mut is not closed or nulled here.
                    this._mut.ReleaseMutex();
                }
				// 放置されたMutexを利用できる為、解放する
				if (ex.Mutex != null)
				{
					ex.Mutex.ReleaseMutex();
				}
				// 次回ポーリングで実行されるので、ここでの処理は無し
				return false;
			}
			catch (Exception)
			{
				// 不明なエラー時は処理しない。
				return false;
			}
			return true;
		}

		protected void releaseMutex()
		{
			// Does nothing when no handle is held; otherwise it releases, closes and nulls the
			// handle so the next getMutex opens a fresh one.
			if (this._mut != null)
			{
				string formStr = "";
                formStr = "■ ReleaseMutex";
                LogOutput(EnumApLogOutputType.Info, this._boxIndex, formStr);
                // 取得したMutexを解放する
				this._mut.ReleaseMutex();
				//クローズ必須
				this._mut.Close();
				this._mut = null;
			}
		}

		protected internal void OnFinGetExAuthInfo(Object p)
		{
		  string formStr = "";
          formStr = "■ END.. GetExAuthInfo ";
          // Logs with _boxIndex, which the auth requests set to -1, then hands the result to
          // listeners.
          LogOutput(EnumApLogOutputType.Info, this._boxIndex, formStr); 

          if (this.FinGetExAuthInfo != null)
          {
              this.FinGetExAuthInfo(p);
          }
		}


		protected internal void OnEndGetFile()
		{
          try
          {
            string formStr = "";
            formStr = "■ END.. GetBoxFiles ";
            LogOutput(EnumApLogOutputType.Info, this._boxIndex, formStr); 
            // Runs at the end of every box run from either component. It also reads the TCP
            // component's error text on the FTP path.
            string dir = this.GetTempPath();
			// 取得が完了していないゼロバイトファイルを処理する
            string[] files = Directory.GetFiles(dir);
			string errorMessage = this.GetSDTCPErrorMessage();
			errorMessage = string.IsNullOrEmpty(errorMessage) ? "" : errorMessage;
		    foreach (string file in files)
			{

				// Looks at files that are neither .err markers nor exactly (case-sensitively)
				// equal to a path recorded by GetFile. Zero-length ones go through FileSizeError
				// with code 00000000; others are only logged.
				if (!this._completedFileNames.Contains(file) && !(file.EndsWith(".err")))
				{
					var fi = new System.IO.FileInfo(file);
					if (fi.Length == 0)
					{
						// ゼロバイトファイル
						this.FileSizeError(errorMessage, (0).ToString("X8"), System.IO.Path.GetFileName(file));
					}
					
					this.WriteFileLog(EnumApLogOutputType.DebugTrace, "EndGetFile", "", "不完全ファイル削除：" + file);
				}

			}

			// EventWaitHandleSecurityインスタンス取得
			EventWaitHandleSecurity ews = new EventWaitHandleSecurity();
			// EventWaitHandleAccessRuleインスタンス取得
			EventWaitHandleAccessRule rule = new EventWaitHandleAccessRule(@"Everyone",
				EventWaitHandleRights.FullControl,
				System.Security.AccessControl.AccessControlType.Allow);
			// EventWaitHandleAccessRuleインスタンスをEventWaitHandleSecurityインスタンスに追加
			ews.AddAccessRule(rule);
			bool result;
			// Event生成
			String eventName = BoxConnector.BOXEVENT_HEADER + this._mfpInfo.IPAddress + @"_" + this._boxNo;
			// The named event grants full control to Everyone so other accounts' processes can
			// wait on it. It is set and then its handle is closed, so the signal lasts only while
			// another handle keeps the event object open.
			using (EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.ManualReset, eventName, out result, ews))
			{
				// Event通知
				handle.Set();
			}
          }
          finally
          {
            // BOX終了処理時
            if (this.EndGetFile != null)
            {
                // Listeners get _boxParam.PollingBox even when the sweep above threw.
                this.EndGetFile(this._boxParam.PollingBox);
            }
          }


		}

		protected internal void OnFinGetMidAuthInfo(Object p)
		{
		  string formStr = "";
          formStr = "■ END.. GetMidAuthInfo ";
          LogOutput(EnumApLogOutputType.Info, this._boxIndex, formStr); 

          if (this.FinGetMidAuthInfo != null)
          {
              // The mid-auth data reaches listeners as an object.
              this.FinGetMidAuthInfo(p);
          }
		}
        
		/// <summary>
		/// Read once when the type is initialized and shared by every instance for the log-database
		/// queries.
		/// </summary>
		private static int _LogServerPort = new RegCommon().GetLogManagerPort();

	}
}
