/*
 * Handles scan job events. JobStart registers the job and, when ScanSortDisplay is 0, locks the
 * category path file for the session and node. JobEnd reloads panel data and finds the job's files
 * in the scan watch folder through AnalyzeScanFiles. It then reads the category path and unlocks,
 * moves the data files into a work folder, runs SortSequenceControl.StartSequence and deletes the
 * folder. JobErrorEnd releases the lock, removes the job's scan files and logs the failure. Each
 * handler logs and swallows its exceptions.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.BestControls.Manager;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.BestControls;
using DRADEVIO.BestControls.Access;
using DRADEVIO.BestDataModels;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Sort;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortManager.Controls;
using DRADEVIO.SortManager.DataModels;
using DRADEVIO.SortDataControls.DataAccess;
using System.Threading;
using System.Text;

using SortControlFile2 = DRADEVIO.ControlFile2;
namespace DRADEVIO.SortManager
{
    /// <summary>
    /// 最大ジョブ数を管理するクラス
    /// </summary>
    class SortJobManager : JobManager
    {
        /// <summary>
        /// リトライ時のReadCount
        /// </summary>
        private const int m_READ_COUNT = 3;

        /// <summary>
        /// リトライ時のタイムアウト
        /// </summary>
        private const int m_TIME_OUT = 500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortJobManager()
            : base()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SortJobManager()
        {
            // The finalizer delegates to Dispose, so base cleanup also runs for an instance
            // collected without an explicit Dispose call.
            Dispose();
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// ジョブ開始通知で実行されるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="session"></param>
        public override void JobStart(object sender, OpenAPISDK.SequenceScanLibrary.JobStatusEventArgs e, SessionInfo session)
        {
            // StartJob here pairs with StopJob in JobEnd and JobErrorEnd, all keyed by the same
            // job ID. Any exception is only logged, so the job event itself is not affected.
            try
            {
                //ジョブフォルダ監視と高速ジョブ制御で用いるフラグのために処理を追加
                InternalDataControlSingleton.GetInstance().StartJob(e.Report.JobInformation.BasicInformation.JobID, e.Report.ApplicationRegistration.Node);
                
                //スキャン：Categoryパスの特定。取ってくるために。
                //ScanSortSettingを取ってきて機能が有効ならシーケンス部のFIDに頼らずにCategoryパスを特定しLockをかける
                //ScanSortSetting取得
                ScanSortSetting scanSortSetting = InternalDataControlSingleton.GetInstance().SortDataAccess.GetScanSortSetting();
                //PageCR-95,96,97
                if (scanSortSetting.ScanSortDisplay == 0)
                {
                    //CategoryPathFileをロックする
                    CategoryDataAccess categoryDataAccess = InternalDataControlSingleton.GetInstance().CategoryDataAccess;
                    // The lock key is the session ID and device node. JobEnd reads and unlocks
                    // with the session ID and node from control file 2, and JobErrorEnd unlocks
                    // with the ones from the report.
                    categoryDataAccess.LockCategoryPathFile(e.Report.Session.ID, e.Report.ApplicationRegistration.Node);
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" +
                    "[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// ジョブ終了通知で実行されるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="session"></param>
        public override void JobEnd(object sender, OpenAPISDK.SequenceScanLibrary.JobStatusEventArgs e, SessionInfo session)
        {
            // Declared outside try so the catch can clean up. It stays "" if the failure comes
            // before the work folder is fetched, and then the catch skips cleanup.
            string sortWorkFolder = "";
            try
            {
                //ジョブフォルダ監視と高速ジョブ制御で用いるフラグのために処理を追加
                InternalDataControlSingleton.GetInstance().StopJob(e.Report.JobInformation.BasicInformation.JobID);

                //Control.XMLが取得できるまで指定回数まではリトライ
                InternalDataControl idata = InternalDataControlSingleton.GetInstance();

                string jobID = e.Report.JobInformation.BasicInformation.JobID;
                string macAddress = e.Report.ApplicationRegistration.Node;

                // With m_READ_COUNT 3, i starts at 2, so XmlReLoad runs at most three times with a
                // 500 ms sleep before each retry, about one second of waiting at worst. The loop
                // stops at the first true, and processing continues whatever the last result was.
                int i = m_READ_COUNT - 1;
                bool retAnalyzer = idata.PanelControlDataAccess.XmlReLoad();

                while (!retAnalyzer && i > 0)
                {
                    Thread.Sleep(m_TIME_OUT);
                    retAnalyzer = idata.PanelControlDataAccess.XmlReLoad();
                    i--;
                }

                ControlFile1 ctrl1 = null;
                SortControlFile2 ctrl2 = null;
                List<string> fileList = null;

                //監視フォルダのパスを取得
                string watchFolder = InternalDataControlSingleton.GetInstance().
                    GetWatchFolder(EnumCheckFolderType.Scan, 0);

                // With no watch folder there is nothing to scan. StopJob has already run and no
                // file is touched.
                if (watchFolder == "")
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        "[メッセージ]監視フォルダがみつかりません。");
                    return;
                }

                //Scan型ファイル名変更特化で受け渡す対象を初期化
                WatchFilesInfoScan watchFilesInfoScan = new WatchFilesInfoScan();
                //情報を受け渡すためにInfoに設定をしておく部分
                //IPアドレスを仕分けへ渡します
                watchFilesInfoScan.IPAddress = e.IPAddress;
                //監視フォルダ種類をScanで固定
                watchFilesInfoScan.WatchType = EnumCheckFolderType.Scan;

                // Ensures a trailing backslash, for example "C:\\scan" becomes "C:\\scan\\". The
                // empty case returned above, so Length - 1 is never negative here.
                if (watchFolder.Substring(watchFolder.Length - 1) != "\\")
                {
                    watchFolder += "\\";
                }

                //スキャン仕様に合わせるための部分
                if (!AnalyzeScanFiles(jobID, macAddress, watchFolder, ref ctrl1, ref ctrl2, ref fileList))
                {
                    // AnalyzeScanFiles has already logged the reason; the job's files stay in the
                    // watch folder and no work folder exists yet.
                    return;
                }
                // Set before the category lookup, which reads its session ID, node and
                // CategoryNode.
                watchFilesInfoScan.CtrlFile2 = ctrl2;

                //作業ファルダを取得
                sortWorkFolder = InternalDataControlSingleton.GetInstance().
                    GetSortWorkFolder(EnumCheckFolderType.Scan);
                watchFilesInfoScan.WorkFolderPath = sortWorkFolder;

                //ScanSortSettingを取ってきて機能が有効ならシーケンス部のFIDに頼らずにCategoryパスを特定しLockをかける
                //ScanSortSetting取得
                ScanSortSetting scanSortSetting = InternalDataControlSingleton.GetInstance().SortDataAccess.GetScanSortSetting();
                //PageCR-95,96,97
                if (scanSortSetting.ScanSortDisplay == 0)
                {
                    //CategoryPathFileをロックする
                    CategoryDataAccess categoryDataAccess = InternalDataControlSingleton.GetInstance().CategoryDataAccess;
                    //CategorySort特定処理用に渡すCategoryPathを取得
                    watchFilesInfoScan.CategoryPath = categoryDataAccess.LoadCategoryPathFile(watchFilesInfoScan.CtrlFile2.Session.ID,
                    watchFilesInfoScan.CtrlFile2.ApplicationRegistration.Node, watchFilesInfoScan.CtrlFile2.CategoryNode);
                    //CategoryPath特定処理が終了後はCategoryPathFileをアンロックする
                    categoryDataAccess.UnLockCategoryPathFile(watchFilesInfoScan.CtrlFile2.Session.ID, watchFilesInfoScan.CtrlFile2.ApplicationRegistration.Node);

                    //CategoryPath文字列が""ではないかCategoryPath特定処理が正常に終了していない場合、業務ロジックに渡さずにエラーフォルダへ移動させる
                    if (watchFilesInfoScan.CtrlFile2.CategoryNode.StartsWith("CAT_"))
                    {
                        // Only a CategoryNode starting with "CAT_" needs a resolved path. For
                        // example, "CAT_01" with path "" throws, while any other node with ""
                        // carries on. The throw lands in the catch, which deals only with files
                        // already in the work folder, and this call has moved none there yet.
                        if (watchFilesInfoScan.CategoryPath == "")
                        {
                            throw new ApplicationException("CategoryPathを特定できませんでした。");
                        }
                    }
                }

                // The folder must exist before the moves below, since File.Move throws
                // DirectoryNotFoundException for a missing target folder.
                if (!Directory.Exists(sortWorkFolder))
                {
                    Directory.CreateDirectory(sortWorkFolder);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                       string.Format("作業フォルダ作成 path={0}", sortWorkFolder));
                }

                //fileListに対して、フォルダパス付きのリストに加工する
                List<string> copyList = new List<string>();
                foreach (string item in fileList)
                {
                    // Plain substring tests: names containing "1.kmcf", "2.kmcf" or ".end" are
                    // deleted, and every other file is moved. For example, "ABC.pdf" is moved and
                    // "ABC2.kmcf" is deleted; "X11.kmcf" also matches "1.kmcf". Control file 2 was
                    // parsed in AnalyzeScanFiles before this loop, so deleting it loses nothing
                    // later steps need.
                    bool check = true;
                    if (item.IndexOf("1.kmcf") >= 0)
                    {
                        check = false;
                    }
                    if (item.IndexOf("2.kmcf") >= 0)
                    {
                        check = false;
                    }
                    if (item.IndexOf(".end") >= 0)
                    {
                        check = false;
                    }

                    string oldName = Path.Combine(watchFolder, item);
                    string newName = Path.Combine(sortWorkFolder, item);

                    if (check)
                    {
                        // File.Move throws IOException if a file of that name already exists in
                        // the work folder. Files moved before that point are handled by the catch.
                        File.Move(oldName, newName);
                        copyList.Add(Path.GetFileName(newName));
                    }
                    else
                    {
                        //4.kmcfが存在した場合にだけ移動させる要求だったが
                        //メール・共有の仕様との不所合によりコメント化し修正を加える。。
                        //しかし、設定した条件に引っかからなかった場合一生残りつづけるのでファイルリストに入れないだけで
                        //消してしまうことに。
                        //ShareやMailのCtrlの作られるタイミングのせい
                            
                        File.Delete(oldName);
                    }
                }

                // Goes through the FileList setter, which appends these bare names to the new
                // object's empty list.
                watchFilesInfoScan.FileList = copyList;

                // ------------ここから仕分けを開始する
                //仕分けのシーケンス部を作成
                SortSequenceControl sortSequenceControl = new SortSequenceControl();

                //仕分けを開始する
                sortSequenceControl.StartSequence(watchFilesInfoScan);

                //作業ファルダを削除
                if (sortWorkFolder != "" && Directory.Exists(sortWorkFolder))
                {
                    // Runs only if StartSequence returned normally; the recursive delete removes
                    // anything the sort left in the work folder.
                    Directory.Delete(sortWorkFolder,true);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                       string.Format("作業フォルダ削除 path={0}", sortWorkFolder));
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" +
                    "[メッセージ]" + ex.Message);

                //作業ファルダを削除
                if (sortWorkFolder != "" && Directory.Exists(sortWorkFolder))
                {
                    // Backup info is read once for its ErrorPath. Each file still in the work
                    // folder is logged with Result 1 when logging is on, then sent to the error
                    // folder without a backup copy.
                    BackupInfo backupInfo = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectBackupInfo();

                    DirectoryInfo di = new DirectoryInfo(sortWorkFolder);

                    foreach (FileInfo fi in di.GetFiles())
                    {
                        // Log settings are read again for every file.
                        LogSetting setting = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectLogSetting();
                        if (setting.IsLogFunction)
                        {
                            LogData logData = new LogData();
                            logData.LogDateTime = DateTime.Now.ToString();
                            logData.Type = Convert.ToInt32(EnumCheckFolderType.Scan);
                            logData.CheckFolder =
                                InternalDataControlSingleton.GetInstance().
                                GetWatchFolder(EnumCheckFolderType.Scan, 0);
                            logData.SortFolder = "";
                            logData.PreFileName = fi.Name;
                            logData.AfterFileName = "";
                            logData.NoticeName = "";
                            logData.Result = 1;
                            // MFPName is the device name followed by its IP address in
                            // parentheses; SelectMFPInfoMac is called twice with the same node.
                            logData.MFPName = string.Format("{0}({1})",
                                InternalDataControlSingleton.GetInstance().PanelControlDataAccess.SelectMFPInfoMac(e.Report.ApplicationRegistration.Node).MFPName,
                                InternalDataControlSingleton.GetInstance().PanelControlDataAccess.SelectMFPInfoMac(e.Report.ApplicationRegistration.Node).IPAddress);

                            SortLogControl log = new SortLogControl();
                            log.LogOutput(setting, logData);
                        }
                        
                        //==============================================================================
                        //バックアップはしない。
                        //エラーフォルダへ送信
                        SortFolderControl sfc = new SortFolderControl();
                        // ErrorSend gets the full path of the file in the work folder.
                        sfc.ErrorSend(backupInfo.ErrorPath, fi.FullName, EnumCheckFolderType.Scan);
                        //==============================================================================
                    }
                    // The existence check keeps Directory.Delete from throwing
                    // DirectoryNotFoundException inside the catch.
                    if (Directory.Exists(sortWorkFolder))
                    {
                        Directory.Delete(sortWorkFolder, true);
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                           string.Format("作業フォルダ削除(例外エラー時) path={0}", sortWorkFolder));
                    }
                }
            }
        }

        /// <summary>
        /// スキャンファイルを解析する
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="macAddress"></param>
        /// <param name="watchFolder"></param>
        /// <param name="ctrl1"></param>
        /// <param name="ctrl2"></param>
        /// <param name="fileList"></param>
        /// <returns>True:成功 False:失敗</returns>
        private bool AnalyzeScanFiles(string jobID, string macAddress, string watchFolder,
            ref ControlFile1 ctrl1, ref SortControlFile2 ctrl2, ref List<string> fileList)
        {
            // Every failure path logs and returns false. On true, ctrl1, fileList and ctrl2 are
            // all set, and ctrl2 is non-null.
            try
            {
                //フォルダにあるジョブに紐づくファイルをすべて取得
                InternalDataControl idata = InternalDataControlSingleton.GetInstance();
                ScanFileAccess scanFileAccess = new ScanFileAccess();
                //コントロールファイル1の取得条件をアドレスに設定
                //MacWDReaderのアドレスが"."区切りで渡してくるので設定処理を追加
                macAddress = macAddress.Replace(".", "");

                // Dots were stripped from the node address just above, for example "00.1A.2B"
                // becomes "001A2B", before it is used as the file-name prefix.
                List<string> macFileList = scanFileAccess.SearchSamePrefixFiles(macAddress, watchFolder, true);

                if (macFileList == null || macFileList.Count == 0)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        "[メッセージ]監視フォルダからファイルの取得ができません。macAddress:= " + macAddress +
                                " jobID:=" + jobID + " watchFolder:=" + watchFolder);
                    return false;
                }

                // Control file 1 is picked from the MAC-prefixed files by job ID; its JcfJobID
                // then becomes the prefix for the second search.
                ctrl1 = scanFileAccess.CreateControlFile1(jobID, macFileList);

                if (ctrl1 == null)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        "[メッセージ]コントロールファイル1がみつかりません。macAddress:= " + macAddress +
                                " jobID:=" + jobID + " watchFolder:=" + watchFolder);
                    return false;
                }

                //ジョブIDを11桁にする
                string jcfJobID = ctrl1.JobInformation.BasicInformation.JcfJobID;

                //改めてジョブIDでから、フォルダにあるジョブに紐づくファイルをすべて取得
                fileList = scanFileAccess.SearchSamePrefixFiles(jcfJobID, watchFolder, false);

                // Without an end file the method returns false and leaves every file in place.
                if (!scanFileAccess.IsExsistEndFile(fileList))
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        "[メッセージ]終了フラグファイルがみつかりません。jcfID:= " + jcfJobID +
                                " watchFolder:=" + watchFolder);
                    return false;
                }

                foreach (string item in fileList)
                {
                    // Every name containing "2.kmcf" is parsed; if there are several, the last one
                    // in the list sets ctrl2.
                    int index = item.IndexOf("2.kmcf");
                    if (index >= 0)
                    {
                        //コントロールファイル2を加工する
                        string fileName = Path.Combine(watchFolder, item);
                        //コントロールファイル2を、情報取得のためファイル移動制御再起動が掛かった時用に
                        //Attributeを標準化
                        if (File.Exists(fileName))
                        {
                            // Resets read-only or other flags so the file can be read and later
                            // deleted in JobEnd; File.Delete throws UnauthorizedAccessException on
                            // a read-only file.
                            File.SetAttributes(fileName, FileAttributes.Normal);
                        }
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external entities or DTDs named
                        // in the file.
                        doc.XmlResolver = null;
                        doc.PreserveWhitespace = true;
                        string text = "";
                        // The whole file is read as UTF-8 text, then parsed with LoadXml and
                        // deserialized from the root element.
                        using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("UTF-8")))
                        {
                            text = sr.ReadToEnd();
                        }
                        doc.LoadXml(text);
                        XmlNodeReader xmlReader = new XmlNodeReader(doc.DocumentElement);
                        XmlSerializer serializer = new XmlSerializer(typeof(ControlFile2));
                        ctrl2 = (ControlFile2)serializer.Deserialize(xmlReader);
                    }
                }

                // ctrl2 is still null here when no file name contained "2.kmcf", since the caller
                // passes it in as null.
                if (ctrl2 == null)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        "[メッセージ]コントロールファイル2がみつかりません。jcfID:= " + jcfJobID +
                                " watchFolder:=" + watchFolder);
                    return false;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" +
                    "[メッセージ]" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ジョブ終了通知(エラー)通知で実行されるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="session"></param>
        public override void JobErrorEnd(object sender, OpenAPISDK.SequenceScanLibrary.JobStatusEventArgs e, SessionInfo session)
        {
            // Runs when the job fails on the device side; every step is inside one try, so an
            // exception skips the rest and is only logged.
            try
            {
                //ジョブフォルダ監視と高速ジョブ制御で用いるフラグのために処理を追加
                InternalDataControlSingleton.GetInstance().StopJob(e.Report.JobInformation.BasicInformation.JobID);

                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    "JobErrorEnd()\r\n[メッセージ]ジョブエラー終了通知を受け取りました。JobID = " + e.Report.JobInformation.BasicInformation.JobID);

                //ジョブ開始時にロックしたCategoryPathFileをアンロックする
                ScanSortSetting scanSortSetting = InternalDataControlSingleton.GetInstance().SortDataAccess.GetScanSortSetting();
                // Unlocks with the same session ID and node that JobStart used to lock, when
                // ScanSortDisplay is 0.
                if (scanSortSetting.ScanSortDisplay == 0)
                {
                    InternalDataControlSingleton.GetInstance().CategoryDataAccess.UnLockCategoryPathFile(e.Report.Session.ID, e.Report.ApplicationRegistration.Node);
                }

                string jobID = e.Report.JobInformation.BasicInformation.JobID;
                string macAddress = e.Report.ApplicationRegistration.Node;

                ScanFileAccess scanFileAccess = new ScanFileAccess();

                InternalDataControl idata = InternalDataControlSingleton.GetInstance();
                string watchFolder = idata.GetWatchFolder(EnumCheckFolderType.Scan, 0);
                // Removes the job's scan files from the watch folder, keyed by job ID and node, so
                // no later attempt picks them up.
                scanFileAccess.RemoveScanFiles(jobID, macAddress, watchFolder);

                // スキャンファイルが削除されたので、ログを残す

                //バックアップ情報を取得
                InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectBackupInfo();

                // The log entry marks Result 1 with empty file names, since the individual files
                // were removed without being listed.
                LogSetting setting = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectLogSetting();
                if (setting.IsLogFunction)
                {
                    LogData logData = new LogData();
                    logData.LogDateTime = DateTime.Now.ToString();
                    logData.Type = Convert.ToInt32(EnumCheckFolderType.Scan);
                    logData.CheckFolder =
                        InternalDataControlSingleton.GetInstance().
                        GetWatchFolder(EnumCheckFolderType.Scan, 0);
                    logData.SortFolder = "";
                    logData.PreFileName = "";
                    logData.AfterFileName = "";
                    logData.NoticeName = "";
                    logData.Result = 1;
                    logData.MFPName = string.Format("{0}({1})",
                        InternalDataControlSingleton.GetInstance().PanelControlDataAccess.SelectMFPInfoMac(e.Report.ApplicationRegistration.Node).MFPName,
                        InternalDataControlSingleton.GetInstance().PanelControlDataAccess.SelectMFPInfoMac(e.Report.ApplicationRegistration.Node).IPAddress);

                    SortLogControl log = new SortLogControl();
                    log.LogOutput(setting, logData);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the event source never sees a failure
                // from this handler.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" +
                  "[メッセージ]" + ex.Message);
            }
        }
    }
}
