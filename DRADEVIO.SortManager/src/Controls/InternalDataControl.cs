/*
 * Loads the sort service's XML settings and creates its data-access objects, then starts the log
 * server, job-status reception from any device, box events, and one polling timer per "other"
 * folder entry. After that, sorting code uses it for settings lookups, application log output and
 * work-folder paths. Initialize must run before the lookups, because it sets the data-access
 * properties they read. StopService disposes the timers and stops reception and box events. Each
 * timer tick moves the waiting files into a fresh work folder, passes them to SortSequenceControl,
 * and then deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.LogManager;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortManager.DataModels;

namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// 仕分けサービスの内部データ: 設定の読込み、ジョブ通知の受信(SortJobManager)、BOXイベント、
    /// その他フォルダの監視、ログサーバを起動し、仕分け処理に設定とログ出力を提供する。
    /// </summary>
    public class InternalDataControl
    {
        /// <summary>
        /// These relative names are resolved against BaseDirectory in Load. If the file is missing,
        /// Load returns default settings instead of failing.
        /// </summary>
        private const string APPLICATIONSETTING_FILEPATH = "SortManagerApplicationSetting.xml";
        private const string OPENAPISETTING_FILEPATH = "SortManagerOpenApiSetting.xml";
        private const string MSG_FILEPATH = "Message/Jp/SortManagerMessage.xml";
        private const string DEFAULT_APLOGFOLDER = "SortManagerApLog";
        private const string WORK_FOLDER = "SortWork";

        /// <summary>
        /// Holds job ID to node. StartJob and StopJob each take a lock on this dictionary before
        /// touching it.
        /// </summary>
        private readonly Dictionary<string, string> m_Jobs = new Dictionary<string, string>();
        private MainControlManager m_MainControlManager;
        private SortJobManager m_SortJobManager;
        private BoxEventManager m_BoxEventManager;
        /// <summary>
        /// There is one timer per other-folder entry. Keeping the list lets StopService dispose
        /// them, and it also keeps the timers referenced so they are not collected.
        /// </summary>
        private List<Timer> m_OtherTimers = new List<Timer>();

        public InternalDataControl()
        {
            // This default lets Output read LogOutputType before Initialize replaces the object.
            ApplicationSetting = new ApplicationSetting();
        }

        public SortDataAccess SortDataAccess { get; private set; }
        public PanelControlDataAccess PanelControlDataAccess { get; private set; }
        public ProfessionalDataAccess ProfessionalDataAccess { get; private set; }
        public NoticeDataAccess NoticeDataAccess { get; private set; }
        public FaxSenderDataAccess FaxSenderDataAccess { get; private set; }
        public CategoryDataAccess CategoryDataAccess { get; private set; }
        public MessageDataAccess MessageDataAccess { get; private set; }
        public ApplicationSetting ApplicationSetting { get; private set; }

        /// <summary>
        /// 設定を読み込み、ログサーバ・ジョブ通知受信・BOXイベント・その他フォルダ監視を開始する
        /// </summary>
        public void Initialize()
        {
            ApplicationSetting = Load<ApplicationSetting>(APPLICATIONSETTING_FILEPATH);
            if (string.IsNullOrEmpty(ApplicationSetting.LogFilePath))
            {
                ApplicationSetting.LogFilePath = DEFAULT_APLOGFOLDER;
            }
            // A relative folder becomes absolute. For example, an empty setting gives
            // BaseDirectory plus "SortManagerApLog". An already rooted path is returned unchanged
            // by Path.Combine.
            ApplicationSetting.LogFilePath = Path.Combine(BaseDirectory, ApplicationSetting.LogFilePath);

            SortDataAccess = new SortDataAccess();
            SortDataAccess.Initialize();
            PanelControlDataAccess = new PanelControlDataAccess();
            PanelControlDataAccess.Initialize();
            ProfessionalDataAccess = new ProfessionalDataAccess();
            ProfessionalDataAccess.Initialize();
            NoticeDataAccess = new NoticeDataAccess();
            NoticeDataAccess.Initialize();
            FaxSenderDataAccess = new FaxSenderDataAccess();
            FaxSenderDataAccess.Initialize();
            CategoryDataAccess = new CategoryDataAccess();
            MessageDataAccess = new MessageDataAccess();
            MessageDataAccess.Initialize(Path.Combine(BaseDirectory, MSG_FILEPATH));

            // BOX・FAXログのサーバ
            RemotingServer.Initialize();

            // 複合機からのジョブ通知(全機器)を受信する
            OpenAPISetting openApi = Load<OpenAPISetting>(OPENAPISETTING_FILEPATH);
            m_SortJobManager = new SortJobManager();
            m_MainControlManager = new MainControlManager(new AddressInfo { IPAddress = "_@_ANY_DEVICE_@_" });
            m_MainControlManager.InitCommonLibrarySetting(new CommonLibrarySetting
            {
                LogInfo = new LogInfo { OutputType = openApi.OpenAPILogOutputType, OutputFolder = Path.Combine(BaseDirectory, openApi.OpenAPILogFilePath ?? "") }
            });
            // Jobs are received on the configured ListtenPort. The function version is fixed at
            // type D 3.7, and AnyFunctionVersion is passed as the receive mode.
            m_MainControlManager.InitDeviceCommunicationSetting(new DeviceCommunicationSetting
            {
                ReceiveSetting = new ReceiveSetting { Port = openApi.ListtenPort },
                FunctionVersionSetting = new FunctionVersionSetting
                {
                    FunctionVersion = new FunctionVersion { ApplicationType = ApplicationTypeValue.SCAN_TYPE_D, Major = "3", Minor = "7", Special = "" }
                }
            }, ReceiveFunctionVersionType.AnyFunctionVersion);
            // The handler is attached before reception starts, so no status event arrives
            // unhandled. Each event is forwarded with null as the third argument.
            m_MainControlManager.EventJobStatus += (sender, e) => m_SortJobManager.EventJobStatus(sender, e, null);
            m_MainControlManager.StartReceiveEventControl();

            m_BoxEventManager = new BoxEventManager();
            m_BoxEventManager.Initialize();

            // その他フォルダ: リアルタイムは1秒毎、それ以外は CheckInterval 分毎に確認する
            if (SortDataAccess.GetIsOtherSortFunction())
            {
                foreach (OtherFileinfo other in SortDataAccess.SelectOtherFileListinfo())
                {
                    // The callback captures this entry. The same object is also the lock
                    // CheckOtherFolder takes, so ticks for one entry never overlap.
                    OtherFileinfo info = other;
                    // The first tick comes after one period. For example, a CheckInterval of 0 or
                    // less becomes 1 minute, and 5 gives 5 minutes. IsRealTime overrides the
                    // interval with one second.
                    TimeSpan period = info.IsRealTime ? TimeSpan.FromSeconds(1) : TimeSpan.FromMinutes(Math.Max(info.CheckInterval, 1));
                    m_OtherTimers.Add(new Timer(state => CheckOtherFolder(info), null, period, period));
                }
            }
        }

        /// <summary>
        /// 受信と監視を止める
        /// </summary>
        public void StopService()
        {
            // Timers are disposed first so that no new folder check starts. A check that is
            // already running may still finish.
            foreach (Timer timer in m_OtherTimers)
            {
                timer.Dispose();
            }
            m_OtherTimers.Clear();
            // The null checks make a repeated StopService call, or one made before Initialize, do
            // nothing for these managers.
            if (m_MainControlManager != null)
            {
                m_MainControlManager.StopReceiveEventControl();
                m_MainControlManager = null;
            }
            if (m_BoxEventManager != null)
            {
                m_BoxEventManager.StopBoxEvent();
                m_BoxEventManager = null;
            }
        }

        /// <summary>
        /// 実行中のジョブを記録する
        /// </summary>
        public void StartJob(string jobId, string node)
        {
            lock (m_Jobs)
            {
                // The indexer overwrites an existing job ID instead of throwing the way Add would.
                m_Jobs[jobId] = node;
            }
        }

        /// <summary>
        /// 実行中のジョブから外す
        /// </summary>
        public void StopJob(string jobId)
        {
            lock (m_Jobs)
            {
                // Removing an unknown job ID has no effect.
                m_Jobs.Remove(jobId);
            }
        }

        /// <summary>
        /// アプリケーションログ出力(設定した種別以下のみ)
        /// </summary>
        public void Output(EnumSortApLogOutputType type, string outputMsg)
        {
            // This relies on the enum's numeric order. A message is written only when its type's
            // value is at or below the configured level.
            if (type <= ApplicationSetting.LogOutputType)
            {
                // This falls back to the default folder for the case where Initialize has not
                // filled LogFilePath.
                string folder = string.IsNullOrEmpty(ApplicationSetting.LogFilePath) ? Path.Combine(BaseDirectory, DEFAULT_APLOGFOLDER) : ApplicationSetting.LogFilePath;
                // There is one file per day, named SortManager_ followed by yyyyMMdd and .log.
                // Each line starts with the type name in brackets.
                LogControl.Output(Path.Combine(folder, "SortManager_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), "[" + type + "] " + outputMsg);
            }
        }

        /// <summary>
        /// 監視フォルダ: スキャンはFTPサービスのルート、その他は index 番目の監視フォルダ、
        /// BOX・FAXはBOX受信の一時フォルダ。無ければ空文字。
        /// </summary>
        public string GetWatchFolder(EnumCheckFolderType type, int index)
        {
            switch (type)
            {
                case EnumCheckFolderType.Scan:
                    // The Scan type returns the root folder from RegCommon. Any type other than
                    // Scan and Other falls to the default branch.
                    return new RegCommon().GetRootFolder();
                case EnumCheckFolderType.Other:
                    List<OtherFileinfo> list = SortDataAccess.SelectOtherFileListinfo();
                    // The index must not be negative. An index at or past the end of the list
                    // gives an empty string.
                    return index < list.Count ? list[index].CheckFolder : "";
                default:
                    return new RegCommon().GetTempFileRootPath();
            }
        }

        /// <summary>
        /// 仕分け作業フォルダ(呼出し毎に新しいフォルダ名)
        /// </summary>
        public string GetSortWorkFolder(EnumCheckFolderType type)
        {
            // The name joins the type number, a timestamp down to milliseconds, and the thread ID.
            // For example, it looks like "<type>_<yyyyMMddHHmmssfff>_12" under
            // BaseDirectory/SortWork.
            return Path.Combine(Path.Combine(BaseDirectory, WORK_FOLDER), (int)type + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Thread.CurrentThread.ManagedThreadId);
        }

        public bool CheckScanRenameFunction(string ipAddress)
        {
            // Scan settings are found by IP address, and an unknown IP gives false. The box and
            // FAX checks below look the device up by device ID instead.
            MFPInfo mfp = PanelControlDataAccess.GetMFPList().Find(m => m.IPAddress == ipAddress);
            return mfp != null && mfp.ScanSetting.IsRenameEnable;
        }

        public bool CheckScanNoticeFunction(string ipAddress)
        {
            MFPInfo mfp = PanelControlDataAccess.GetMFPList().Find(m => m.IPAddress == ipAddress);
            return mfp != null && mfp.ScanSetting.IsNoticeEnable;
        }

        public bool CheckOtherRenameFunction()
        {
            // Other-folder settings are global rather than per device.
            return SortDataAccess.OtherSortSetting.IsRenameEnable;
        }

        public bool CheckOtherNoticeFunction()
        {
            return SortDataAccess.OtherSortSetting.IsNoticeEnable;
        }

        public bool CheckBoxRenameFunction(string deviceId)
        {
            MFPInfo mfp = FindDevice(deviceId);
            return mfp != null && mfp.BOXSetting.IsRenameEnable;
        }

        public bool CheckBoxNoticeFunction(string deviceId)
        {
            MFPInfo mfp = FindDevice(deviceId);
            return mfp != null && mfp.BOXSetting.IsNoticeEnable;
        }

        public bool CheckFaxTransRenameFunction(string deviceId)
        {
            MFPInfo mfp = FindDevice(deviceId);
            return mfp != null && mfp.FAXTransferSetting.IsRenameEnable;
        }

        public bool CheckFaxTransNoticeFunction(string deviceId)
        {
            MFPInfo mfp = FindDevice(deviceId);
            return mfp != null && mfp.FAXTransferSetting.IsNoticeEnable;
        }

        public bool CheckFaxTSIRenameFunction(string deviceId)
        {
            MFPInfo mfp = FindDevice(deviceId);
            return mfp != null && mfp.FAXTSISetting.IsRenameEnable;
        }

        public bool CheckFaxTSINoticeFunction(string deviceId)
        {
            MFPInfo mfp = FindDevice(deviceId);
            return mfp != null && mfp.FAXTSISetting.IsNoticeEnable;
        }

        /// <summary>
        /// BOXログをログサーバに登録する
        /// </summary>
        public void BoxLogOutput(BoxLogDataSet log)
        {
            // Both log methods insert through the log server on localhost. Its port comes from
            // RegCommon on every call.
            LogServer().CreateBoxLogDataAccess().Insert("localhost", log);
        }

        /// <summary>
        /// FAXログをログサーバに登録する
        /// </summary>
        public void FaxLogOutput(FaxLogDataSet log)
        {
            LogServer().CreateFaxLogDataAccess().Insert("localhost", log);
        }

        private static string BaseDirectory
        {
            // Trailing separators are normalized to one "/". For example, "C:\app\" becomes
            // "C:\app/".
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/"; }
        }

        private static T Load<T>(string fileName) where T : new()
        {
            string path = Path.Combine(BaseDirectory, fileName);
            // A missing file yields default values. Malformed XML throws from XmlSerializer, and
            // Initialize does not catch that.
            if (!File.Exists(path))
            {
                return new T();
            }
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        private MFPInfo FindDevice(string deviceId)
        {
            return PanelControlDataAccess.GetMFPList().Find(m => m.DeviceID == deviceId);
        }

        private static RemoteDataAccessFactory LogServer()
        {
            // The shared factory instance gets its host and port set again on each call.
            RemoteDataAccessFactory factory = RemoteDataAccessFactory.GetInstance();
            factory.Host = "localhost";
            factory.Port = new RegCommon().GetLogManagerPort();
            return factory;
        }

        /// <summary>
        /// その他フォルダのファイルを作業フォルダへ移して仕分ける
        /// </summary>
        private void CheckOtherFolder(OtherFileinfo info)
        {
            // If the previous tick for this entry is still running, this tick is skipped rather
            // than queued.
            if (!Monitor.TryEnter(info))
            {
                return;
            }
            string workFolder = "";
            // 共有フォルダの監視フォルダは CheckFolder でなく SMBInfo にある
            string checkFolder = string.IsNullOrEmpty(info.CheckFolder) ? "\\\\" + info.SMBInfo.HostName + "\\" + info.SMBInfo.FilePath : info.CheckFolder;
            try
            {
                if (!Directory.Exists(checkFolder) || Directory.GetFiles(checkFolder).Length == 0)
                {
                    // This return is inside the try, so the finally block still releases the lock.
                    // Because workFolder is still "", nothing is deleted.
                    return;
                }
                workFolder = GetSortWorkFolder(EnumCheckFolderType.Other);
                Directory.CreateDirectory(workFolder);
                List<string> files = new List<string>();
                foreach (string file in Directory.GetFiles(checkFolder))
                {
                    try
                    {
                        // Only the file names are collected. A file whose move throws IOException
                        // stays in the watched folder and is tried again on the next tick.
                        File.Move(file, Path.Combine(workFolder, Path.GetFileName(file)));
                        files.Add(Path.GetFileName(file));
                    }
                    catch (IOException ex)
                    {
                        // 書込み中のファイルは次回に回す
                        Output(EnumSortApLogOutputType.DebugTrace, ex.Message);
                    }
                }
                WatchFilesInfoOther watch = new WatchFilesInfoOther();
                watch.WatchType = EnumCheckFolderType.Other;
                watch.OtherFileinfo = info;
                watch.WorkFolderPath = workFolder;
                watch.FileList = files;
                // The sequence receives the work folder and only the names that were actually
                // moved. That list is empty if every move failed.
                new SortSequenceControl().StartSequence(watch);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the timer keeps firing on later ticks.
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            finally
            {
                if (workFolder != "" && Directory.Exists(workFolder))
                {
                    // The work folder and anything left in it are deleted recursively after
                    // StartSequence returns, whatever the outcome.
                    Directory.Delete(workFolder, true);
                }
                // This releases the lock taken by TryEnter so the next tick for this entry can
                // run.
                Monitor.Exit(info);
            }
        }
    }
}
