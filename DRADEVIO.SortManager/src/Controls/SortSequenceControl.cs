/*
 * Runs one batch of watched files through rename or backup, folder sorting and notification.
 * StartSequence picks a branch by WatchType and downcasts the info to the matching subclass. The
 * file is either renamed through RenameControl or, if rename is off, backed up when the backup
 * setting asks for it. The subclass object is then written back into info.
 * SortFolderControl.SortFolder then works on info by reference; a false result triggers an error
 * notice. A success notice follows when the per-type notice setting is on. Backups from every
 * instance share one static lock.
 */
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortManager.DataModels;
using System.IO;

namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// 仕分けシーケンス制御クラス
    /// </summary>
    public class SortSequenceControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortSequenceControl()
        {
        }

        /// <summary>
        /// 仕分けシーケンスを開始する
        /// </summary>
        public void StartSequence(WatchFilesInfo info)
        {
            // ret only carries the SortFolder result; its initial true is always overwritten
            // before it is read.
            bool ret = true;
            // One variable per watch type; only the one matching WatchType gets assigned. Each
            // cast throws InvalidCastException if the object is not that subclass, so callers must
            // pair WatchType with the matching class, as JobEnd does with Scan and
            // WatchFilesInfoScan.
            WatchFilesInfoScan scanInfo;
            WatchFilesInfoOther otherinfo;
            WatchFilesInfoBox boxInfo;
            WatchFilesInfoFaxTrans faxtransinfo;
            WatchFilesInfoFaxTSI faxTSIinfo;

            //static定義したデータアクセス群の取得
            InternalDataControl idata = InternalDataControlSingleton.GetInstance();

            //業務ロジックを作るのだ
            switch (info.WatchType)
            {
                //監視フォルダがスキャンだった場合で
                case EnumCheckFolderType.Scan:
                    //リネームと多部数再送機能のためにダウンキャスト
                    scanInfo = (WatchFilesInfoScan)info;
                    //リネーム機能が有効だったら
                    if (idata.CheckScanRenameFunction(scanInfo.IPAddress))
                    {
                        //スキャン：リネーム文!!
                        RenameControl rename = new RenameControl();
                        // Passed by ref so RenameControl can hand back a different object; the
                        // later "info = scanInfo" makes sorting and notice use whatever object
                        // comes back.
                        rename.ScanChangeFileName(ref scanInfo);
                    }
                    else
                    {
                        //リネーム機能が無効ならバックアップの有無をチェックする
                        BackupInfo backupInfo = idata.ProfessionalDataAccess.SelectBackupInfo();
                        //バックアップ機能が有効だったら
                        if (backupInfo.IsBackupFunction && backupInfo.BackupType == 0)
                        {
                            //サブフォルダにバックアップ
                            lock (m_BackupLocKObject)
                            {
                                // Backup runs only when rename is off, IsBackupFunction is true
                                // and BackupType is 0. The lock object is static, so sequences
                                // running at the same time in any instance back up one after
                                // another.
                                BackupControl backup = new BackupControl();
                                foreach (var data in scanInfo.FileList)
                                {
                                    // FileList holds bare names (JobEnd builds it with
                                    // Path.GetFileName), so each is joined to WorkFolderPath to
                                    // reach the copy in the work folder. An empty list backs up
                                    // nothing.
                                    string bkFile = Path.Combine(scanInfo.WorkFolderPath, data);
                                    backup.Buckup(backupInfo, bkFile, "",scanInfo.WatchType);
                                }
                            }
                        }
                        //リネーム無効でもリネーム前ファイルリストに格納
                        scanInfo.RenameFileList = scanInfo.FileList;
                    }
                    //ここで引数のinfoをスキャン用の情報でオーバーライド
                    info = scanInfo;
                    // On the no-rename path RenameFileList and FileList are now the same List
                    // object, so a change made through either property shows in both.
                    break;
                //監視フォルダがその他だったら
                case EnumCheckFolderType.Other:
                    //リネームと多部数再送機能のためにダウンキャスト
                    otherinfo = (WatchFilesInfoOther)info;
                    //リネーム機能が有効だったら
                    if (idata.CheckOtherRenameFunction() && otherinfo.OtherFileinfo.IsReNameIDFile && otherinfo.OtherFileinfo.ReNameIDFile!="")
                    {
                        //その他：リネーム文!!
                        RenameControl rename = new RenameControl();
                        // Other renames only when the global Other setting is on, the file info
                        // asks for an ID-file rename and its ReNameIDFile is not "". If any one of
                        // these fails, the backup path below runs instead. This setting check
                        // takes no device key, unlike the other types.
                        rename.OtherChangeFileName(ref otherinfo);
                    }
                    else
                    {
                        //リネーム機能が無効ならバックアップの有無をチェックする
                        BackupInfo backupInfo = idata.ProfessionalDataAccess.SelectBackupInfo();
                        //バックアップ機能が有効だったら
                        if (backupInfo.IsBackupFunction && backupInfo.BackupType == 0)
                        {
                            //サブフォルダにバックアップ
                            lock (m_BackupLocKObject)
                            {
                                BackupControl backup = new BackupControl();
                                foreach (var data in otherinfo.FileList)
                                {
                                    // Same backup rule as Scan: the bare name from FileList is
                                    // joined to the work folder to get the full path.
                                    string bkFile = Path.Combine(otherinfo.WorkFolderPath, data);
                                    backup.Buckup(backupInfo, bkFile, "",otherinfo.WatchType);
                                }
                            }
                        }
                        //リネーム無効でもリネーム前ファイルリストに格納
                        otherinfo.RenameFileList = otherinfo.FileList;
                    }
                    //ここで引数のinfoをその他用の情報でオーバーライド
                    info = otherinfo;
                    break;
                //監視フォルダがボックスだったら
                case EnumCheckFolderType.Box:
                    //ダウンキャスト
                    boxInfo = (WatchFilesInfoBox)info;
                    //リネーム機能が有効だったら
                    if (idata.CheckBoxRenameFunction(boxInfo.BoxSortInfo.DeviceID))
                    {
                        //ボックス：リネーム文!!
                        RenameControl rename = new RenameControl();
                        // Rename setting is looked up by BoxSortInfo.DeviceID. The
                        // WatchFilesInfoBox constructor creates BoxSortInfo, so it is non-null
                        // unless a caller replaced it.
                        rename.BoxChangeFileName(ref boxInfo);
                    }
                    else
                    {
                        //リネーム機能が無効ならバックアップの有無をチェックする
                        BackupInfo backupInfo = idata.ProfessionalDataAccess.SelectBackupInfo();
                        //バックアップ機能が有効だったら
                        if (backupInfo.IsBackupFunction && backupInfo.BackupType == 0)
                        {
                            //サブフォルダにバックアップ
                            lock (m_BackupLocKObject)
                            {
                                BackupControl backup = new BackupControl();
                                foreach (var data in boxInfo.FileList)
                                {
                                    string bkFile = Path.Combine(boxInfo.WorkFolderPath, data);
                                    backup.Buckup(backupInfo, bkFile, "",boxInfo.WatchType);
                                }
                            }
                        }
                        //リネーム無効でもリネーム前ファイルリストに格納
                        boxInfo.RenameFileList = boxInfo.FileList;
                    }
                    //ここで引数のinfoをボックス用の情報でオーバーライド
                    info = boxInfo;
                    break;
                //監視フォルダがFAX送信だったら
                case EnumCheckFolderType.FAXTrans:
                    //ダウンキャスト
                    faxtransinfo = (WatchFilesInfoFaxTrans)info;
                    //リネーム機能が有効の物に持ってくるために
                    if (idata.CheckFaxTransRenameFunction(faxtransinfo.FAXTransSortInfo.DeviceID) && faxtransinfo.FAXTransSortInfo.ReNameIDFile != "")
                    {
                        //FAX送信：リネーム文!!
                        RenameControl rename = new RenameControl();
                        // FAXTrans needs both the device setting and a non-empty ReNameIDFile. For
                        // example, with the setting on but ReNameIDFile "", the batch takes the
                        // backup path and keeps its original names.
                        rename.FaxTransChangeFileName(ref faxtransinfo);
                    }
                    else
                    {
                        //リネーム機能が無効ならバックアップの有無をチェックする
                        BackupInfo backupInfo = idata.ProfessionalDataAccess.SelectBackupInfo();
                        //バックアップ機能が有効だったら
                        if (backupInfo.IsBackupFunction && backupInfo.BackupType == 0)
                        {
                            //サブフォルダにバックアップ
                            lock (m_BackupLocKObject)
                            {
                                BackupControl backup = new BackupControl();
                                foreach (var data in faxtransinfo.FileList)
                                {
                                    string bkFile = Path.Combine(faxtransinfo.WorkFolderPath, data);
                                    backup.Buckup(backupInfo, bkFile, "", faxtransinfo.WatchType);
                                }
                            }
                        }
                        //リネーム無効でもリネーム前ファイルリストに格納
                        faxtransinfo.RenameFileList = faxtransinfo.FileList;
                    }
                    //ここで引数のinfoをFAX送信用の情報でオーバーライド
                    info = faxtransinfo;
                    break;
                // FAXTSI decides by the device setting alone, with no ID-file check.
                case EnumCheckFolderType.FAXTSI:
                    //ダウンキャスト
                    faxTSIinfo = (WatchFilesInfoFaxTSI)info;
                    //リネーム機能が有効の物に持ってくるために
                    if (idata.CheckFaxTSIRenameFunction(faxTSIinfo.FAXTSISortInfo.DeviceID))
                    {
                        //FAXTSI：リネーム文!!
                        RenameControl rename = new RenameControl();
                        rename.FaxTSIChangeFileName(ref faxTSIinfo);
                    }
                    else
                    {
                        //リネーム機能が無効ならバックアップの有無をチェックする
                        BackupInfo backupInfo = idata.ProfessionalDataAccess.SelectBackupInfo();
                        //バックアップ機能が有効だったら
                        if (backupInfo.IsBackupFunction && backupInfo.BackupType == 0)
                        {
                            //サブフォルダにバックアップ
                            lock (m_BackupLocKObject)
                            {
                                BackupControl backup = new BackupControl();
                                foreach (var data in faxTSIinfo.FileList)
                                {
                                    string bkFile = Path.Combine(faxTSIinfo.WorkFolderPath, data);
                                    backup.Buckup(backupInfo, bkFile, "", faxTSIinfo.WatchType);
                                }
                            }
                        }
                        //リネーム無効でもリネーム前ファイルリストに格納
                        faxTSIinfo.RenameFileList = faxTSIinfo.FileList;
                    }
                    //ここで引数のinfoをFAXTSI用の情報でオーバーライド
                    info = faxTSIinfo;
                    break;
            }

            //仕分けを行う
            SortFolderControl sort = new SortFolderControl();
            // SortFolder also takes info by ref, so later steps use the object it leaves there. If
            // WatchType matched none of the cases above, info arrives unchanged, with no rename,
            // backup or RenameFileList copy.
            ret = sort.SortFolder(ref info);

            //通知を行う
            if (!ret)
            {
                // エラー通知を行わせる
                NoticeControl notice2 = new NoticeControl();
                // The error notice does not end the method; the success-notice check below still
                // runs, so one batch can get both notices.
                notice2.SendErrorNotice(info);
            }

            //通知を行うか
            bool noticeResult = false;
            // Dispatches again on the post-sort info because SortFolder may have replaced the
            // object. For a type not listed, noticeResult stays false and no success notice goes
            // out.
            switch (info.WatchType)
            {
                case EnumCheckFolderType.Scan:
                    WatchFilesInfoScan wfis = (WatchFilesInfoScan)info;
                    noticeResult = idata.CheckScanNoticeFunction(wfis.IPAddress);
                    break;
                case EnumCheckFolderType.Other:
                    // The Other notice setting is global; Scan is keyed by IP address and the
                    // other three by device ID.
                    noticeResult = idata.CheckOtherNoticeFunction();
                    break;
                case EnumCheckFolderType.Box:
                    WatchFilesInfoBox wfib = (WatchFilesInfoBox)info;
                    noticeResult = idata.CheckBoxNoticeFunction(wfib.BoxSortInfo.DeviceID);
                    break;
                case EnumCheckFolderType.FAXTSI:
                    WatchFilesInfoFaxTSI wfif = (WatchFilesInfoFaxTSI)info;
                    noticeResult = idata.CheckFaxTSINoticeFunction(wfif.FAXTSISortInfo.DeviceID);
                    break;
                case EnumCheckFolderType.FAXTrans:
                    WatchFilesInfoFaxTrans wift = (WatchFilesInfoFaxTrans)info;
                    noticeResult = idata.CheckFaxTransNoticeFunction(wift.FAXTransSortInfo.DeviceID);
                    break;
            }

            //通知
            if (noticeResult)
            {
                // 成功通知を行わせる
                NoticeControl notice = new NoticeControl();
                // NoticeControlMain receives info as SortFolder left it, including whatever lists
                // it filled.
                notice.NoticeControlMain(info);
            }

        }

        /// <summary>
        /// 仕分けシーケンスを停止する
        /// </summary>
        public void StopSequence(WatchFilesInfo info)
        {
        }

        #region ロック用オブジェクト
        /// <summary>
        /// ロック用オブジェクト
        /// </summary>
        static readonly object m_BackupLocKObject = new object();
        #endregion

        #region FAXTransのElementの要素数
        /// <summary>
        /// FAXTransのElementの要素数
        /// </summary>
        private const int FAXTRANS_ELEMENTCOUNT = 4;
        #endregion

    }
}
