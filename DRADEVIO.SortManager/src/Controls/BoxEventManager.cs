/*
 * Watches named, system-wide events, one for each monitored box of each MFP. When a box's event is
 * signaled, it moves the files waiting in that box's receive folder into a new work folder and
 * starts one sort sequence per moved file. Initialize builds the event handles with a map entry at
 * the same index as each handle, appends a local exit event last, and starts one background thread
 * that blocks in WaitAny over that array. That thread resets the signaled event and scans the
 * matching folder. Over-long or failing files are logged and sent to the error path, and .err
 * files are logged, sent there, reported as an error notice and deleted. StopBoxEvent signals the
 * exit event and waits until the thread has seen it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Security.AccessControl;
using DRADEVIO.LogManager.DataAccess;

using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortManager.DataModels;
using DRADEVIO.SortDataModels;

using DRADEVIO.CommonControl.Access;

namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// Holds state shared by the caller's thread and the single wait thread. m_boxEventMapList and
    /// m_boxEventArray are filled once in SetBoxEventMap before the thread starts and are only read
    /// afterwards. m_blBoxEventExit is written by the wait thread and polled by StopBoxEvent.
    /// Initialize must run before StopBoxEvent, because the exit handle and the thread are created
    /// there.
    /// </summary>
    class BoxEventManager
    {
        /// <summary>イベント名の頭文字</summary>
        private const string BOXEVENT_HEADER = "Global\\SMC_";

        /// <summary>FAX送信ID構成数(アンダーバー区切り)</summary>
        private const int FAXTRANS_ELEMENTCOUNT = 4;

        /// <summary>BOX毎のイベント情報リスト</summary>
        private List<BoxEventMap> m_boxEventMapList;

        /// <summary>Box常時監視スレッドイベント配列</summary>
        private WaitHandle[] m_boxEventArray = null;

        /// <summary>Box常時監視スレッドを終了させるイベント</summary>
        private EventWaitHandle m_boxEventExitHandle = null;

        /// <summary>Box常時監視スレッド</summary>
        private Thread m_boxWaitThread = null;

        /// <summary>Box常時監視スレッド終了フラグ</summary>
        private bool m_blBoxEventExit;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BoxEventManager()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            //イベント情報取得
            this.SetBoxEventMap();

            //Box常時監視スレッド開始
            this.m_boxWaitThread = new Thread(this.BoxReceiveWait);
            // SetBoxEventMap runs first, on the calling thread, so the handle array and map list
            // are complete before BoxReceiveWait reads them. They are not rebuilt afterwards, so
            // boxes added to the MFP list later are not watched by this instance.
            this.m_boxWaitThread.Start();
        }

        /// <summary>
        /// Box常時監視スレッド終了要求
        /// </summary>
        public void StopBoxEvent()
        {
            // The exit event is the last handle in m_boxEventArray, so WaitAny in BoxReceiveWait
            // returns its index and the thread sets m_blBoxEventExit. If the thread is in the
            // middle of a folder scan, it finishes that scan first; the move retry loop also waits
            // on this event and stops retrying a locked file as soon as it is set.
            this.m_boxEventExitHandle.Set();
            while (this.m_blBoxEventExit == false)
            {
                // Polls once per second. The flag is only set by the wait thread after WaitAny
                // returns the exit index, so this call blocks for at least as long as any scan in
                // progress.
                Thread.Sleep(1000);
            }
            // By now the wait thread has set the flag and is at most finishing its Reset and loop
            // check before it returns.
            this.m_boxWaitThread.Abort();
        }

        /// <summary>
        /// BOX毎のイベント情報を作成する
        /// </summary>
        private void SetBoxEventMap()
        {
            List<WaitHandle> workEventHandleList = new List<WaitHandle>();
            // Counts only the boxes that get an event, so it always equals the index of the handle
            // just added and skipped boxes leave no gaps. Example: if box 1 is skipped and box 2
            // is added first, box 2 gets EventNumber 0.
            int workEventNumber = 0;

            // A new list on each call. Entries are appended in step with workEventHandleList, so
            // m_boxEventMapList[i] describes m_boxEventArray[i].
            this.m_boxEventMapList = new List<BoxEventMap>();

            //イベントのセキュリティを設定する
            EventWaitHandleSecurity workSecurity = new EventWaitHandleSecurity();
            // Grants any account full control of the named events so another process can open and
            // set them; the same security object is passed to every event created below.
            EventWaitHandleAccessRule workEvendAccessRule = new EventWaitHandleAccessRule("Everyone", EventWaitHandleRights.FullControl, AccessControlType.Allow);
            workSecurity.AddAccessRule(workEvendAccessRule);

            bool workIsCreatedNew;
            // The MFP list, with each MFP's box list, decides which events exist. An empty list
            // leaves only the exit event in the array, and the thread then just waits for the stop
            // request.
            List<MFPInfo> workMFPInfoList = InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList();
            LisenceCommon objLisenceCommon = new LisenceCommon();
            // The product edition is read once and decides below whether FAX boxes (BOXUsed 1 or
            // 2) are watched.
            EnumApplicationProduct workProduct = objLisenceCommon.GetApplicationProduct();

            //MFP分ループ
            foreach (MFPInfo itrMFPInfo in workMFPInfoList)
            {
                //BOX分ループ
                foreach (BOXInfo itrBoxInfo in itrMFPInfo.BOXList)
                {
                    //BOX用は常に監視  FAX用(FAX受信・FAX送信)はFAX連携版のみ監視
                    if (itrBoxInfo.BOXUsed == 0 || ((itrBoxInfo.BOXUsed == 1 || itrBoxInfo.BOXUsed == 2) && workProduct == EnumApplicationProduct.FAXTransfer))
                    {
                        //イベント送信端末のIPアドレス_BOX番号というイベント名のイベントを作成する
                        //ここでセキュリティを設定しておかないと、STのサービスからイベント通知を行えないので注意
                        string workEventName = BOXEVENT_HEADER + itrMFPInfo.IPAddress + "_" + itrBoxInfo.BOXNo;
                        // Created non-signaled and manual-reset: a signal stays set until
                        // BoxReceiveWait resets it, so it is not lost while the thread is busy. If
                        // an event with this name already exists, it is opened instead. The name
                        // is BOXEVENT_HEADER, the MFP IP address, an underscore and the box
                        // number; the Global prefix puts it in the global kernel namespace so that
                        // other sessions can reach it.
                        EventWaitHandle workHandle = new EventWaitHandle(false, EventResetMode.ManualReset, workEventName, out workIsCreatedNew, workSecurity);
                        workEventHandleList.Add(workHandle);

                        //イベント情報を追加する
                        BoxEventMap workBoxEventMap = new BoxEventMap();
                        workBoxEventMap.IPAddress = itrMFPInfo.IPAddress;
                        // The box number is stored as text. Later lookups compare it with
                        // BOXNo.ToString(), and the log rows parse it back with int.Parse.
                        workBoxEventMap.BoxNo = itrBoxInfo.BOXNo.ToString();
                        // BoxUsed 0, 1 or 2 later selects BOX, FAXTSI or FAXTRANS handling.
                        workBoxEventMap.BoxUsed = itrBoxInfo.BOXUsed;
                        workBoxEventMap.EventName = workEventName;
                        workBoxEventMap.EventNumber = workEventNumber;
                        this.m_boxEventMapList.Add(workBoxEventMap);

                        //インデックス番号を追加する
                        //スレッドの待機配列は並列保存するので、待ちインデックスがこの配列におけるインデックスとなる
                        workEventNumber++;
                    }
                    else
                    {
                        // Any box that fails the condition lands here, including BOXUsed values
                        // other than 0, 1 and 2 even in the FAX edition. Such a box gets no event
                        // and no map entry.
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                            string.Format("[メッセージ]FAX連携版ではないので、イベント通知待機処理をスキップします。(IPAddress={0},BoxNo={1})", itrMFPInfo.IPAddress, itrBoxInfo.BOXNo));
                    }
                }
            }

            //最後に、終了用イベントを作成する
            this.m_boxEventExitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
            // Unnamed, so only this process can signal it. It must be added last, because
            // BoxReceiveWait treats the last index as the stop request.
            workEventHandleList.Add(this.m_boxEventExitHandle);

            // WaitHandle.WaitAny accepts at most 64 handles, so the watched boxes plus this exit
            // event must not exceed 64, or the first wait throws.
            this.m_boxEventArray = workEventHandleList.ToArray();
        }

        /// <summary>
        /// BOXに原稿が投入された際のイベント通知待機
        /// </summary>
        private void BoxReceiveWait()
        {
            int workAnyIndex = -1;
            // Runs until the thread itself sets m_blBoxEventExit after the exit event fires.
            while (this.m_blBoxEventExit == false)
            {
                // Blocks with no timeout. When several events are signaled, WaitAny returns the
                // lowest index, so boxes earlier in the array are served first and a later box
                // waits until their events are reset.
                workAnyIndex = WaitHandle.WaitAny(this.m_boxEventArray);
                // The exit event is always last, so its index is Length - 1. For example, three
                // watched boxes give indexes 0 to 2 and exit index 3.
                if (workAnyIndex == this.m_boxEventArray.Length - 1)
                {
                    //終了イベントの場合は終了する(必ず末尾に終了用イベントを設定している事が前提)
                    this.m_blBoxEventExit = true;

                    //終了イベントの状態をリセットしておく(アプリは終了するが一応)
                    EventWaitHandle workExitEvent = (EventWaitHandle)(this.m_boxEventArray[workAnyIndex]);
                    // Reset so the event does not stay signaled. The continue then re-checks the
                    // loop condition, which now holds true, and the thread returns.
                    workExitEvent.Reset();
                    continue;
                }

                //イベント送信BOX情報取得
                BoxEventMap workBoxEventInfo = this.m_boxEventMapList[workAnyIndex];

                //イベントの状態をリセット
                EventWaitHandle workHandle = (EventWaitHandle)(this.m_boxEventArray[workAnyIndex]);
                // Reset before the folder is scanned, so a signal that arrives during the scan
                // leaves the event set and causes another scan on the next WaitAny.
                workHandle.Reset();

                //BOX受信フォルダより、送信JOBファイルが見つかった場合、ソート処理フォルダへ移動する処理
                this.SortBoxPathExistFile(workBoxEventInfo);

                continue;
            }
        }

        /// <summary>
        /// BOX受信フォルダより、送信JOBファイルが見つかった場合、ソート処理フォルダへ移動する処理
        /// </summary>
        /// <param name="eventMap">BOX毎のイベント情報</param>
        private void SortBoxPathExistFile(BoxEventMap eventMap)
        {
            // Stays empty unless at least one file was found; the cleanup at the end checks it
            // before deleting anything.
            string workWorkFolderPath = "";
            RegCommon objReg;
            string workTempFileRootPath = "";
            string workBoxPath = "";
            // One outer try covers the whole scan. Any exception not handled per file is logged at
            // the end and the method returns, so the wait thread keeps running.
            try
            {
                // Names of the files actually moved into the work folder; only these are handed to
                // the sort.
                List<string> workMoveDoneFiles = new List<string>();
                objReg = new RegCommon();
                workTempFileRootPath = objReg.GetTempFileRootPath();

                //ルートパスの語尾に無かったら\を付ける
                if ((workTempFileRootPath.EndsWith(@"\") || workTempFileRootPath.EndsWith(@"/")) == false)
                {
                    // Makes the root end with a separator. A root already ending in / or \ is left
                    // as is; otherwise a backslash is added, e.g. C:\Temp becomes C:\Temp\.
                    workTempFileRootPath += @"\";
                }

                //Box受信フォルダのパス
                workBoxPath = workTempFileRootPath + eventMap.IPAddress + "\\" + eventMap.BoxNo + "\\";

                // The receive folder is root\IP address\box number\. If it does not exist, only a
                // debug trace is written and the scan ends.
                if (Directory.Exists(workBoxPath) == false)
                {
                    //Box受信フォルダが存在しない場合は検索処理は行わない
                    InternalDataControlSingleton.GetInstance().Output(
                        EnumSortApLogOutputType.DebugTrace, String.Format("Box受信フォルダが存在しないので処理終了 path={0}", workBoxPath));
                    return;
                }

                DirectoryInfo workDirectoryInfo = new DirectoryInfo(workBoxPath);

                List<string> workFileNames = new List<string>();
                // GetFiles returns files only, so work folders that earlier scans created below
                // the box folder are not picked up as input.
                foreach (FileInfo itrFileInfo in workDirectoryInfo.GetFiles())
                {
                    workFileNames.Add(itrFileInfo.Name);
                }

                //Box受信フォルダにファイルが存在しない場合は処理終了
                if (workFileNames.Count == 0)
                {
                    // Returning here means no work folder is created for a signal with nothing
                    // waiting.
                    return;
                }

                //ソート処理フォルダのパス作成
                // Box受信フォルダ/スレッドID+時刻(時・分・秒・ミリ秒)
                workWorkFolderPath = workBoxPath + "/" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()
                                      + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + DateTime.Now.Millisecond;

                //ソート処理フォルダ作成
                Directory.CreateDirectory(workWorkFolderPath);

                //ファイル一覧取得 / errファイルは除く
                List<string> workFiles = new List<string>();
                // The work folder created just above is the box folder plus the thread ID and
                // HHmmss, followed by unpadded milliseconds. For example, thread 7 at 09:05:03.042
                // gives 709050342. Each name is then handled in turn: .err files are only noted,
                // and the others are checked and moved.
                foreach (string workFileName in workFileNames)
                {
                    // The extension comparison is exact and case-sensitive, so only names ending
                    // in lowercase .err are kept back in workFiles for the error pass after the
                    // sort. Those files are never moved into the work folder.
                    if (System.IO.Path.GetExtension((workFileName)) == ".err")
                    {
                        workFiles.Add(workFileName);
                        continue;
                    }

                    //Box受信フォルダよりソート処理フォルダへファイル移動
                    string workFileNamePath = System.IO.Path.Combine(workBoxPath, workFileName);
                    // Target path inside the work folder; it is checked below against a
                    // 255-character limit.
                    string workWorkFolderPathFileNamePath = System.IO.Path.Combine(workWorkFolderPath, workFileName);

                    // Wraps the checks and the move for one file, so a failure is handled for that
                    // file alone and the remaining names are still processed.
                    try
                    {
                        // A target path over 255 characters is not moved. The file is logged with
                        // result N.G. when logging is on, handed to ErrorSend from its path in the
                        // box folder, and the loop goes on to the next file.
                        if (workWorkFolderPathFileNamePath.Length > 255)
                        {
                            SortLogControl objSortLogControl;
                            LogManager.DataAccess.BoxLogDataSet workBoxLogDataSet;
                            LogManager.DataAccess.BoxLogDataSet.BoxLogRow workBoxLogRow;
                            FileInfo workFileInfo;
                            // The log settings are read again for each such file; with logging
                            // off, only the ErrorSend step runs.
                            LogSetting objLogSetting = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectLogSetting();
                            if (objLogSetting.IsLogFunction == true)
                            {
                                LogData objLogData = new LogData();
                                objLogData.LogDateTime = DateTime.Now.ToString();
                                // Maps BoxUsed to the log type; any other value leaves Type at its
                                // default.
                                switch (eventMap.BoxUsed)
                                {
                                    case 0:
                                        objLogData.Type = System.Convert.ToInt32(EnumCheckFolderType.BOX);
                                        break;
                                    case 1:
                                        objLogData.Type = System.Convert.ToInt32(EnumCheckFolderType.FAXTSI);
                                        break;
                                    case 2:
                                        objLogData.Type = System.Convert.ToInt32(EnumCheckFolderType.FAXTRANS);
                                        break;
                                }
                                objLogData.CheckFolder = workBoxPath;
                                objLogData.SortFolder = "";
                                objLogData.PreFileName = workFileName;
                                objLogData.AfterFileName = "";
                                objLogData.NoticeName = "";
                                objLogData.Result = 1;

                                // Looks up the MFP by IP address and logs its name as Name(IP); if
                                // no MFP matches, MFPName stays unset.
                                List<MFPInfo> workMFPList = InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList();
                                foreach (MFPInfo workMFPInfo in workMFPList)
                                {
                                    if (workMFPInfo.IPAddress.Equals(eventMap.IPAddress))
                                    {
                                        objLogData.MFPName = string.Format("{0}({1})", workMFPInfo.MFPName, workMFPInfo.IPAddress);
                                        break;
                                    }
                                }
                                objSortLogControl = new SortLogControl();
                                objSortLogControl.LogOutput(objLogSetting, objLogData);

                                workBoxLogDataSet = new LogManager.DataAccess.BoxLogDataSet();
                                workBoxLogRow = workBoxLogDataSet.BoxLog.NewBoxLogRow();
                                // BoxNo was kept as text in the map, so it is parsed back to a
                                // number here.
                                workBoxLogRow.BoxNo = int.Parse(eventMap.BoxNo);
                                workBoxLogRow.MfpIPAddress = eventMap.IPAddress;
                                workBoxLogRow.FileName = workFileName;
                                workBoxLogRow.Result = "N.G.";
                                // Creation time and size are read from the file still in the box
                                // folder, since it was not moved.
                                workFileInfo = new System.IO.FileInfo(workBoxPath + "\\" + workFileName);
                                workBoxLogRow.FileDate = workFileInfo.CreationTime;
                                workBoxLogRow.FileSize = workFileInfo.Length;
                                workBoxLogRow.RegistDate = System.DateTime.Now;
                                workBoxLogDataSet.BoxLog.AddBoxLogRow(workBoxLogRow);
                                // A one-row BoxLog data set is built and handed to BoxLogOutput.
                                InternalDataControlSingleton.GetInstance().BoxLogOutput(workBoxLogDataSet);
                            }

                            // The error path comes from the backup settings. The folder type
                            // passed to ErrorSend follows BoxUsed and defaults to BOX.
                            BackupInfo objBackupInfo = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectBackupInfo();
                            //エラーファイル出力
                            EnumCheckFolderType workWatchType = EnumCheckFolderType.BOX;
                            switch (eventMap.BoxUsed)
                            {
                                case 0:
                                    workWatchType = EnumCheckFolderType.BOX;
                                    break;
                                case 1:
                                    workWatchType = EnumCheckFolderType.FAXTSI;
                                    break;
                                case 2:
                                    workWatchType = EnumCheckFolderType.FAXTRANS;
                                    break;
                            }
                            SortFolderControl objSortFolderControl = new SortFolderControl();
                            objSortFolderControl.ErrorSend(objBackupInfo.ErrorPath, workFileNamePath, workWatchType);
                            // Skips the move and retry loop for this file.
                            continue;
                        }

                        //ファイル使用中で移動に失敗した場合は、ファイルが存在する限り待って再試行する
                        while (true)
                        {
                            // Retries until the move succeeds, the source file disappears,
                            // access is denied or stopping is requested.
                            try
                            {
                                // On success, the name is recorded so the file is sorted later,
                                // and the retry loop ends.
                                File.Move(workFileNamePath, workWorkFolderPathFileNamePath);
                                workMoveDoneFiles.Add(workFileName);
                                break;
                            }
                            catch (UnauthorizedAccessException)
                            {
                                // Access denied is treated as final: the file stays in the box
                                // folder without being moved or logged.
                                break;
                            }
                            catch
                            {
                                // Any other failure, such as a file still being written, waits 500
                                // ms on the exit event. WaitOne returns true early when stopping
                                // was requested, which ends the retries. This scan runs on the
                                // wait thread, so the exit event stays set until WaitAny later
                                // picks it up, and every later retry also stops at once.
                                if (this.m_boxEventExitHandle.WaitOne(500))
                                {
                                    break;
                                }
                                // A file that disappeared between attempts ends the retries
                                // without any log entry.
                                if (File.Exists(workFileNamePath) == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches exceptions from the over-length branch and from the waiting
                        // steps of the retry loop. The exception is logged, a BoxLog entry is
                        // written when logging is on, and the file is sent to the error path.
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, (ex.StackTrace ?? "") + "\r\n[メッセージ]" + ex.Message);

                        SortLogControl objSortLogControl;
                        LogManager.DataAccess.BoxLogDataSet workBoxLogDataSet;
                        LogManager.DataAccess.BoxLogDataSet.BoxLogRow workBoxLogRow;
                        FileInfo workFileInfo;
                        LogSetting objLogSetting = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectLogSetting();
                        EnumCheckFolderType workWatchType = EnumCheckFolderType.BOX;
                        if (objLogSetting.IsLogFunction == true)
                        {
                            LogData objLogData = new LogData();
                            objLogData.LogDateTime = DateTime.Now.ToString();
                            switch (eventMap.BoxUsed)
                            {
                                case 0:
                                    objLogData.Type = System.Convert.ToInt32(EnumCheckFolderType.BOX);
                                    workWatchType = EnumCheckFolderType.BOX;
                                    break;
                                case 1:
                                    objLogData.Type = System.Convert.ToInt32(EnumCheckFolderType.FAXTSI);
                                    workWatchType = EnumCheckFolderType.FAXTSI;
                                    break;
                                case 2:
                                    objLogData.Type = System.Convert.ToInt32(EnumCheckFolderType.FAXTRANS);
                                    workWatchType = EnumCheckFolderType.FAXTRANS;
                                    break;
                            }
                            objLogData.CheckFolder = workBoxPath;
                            objLogData.SortFolder = "";
                            objLogData.PreFileName = workFileName;
                            objLogData.AfterFileName = "";
                            objLogData.NoticeName = "";
                            objLogData.Result = 1;

                            foreach (MFPInfo workMFPInfo in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                            {
                                if (workMFPInfo.IPAddress.Equals(eventMap.IPAddress))
                                {
                                    objLogData.MFPName = string.Format("{0}({1})", workMFPInfo.MFPName, workMFPInfo.IPAddress);
                                    break;
                                }
                            }
                            objSortLogControl = new SortLogControl();
                            objSortLogControl.LogOutput(objLogSetting, objLogData);

                            workBoxLogDataSet = new LogManager.DataAccess.BoxLogDataSet();
                            workBoxLogRow = workBoxLogDataSet.BoxLog.NewBoxLogRow();
                            workBoxLogRow.BoxNo = int.Parse(eventMap.BoxNo);
                            workBoxLogRow.MfpIPAddress = eventMap.IPAddress;
                            workBoxLogRow.FileName = workFileName;
                            workBoxLogRow.Result = "Success";
                            workBoxLogRow.SaveFilename = "";
                            workFileInfo = new System.IO.FileInfo(workBoxPath + "\\" + workFileName);
                            workBoxLogRow.FileDate = workFileInfo.CreationTime;
                            workBoxLogRow.FileSize = workFileInfo.Length;
                            workBoxLogRow.RegistDate = System.DateTime.Now;
                            workBoxLogDataSet.BoxLog.AddBoxLogRow(workBoxLogRow);
                            InternalDataControlSingleton.GetInstance().BoxLogOutput(workBoxLogDataSet);
                        }

                        //エラーファイル出力
                        BackupInfo objBackupInfo = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectBackupInfo();
                        SortFolderControl objSortFolderControl = new SortFolderControl();
                        objSortFolderControl.ErrorSend(objBackupInfo.ErrorPath, workFileNamePath, workWatchType);
                    }
                }

                //Box受信フォルダにファイルが存在し、１件以上ソート処理フォルダに移動した場合
                if (workMoveDoneFiles.Count > 0)
                {
                    // One SortSequenceControl starts a sequence for each moved file, and all of
                    // those files share the same work folder path.
                    SortSequenceControl objSortSequence = new SortSequenceControl();

                    //ワークデータ作成
                    BOXInfo workBoxInfo = new BOXInfo();
                    string deviceID = "";
                    // Finds the MFP by IP address to get its device ID and the box whose number
                    // text equals the map's box number. With no match, deviceID stays empty and
                    // workBoxInfo is a new BOXInfo, so the setting searches below find no entry
                    // unless a setting has an empty device ID.
                    foreach (MFPInfo itrMFPInfo in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                    {
                        if (itrMFPInfo.IPAddress.Equals(eventMap.IPAddress))
                        {
                            deviceID = itrMFPInfo.DeviceID;

                            foreach (BOXInfo itrBOXInfo in itrMFPInfo.BOXList)
                            {
                                if (itrBOXInfo.BOXNo.ToString().Equals(eventMap.BoxNo))
                                {
                                    workBoxInfo = itrBOXInfo;
                                    break;
                                }
                            }
                            break;
                        }
                    }

                    // BoxUsed selects the watch info type and the sort settings list that is
                    // searched. Each file gets its own info object whose FileList holds just that
                    // one name.
                    switch (eventMap.BoxUsed)
                    {
                        case 0:
                            foreach (string itrFileName in workMoveDoneFiles)
                            {
                                WatchFilesInfoBox workInfoBox = new WatchFilesInfoBox();
                                foreach (BoxSortInfo itrBoxSort in
                            InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting.BoxSortList)
                                {
                                    // A box sort entry is used only when both the device ID and
                                    // the box number match. With no such entry, BoxSortInfo keeps
                                    // whatever the new WatchFilesInfoBox gave it.
                                    if (itrBoxSort.DeviceID.Equals(deviceID))
                                    {
                                        if (itrBoxSort.BoxNo.Equals(workBoxInfo.BOXNo))
                                        {
                                            workInfoBox.BoxSortInfo = itrBoxSort;
                                            break;
                                        }
                                    }
                                }
                                // One file per sequence; WatchType marks the info as BOX.
                                workInfoBox.FileList.Add(itrFileName);
                                workInfoBox.WorkFolderPath = workWorkFolderPath;
                                workInfoBox.WatchType = EnumCheckFolderType.BOX;

                                //別スレッドでソート実行
                                objSortSequence.StartSequence(workInfoBox);
                            }
                            break;
                        case 1:
                            foreach (string itrFileName in workMoveDoneFiles)
                            {
                                WatchFilesInfoFaxTSI workInfoFax = new WatchFilesInfoFaxTSI();
                                foreach (FAXTSISortInfo itrFaxTsiSort in
                            InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting.FAXTSISortList)
                                {
                                    // FAX TSI entries are matched by device ID and the box's
                                    // FAXSenderID rather than by box number.
                                    if (itrFaxTsiSort.DeviceID.Equals(deviceID))
                                    {
                                        if (itrFaxTsiSort.FAXSenderID.Equals(workBoxInfo.FAXSenderID))
                                        {
                                            workInfoFax.FAXTSISortInfo = itrFaxTsiSort;
                                            break;
                                        }
                                    }
                                }
                                workInfoFax.FileList.Add(itrFileName);
                                workInfoFax.WorkFolderPath = workWorkFolderPath;
                                workInfoFax.WatchType = EnumCheckFolderType.FAXTSI;

                                //別スレッドでソート実行
                                objSortSequence.StartSequence(workInfoFax);
                            }
                            break;
                        case 2:
                            foreach (string itrFileName in workMoveDoneFiles)
                            {
                                WatchFilesInfoFaxTrans workInfoFax = new WatchFilesInfoFaxTrans();

                                // senderID stays empty when the file name has fewer than four
                                // underscore-separated parts, or when no sender's FAXID equals the
                                // chosen part.
                                string senderID = "";
                                //送信ID取得
                                string[] strArray = itrFileName.Split(new string[] { "_" }, StringSplitOptions.None);
                                // The ID part is counted from the end: it is the second of the
                                // last four underscore-separated parts, so extra underscores
                                // earlier in the name do not shift it. Example: a_b_c_d_e splits
                                // into 5 parts, index is 1, and strArray[2], c, is used; a_b_c_d
                                // gives index 0 and uses b.
                                int index = strArray.Length - FAXTRANS_ELEMENTCOUNT;

                                // An index below zero means fewer than four parts, and no sender
                                // lookup is made.
                                if (index >= 0)
                                {
                                    foreach (FAXSenderInfo senderInfo in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList())
                                    {
                                        // The FAXID of each registered sender is compared with the
                                        // chosen part; the first match supplies senderID.
                                        if (senderInfo.FAXID.Equals(strArray[1 + index]))
                                        {
                                            senderID = senderInfo.FAXSenderID;
                                            break;
                                        }
                                    }
                                }

                                //送信元のIDが([外部装置]の送信先一括指定)と異なる場合、FAX送信エラー
                                foreach (FAXTransferSortInfo itrFaxTransSort in
                                    InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting.FAXTransferSortList)
                                {
                                    // Only entries for this device are considered. With an empty
                                    // senderID, the first such entry is taken. Otherwise, an entry
                                    // whose FAXSenderID equals senderID is taken and ends the
                                    // search, while a non-matching entry is assigned only if
                                    // FAXTransSortInfo is null and the search continues.
                                    if (itrFaxTransSort.DeviceID.Equals(deviceID))
                                    {
                                        //送信IDが空白の場合はエラー
                                        if (senderID.Length == 0)
                                        {
                                            FAXTransferSortInfo faxtransSortInfo = itrFaxTransSort;
                                            workInfoFax.FAXTransSortInfo = faxtransSortInfo;
                                            workInfoFax.WorkFolderPath = workWorkFolderPath;
                                            workInfoFax.FileList.Add(itrFileName);
                                            workInfoFax.WatchType = EnumCheckFolderType.FAXTRANS;
                                            break;
                                        }


                                        //指定対象のFAX送信者IDと送信元の送信者IDが一致
                                        if (itrFaxTransSort.FAXSenderID.Equals(senderID))
                                        {
                                            FAXTransferSortInfo faxtransSortInfo = itrFaxTransSort;
                                            workInfoFax.FAXTransSortInfo = faxtransSortInfo;
                                            workInfoFax.WorkFolderPath = workWorkFolderPath;
                                            workInfoFax.FileList.Add(itrFileName);
                                            workInfoFax.WatchType = EnumCheckFolderType.FAXTRANS;
                                            break;
                                        }

                                        if ( workInfoFax.FAXTransSortInfo == null )
                                        {
                                            FAXTransferSortInfo faxtransSortInfo = itrFaxTransSort;
                                            workInfoFax.FAXTransSortInfo = faxtransSortInfo;
                                            workInfoFax.WorkFolderPath = workWorkFolderPath;
                                            workInfoFax.FileList.Add(itrFileName);
                                            workInfoFax.WatchType = EnumCheckFolderType.FAXTRANS;
                                        }
                                    }
                                }

                                //別スレッドでソート実行
                                objSortSequence.StartSequence(workInfoFax);
                            }
                            break;
                    }
                }

                //Box受信フォルダにerrファイルが存在する場合
                if (workFiles.Count > 0)
                {
                    // The .err pass runs after the sort sequences have been started. Each .err
                    // file is read, logged, sent to the error path, reported as an error notice
                    // and deleted; a failure on one file is logged and the remaining files are
                    // still handled.
                    BackupInfo objBackupInfo = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectBackupInfo();
                    //エラーファイル出力
                    SortFolderControl objSortFolderControl = new SortFolderControl();
                    EnumCheckFolderType workWatchType = EnumCheckFolderType.BOX;
                    switch (eventMap.BoxUsed)
                    {
                        case 0:
                            workWatchType = EnumCheckFolderType.BOX;
                            break;
                        case 1:
                            workWatchType = EnumCheckFolderType.FAXTSI;
                            break;
                        case 2:
                            workWatchType = EnumCheckFolderType.FAXTRANS;
                            break;
                    }
                    foreach (string itrFileName in workFiles)
                    {
                        try
                        {
                            string checkFilePath = System.IO.Path.Combine(workBoxPath, itrFileName);

                            //errファイル読込
                            string strMessageCode = "";
                            using (FileStream fs = new FileStream(checkFilePath, FileMode.Open, FileAccess.Read))
                            {
                                using (StreamReader sr = new StreamReader(fs))
                                {
                                    // Only the first line is read, and it is lowercased for the
                                    // log result. An empty file makes ReadLine return null, so
                                    // ToLower throws and the catch below logs it before the file
                                    // is sent to the error path or deleted.
                                    strMessageCode = sr.ReadLine();
                                    strMessageCode = strMessageCode.ToLower();
                                }
                            }

                            //ログ出力
                            LogManager.DataAccess.BoxLogDataSet workBoxLogDataSet;
                            LogManager.DataAccess.BoxLogDataSet.BoxLogRow workBoxLogRow;
                            workBoxLogDataSet = new LogManager.DataAccess.BoxLogDataSet();
                            workBoxLogRow = workBoxLogDataSet.BoxLog.NewBoxLogRow();
                            workBoxLogRow.BoxNo = int.Parse(eventMap.BoxNo);
                            workBoxLogRow.MfpIPAddress = eventMap.IPAddress;
                            // Example: a first line of ABC12 is stored as N.G.(0xabc12).
                            workBoxLogRow.Result = string.Format("N.G.(0x{0})", strMessageCode);
                            workBoxLogRow.RegistDate = System.DateTime.Now;
                            workBoxLogRow.SaveFilename = "";
                            //画像帳票情報
                            workBoxLogRow.FileName = Path.GetFileNameWithoutExtension(checkFilePath);
                            workBoxLogRow.FileDate = System.DateTime.Now;
                            workBoxLogRow.FileSize = 0;
                            workBoxLogDataSet.BoxLog.AddBoxLogRow(workBoxLogRow);
                            // One log row is written for each .err file, before the file is sent
                            // to the error path.
                            InternalDataControlSingleton.GetInstance().BoxLogOutput(workBoxLogDataSet);

                            //エラーファイル出力
                            objSortFolderControl.ErrorSend(objBackupInfo.ErrorPath, checkFilePath, workWatchType);

                            //ポップアップ表示
                            NoticeControl objNoticeControl = new NoticeControl();
                            // The same MFP and box lookup as for the sort, repeated for each .err
                            // file.
                            BOXInfo workBoxInfo = new BOXInfo();
                            string deviceID = "";
                            foreach (MFPInfo itrMFPInfo in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                            {
                                if (itrMFPInfo.IPAddress.Equals(eventMap.IPAddress))
                                {
                                    deviceID = itrMFPInfo.DeviceID;

                                    foreach (BOXInfo itrBOXInfo in itrMFPInfo.BOXList)
                                    {
                                        if (itrBOXInfo.BOXNo.ToString().Equals(eventMap.BoxNo))
                                        {
                                            workBoxInfo = itrBOXInfo;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            // The notice carries the work folder path and the matching sort
                            // setting; no file name is added to its FileList here.
                            switch (eventMap.BoxUsed)
                            {
                                case 0:
                                    WatchFilesInfoBox workInfoBox = new WatchFilesInfoBox();
                                    foreach (BoxSortInfo itrBoxSort in
                                InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting.BoxSortList)
                                    {
                                        if (itrBoxSort.DeviceID.Equals(deviceID))
                                        {
                                            if (itrBoxSort.BoxNo.Equals(workBoxInfo.BOXNo))
                                            {
                                                workInfoBox.BoxSortInfo = itrBoxSort;
                                                break;
                                            }
                                        }
                                    }
                                    workInfoBox.WorkFolderPath = workWorkFolderPath;
                                    workInfoBox.WatchType = EnumCheckFolderType.BOX;
                                    InternalDataControlSingleton.GetInstance().Output(
                                        EnumSortApLogOutputType.DebugTrace, String.Format("[LogOutput] ErrorPopup処理 WatchType={0}, WorkFolderPath={1}", workInfoBox.WatchType, workInfoBox.WorkFolderPath));
                                    objNoticeControl.SendErrorNotice(workInfoBox);
                                    break;
                                case 1:
                                    WatchFilesInfoFaxTSI workInfoFax = new WatchFilesInfoFaxTSI();
                                    foreach (FAXTSISortInfo itrFaxTsiSort in
                                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting.FAXTSISortList)
                                    {
                                        if (itrFaxTsiSort.DeviceID.Equals(deviceID))
                                        {
                                            if (itrFaxTsiSort.FAXSenderID.Equals(workBoxInfo.FAXSenderID))
                                            {
                                                workInfoFax.FAXTSISortInfo = itrFaxTsiSort;
                                                break;
                                            }
                                        }
                                    }
                                    workInfoFax.WorkFolderPath = workWorkFolderPath;
                                    workInfoFax.WatchType = EnumCheckFolderType.FAXTSI;
                                    InternalDataControlSingleton.GetInstance().Output(
                                        EnumSortApLogOutputType.DebugTrace, String.Format("[LogOutput] ErrorPopup処理 WatchType={0}, WorkFolderPath={1}", workInfoFax.WatchType, workInfoFax.WorkFolderPath));
                                    objNoticeControl.SendErrorNotice(workInfoFax);
                                    break;
                                case 2:
                                    WatchFilesInfoFaxTrans workInfoTans = new WatchFilesInfoFaxTrans();
                                    foreach (FAXTransferSortInfo itrFaxTransSort in
                                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting.FAXTransferSortList)
                                    {
                                        // For FAX transfer, the first entry for this device is
                                        // used, with no sender ID check.
                                        if (itrFaxTransSort.DeviceID.Equals(deviceID))
                                        {
                                            FAXTransferSortInfo faxtransSortInfo = itrFaxTransSort;
                                            workInfoTans.FAXTransSortInfo = faxtransSortInfo;
                                            break;
                                        }
                                    }
                                    workInfoTans.WorkFolderPath = workWorkFolderPath;
                                    workInfoTans.WatchType = EnumCheckFolderType.FAXTRANS;
                                    InternalDataControlSingleton.GetInstance().Output(
                                        EnumSortApLogOutputType.DebugTrace, String.Format("[LogOutput] ErrorPopup処理 WatchType={0}, WorkFolderPath={1}", workInfoTans.WatchType, workInfoTans.WorkFolderPath));
                                    objNoticeControl.SendErrorNotice(workInfoTans);
                                    break;
                            }
                            // Reached only after every earlier step succeeded. On an exception the
                            // .err file may remain, and it is then handled again on the next scan
                            // of this box.
                            File.Delete(checkFilePath);
                        }
                        catch (Exception ex)
                        {
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, (ex.StackTrace ?? "") + "\r\n[メッセージ]" + ex.Message);
                        }
                    }
                }

                //作業フォルダを削除する
                if (!string.IsNullOrEmpty(workWorkFolderPath) && Directory.Exists(workWorkFolderPath))
                {
                    // Deletes the work folder and everything left in it, recursively, once the
                    // scan is done. The folder exists only when at least one file was found.
                    Directory.Delete(workWorkFolderPath, true);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("作業フォルダ削除 path={0}", workWorkFolderPath));
                }
            }
            catch (Exception ex)
            {
                // Logs the stack trace and message, then the method returns normally so that
                // BoxReceiveWait goes on waiting.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, (ex.StackTrace ?? "") + "\r\n[メッセージ]" + ex.Message);
            }
        }        
    }
}
