/*
 * Copies files collected in a work folder to the destination configured for their watch type: a
 * local folder, an SMB share or an FTP server. SortFolder resolves the sort entry, rename settings
 * and notice recipients, builds the root path and any per-file subfolders, then calls LocalSMBSend
 * or FTPSend. These walk FileList, RenameFileList, BaseRenameList and the folder list in step by
 * index, resolve duplicate names, back up, send, and write sort, box and fax log rows. Failed
 * files go through ErrorSend, which stores the saved name in a static field that the next log
 * entry reads. GetFileList and GetFolderpath repeat SortFolder's destination lookup for callers
 * that need a listing or the path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRADEVIO.SortDataModels;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.SortManager.DataModels;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortManager.Controls;
using DRADEVIO.SortManager.Definition;
using System.Web;
using Sort = DRADEVIO.SortDataModels.Sort;
using Panel = DRADEVIO.SortDataModels.Panel;
using Notice = DRADEVIO.SortDataModels.Notice;
using FaxSender = DRADEVIO.SortDataModels.FaxSender;
using Professional = DRADEVIO.SortDataModels.Professional;
using ReName = DRADEVIO.SortDataModels.ReName;
using EnumProtocolType = DRADEVIO.SortManager.DataModels.EnumProtocolType;

namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// Sends files detected in the work folders to their configured local, SMB or FTP destination.
    /// It handles duplicate names, backup, error folders and the sort, box and fax logs.
    /// </summary>
    public class SortFolderControl
    {
        /// <summary>
        /// Static locks, shared by all instances: three for the FTP steps, one for all local and
        /// SMB sends, and one for error-folder copies.
        /// </summary>
        private static readonly object m_FTPLockObject1 = new object();
        /// <summary>
        /// Held by FTPSend only while it checks and creates the single destination folder of a
        /// non-scan file. Because the scan folder walk uses a different lock, a scan file and a
        /// non-scan file can create folders at the same time.
        /// </summary>
        private static readonly object m_FTPLockObject2 = new object();
        /// <summary>
        /// Held by FTPSend from reading the local file size to the end of that file's logging. The
        /// existence check, remote listing, duplicate renaming, backup, upload, log rows and the
        /// per-file error handling all run under this one lock.
        /// </summary>
        private static readonly object m_FTPLockObject3 = new object();
        /// <summary>
        /// The only lock LocalSMBSend takes. Local-disk sends are therefore serialized with SMB
        /// sends, even though a local send needs no share connection.
        /// </summary>
        private static readonly object m_SMBLockObject = new object();
        /// <summary>
        /// Guards only the RenameCopy call and the write of errorFileNameForLog. The code elsewhere
        /// in this class that reads errorFileNameForLog does not take this lock.
        /// </summary>
        private static readonly object m_ErrorLockObject = new object();

        /// <summary>
        /// Instance handle on the singleton, used only by GetFolderpath and GetMFPName. The other
        /// methods call InternalDataControlSingleton.GetInstance() directly or keep their own local
        /// copy of it.
        /// </summary>
        InternalDataControl InternalData = InternalDataControlSingleton.GetInstance();
        /// <summary>
        /// The maximum number of scan folder layers joined into one destination subfolder.
        /// </summary>
        const int m_MaxLayer = 5;
        /// <summary>
        /// The number of '_' fields counted from the end of a fax transfer file name.
        /// </summary>
        const int FAXTRANS_ELEMENTCOUNT = 4;
        /// <summary>
        /// Sender ID used as the fallback when a fax transfer has no explicit sort entry or sender
        /// match.
        /// </summary>
        const String FAX_SENDERID_DEFAULT = "FAX_DEFAULT";
        /// <summary>
        /// Static, so its value is shared across instances and threads. It holds the name produced
        /// by the most recent ErrorSend.
        /// </summary>
        static string errorFileNameForLog;

        /// <summary>
        /// Only GetMFPName writes and reads these three fields. SortFolder uses locals named
        /// infobox, infofaxTrans and infofaxTSI, and the send methods declare their own block-local
        /// variables for the cast watch info.
        /// </summary>
        WatchFilesInfoBox infoBox = new WatchFilesInfoBox();
        WatchFilesInfoFaxTrans infoFaxTrans = new WatchFilesInfoFaxTrans();
        WatchFilesInfoFaxTSI infoFaxTSI = new WatchFilesInfoFaxTSI();

        /// <summary>
        ///  仕分け先フォルダへの仕分け処理
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public virtual bool SortFolder(ref WatchFilesInfo info)
        {
            // Stays true when the protocol type matches none of the three send cases, because then
            // no send runs at all. Only a send method's result or the outer catch sets it to
            // false.
            bool ret = true;//処理実施のフラグ
            // Holds the button name derived from the scan info. It is set only for Scan and is
            // used only to look up the panel button.
            string Profolder = "";
            string FolderName = "";
            // Declared outside the try so that the catch can pass ErrorSend the work-file path it
            // last held. That is the first non-empty name, or the last file's path after the scan
            // folder loop has run.
            string uri = "";
            // Collects the scan layer names joined with Path.Combine. It stays empty when renaming
            // is off or when the first layer name is already empty.
            string SortFilePath = "";
            string layerName = "";


            // Local copy of the singleton used for most lookups in SortFolder. The catch and a few
            // lookups call GetInstance() again instead.
            InternalDataControl internalData = InternalDataControlSingleton.GetInstance();

            // ファイル格納フォルダ検知関連情報クラス
            WatchFilesInfoScan infoScan = new WatchFilesInfoScan();
            // Both start as empty instances so they are never null. The catch passes infoScan to
            // GetMFPName for every watch type, and GetMFPName only reads an address after casting
            // info itself for Scan.
            WatchFilesInfoOther infoOther = new WatchFilesInfoOther();

            // 仕分け情報管理のファイルリストをもとに仕分け情報管理処理を行う
            Sort.SortInfo sortInfo = new Sort.SortInfo();

            // Assigned only after the destination has been built, so the catch cannot rely on it
            // and reads its own copy, logSetting1.
            Professional.LogSetting logSetting;
            // Read before the try so that ErrorPath is available to the catch, even if the failure
            // happens before any other setting is loaded.
            Professional.BackupInfo backupInfo = internalData.ProfessionalDataAccess.SelectBackupInfo();

            // Both controllers are created inside the try. The rename controller supplies the
            // button name and the per-file folder names. The notice controller turns a notice
            // setting into recipient lists.
            RenameControl renameController;
            NoticeControl noticeController;

            //ファイル名変更設定内容
            ReName.ReNameList renameList = new ReName.ReNameList();

            //スキャン仕分けのフォルダ構成
            Sort.ScanSortSetting scanSortSetting = new Sort.ScanSortSetting();

            //仕分け項目の利用ボタンの情報
            Panel.UseButton button;
            //BOX通知設定
            Notice.NoticeFolderSetting noticeFolderSetting = new Notice.NoticeFolderSetting();
            //FAX通知設定
            List<Notice.NoticeFolderSetting> noticeFolderList = new List<Notice.NoticeFolderSetting>();
            // Every step below, including the fallback handling of leftover files, runs inside
            // this try. Any exception goes to the single catch at the end, which sends the file at
            // uri to the error folder and makes the method return false.
            try
            {

                // Records whether RenameFileList holds at least one non-empty name. If the list is
                // empty or holds only empty names, SortFolder returns false before any setting
                // lookup.
                bool issortFileExist = false;
                // Returns false when every name is empty, so nothing is sorted. uri ends on the
                // first non-empty name, and the outer catch uses it to move that file to the error
                // folder.
                foreach(var renameFileList in info.RenameFileList)
                {
                    uri = Path.Combine(info.WorkFolderPath, renameFileList);
                    if(renameFileList != "")
                    {
                        issortFileExist = true;
                        break;
                    }
                }
                if(issortFileExist == false)
                {
                    // This early return sends nothing to the error folder and writes no log entry,
                    // so the caller alone decides what to do with such a batch.
                    return false;
                }



                // ファイル格納フォルダ検知関連情報クラス
                infoOther = new WatchFilesInfoOther();

                // 仕分け情報管理のファイルリストをもとに仕分け情報管理処理を行う
                sortInfo = new Sort.SortInfo();

                //ファイル名変更設定内容
                renameController = new RenameControl();
                // Keeps its default contents when renaming is not enabled for the watch type. It
                // is still passed to the send methods, which read it only when renameEnable is
                // true.
                renameList = new ReName.ReNameList();
                // Converts a notice setting into popup and mail recipients. These recipients only
                // feed the notice column of the sort log entries.
                noticeController = new NoticeControl();

                //スキャン仕分けのフォルダ構成
                scanSortSetting = new Sort.ScanSortSetting();

                //仕分け項目の利用ボタンの情報
                button = new Panel.UseButton();

                // 通知設定情報
                noticeFolderSetting = new Notice.NoticeFolderSetting();
                // Collects the notice settings that match in Scan User mode. It is not used for
                // other watch types or for Directory mode.
                noticeFolderList = new List<Notice.NoticeFolderSetting>();

                // 作成する仕分け先フォルダ
                List<string> folderList = new List<string>();
                // Both start empty. In Scan User mode they are filled by merging the matched
                // notice settings. In every other case they are replaced with the lists returned
                // by the notice controller.
                List<string> popupList = new List<string>();
                List<string> mailList = new List<string>();

                // Controls two later steps: whether per-file subfolder names are built, and
                // whether LocalSMBSend and FTPSend resolve duplicate destination names.
                bool renameEnable = false;

                // These locals receive the cast watch info for their own type. For other types
                // they stay empty instances, and the code reads them only after checking that the
                // watch type matches.
                WatchFilesInfoBox infobox = new WatchFilesInfoBox();
                WatchFilesInfoFaxTrans infofaxTrans = new WatchFilesInfoFaxTrans();
                WatchFilesInfoFaxTSI infofaxTSI = new WatchFilesInfoFaxTSI();

                // Stays a new empty object unless Scan User mode finds a matching entry. Its
                // NoticeList is read later, and only in that mode.
                Sort.ScanSortInfo scanSortInfo = new Sort.ScanSortInfo();


                // Each case fills sortInfo and, where configured, renameEnable, renameList and
                // noticeFolderSetting from the type-specific part of the watch info. A watch type
                // that matches none of the cases leaves sortInfo as a new empty object.
                switch (info.WatchType)
                {
                    case EnumCheckFolderType.Scan: // スキャン仕分
                        infoScan = (WatchFilesInfoScan)info;
                        // The scan sort setting is read only for Scan. For other types
                        // scanSortSetting keeps its default, and every later ScanSortDisplay test
                        // is paired with a check that the watch type is Scan.
                        scanSortSetting = internalData.SortDataAccess.GetScanSortSetting();
                        // The panel button is found by the button name derived from the scan info.
                        // In Directory mode it supplies the sort and notice IDs. In both modes it
                        // supplies the rename ID.
                        Profolder = renameController.GetButtonName(infoScan);
                        button = internalData.PanelControlDataAccess.SelectUseButtonInfo(Profolder);
                        // In User display mode the destination comes from the device's scan sort
                        // entry instead of the button, and noticeFolderSetting is not read. The
                        // recipients come later from the notice list of that scan entry.
                        if (scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                        {
                            string deviceID = "";

                            // The device is found by scanner IP address. If none matches, deviceID
                            // stays "", and that is passed on to the sort ID lookup.
                            foreach (Panel.MFPInfo mfp in internalData.PanelControlDataAccess.GetMFPList())
                            {
                                if (mfp.IPAddress.Equals(infoScan.IPAddress))
                                {
                                    deviceID = mfp.DeviceID;
                                    break;
                                }
                            }
                            // The device ID, which may be empty, is turned into the sort info ID
                            // that selects an entry from the scan sort list.
                            string sortInfoId = internalData.SortDataAccess.GetScanSortInfoId(deviceID);
                            // No break, so if several entries share the ID, the last matching one
                            // wins. If none match, scanSortInfo stays an empty object.
                            foreach (Sort.ScanSortInfo scanInfo in scanSortSetting.ScanSortList)
                            {
                                if (scanInfo.SortInfoID.Equals(sortInfoId))
                                {
                                    scanSortInfo = scanInfo;
                                }
                            }
                            // SelectSortInfo gets the ID of the scan entry chosen above. When no
                            // entry matched, it gets whatever ID an empty ScanSortInfo holds.
                            sortInfo = internalData.SortDataAccess.SelectSortInfo(scanSortInfo.SortInfoID);
                        }
                        else
                        {
                            // In Directory mode both the destination and the notice setting come
                            // from the pressed button's configuration.
                            sortInfo = internalData.SortDataAccess.SelectSortInfo(button.SortInfoID);
                            noticeFolderSetting = internalData.NoticeDataAccess.SelectNoticeFolderInfo(button.NoticeInfoID);
                        }
                        //ファイル名変更
                        if (internalData.CheckScanRenameFunction(infoScan.IPAddress))
                        {
                            renameEnable = internalData.CheckScanRenameFunction(infoScan.IPAddress);
                            // The rename list comes from the button in both display modes, even
                            // though the User-mode destination does not come from the button.
                            renameList = internalData.SortDataAccess.SelectRenameInfo(button.ReNameIDFile);
                        }
                        break;
                    case EnumCheckFolderType.Other: // その他仕分け
                        infoOther = (WatchFilesInfoOther)info;
                        // Other-type files carry their sort, rename and notice IDs in
                        // OtherFileinfo, so nothing device-related is looked up here.
                        sortInfo = internalData.SortDataAccess.SelectSortInfo(infoOther.OtherFileinfo.SortInfoID);
                        //ファイル名変更
                        if (infoOther.OtherFileinfo.IsReNameIDFile)
                        {
                            renameEnable = internalData.CheckOtherRenameFunction();
                            renameList = internalData.SortDataAccess.SelectRenameInfo(infoOther.OtherFileinfo.ReNameIDFile);
                        }
                        // 通知
                        noticeFolderSetting = internalData.NoticeDataAccess.SelectNoticeFolderInfo(infoOther.OtherFileinfo.NoticeInfoID);
                        break;
                    case EnumCheckFolderType.Box: // BOX仕分け
                        infobox = (WatchFilesInfoBox)info;
                        // A box entry carries the sort, rename and notice IDs, plus the device ID
                        // that the rename and notice checks use.
                        sortInfo = internalData.SortDataAccess.SelectSortInfo(infobox.BoxSortInfo.SortInfoID);
                        //ファイル名変更
                        if (internalData.CheckBoxRenameFunction(infobox.BoxSortInfo.DeviceID))
                        {
                            renameEnable = internalData.CheckBoxRenameFunction(infobox.BoxSortInfo.DeviceID);
                            renameList = internalData.SortDataAccess.SelectRenameInfo(infobox.BoxSortInfo.ReNameIDFile);
                        }
                        // The notice setting is read for Box whether or not renaming is enabled.
                        noticeFolderSetting = internalData.NoticeDataAccess.SelectNoticeFolderInfo(infobox.BoxSortInfo.NoticeInfoID);

                        break;
                    case EnumCheckFolderType.FaxTrans://FAX転送
                        infofaxTrans = (WatchFilesInfoFaxTrans)info;
                        // An empty SortInfoID means the destination comes from the FAX transfer
                        // sort list. It uses the entry for this device whose sender is
                        // FAX_DEFAULT. If nothing matches, sortInfo stays an empty object.
                        if (infofaxTrans.FAXTransSortInfo.SortInfoID != "")
                        {
                            // A non-empty SortInfoID on the transfer entry is used directly, with
                            // no sender lookup.
                            sortInfo = internalData.SortDataAccess.SelectSortInfo(infofaxTrans.FAXTransSortInfo.SortInfoID);
                        }
                        else
                        {
                            // If no sender has the ID FAX_DEFAULT, faxSenderInfo keeps its default
                            // FAXSenderID, and the device match below compares against that value.
                            FaxSender.FAXSenderInfo faxSenderInfo = new FaxSender.FAXSenderInfo();
                            foreach (var faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList())
                            {
                                if (faxSender.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                {
                                    faxSenderInfo = faxSender;
                                    break;
                                }
                            }
                            // The transfer sort list is read straight from the singleton's
                            // SortDataAccess, not through a select call.
                            List<Sort.FAXTransferSortInfo> fAXTransferSortList = InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting.FAXTransferSortList;

                            // The first entry matching both device and default sender decides the
                            // destination.
                            foreach (var faxInfo in fAXTransferSortList)
                            {
                                if (faxInfo.DeviceID == infofaxTrans.FAXTransSortInfo.DeviceID && faxSenderInfo.FAXSenderID == faxInfo.FAXSenderID)
                                {
                                    // sortInfo is assigned only for a matching entry. Otherwise it
                                    // stays the empty object created earlier, and its ProtocolType
                                    // later decides whether any send runs.
                                    sortInfo = internalData.SortDataAccess.SelectSortInfo(faxInfo.SortInfoID);

                                    break;
                                }
                            }
                        }
                        // Fax transfer renaming is enabled per device. The rename and notice IDs
                        // always come from FAXTransSortInfo, even when the destination came from
                        // the default-sender entry.
                        if (internalData.CheckFaxTransRenameFunction(infofaxTrans.FAXTransSortInfo.DeviceID))
                        {
                            renameEnable = internalData.CheckFaxTransRenameFunction(infofaxTrans.FAXTransSortInfo.DeviceID);
                            renameList = internalData.SortDataAccess.SelectRenameInfo(infofaxTrans.FAXTransSortInfo.ReNameIDFile);
                        }
                        noticeFolderSetting = internalData.NoticeDataAccess.SelectNoticeFolderInfo(infofaxTrans.FAXTransSortInfo.NoticeInfoID);
                        break;
                    case EnumCheckFolderType.FaxTSI://FAXTSI
                        infofaxTSI = (WatchFilesInfoFaxTSI)info;
                        // FAX TSI entries carry their own sort ID, so there is no fallback lookup
                        // as there is for fax transfer.
                        sortInfo = internalData.SortDataAccess.SelectSortInfo(infofaxTSI.FAXTSISortInfo.SortInfoID);
                        //ファイル名変更
                        if (internalData.CheckFaxTSIRenameFunction(infofaxTSI.FAXTSISortInfo.DeviceID))
                        {
                            renameEnable = internalData.CheckFaxTSIRenameFunction(infofaxTSI.FAXTSISortInfo.DeviceID);
                            renameList = internalData.SortDataAccess.SelectRenameInfo(infofaxTSI.FAXTSISortInfo.ReNameFileID);
                        }
                        noticeFolderSetting = internalData.NoticeDataAccess.SelectNoticeFolderInfo(infofaxTSI.FAXTSISortInfo.NoticeInfoID);
                        break;
                }

                // Builds the root destination in FolderName. A protocol value that matches none of
                // the cases leaves FolderName empty, and the send switch below then runs nothing.
                switch (sortInfo.ProtocolType)
                {
                    case (int)EnumProtocolType.Local: // ローカルディスク

                        FolderName = sortInfo.LocalPath;
                        // Ensures a trailing backslash. An empty LocalPath makes Substring throw,
                        // which the outer catch sends to the error folder.
                        if (FolderName.Substring(FolderName.Length - 1) != "\\")
                        {
                            FolderName += "\\";
                        }

                        // Only the local root is created here. For SMB, the
                        // Directory.CreateDirectory call in LocalSMBSend creates any missing
                        // parent levels, and only when a per-file subfolder is used.
                        if (!Directory.Exists(FolderName))
                            Directory.CreateDirectory(FolderName);

                        // For the local protocol, the category subfolder is added only in User
                        // display mode. For SMB and FTP it is added only in Directory mode.
                        if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                        {
                            infoScan = (WatchFilesInfoScan)info;
                            // The category path becomes a subfolder of the local root only in User
                            // mode, so the scan entry's category decides the final folder.
                            FolderName = Path.Combine(FolderName, infoScan.CategoryPath);
                            if (FolderName.Substring(FolderName.Length - 1) != "\\")
                            {
                                FolderName += "\\";
                            }
                        }
                        break;
                    case (int)EnumProtocolType.SMB: // SMB
                        // For example, HostName "srv" and FilePath "share\in" give
                        // "\\srv\share\in", which the check below turns into "\\srv\share\in\".
                        FolderName = "\\\\" + sortInfo.SMBInfo.HostName + "\\" + sortInfo.SMBInfo.FilePath;
                        // In Directory display mode the scan category path becomes a subfolder of
                        // the share, before the trailing backslash is added.
                        if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                        {
                            infoScan = (WatchFilesInfoScan)info;
                            FolderName = Path.Combine(FolderName, infoScan.CategoryPath);
                        }

                        if (FolderName.Substring(FolderName.Length - 1) != "\\")
                        {
                            FolderName += "\\";
                        }
                        break;
                    case (int)EnumProtocolType.FTP: // FTP
                        FolderName = @"ftp://" + sortInfo.FTPInfo.HostName + ":" + sortInfo.FTPInfo.PortNo + "/" + sortInfo.FTPInfo.FilePath;

                        // The slash is added only when a path is configured, because the host part
                        // already ends with '/'.
                        if (sortInfo.FTPInfo.FilePath != "")
                        {
                            FolderName += "/";
                        }

                        if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                        {
                            infoScan = (WatchFilesInfoScan)info;
                            // Path.Combine may insert a '\'. FTPClient.ReplaceUri is applied to
                            // these paths before remote calls in FTPSend.
                            FolderName = Path.Combine(FolderName, infoScan.CategoryPath);
                            // The slash is added even when CategoryPath is empty. In that case
                            // Path.Combine returns the root unchanged and the result ends in "//",
                            // which FTPSend trims back to a single slash.
                            FolderName += "/";
                        }
                        break;

                }

                // Settings are reread here so that logging and the error path reflect the current
                // configuration.
                logSetting = internalData.ProfessionalDataAccess.SelectLogSetting();
                backupInfo = internalData.ProfessionalDataAccess.SelectBackupInfo();

                // Recipient lists are built per watch type and display mode. They only feed the
                // notice column of the sort log entries written later.
                if (info.WatchType == EnumCheckFolderType.Scan)
                {
                    if (scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                    {
                        // In User display mode, recipients come from every notice entry whose
                        // folder path is contained in the destination. A notice folder therefore
                        // also covers its subfolders.
                        foreach (var noticeInfo in scanSortInfo.NoticeList)
                        {
                            if (sortInfo.ProtocolType == (int)EnumProtocolType.FTP)
                            {
                                // FTP paths are compared with '/' as the separator and in lower
                                // case, so "\" against "/" and case differences still match.
                                String sortFolder = FolderName.Replace(@"\", "/").ToLower();
                                String noticeFolder = noticeInfo.FolderPath.Replace(@"\", "/").ToLower();

                                if (sortFolder.Contains(noticeFolder))
                                {
                                    noticeFolderList.Add(internalData.NoticeDataAccess.SelectNoticeFolderInfo(noticeInfo.NoticeInfoID));
                                }
                            }
                            else if (FolderName.Contains(noticeInfo.FolderPath))
                            {
                                // For local and SMB destinations the test is an ordinal,
                                // case-sensitive substring match on the raw paths, with no
                                // separator normalization.
                                noticeFolderList.Add(internalData.NoticeDataAccess.SelectNoticeFolderInfo(noticeInfo.NoticeInfoID));
                            }
                        }
                        if (noticeFolderList != null)
                        {
                            foreach (var noticeDetail in noticeFolderList)
                            {
                                // Each matched notice setting adds its popup and mail recipients.
                                // Duplicates across settings are dropped below, and the first-seen
                                // order is kept.
                                List<string> PopupList = noticeController.GetPopupList(noticeDetail);
                                foreach (string popup in PopupList)
                                {
                                    // Recipients are merged across all matching notice entries
                                    // without duplicates.
                                    if(!popupList.Contains(popup))
                                    popupList.Add(popup);
                                }
                                List<string> MailList = noticeController.GetMailList(noticeDetail);
                                foreach (string mail in MailList)
                                {
                                    if(!mailList.Contains(mail))
                                    mailList.Add(mail);
                                }
                            }
                                
                        }
                    }
                    else
                    {
                        // Directory mode uses the button's notice setting as returned, duplicates
                        // included. The log code removes duplicates later when it joins the names.
                        popupList = noticeController.GetPopupList(noticeFolderSetting);
                        mailList = noticeController.GetMailList(noticeFolderSetting);
                    }
                }
                else
                {
                    // Non-scan types use the one notice setting read in the type switch above.
                    popupList = noticeController.GetPopupList(noticeFolderSetting);
                    mailList = noticeController.GetMailList(noticeFolderSetting);
                }

                // When renaming is disabled, folderList stays empty and every file goes straight
                // into the root destination.
                if (renameEnable)
                {
                    switch (info.WatchType)
                    {
                        case EnumCheckFolderType.Scan:
                            // At most m_MaxLayer (5) folder levels are joined. The first empty
                            // level ends the path.
                            for (int i = 0; i < m_MaxLayer; i++)
                            {
                                // Layer i of the scan folder name comes from the rename
                                // controller. Index 0 is the top level.
                                layerName = renameController.GetScanFolderName(infoScan, i);
                                if (layerName == "")
                                {
                                    break;
                                }

                                // For example, layers "A", then "B", then "" give SortFilePath
                                // "A\B". The empty third layer stops the loop.
                                SortFilePath = Path.Combine(SortFilePath, layerName);
                            }

                            // Every file in a scan batch goes into the same subfolder, so
                            // folderList has one entry per file. If no layer names exist,
                            // folderList stays empty and files go to the root.
                            if (SortFilePath != "")
                            {
                                for (int i = 0; i < infoScan.RenameFileList.Count; i++)
                                {
                                    // uri is updated for each file, so if a later step throws, the
                                    // catch uses the last file's work path.
                                    uri = Path.Combine(info.WorkFolderPath, infoScan.RenameFileList[i]);
                                    folderList.Add(SortFilePath);
                                }
                            } 
                            break;
                        case EnumCheckFolderType.Other:
                            // The send methods index the returned list by file position, so it has
                            // to line up with RenameFileList.
                            folderList = renameController.GetOtherFolderName(infoOther);
                            break;
                        case EnumCheckFolderType.Box:
                            folderList = renameController.GetBoxFoldername(infobox);
                            break;
                        case EnumCheckFolderType.FaxTrans:
                            folderList = renameController.GetFaxTransFolderName(infofaxTrans);
                            break;
                        case EnumCheckFolderType.FaxTSI:
                            folderList = renameController.GetFaxTSIFolderName(infofaxTSI);
                            break;
                    }
                }

                // Dispatches the send by protocol. A protocol value outside the three cases sends
                // nothing and leaves ret true, so the leftover-file handling below is skipped.
                switch (sortInfo.ProtocolType)
                {
                    case (int)EnumProtocolType.Local: // ローカルディスク
                        // Local sends pass empty credentials. These empty values also end up in
                        // the box and fax log rows that LocalSMBSend writes.
                        ret = LocalSMBSend(ref info, folderList, FolderName, renameList, Convert.ToInt32(EnumProtocolType.Local), renameEnable, "", "", logSetting, backupInfo, popupList, mailList);
                        break;
                    case (int)EnumProtocolType.SMB: // SMB
                        // SMB sends pass the share credentials. LocalSMBSend uses them to connect
                        // and records them in the box and fax logs.
                        ret = LocalSMBSend(ref info, folderList, FolderName, renameList, Convert.ToInt32(EnumProtocolType.SMB), renameEnable, sortInfo.SMBInfo.UserName, sortInfo.SMBInfo.Password, logSetting, backupInfo, popupList, mailList);
                        break;
                    case (int)EnumProtocolType.FTP: // FTP
                        // FTP sends receive the whole FTPInfo, so FTPSend can build its client and
                        // fill the FTP connection fields of the box and fax logs.
                        ret = this.FTPSend(ref info, folderList, FolderName, renameEnable, renameList, sortInfo.FTPInfo, logSetting, backupInfo, popupList, mailList);
                        break;                    
                }

                // Any file still present in the work folder after a failed send is copied to the
                // error folder and logged as an unknown error.
                if (!ret) //仕分けされずに残ったファイルはエラーフォルダに保存する
                {

                    // Runs only after a send has returned false. Each position is checked on its
                    // own.
                    for (int i = 0; i < info.RenameFileList.Count; i++)
                    {
                        if (info.RenameFileList[i] != "")
                        {
                            uri = Path.Combine(info.WorkFolderPath, info.RenameFileList[i]);
                            // A file counts as left over when the work folder holds a file under
                            // its current RenameFileList name. That name may already include a
                            // duplicate-resolved name set during the send.
                            if (File.Exists(uri))
                            {
                                // The copy to the error folder happens even when logging is off.
                                // Only the log entries below depend on IsLogFunction.
                                this.ErrorSend(backupInfo.ErrorPath, uri, info.WatchType);
                                if (logSetting.IsLogFunction == true)
                                {
                                    Professional.LogData logdata = new Professional.LogData();
                                    bool noticeEnable = false;
                                    // The timestamp is local time, formatted with the current
                                    // culture.
                                    logdata.LogDateTime = DateTime.Now.ToString();
                                    logdata.Type = Convert.ToInt32(info.WatchType);
                                    // The check folder and the notice flag are chosen per watch
                                    // type. Box and FaxTSI set only the notice flag and leave
                                    // CheckFolder unset.
                                    if (info.WatchType == EnumCheckFolderType.Other)
                                    {
                                        infoOther = (WatchFilesInfoOther)info;
                                        logdata.CheckFolder = infoOther.OtherFileinfo.CheckFolder;
                                        noticeEnable = internalData.CheckOtherNoticeFunction();
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                    {
                                        infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                        // A transfer's check folder comes from the matching
                                        // device's FAX transfer setting. When no device matches,
                                        // CheckFolder stays unset.
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                            {
                                                logdata.CheckFolder = mfp.FAXTransferSetting.CheckFolder;
                                                break;
                                            }
                                        }
                                        noticeEnable = internalData.CheckFaxTransNoticeFunction(infofaxTrans.FAXTransSortInfo.DeviceID);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.Scan)
                                    {
                                        // Scan entries log the first scan watch folder (index 0)
                                        // as their check folder.
                                        logdata.CheckFolder = internalData.GetWatchFolder(EnumCheckFolderType.Scan, 0);
                                        // infoScan was cast in the type switch, so the address
                                        // used here is the scanner's own.
                                        noticeEnable = internalData.CheckScanNoticeFunction(infoScan.IPAddress);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.Box)
                                    {
                                        infobox = (WatchFilesInfoBox)info;
                                        noticeEnable = internalData.CheckBoxNoticeFunction(infobox.BoxSortInfo.DeviceID);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                    {
                                        infofaxTSI = (WatchFilesInfoFaxTSI)info;
                                        noticeEnable = internalData.CheckFaxTSINoticeFunction(infofaxTSI.FAXTSISortInfo.DeviceID);
                                    }
                                    // This fallback entry records the root destination, not any
                                    // per-file subfolder.
                                    logdata.SortFolder = FolderName;
                                    // PreFileName is the original name at position i. FileList and
                                    // RenameFileList are indexed in step.
                                    logdata.PreFileName = info.FileList[i];
                                    // errorFileNameForLog is static and is set by the ErrorSend
                                    // call just before this line. It is shared by all instances,
                                    // so it holds the name from the most recent ErrorSend.
                                    logdata.AfterFileName = errorFileNameForLog + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;
                                    if (noticeEnable)
                                    {
                                        // Popup recipients come first, then mail recipients, each
                                        // listed once and joined with ';'. For popups {a, a} and
                                        // mails {m}, the result is "a;m".
                                        string noticeList = "";
                                        // These two lists only track which names have already been
                                        // written to noticeList. They start empty for each log
                                        // entry.
                                        List<String> listPopupString = new List<string>();
                                        List<String> listMailString = new List<string>();
                                        if (popupList != null)
                                        {
                                            foreach (var popup in popupList)
                                            {
                                                if (!listPopupString.Contains(popup))
                                                {
                                                    if (noticeList == "")
                                                    {
                                                        noticeList = popup;
                                                    }
                                                    else
                                                    {
                                                        noticeList += ";" + popup;
                                                    }
                                                    listPopupString.Add(popup);
                                                }

                                            }
                                        }
                                        if (mailList != null)
                                        {
                                            foreach (var mail in mailList)
                                            {
                                                if (!listMailString.Contains(mail))
                                                {
                                                    if (noticeList == "")
                                                    {
                                                        noticeList = mail;
                                                    }
                                                    else
                                                    {
                                                        noticeList += ";" + mail;
                                                    }

                                                }
                                                listMailString.Add(mail);
                                            }
                                        }

                                        logdata.NoticeName = noticeList;
                                    }
                                    else
                                    {
                                        logdata.NoticeName = "";
                                    }
                                    // MFPName is left empty for Other files, which have no device.
                                    // For the other types it is "name(address)" of the matching
                                    // device.
                                    if (info.WatchType == EnumCheckFolderType.Other)
                                    {
                                        logdata.MFPName = "";
                                    }
                                    else
                                    {
                                        if (info.WatchType == EnumCheckFolderType.Scan)
                                        {

                                            infoScan = (WatchFilesInfoScan)info;
                                            foreach (var mfp in internalData.PanelControlDataAccess.GetMFPList())
                                            {
                                                // No break, so if several devices share the IP
                                                // address, the last one's name is logged.
                                                if (mfp.IPAddress.Equals(infoScan.IPAddress))
                                                {
                                                    logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // DeviceID stays empty for any type not listed here.
                                            // In that case no device matches unless one has an
                                            // empty ID.
                                            string DeviceID = "";

                                            switch (info.WatchType)
                                            {
                                                case EnumCheckFolderType.Box:
                                                    infobox = (WatchFilesInfoBox)info;
                                                    DeviceID = infobox.BoxSortInfo.DeviceID;
                                                    break;
                                                case EnumCheckFolderType.FaxTSI:
                                                    infofaxTSI = (WatchFilesInfoFaxTSI)info;
                                                    DeviceID = infofaxTSI.FAXTSISortInfo.DeviceID;
                                                    break;
                                                case EnumCheckFolderType.FaxTrans:
                                                    infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                                    DeviceID = infofaxTrans.FAXTransSortInfo.DeviceID;
                                                    break;
                                            }

                                            // The first device whose ID matches is used. Without a
                                            // match, MFPName stays unset.
                                            foreach (var mfp in internalData.PanelControlDataAccess.GetMFPList())
                                            {
                                                if (mfp.DeviceID.Equals(DeviceID))
                                                {
                                                    logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                    break;
                                                }
                                            }

                                        }

                                    }

                                    // Files left over after a failed send are logged as
                                    // UnknownError. The catch at the end of SortFolder logs
                                    // Failure instead.
                                    logdata.Result = (int)Professional.EnumLogSortingResult.UnknownError;
                                    SortLogControl sortController = new SortLogControl();
                                    // LogOutput receives the log settings that were read just
                                    // before the send.
                                    sortController.LogOutput(logSetting, logdata);

                                    // Box, FaxTSI and FaxTrans files also get a box log row here.
                                    // Scan and Other files get only the sort log entry.
                                    if (info.WatchType == EnumCheckFolderType.Box)
                                    {
                                        infobox = (WatchFilesInfoBox)info;
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        // Each row goes into a new data set that holds only this
                                        // row when it is passed to BoxLogOutput.
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        // The box number comes directly from the box sort entry;
                                        // no device lookup is needed for it.
                                        boxLogRow.BoxNo = infobox.BoxSortInfo.BoxNo;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infobox.BoxSortInfo.DeviceID))
                                            {

                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                break;
                                            }
                                        }

                                        // The box log records the original file name, not the
                                        // renamed one.
                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        FileInfo fileInfo = new FileInfo(info.WorkFolderPath + "\\" + info.RenameFileList[i]);
                                        // The file time and size come from the work file under its
                                        // current name, read after ErrorSend has run.
                                        boxLogRow.FileDate = fileInfo.CreationTime;
                                        boxLogRow.FileSize = fileInfo.Length;

                                        // The protocol and connection fields come from the
                                        // sort-list entry whose ID matches the box sort entry.
                                        // Without a match, they stay unset.
                                        foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                        {
                                            if (sort.ID == infobox.BoxSortInfo.SortInfoID)
                                            {
                                                boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                                if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                                {
                                                    boxLogRow.HostName = sort.SMBInfo.HostName;
                                                    boxLogRow.User = sort.SMBInfo.UserName;
                                                    boxLogRow.Password = sort.SMBInfo.Password;
                                                }
                                                else if (sort.ProtocolType == (int)EnumProtocolType.FTP)
                                                {
                                                    boxLogRow.HostName = sort.FTPInfo.HostName;
                                                    boxLogRow.User = sort.FTPInfo.UserName;
                                                    boxLogRow.Password = sort.FTPInfo.Password;
                                                    boxLogRow.Port = sort.FTPInfo.PortNo;
                                                    // The passive flag is stored as a byte: 1 for
                                                    // passive mode, 0 otherwise.
                                                    if (sort.FTPInfo.IsPassive == true)
                                                    {
                                                        boxLogRow.FtpPassive = (byte)1;
                                                    }
                                                    else
                                                    {
                                                        boxLogRow.FtpPassive = (byte)0;
                                                    }
                                                }
                                                break;
                                            }

                                        }
                                        // RegistDate records when the row was created, not when
                                        // the file arrived.
                                        boxLogRow.RegistDate = DateTime.Now;
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        // The one-row data set is passed to the singleton, which
                                        // writes it out.
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                    {
                                        // For TSI, the box number comes from the first box on the
                                        // matching device whose sender ID equals the entry's
                                        // sender ID.
                                        infofaxTSI = (WatchFilesInfoFaxTSI)info;
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTSI.FAXTSISortInfo.DeviceID))
                                            {
                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                foreach (var box in mfp.BOXList)
                                                {
                                                    if (box.FAXSenderID.Equals(infofaxTSI.FAXTSISortInfo.FAXSenderID))
                                                    {
                                                        boxLogRow.BoxNo = box.BOXNo;
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                        }

                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        FileInfo fileInfo = new FileInfo(info.WorkFolderPath + "\\" + info.RenameFileList[i]);
                                        boxLogRow.FileDate = fileInfo.CreationTime;
                                        boxLogRow.FileSize = fileInfo.Length;

                                        // Same sort-list lookup as in the Box branch, keyed by the
                                        // TSI entry's sort ID.
                                        foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                        {
                                            if (sort.ID == infofaxTSI.FAXTSISortInfo.SortInfoID)
                                            {
                                                boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                                if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                                {
                                                    boxLogRow.HostName = sort.SMBInfo.HostName;
                                                    boxLogRow.User = sort.SMBInfo.UserName;
                                                    boxLogRow.Password = sort.SMBInfo.Password;
                                                }
                                                else if (sort.ProtocolType == (int)EnumProtocolType.FTP)
                                                {
                                                    boxLogRow.HostName = sort.FTPInfo.HostName;
                                                    boxLogRow.User = sort.FTPInfo.UserName;
                                                    boxLogRow.Password = sort.FTPInfo.Password;
                                                    boxLogRow.Port = sort.FTPInfo.PortNo;
                                                    if (sort.FTPInfo.IsPassive == true)
                                                    {
                                                        boxLogRow.FtpPassive = (byte)1;
                                                    }
                                                    else
                                                    {
                                                        boxLogRow.FtpPassive = (byte)0;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                    {

                                        infofaxTrans = (WatchFilesInfoFaxTrans)info;

                                        // outputLog becomes false only for FAX-only transfer
                                        // devices. If no device matches, it stays true and the row
                                        // is written without device fields.
                                        bool outputLog = true;

                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                            {
                                                // FAX-only transfer devices produce no box log row.
                                                if (mfp.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.FaxOnly)
                                                {
                                                    outputLog = false;
                                                    break;
                                                }

                                                // Here the name is split with its extension still
                                                // attached. Only the number of parts matters for
                                                // choosing the box number.
                                                string[] StrArray = info.FileList[i].Split('_');
                                                // For example, "a_b_c_d.pdf" splits into 4 parts, so
                                                // Offset is 0 and the device's FAX transfer box is
                                                // used. "a_b.pdf" gives Offset -2 and box 0.
                                                int Offset = StrArray.Length - FAXTRANS_ELEMENTCOUNT;

                                                // With fewer than four name fields, the box number
                                                // is logged as 0 instead of the device's FAX
                                                // transfer box.
                                                if (0 <= Offset)
                                                {
                                                    foreach (Panel.BOXInfo boxInfo in mfp.BOXList)
                                                    {
                                                        // The first box on the device marked for FAX
                                                        // transfer supplies the number. If there is none,
                                                        // BoxNo stays unset.
                                                        if (boxInfo.BOXUsed == (int)EnumBOXInfoUsed.FaxTrans)
                                                        {
                                                            boxLogRow.BoxNo = boxInfo.BOXNo;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    boxLogRow.BoxNo = 0;
                                                }

                                                // The device address is recorded even when the box
                                                // number fell back to 0.
                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                break;
                                            }
                                        }

                                        // FAX-only devices get no row here. Their sort log entry
                                        // has already been written above.
                                        if (outputLog)
                                        {
                                            boxLogRow.FileName = info.FileList[i];
                                            boxLogRow.Result = "Success";

                                            // ファイルのタイムスタンプ，ファイルサイズを取得
                                            FileInfo fileInfo = new FileInfo(info.WorkFolderPath + "\\" + info.RenameFileList[i]);
                                            boxLogRow.FileDate = fileInfo.CreationTime;
                                            boxLogRow.FileSize = fileInfo.Length;


                                            // The protocol fields come from the sort entry named
                                            // by the transfer entry's SortInfoID. That ID is empty
                                            // when SortFolder used the default-sender fallback,
                                            // and an empty ID matches only a sort entry whose ID
                                            // is also empty.
                                            foreach (Sort.SortInfo sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                            {
                                                if (sort.ID == infofaxTrans.FAXTransSortInfo.SortInfoID)
                                                {
                                                    boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                                    if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                                    {
                                                        boxLogRow.HostName = sort.SMBInfo.HostName;
                                                        boxLogRow.User = sort.SMBInfo.UserName;
                                                        boxLogRow.Password = sort.SMBInfo.Password;
                                                    }
                                                    else if (sort.ProtocolType == (int)EnumProtocolType.FTP)
                                                    {
                                                        boxLogRow.HostName = sort.FTPInfo.HostName;
                                                        boxLogRow.User = sort.FTPInfo.UserName;
                                                        boxLogRow.Password = sort.FTPInfo.Password;
                                                        boxLogRow.Port = sort.FTPInfo.PortNo;
                                                        if (sort.FTPInfo.IsPassive == true)
                                                        {
                                                            boxLogRow.FtpPassive = (byte)1;
                                                        }
                                                        else
                                                        {
                                                            boxLogRow.FtpPassive = (byte)0;
                                                        }
                                                    }

                                                    break;
                                                }

                                            }
                                            boxLogRow.RegistDate = DateTime.Now;
                                            log.BoxLog.AddBoxLogRow(boxLogRow);
                                            InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in preparation or sending ends up here. The file at uri is moved
                // to the error folder and logged as a failure.
                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);

                //処理失敗の場合、エラーフォルダに保存する
                this.ErrorSend(backupInfo.ErrorPath, uri, info.WatchType);
                // The log setting is read again here because logSetting may not have been assigned
                // when the exception was thrown.
                Professional.LogSetting logSetting1 = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectLogSetting();
                if (logSetting1.IsLogFunction == true)
                {
                    Professional.LogData logdata = new Professional.LogData();

                    logdata.LogDateTime = DateTime.Now.ToString();
                    logdata.Type = Convert.ToInt32(info.WatchType);
                    // In this catch, every watch type logs the work folder as its check folder.
                    logdata.CheckFolder = info.WorkFolderPath;
                    // The logged folder comes from GetErrorFolder, which uses a different layout
                    // from the folder ErrorSend actually writes.
                    logdata.SortFolder = GetErrorFolder(backupInfo.ErrorPath, info.WatchType);
                    // Only the first file name is logged, whatever position the failure came from.
                    logdata.PreFileName = info.FileList[0];
                    logdata.AfterFileName = errorFileNameForLog + DRADEVIO.SortManager.Definition.ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;
                    logdata.NoticeName = "";
                    logdata.Result = (int)Professional.EnumLogSortingResult.Failure;
                    // GetMFPName finds the device by scanner address for Scan and by device ID for
                    // Box and the fax types. It returns "" for Other or when no device matches.
                    logdata.MFPName = GetMFPName(infoScan, info, info.WatchType);

                    SortLogControl sortController = new SortLogControl();
                    sortController.LogOutput(logSetting1, logdata);
                }


                // The exception is not rethrown after logging, so the caller only sees false.
                ret = false;
            }
            // A true result can still mean that some files failed individually, because the send
            // methods handle those per file and still return true.
            return ret;


        }


        //公開フォルダに仕分け処理
        public bool LocalSMBSend(ref DataModels.WatchFilesInfo info, List<string> crtFolder, string rootFolder, ReName.ReNameList renameList, int protocolType, bool renameEnable, string userName, string pass, Professional.LogSetting logSetting, Professional.BackupInfo backupInfo, List<string> sentPopupList, List<String> sentMailList)
        {
            // Only the outer catch sets this to false. A failure on a single file is handled by
            // the inner catch and leaves the result true.
            bool ret = true;
            // Lives across loop iterations. It changes only when a duplicate name is resolved, and
            // it is reset to "" after a null result leads to the throw.
            string renameValue = "";
            try
            {
                string sendPath;
                string attachPath;
                string savePath;

                List<string> nameCollection;
                RenameControl renameController;

                // The lock is static, so local and SMB sends from all instances run one at a time,
                // including the connect and disconnect of the share.
                lock (m_SMBLockObject)
                {
                    // The client is created on every call but connects only for SMB. Local sends
                    // work on file-system paths directly.
                    SMBClient smbClient = new SMBClient();
                    if (protocolType == Convert.ToInt32(EnumProtocolType.SMB))
                    {
                        // The share is connected once for the whole file list. The matching
                        // DisConnectDisk is at the end of this lock and is skipped if an exception
                        // escapes the per-file try.
                        smbClient.ConnectDisk(rootFolder, userName, pass);
                    }
                    // Iterates by index because FileList, RenameFileList, BaseRenameList and
                    // crtFolder are all read at the same position.
                    for (int i = 0; i < info.RenameFileList.Count; i++)
                    {
                        if (info.RenameFileList[i] == "")
                        {
                            continue;
                        }
                        // sendPath restarts from the root for each file, so subfolders from the
                        // previous file do not build up.
                        sendPath = rootFolder;

                        // Per-file subfolders exist only when renaming produced folder names.
                        // crtFolder is indexed in step with RenameFileList, so the two lists must
                        // have the same order and length.
                        if (crtFolder != null && crtFolder.Count > 0)
                        {
                            // Empty names are skipped, with or without subfolders.
                            if (info.RenameFileList[i] == "")
                            {
                                continue;
                            }
                            // For example, root "\\srv\share\in\" and crtFolder[i] "A\B" give
                            // "\\srv\share\in\A\B\" once the trailing separator is added.
                            sendPath = Path.Combine(sendPath, crtFolder[i]);
                            if (sendPath.Substring(sendPath.Length - 1) != "\\")
                            {
                                sendPath += "\\";
                            }
                            // CreateDirectory creates every missing level, so a multi-level folder
                            // name is made in one call. For SMB it runs after the share connection
                            // above has been opened.
                            if (!Directory.Exists(sendPath))
                            {
                                Directory.CreateDirectory(sendPath);
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("仕分け先フォルダ作成：path={0}", sendPath));
                            }
                        }
                        
                        // The destination under the current rename name. It is rebuilt below if a
                        // duplicate name is chosen.
                        savePath = Path.Combine(sendPath, info.RenameFileList[i]);
                        // The file in the work folder under the same current name. It stays at
                        // this value for the rest of the iteration, including the error copy.
                        attachPath = Path.Combine(info.WorkFolderPath, info.RenameFileList[i]);
                        long fileLength;
                        // Becomes the file date written to the box and fax log rows for this file.
                        DateTime retstr;

                        // Fax transfer files take their date from the file name. All other types
                        // use the work file's creation time.
                        if (info.WatchType == EnumCheckFolderType.FaxTrans)
                        { //FAX転送
                            // FileInfo.Length throws if the work file is missing. This code is
                            // outside the per-file try, so such an error ends the whole loop
                            // through the outer catch.
                            var tmpResult = new System.IO.FileInfo(attachPath);
                            fileLength = tmpResult.Length;
                            // The date field is read from the original name in FileList, not from
                            // the renamed one.
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(info.FileList[i]);
                            String[] StrArray = fileNameWithoutExtension.Split('_');
                            // The fax-transfer file name, without its extension, is split on '_',
                            // and its fields are read from the end. With FAXTRANS_ELEMENTCOUNT =
                            // 4, Offset is the number of extra leading parts. For "a_b_c_d_e"
                            // there are 5 parts, so Offset = 1 and the date field is StrArray[3 +
                            // 1] = "e". Names with fewer than 4 parts give a negative Offset and
                            // fall back to the file's creation time.
                            int Offset = StrArray.Length - FAXTRANS_ELEMENTCOUNT;

                            if (0 <= Offset)
                            {
                                // ファックスの日付を取得
                                if (!DateTime.TryParse(StrArray[3 + Offset], out retstr))
                                {
                                    // If the date field does not parse, the file's creation time
                                    // is used instead.
                                    retstr = tmpResult.CreationTime;
                                }
                            }
                            else
                            {
                                retstr = tmpResult.CreationTime;
                            }

                        }
                        else
                        {
                            // For types other than fax transfer, the work file's creation time is
                            // logged as the file date.
                            FileInfo fileInfo = new FileInfo(attachPath);
                            fileLength = fileInfo.Length;
                            retstr = fileInfo.CreationTime;
                        }

                        if (renameEnable)
                        {
                            // Duplicate handling applies only when rename is enabled. The current
                            // file names in the destination folder are the candidates a new name
                            // must avoid.
                            if (File.Exists(savePath))
                            {
                                // The destination folder is listed only when the target name
                                // already exists. Otherwise the current name is used as it is.
                                DirectoryInfo dirInfo = new DirectoryInfo(sendPath);
                                FileInfo[] fileInfo;
                                nameCollection = new List<string>();
                                fileInfo = dirInfo.GetFiles();

                                foreach (FileInfo F in fileInfo)
                                {
                                    nameCollection.Add(F.Name);
                                }

                                renameController = new RenameControl();

                                // 変更後でかつファイル名に#(付きの場合
                                if (renameList.DuplicationSetting == 0 && info.RenameFileList[i].Contains("#(") && !info.FileList[i].Contains("#("))
                                {
                                    // 重複してたらExtensionを分解する
                                    string Extention = Path.GetExtension(info.RenameFileList[i]);
                                    // The trim applies only when DuplicationSetting is 0 and the
                                    // '#(' was added by renaming rather than being in the original
                                    // name. It removes the last six characters before the
                                    // extension.
                                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(info.RenameFileList[i]);
                                    // #(000000)部分をカットする
                                    info.RenameFileList[i] = fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - 6) + Extention;
                                }
                                // Debug traces record the base name before the call and the
                                // resolved name after it.
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("[呼び出し開始前:LocalSMBSend]重複ファイル名取得処理:{0}", info.BaseRenameList[i]));
                                // The duplicate name is built from BaseRenameList, not from the
                                // name just trimmed. A null result means no free name was found.
                                // That is turned into an exception only after the backup below has
                                // run.
                                renameValue = renameController.GetDuplicationName(info.BaseRenameList[i], nameCollection, renameList);
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("[呼び出し終了後:LocalSMBSend]重複ファイル名取得処理:{0}", renameValue));
                                // When a free name is found, both RenameFileList and savePath take
                                // it, so the backup, the logs and AttachList all see the new name.
                                if (renameValue != null)
                                {
                                    info.RenameFileList[i] = renameValue;
                                    savePath = Path.Combine(sendPath, info.RenameFileList[i]);
                                }
                            }
                        }


                        // Per-file try: any failure from here on for this file is caught below,
                        // and the loop moves on to the next file.
                        try
                        {
                            // ファイルバックアップ
                            if (backupInfo.IsBackupFunction && backupInfo.BackupType == (int)Professional.EnumBackupType.Save)
                            {
                                BackupControl backup = new BackupControl();
                                // The backup uses the final destination file name, so it matches
                                // what is written to the destination.
                                backup.Buckup(backupInfo, attachPath, Path.GetFileName(savePath), info.WatchType);
                            }

                            // The null check comes after the backup, so a file whose duplicate
                            // name could not be resolved is still backed up before it goes to the
                            // error folder. renameValue is reset to "" so that the next file is
                            // not failed as well.
                            if (renameValue == null)
                            {
                                renameValue = "";
                                throw new ApplicationException("LocalSMBSend() : [メッセージ]重複文字列が限界値を超えました。");
                            }

                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("BasePath={0}, SendPath={1}", attachPath, savePath));
                            
                            // Copy overwrites. When rename is disabled, an existing file of the
                            // same name at the destination is replaced.
                            File.Copy(attachPath, savePath, true);
                            // This is the work-folder path under the final sent name. AttachList
                            // records that name, so later steps see the file as it was saved.
                            string attachPathTemp = Path.Combine(Path.GetDirectoryName(attachPath), Path.GetFileName(savePath));
                            info.AttachList.Add(attachPathTemp);

                            // Full paths are compared, so a copy-and-delete is done only when the
                            // final name differs from the work file's current name.
                            if (Path.GetFullPath(attachPath) != Path.GetFullPath(attachPathTemp))
                            {
                                try
                                {
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("BasePath={0}, attachPath={1}", attachPath, attachPathTemp));
                                    // Copy then delete, rather than move; a failure here is only
                                    // logged and does not fail the sort of this file.
                                    File.Copy(attachPath, attachPathTemp, true);
                                    File.Delete(attachPath);
                                }
                                catch (Exception exDebug)
                                {
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exDebug.StackTrace + "\r\n[メッセージ]" + exDebug.Message);
                                }
                            }
                          
                            // Receives the full destination path of each file that was copied
                            // successfully.
                            info.SortFolderList.Add(savePath);
                            // The logs are written only when the log function is on. The copy
                            // itself does not depend on this setting.
                            if (logSetting.IsLogFunction != false)
                            {
                                Professional.LogData logdata = new Professional.LogData();
                                bool noticeEnable = false;
                                logdata.LogDateTime = DateTime.Now.ToString();
                                logdata.Type = Convert.ToInt32(info.WatchType);
                                // The check folder and notice flag are chosen per type, in the
                                // same way as in SortFolder's fallback logging.
                                if (info.WatchType == EnumCheckFolderType.Other)
                                {
                                    WatchFilesInfoOther infoOther = (WatchFilesInfoOther)info;
                                    logdata.CheckFolder = infoOther.OtherFileinfo.CheckFolder;
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckOtherNoticeFunction();
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                {
                                    WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        // The check folder for a fax transfer comes from the
                                        // matching device's FAX transfer setting. It stays unset
                                        // when no device matches.
                                        if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                        {
                                            logdata.CheckFolder = mfp.FAXTransferSetting.CheckFolder;
                                            break;
                                        }
                                    }
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTransNoticeFunction(infofaxTrans.FAXTransSortInfo.DeviceID);
                                }
                                else if (info.WatchType == EnumCheckFolderType.Scan)
                                {
                                    WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                    // Scan files log the first scan watch folder as their check
                                    // folder, whatever the scanner is.
                                    logdata.CheckFolder = InternalDataControlSingleton.GetInstance().GetWatchFolder(EnumCheckFolderType.Scan, 0);
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckScanNoticeFunction(infoScan.IPAddress);
                                }
                                else if (info.WatchType == EnumCheckFolderType.Box)
                                {
                                    WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                    // For Box and FaxTSI only the notice flag is set. Their
                                    // CheckFolder stays unset in the success entry.
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckBoxNoticeFunction(infoBox.BoxSortInfo.DeviceID);
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                {
                                    WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTSINoticeFunction(infoFaxTSI.FAXTSISortInfo.DeviceID);
                                }
                                // Success entries log the full destination path of the file, not
                                // just its folder.
                                logdata.SortFolder = savePath;
                                logdata.PreFileName = info.FileList[i];
                                // The final name, including any duplicate-resolved suffix.
                                logdata.AfterFileName = info.RenameFileList[i];
                                if (noticeEnable)
                                {
                                    // For example, popups {a, b, a} and mails {m, m} give "a;b;m":
                                    // popups first, each name once, then mails.
                                    string noticeList = "";
                                    List<String> listPopupString = new List<string>();
                                    List<String> listMailString = new List<string>();
                                    if (sentPopupList != null)
                                    {
                                        foreach (var popup in sentPopupList)
                                        {
                                            if (!listPopupString.Contains(popup))
                                            {
                                                if (noticeList == "")
                                                {
                                                    noticeList = popup;
                                                }
                                                else
                                                {
                                                    noticeList += ";" + popup;
                                                }
                                                listPopupString.Add(popup);
                                            }

                                        }
                                    }
                                    if (sentMailList != null)
                                    {
                                        foreach (var mail in sentMailList)
                                        {
                                            if (!listMailString.Contains(mail))
                                            {
                                                if (noticeList == "")
                                                {
                                                    noticeList = mail;
                                                }
                                                else
                                                {
                                                    noticeList += ";" + mail;
                                                }
                                            }
                                            listMailString.Add(mail);
                                        }
                                    }
                                    // The notice column stays empty when the type's notice check
                                    // is off, even if recipients were collected.
                                    logdata.NoticeName = noticeList;
                                }
                                else
                                {
                                    logdata.NoticeName = "";
                                }
                                logdata.Result = (int)Professional.EnumLogSortingResult.Success;
                                if (info.WatchType == EnumCheckFolderType.Other)
                                {
                                    logdata.MFPName = "";
                                }
                                else
                                {
                                    // Scan files are matched to a device by scanner address. The
                                    // first match is used.
                                    if (info.WatchType == EnumCheckFolderType.Scan)
                                    {
                                        WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.IPAddress.Equals(infoScan.IPAddress))
                                            {
                                                logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // For Box and the fax types, the device is found by the
                                        // DeviceID held in their own entry.
                                        string DeviceID = "";

                                        switch (info.WatchType)
                                        {
                                            case EnumCheckFolderType.Box:
                                                {
                                                    WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                                    DeviceID = infoBox.BoxSortInfo.DeviceID;
                                                }
                                                break;
                                            case EnumCheckFolderType.FaxTSI:
                                                {
                                                    WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                                    DeviceID = infoFaxTSI.FAXTSISortInfo.DeviceID;
                                                }
                                                break;
                                            case EnumCheckFolderType.FaxTrans:
                                                {
                                                    WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                                    DeviceID = infofaxTrans.FAXTransSortInfo.DeviceID;
                                                }
                                                break;
                                        }

                                        // The first device with a matching ID gives
                                        // "name(address)". Without a match, MFPName stays unset.
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(DeviceID))
                                            {
                                                logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                break;
                                            }
                                        }

                                    }

                                }
                                SortLogControl sortController = new SortLogControl();
                                // One sort log entry is written per successfully copied file.
                                sortController.LogOutput(logSetting, logdata);

                                //ボックスログのログを作成
                                if (info.WatchType == EnumCheckFolderType.Box)
                                {
                                    WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                    BoxLogDataSet log = new BoxLogDataSet();
                                    BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                    // The box number is taken directly from the box sort entry.
                                    boxLogRow.BoxNo = infoBox.BoxSortInfo.BoxNo;
                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infoBox.BoxSortInfo.DeviceID))
                                        {
                                            // The device address is taken from the first device
                                            // whose ID matches the box entry.
                                            boxLogRow.MfpIPAddress = mfp.IPAddress;
                                            break;
                                        }
                                    }

                                    boxLogRow.FileName = info.FileList[i];
                                    boxLogRow.Result = "Success";
                                    // The box log keeps the final destination path, including any
                                    // duplicate renaming.
                                    boxLogRow.SaveFilename = savePath;

                                    // ファイルのタイムスタンプ，ファイルサイズを取得
                                    boxLogRow.FileDate = retstr;
                                    // File time and size reuse the values read before the copy,
                                    // instead of reading the work file again.
                                    boxLogRow.FileSize = fileLength;


                                    // Only the protocol and, for SMB, the host come from the sort
                                    // list. Any other protocol gets an empty host name.
                                    foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                    {
                                        if (sort.ID == infoBox.BoxSortInfo.SortInfoID)
                                        {
                                            boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                            if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                            {
                                                boxLogRow.HostName = sort.SMBInfo.HostName;
                                            }
                                            else
                                            {
                                                boxLogRow.HostName = "";
                                            }
                                            break;
                                        }

                                    }
                                    // User and password are this call's arguments: the share
                                    // credentials for SMB and empty strings for local sends.
                                    boxLogRow.User = userName;
                                    boxLogRow.Password = pass;

                                    boxLogRow.RegistDate = DateTime.Now;
                                    log.BoxLog.AddBoxLogRow(boxLogRow);
                                    // The box row is written before the fax log row for the same
                                    // file.
                                    InternalDataControlSingleton.GetInstance().BoxLogOutput(log);

                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                {
                                    WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;

                                    // Both start empty so that the fax log row can still be filled
                                    // when no device or box matches.
                                    Panel.MFPInfo targetMfpInfo = new Panel.MFPInfo();
                                    Panel.BOXInfo targetBoxInfo = new Panel.BOXInfo();
                                    BoxLogDataSet log = new BoxLogDataSet();
                                    BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infoFaxTSI.FAXTSISortInfo.DeviceID))
                                        {
                                            // The device address goes into the box row, and the
                                            // device itself is kept for the fax row's receiver
                                            // address.
                                            boxLogRow.MfpIPAddress = mfp.IPAddress;
                                            targetMfpInfo = mfp;

                                            foreach (var box in mfp.BOXList)
                                            {
                                                // Only receive boxes whose sender ID matches are
                                                // used. No break, so the last matching box wins. If
                                                // none match, targetBoxInfo stays empty and the fax
                                                // log sender fields stay unset.
                                                if (box.BOXUsed == (int)EnumBOXInfoUsed.FaxReceive && box.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                                                {
                                                    targetBoxInfo = box;
                                                    boxLogRow.BoxNo = targetBoxInfo.BOXNo;
                                                }
                                            }
                                            break;
                                        }
                                    }

                                    // The original name goes into FileName and the full
                                    // destination path into SaveFilename.
                                    boxLogRow.FileName = info.FileList[i];
                                    boxLogRow.Result = "Success";
                                    boxLogRow.SaveFilename = savePath;

                                    // ファイルのタイムスタンプ，ファイルサイズを取得
                                    boxLogRow.FileDate = retstr;
                                    boxLogRow.FileSize = fileLength;

                                    // Protocol and host are looked up by the TSI entry's sort ID.
                                    // Non-SMB destinations get an empty host.
                                    foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                    {
                                        if (sort.ID == infoFaxTSI.FAXTSISortInfo.SortInfoID)
                                        {
                                            boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                            if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                            {
                                                boxLogRow.HostName = sort.SMBInfo.HostName;
                                            }
                                            else
                                            {
                                                boxLogRow.HostName = "";
                                            }
                                            break;
                                        }

                                    }
                                    boxLogRow.User = userName;
                                    boxLogRow.Password = pass;

                                    boxLogRow.RegistDate = DateTime.Now;
                                    log.BoxLog.AddBoxLogRow(boxLogRow);

                                    InternalDataControlSingleton.GetInstance().BoxLogOutput(log);

                                    // FAXログ
                                    // ログ作成に必要なデータを取得
                                    FaxLogDataSet faxLog = new FaxLogDataSet();
                                    // The fax log row is built in its own data set, separate from
                                    // the box log data set above.
                                    FaxLogDataSet.FaxLogRow faxLogRow = faxLog.FaxLog.NewFaxLogRow();
                                    // A new fax log row starts with status 0.
                                    faxLogRow.Status = 0;
                                    // For TSI files the received date is the work file's creation
                                    // time, because only fax transfer names are parsed for a date.
                                    faxLogRow.ReceivedDate = retstr;
                                    // The first sender whose ID equals the chosen receive box's
                                    // sender ID fills the sender columns.
                                    foreach (FaxSender.FAXSenderInfo faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting.FAXSenderList)
                                    {
                                        if (faxSender.FAXSenderID.Equals(targetBoxInfo.FAXSenderID))
                                        {
                                            faxLogRow.SenderFaxId = faxSender.FAXID;
                                            faxLogRow.SenderCompany = faxSender.CompanyName;
                                            faxLogRow.SenderName = faxSender.EmployeeName;
                                            faxLogRow.SenderSection = faxSender.SectionName;
                                            break;
                                        }
                                    }
                                    // The receiver address is the address of the device matched
                                    // above.
                                    faxLogRow.ReceiverMfpIP = targetMfpInfo.IPAddress;
                                    faxLogRow.SortFilePath = savePath;
                                    faxLogRow.FolderUser = userName;
                                    // The folder credentials recorded are the ones used for this
                                    // send.
                                    faxLogRow.FolderPass = pass;
                                    faxLog.FaxLog.AddFaxLogRow(faxLogRow);

                                    // Group rows come from the TSI entry's notice setting, which
                                    // is looked up again here rather than taken from SortFolder's
                                    // recipient lists.
                                    Notice.NoticeFolderSetting noticeFolder = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeFolderInfo(infoFaxTSI.FAXTSISortInfo.NoticeInfoID);
                                    // One child row is added for each notice group of this entry's
                                    // notice setting, linked to the fax log row.
                                    foreach (string noticeGroupId in noticeFolder.GroupIDList)
                                    {
                                        FaxLogDataSet.NoticeGroupRow noticeGroupRow = faxLog.NoticeGroup.NewNoticeGroupRow();
                                        // SetParentRow links each group row to the fax log row in
                                        // the same data set before both are written together.
                                        noticeGroupRow.SetParentRow(faxLogRow);
                                        noticeGroupRow.NoticeGroupId = noticeGroupId;
                                        Notice.NoticeGroupInfo noticeGroup = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeGroupInfo(noticeGroupId);
                                        noticeGroupRow.NoticeGroup = noticeGroup.GroupName;
                                        InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.DebugTrace, "★AddNoticeGroupRow！　NoticeGroupId:" + noticeGroupRow.NoticeGroupId + ", NoticeGroup:" + noticeGroupRow.NoticeGroup);
                                        faxLog.NoticeGroup.AddNoticeGroupRow(noticeGroupRow);
                                    }
                                    // FaxLogOutput receives the fax row together with all its
                                    // group rows.
                                    InternalDataControlSingleton.GetInstance().FaxLogOutput(faxLog);
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                {
                                    WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;

                                    // Becomes false only for FAX-only devices. The fax log below
                                    // is written either way.
                                    bool outputLog = true;

                                    Panel.MFPInfo targetMfpInfo = new Panel.MFPInfo();
                                    FaxSender.FAXSenderInfo targetFaxSenderInfo = new FaxSender.FAXSenderInfo();
                                    // Both stay empty unless the name has at least four fields.
                                    // The sender also needs an exact FAXID match.
                                    string receiverFaxID = "";
                                    string senderFaxID = "";

                                    BoxLogDataSet log = new BoxLogDataSet();
                                    BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                    foreach (Panel.MFPInfo mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                        {
                                            targetMfpInfo = mfp;

                                            // FAX-only devices skip the box log, but the fax log
                                            // below is still written.
                                            if (mfp.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.FaxOnly)
                                            {
                                                outputLog = false;
                                            }

                                            // This split uses the full file name with its
                                            // extension, so the last element carries the
                                            // extension. Only elements 1 + Offset and 2 + Offset
                                            // are read from it here.
                                            string[] StrArray = info.FileList[i].Split('_');
                                            // For example, "a_123_456_d.pdf" splits into 4 parts,
                                            // so Offset is 0. Element 1 is "123", the sender
                                            // field, and element 2 is "456", the receiver field.
                                            int Offset = StrArray.Length - FAXTRANS_ELEMENTCOUNT;

                                            if (0 <= Offset)
                                            {
                                                foreach (FaxSender.FAXSenderInfo faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList())
                                                {
                                                    // The default sender is only a fallback. The loop
                                                    // keeps going after finding it and stops only on a
                                                    // sender whose FAXID equals the sender field of the
                                                    // file name. senderFaxID stays "" unless that exact
                                                    // match is found.
                                                    if (faxSender.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                                    {
                                                        targetFaxSenderInfo = faxSender;
                                                    }
                                                    else if (faxSender.FAXID.Equals(StrArray[1 + Offset]))
                                                    {
                                                        targetFaxSenderInfo = faxSender;
                                                        senderFaxID = targetFaxSenderInfo.FAXID;
                                                        break;
                                                    }
                                                }

                                                // The box number is the first FAX transfer box on
                                                // the device. It is looked up only when the name has
                                                // enough fields.
                                                foreach (Panel.BOXInfo boxInfo in targetMfpInfo.BOXList)
                                                {
                                                    if (boxInfo.BOXUsed == (int)EnumBOXInfoUsed.FaxTrans)
                                                    {
                                                        boxLogRow.BoxNo = boxInfo.BOXNo;
                                                        break;
                                                    }
                                                }

                                                // The receiver field is the third element from the
                                                // end when the name has at least four fields.
                                                // Otherwise it stays "".
                                                receiverFaxID = StrArray[2 + Offset];
                                            }
                                            else
                                            {
                                                boxLogRow.BoxNo = 0;
                                                // Short names fall back to the default sender for
                                                // company, name and section, and to box 0.
                                                foreach (FaxSender.FAXSenderInfo faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList())
                                                {
                                                    if (faxSender.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                                    {
                                                        targetFaxSenderInfo = faxSender;
                                                        break;
                                                    }
                                                }
                                            }
                                            // The box row gets the address of the matched device
                                            // whatever the name length.
                                            boxLogRow.MfpIPAddress = targetMfpInfo.IPAddress;
                                            break;
                                        }
                                    }

                                    if (outputLog)
                                    {
                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";
                                        // SaveFilename holds the full destination path, including
                                        // any duplicate-resolved name.
                                        boxLogRow.SaveFilename = savePath;

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        boxLogRow.FileDate = retstr;
                                        boxLogRow.FileSize = fileLength;

                                        // Only SMB entries fill host and credentials from the sort
                                        // list. Local destinations leave those columns unset.
                                        foreach (Sort.SortInfo sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                        {
                                            if (sort.ID == infofaxTrans.FAXTransSortInfo.SortInfoID)
                                            {
                                                boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                                if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                                {
                                                    boxLogRow.HostName = sort.SMBInfo.HostName;
                                                    boxLogRow.User = sort.SMBInfo.UserName;
                                                    boxLogRow.Password = sort.SMBInfo.Password;
                                                }

                                                break;
                                            }

                                        }

                                        // The row is registered with the current time and written
                                        // as a one-row data set.
                                        boxLogRow.RegistDate = DateTime.Now;
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                    }


                                    // The fax log is written for every transfer file, whatever the
                                    // transfer type.
                                    FaxLogDataSet faxLog = new FaxLogDataSet();
                                    FaxLogDataSet.FaxLogRow faxLogRow = faxLog.FaxLog.NewFaxLogRow();
                                    faxLogRow.Status = 0;
                                    faxLogRow.ReceivedDate = retstr;
                                    // SenderFaxId is set only by an exact FAXID match. A
                                    // default-sender fallback leaves it empty but still fills
                                    // company, name and section.
                                    faxLogRow.SenderFaxId = senderFaxID;

                                    faxLogRow.SenderCompany = targetFaxSenderInfo.CompanyName;
                                    faxLogRow.SenderName = targetFaxSenderInfo.EmployeeName;
                                    faxLogRow.SenderSection = targetFaxSenderInfo.SectionName;
                                    // The receiver field from the file name, or empty for short
                                    // names.
                                    faxLogRow.ReceiverFaxId = receiverFaxID;
                                    faxLogRow.ReceiverMfpIP = targetMfpInfo.IPAddress;
                                    faxLogRow.SortFilePath = savePath;

                                    // The same credentials passed to this call: share login for
                                    // SMB, empty for local.
                                    faxLogRow.FolderUser = userName;
                                    faxLogRow.FolderPass = pass;
                                    faxLog.FaxLog.AddFaxLogRow(faxLogRow);

                                    Notice.NoticeFolderSetting noticeFolder = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeFolderInfo(infofaxTrans.FAXTransSortInfo.NoticeInfoID);
                                    // One group row is added for each group ID in the transfer
                                    // entry's notice setting.
                                    foreach (string noticeGroupId in noticeFolder.GroupIDList)
                                    {
                                        FaxLogDataSet.NoticeGroupRow noticeGroupRow = faxLog.NoticeGroup.NewNoticeGroupRow();
                                        noticeGroupRow.SetParentRow(faxLogRow);
                                        noticeGroupRow.NoticeGroupId = noticeGroupId;
                                        Notice.NoticeGroupInfo noticeGroup = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeGroupInfo(noticeGroupId);
                                        noticeGroupRow.NoticeGroup = noticeGroup.GroupName;
                                        InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.DebugTrace, "★AddNoticeGroupRow！　NoticeGroupId:" + noticeGroupRow.NoticeGroupId + ", NoticeGroup:" + noticeGroupRow.NoticeGroup);
                                        faxLog.NoticeGroup.AddNoticeGroupRow(noticeGroupRow);
                                    }
                                    // The fax row and its group rows are written together.
                                    InternalDataControlSingleton.GetInstance().FaxLogOutput(faxLog);
                                }
                            }


                        }
                        catch (Exception ex)
                        {
                            // A failure on one file moves that file to the error folder and logs
                            // it. The loop then goes on to the next file.
                            InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                            // The error copy is made from the work path computed before any
                            // duplicate renaming of this file.
                            ErrorSend(backupInfo.ErrorPath, attachPath, info.WatchType);
                            // The failure entry is written only when logging is on. The error copy
                            // above happens regardless.
                            if (logSetting.IsLogFunction != false)
                            {
                                Professional.LogData logdata = new Professional.LogData();
                                bool noticeEnable = false;
                                logdata.LogDateTime = DateTime.Now.ToString();
                                logdata.Type = Convert.ToInt32(info.WatchType);
                                // The check folder and notice flag are chosen per type, in the
                                // same way as on the success path.
                                if (info.WatchType == EnumCheckFolderType.Other)
                                {
                                    WatchFilesInfoOther infoOther = (WatchFilesInfoOther)info;
                                    logdata.CheckFolder = infoOther.OtherFileinfo.CheckFolder;
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckOtherNoticeFunction();
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                {
                                    WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                        {
                                            logdata.CheckFolder = mfp.FAXTransferSetting.CheckFolder;
                                            break;
                                        }
                                    }
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTransNoticeFunction(infofaxTrans.FAXTransSortInfo.DeviceID);
                                }
                                else if (info.WatchType == EnumCheckFolderType.Scan)
                                {
                                    WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                    logdata.CheckFolder = InternalDataControlSingleton.GetInstance().GetWatchFolder(EnumCheckFolderType.Scan, 0);
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckScanNoticeFunction(infoScan.IPAddress);
                                }
                                else if (info.WatchType == EnumCheckFolderType.Box)
                                {
                                    WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckBoxNoticeFunction(infoBox.BoxSortInfo.DeviceID);
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                {
                                    WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                    noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTSINoticeFunction(infoFaxTSI.FAXTSISortInfo.DeviceID);
                                }
                                // The intended destination, which may already include a
                                // duplicate-resolved name.
                                logdata.SortFolder = savePath;
                                logdata.PreFileName = info.FileList[i];
                                // The saved error name comes from the ErrorSend call just above.
                                logdata.AfterFileName = errorFileNameForLog + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;
                                if (noticeEnable)
                                {
                                    // Recipients are joined in the same way as on the success
                                    // path: popups first, then mails, each listed once.
                                    string noticeList = "";
                                    List<String> listPopupString = new List<string>();
                                    List<String> listMailString = new List<string>();
                                    if (sentPopupList != null)
                                    {
                                        foreach (var popup in sentPopupList)
                                        {
                                            if (!listPopupString.Contains(popup))
                                            {
                                                if (noticeList == "")
                                                {
                                                    noticeList = popup;
                                                }
                                                else
                                                {
                                                    noticeList += ";" + popup;
                                                }
                                                listPopupString.Add(popup);
                                            }

                                        }
                                    }
                                    if (sentMailList != null)
                                    {
                                        foreach (var mail in sentMailList)
                                        {
                                            if (!listMailString.Contains(mail))
                                            {
                                                if (noticeList == "")
                                                {
                                                    noticeList = mail;
                                                }
                                                else
                                                {
                                                    noticeList += ";" + mail;
                                                }
                                            }
                                            listMailString.Add(mail);
                                        }
                                    }
                                    logdata.NoticeName = noticeList;
                                }
                                else
                                {
                                    logdata.NoticeName = "";
                                }

                                // Per-file failures are logged as UnknownError, unlike the Failure
                                // result of SortFolder's catch.
                                logdata.Result = (int)Professional.EnumLogSortingResult.UnknownError;
                                if (info.WatchType == EnumCheckFolderType.Other)
                                {
                                    logdata.MFPName = "";
                                }
                                else
                                {
                                    // The device name is resolved in the same way as on the
                                    // success path.
                                    if (info.WatchType == EnumCheckFolderType.Scan)
                                    {
                                        WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.IPAddress.Equals(infoScan.IPAddress))
                                            {
                                                logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string DeviceID = "";

                                        switch (info.WatchType)
                                        {
                                            case EnumCheckFolderType.Box:
                                                {
                                                    WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                                    DeviceID = infoBox.BoxSortInfo.DeviceID;
                                                }
                                                break;
                                            case EnumCheckFolderType.FaxTSI:
                                                {
                                                    WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                                    DeviceID = infoFaxTSI.FAXTSISortInfo.DeviceID;
                                                }
                                                break;
                                            case EnumCheckFolderType.FaxTrans:
                                                {
                                                    WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                                    DeviceID = infofaxTrans.FAXTransSortInfo.DeviceID;
                                                }
                                                break;
                                        }

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(DeviceID))
                                            {
                                                logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                break;
                                            }
                                        }

                                    }

                                }
                                SortLogControl sortController = new SortLogControl();
                                // One failure entry is written per file that failed inside the
                                // per-file try.
                                sortController.LogOutput(logSetting, logdata);

                                if (info.WatchType == EnumCheckFolderType.Box)
                                {
                                    WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                    BoxLogDataSet log = new BoxLogDataSet();
                                    BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                    // Box failure rows take the box number and device address in
                                    // the same way as the success path.
                                    boxLogRow.BoxNo = infoBox.BoxSortInfo.BoxNo;
                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infoBox.BoxSortInfo.DeviceID))
                                        {
                                            boxLogRow.MfpIPAddress = mfp.IPAddress;
                                            break;
                                        }
                                    }


                                    // Protocol and, for SMB, host come from the sort list. Other
                                    // protocols leave the host unset here.
                                    foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                    {
                                        if (sort.ID == infoBox.BoxSortInfo.SortInfoID)
                                        {
                                            boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                            if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                            {
                                                boxLogRow.HostName = sort.SMBInfo.HostName;
                                            }
                                            break;
                                        }

                                    }
                                    // Local and SMB box logs take the user and password passed to
                                    // this method. For local sends these are "".
                                    boxLogRow.User = userName;
                                    boxLogRow.Password = pass;

                                    boxLogRow.FileName = info.FileList[i];
                                    boxLogRow.Result = "Success";

                                    // ファイルのタイムスタンプ，ファイルサイズを取得
                                    FileInfo fileInfo = new FileInfo(attachPath);
                                    // Date and size are read from the work file again, at
                                    // attachPath, its name before any duplicate renaming.
                                    boxLogRow.FileDate = fileInfo.CreationTime;
                                    boxLogRow.FileSize = fileInfo.Length;

                                    boxLogRow.RegistDate = DateTime.Now;
                                    log.BoxLog.AddBoxLogRow(boxLogRow);
                                    InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                {
                                    WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                    BoxLogDataSet log = new BoxLogDataSet();
                                    BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infoFaxTSI.FAXTSISortInfo.DeviceID))
                                        {
                                            boxLogRow.MfpIPAddress = mfp.IPAddress;

                                            foreach (var box in mfp.BOXList)
                                            {
                                                // This box lookup does not check that the box is a
                                                // receive box, and it stops at the first sender
                                                // match.
                                                if (box.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                                                {
                                                    boxLogRow.BoxNo = box.BOXNo;
                                                    break;
                                                }
                                            }


                                            break;
                                        }
                                    }

                                    // The protocol for the TSI failure row is looked up by the TSI
                                    // entry's sort ID.
                                    foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                    {
                                        if (sort.ID == infoFaxTSI.FAXTSISortInfo.SortInfoID)
                                        {
                                            boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                            if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                            {
                                                boxLogRow.HostName = sort.SMBInfo.HostName;
                                            }

                                            break;
                                        }

                                    }
                                    boxLogRow.User = userName;
                                    boxLogRow.Password = pass;

                                    // The row records the original name.
                                    boxLogRow.FileName = info.FileList[i];
                                    boxLogRow.Result = "Success";

                                    // ファイルのタイムスタンプ，ファイルサイズを取得
                                    FileInfo fileInfo = new FileInfo(attachPath);
                                    boxLogRow.FileDate = fileInfo.CreationTime;
                                    boxLogRow.FileSize = fileInfo.Length;

                                    log.BoxLog.AddBoxLogRow(boxLogRow);
                                    InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                }
                                else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                {
                                    WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                    BoxLogDataSet log = new BoxLogDataSet();
                                    BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                    bool outputLog = true;

                                    foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                    {
                                        if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                        {
                                            // FAX-only devices end the device search and get no
                                            // box row.
                                            if (mfp.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.FaxOnly)
                                            {
                                                outputLog = false;
                                                break;
                                            }

                                            // The name is split with its extension, as in
                                            // SortFolder's leftover handling.
                                            string[] StrArray = info.FileList[i].Split('_');
                                            int Offset = StrArray.Length - FAXTRANS_ELEMENTCOUNT;

                                            if (0 <= Offset)
                                            {
                                                foreach (Panel.BOXInfo boxInfo in mfp.BOXList)
                                                {
                                                    if (boxInfo.BOXUsed == (int)EnumBOXInfoUsed.FaxTrans)
                                                    {
                                                        boxLogRow.BoxNo = boxInfo.BOXNo;
                                                        break;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                boxLogRow.BoxNo = 0;
                                            }
                                            // The device address is recorded even when the box
                                            // number fell back to 0.
                                            boxLogRow.MfpIPAddress = mfp.IPAddress;
                                            break;
                                        }
                                    }

                                    if (outputLog)
                                    {
                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        FileInfo fileInfo = new FileInfo(attachPath);
                                        // Date and size are read from the work file at attachPath.
                                        boxLogRow.FileDate = fileInfo.CreationTime;
                                        boxLogRow.FileSize = fileInfo.Length;

                                        foreach (var sort in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                        {
                                            if (sort.ID == infofaxTrans.FAXTransSortInfo.SortInfoID)
                                            {
                                                boxLogRow.ProtocolType = (byte)sort.ProtocolType;
                                                if (sort.ProtocolType == (int)EnumProtocolType.SMB)
                                                {
                                                    boxLogRow.HostName = sort.SMBInfo.HostName;
                                                }

                                                break;
                                            }

                                        }
                                        // The same call-level credentials as the other failure
                                        // rows.
                                        boxLogRow.User = userName;
                                        boxLogRow.Password = pass;

                                        boxLogRow.RegistDate = DateTime.Now;
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                    }
                                }
                            }
                        }

                    }
                    // This is reached only when the loop completes. The disconnect takes the same
                    // root used for the connect.
                    if (protocolType == Convert.ToInt32(EnumProtocolType.SMB))
                    {
                        smbClient.DisConnectDisk(rootFolder, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-file try, such as the share connection or reading the
                // work file, end up here and fail the whole call.
                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                // The user name is written to the debug trace alongside the root folder.
                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.DebugTrace, String.Format("rootFolder={0},UserName={1}", rootFolder, userName));
                ret = false;
            }
            // SortFolder reacts to false by sending every file still in the work folder to the
            // error folder.
            return ret;
        }

        /// <summary>
        /// FTP仕分け処理
        /// </summary>
        /// <param name="renameEnable"></param>
        /// <param name="renameList"></param>
        /// <param name="ftpInfo"></param>
        /// <param name="logSetting"></param>
        /// <returns></returns>
        public bool FTPSend(ref DataModels.WatchFilesInfo info, List<string> crtFolder, string rootFolder, bool renameEnable, ReName.ReNameList renameList, Sort.FTPInfo ftpInfo, Professional.LogSetting logSetting, Professional.BackupInfo backupInfo, List<string> sentPopupList, List<string> sentMailList)
        {
            // Only the outer catch sets this to false. Per-file failures are handled inside the
            // lock and leave it true.
            bool ret = true;
            // Carries a duplicate-name result into the per-file try. A null value means no free
            // name was found and leads to the error path after the backup.
            string renameValue = "";
            string sendPath;
            string savePath;
            string attachPath;
            // One client is used for every file of this call.
            FTPClient ftpClient;
            List<string> nameCollection;
            // startIndex and findIndex walk the backslash-separated levels of a scan folder name.
            // exist holds the result of the most recent existence check.
            int startIndex;
            int findIndex;
            bool exist;

            try
            {
                // Anonymous connections use only the passive flag. Otherwise the configured
                // credentials are passed.
                if (ftpInfo.IsAnonymous)
                {
                    ftpClient = new FTPClient(ftpInfo.IsPassive);
                }
                else
                {
                    ftpClient = new FTPClient(ftpInfo.UserName, ftpInfo.Password, ftpInfo.IsPassive);
                }
                // Files are handled in list order. Each one runs the folder step and then the
                // locked send step.
                for (int i = 0; i < info.RenameFileList.Count; i++)
                {
                    // Empty names mark entries that should not be sent and are skipped entirely.
                    if (info.RenameFileList[i] != "")
                    {
                        // This trims a doubled trailing slash to a single one before subfolder
                        // paths are built onto the root.
                        if (rootFolder.EndsWith("//"))
                        {
                            sendPath = rootFolder.Substring(0, rootFolder.Length - 1);
                        }
                        else
                        {
                            sendPath = rootFolder;
                        }

                        string uri;
                        // Per-file folders exist only when SortFolder built them, which requires
                        // renaming to be enabled.
                        if (crtFolder != null && crtFolder.Count > 0)
                        {
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,"CreateFolder:" + crtFolder[i]);
                            // Scan folder names can hold several levels separated by '\'. Each
                            // level is checked and created in turn, because the FTP client creates
                            // one directory per call. For "A\B\C" the loop handles A, then B, then
                            // C, then breaks.
                            if(info.WatchType == EnumCheckFolderType.Scan)
                            {
                                // Each file starts its folder walk at the beginning of
                                // crtFolder[i].
                                startIndex = 0;
                                while (true)
                                {
                                    // Each level is checked and created under this lock, so two
                                    // threads cannot both find a level missing and both try to
                                    // create it.
                                    lock (m_FTPLockObject1)
                                    {
                                        // Backslash separates the levels of a scan folder name.
                                        findIndex = crtFolder[i].IndexOf(@"\", startIndex);
                                        uri = null;
                                        if (sendPath.EndsWith("/"))
                                        {
                                            uri = sendPath;
                                        }
                                        else
                                        {
                                            // The parent URI always ends with '/' before it goes
                                            // through ReplaceUri and into CheckExist.
                                            uri = sendPath + "/";
                                        }
                                        uri = FTPClient.ReplaceUri(uri);
                                        if (findIndex >= 0)
                                        {
                                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "☆root:" + uri);
                                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "☆FTPClient.ReplaceUri(crtFolder[i].Substring(StartIndex, (FindIndex - StartIndex))):" + FTPClient.ReplaceUri(crtFolder[i].Substring(startIndex, (findIndex - startIndex))));
                                            // For "A\B": the first pass finds the separator at 1
                                            // and checks "A", of length 1 - 0, then sets
                                            // startIndex to 2. The second pass finds no separator,
                                            // checks "B" and breaks.
                                            exist = ftpClient.CheckExist(uri, FTPClient.ReplaceUri(crtFolder[i].Substring(startIndex, (findIndex - startIndex))));
                                            if (exist)
                                            {
                                                sendPath = Path.Combine(sendPath, crtFolder[i].Substring(startIndex, (findIndex - startIndex)));
                                            }
                                            else
                                            {
                                                sendPath = Path.Combine(sendPath, crtFolder[i].Substring(startIndex, (findIndex - startIndex)));
                                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "☆uri:" + sendPath + " ,EncodedUri:" + HttpUtility.UrlEncode(sendPath));
                                                // A missing level is created before the next level
                                                // is checked, so the next check runs under a parent
                                                // that now exists.
                                                ftpClient.CreateDir(sendPath);
                                            }
                                            // The search continues after the separator just found.
                                            // The segment length is findIndex - startIndex.
                                            startIndex = findIndex + 1;
                                        }
                                        else
                                        {
                                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "★root:" + uri);
                                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "★FTPClient.ReplaceUri(crtFolder[i].Substring(StartIndex)):" + FTPClient.ReplaceUri(crtFolder[i].Substring(startIndex)));
                                            exist = ftpClient.CheckExist(uri, FTPClient.ReplaceUri(crtFolder[i].Substring(startIndex)));
                                            if (exist)
                                            {
                                                sendPath = Path.Combine(sendPath, crtFolder[i].Substring(startIndex));
                                            }
                                            else
                                            {
                                                sendPath = Path.Combine(sendPath, crtFolder[i].Substring(startIndex));
                                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "★uri:" + sendPath + " ,EncodedUri:" + HttpUtility.UrlEncode(sendPath));
                                                ftpClient.CreateDir(sendPath);
                                            }
                                            // The last level ends the walk. sendPath then points
                                            // at the full folder for this file.
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-scan types get a single folder level. An empty folder name
                                // leaves sendPath at the root.
                                lock (m_FTPLockObject2)
                                {
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "○FTPClient.ReplaceUri(uri):" + FTPClient.ReplaceUri(sendPath));
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "○FTPClient.ReplaceUri(crtFolder[i]):" + FTPClient.ReplaceUri(crtFolder[i]));
                                    // Non-scan folder names are checked and created as a single
                                    // level under the root.
                                    exist = ftpClient.CheckExist(FTPClient.ReplaceUri(sendPath), FTPClient.ReplaceUri(crtFolder[i]));
                                    if (exist)
                                    {
                                        sendPath = Path.Combine(sendPath, crtFolder[i]);
                                    }
                                    else
                                    {
                                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "crtFolder[i]:" + crtFolder[i]);
                                        // An empty folder name is never created, and sendPath then
                                        // stays at the root.
                                        if (!string.IsNullOrEmpty(crtFolder[i]))
                                        {
                                            sendPath = Path.Combine(sendPath, crtFolder[i]);
                                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "uri:" + sendPath);
                                            ftpClient.CreateDir(sendPath);
                                        }
                                    }
                                }
                            }
                        }

                        // Name resolution and upload run under one static lock, so the remote
                        // listing used for duplicate renaming cannot change between reading it and
                        // uploading.
                        lock (m_FTPLockObject3)
                        {
                            // The work file under its current rename name.
                            attachPath = Path.Combine(info.WorkFolderPath, info.RenameFileList[i]);
                            var fileInfo = new FileInfo(attachPath);
                            // The size is read outside the per-file try, so a missing work file
                            // fails the whole call through the outer catch.
                            long fileLength = fileInfo.Length;
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(info.FileList[i]);
                            // This split drops the extension, unlike the box branch in
                            // LocalSMBSend's transfer handling.
                            String[] StrArray = fileNameWithoutExtension.Split('_');
                            // This is the same tail-indexed layout as in LocalSMBSend. Here the
                            // date is taken only for FaxTrans, while Offset is kept for the
                            // FaxTrans box and fax log branches further down in this lock.
                            int Offset = StrArray.Length - FAXTRANS_ELEMENTCOUNT;
                            DateTime retstr;
                            // The date is parsed only for FaxTrans names with at least four
                            // fields. Every other case uses the creation time.
                            if (0 <= Offset && info.WatchType == EnumCheckFolderType.FaxTrans)
                            {
                                // ファックスの日付を取得
                                if (!DateTime.TryParse(StrArray[3 + Offset], out retstr))
                                {
                                    retstr = fileInfo.CreationTime;
                                }
                            }
                            else
                            {
                                retstr = fileInfo.CreationTime;
                            }

                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "●FTPClient.ReplaceUri(uri):" + FTPClient.ReplaceUri(sendPath));
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "●FTPClient.ReplaceUri(info.RenameFileList[i]):" + FTPClient.ReplaceUri(info.RenameFileList[i]));
                            // Existence is checked against the name before any duplicate renaming.
                            // exist is also used below to decide whether to delete the remote
                            // file.
                            exist = ftpClient.CheckExist(FTPClient.ReplaceUri(sendPath) + "/", FTPClient.ReplaceUri(info.RenameFileList[i]));
                            if (renameEnable)
                            {

                                if (exist)
                                {
                                    // The remote listing at the destination supplies the names a
                                    // duplicate rename must avoid.
                                    nameCollection = ftpClient.GetList(FTPClient.ReplaceUri(sendPath) + "/", FTPClient.EnumGetListType.FileListName);
                                    RenameControl renameController = new RenameControl();

                                    // 変更後でかつファイル名に#(付きの場合
                                    if (renameList.DuplicationSetting == 0 && info.RenameFileList[i].Contains("#(") && !info.FileList[i].Contains("#("))
                                    {
                                        // 重複してたらExtensionを分解する
                                        string Extention = Path.GetExtension(info.RenameFileList[i]);
                                        // Same trim as in LocalSMBSend: only when
                                        // DuplicationSetting is 0 and the '#(' was added by
                                        // renaming. The last six characters before the extension
                                        // are removed.
                                        string renameWithoutExtension = Path.GetFileNameWithoutExtension(info.RenameFileList[i]);
                                        // #(000000)部分をカットする
                                        info.RenameFileList[i] = renameWithoutExtension.Substring(0, renameWithoutExtension.Length - 6) + Extention;
                                    }

                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("[呼び出し開始前:FTPSend]重複ファイル名取得処理:{0}", info.BaseRenameList[i]));
                                    // As in LocalSMBSend, the duplicate name is built from
                                    // BaseRenameList and traced before and after the call.
                                    renameValue = renameController.GetDuplicationName(info.BaseRenameList[i], nameCollection, renameList);
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("[呼び出し終了後:FTPSend]重複ファイル名取得処理:{0}", renameValue));
                                    // A null result is kept in renameValue and turned into an
                                    // exception after the backup.
                                    if (renameValue != null)
                                    {
                                        info.RenameFileList[i] = renameValue;
                                    }
                                }
                            }

                            // Built after duplicate handling, so it carries the final name.
                            savePath = Path.Combine(sendPath, info.RenameFileList[i]);
                            try
                            {

                                // ファイルバックアップ
                                if (backupInfo.IsBackupFunction && backupInfo.BackupType == (int)Professional.EnumBackupType.Save)
                                {
                                    BackupControl backup = new BackupControl();
                                    // The backup is named after the final destination file name.
                                    backup.Buckup(backupInfo, attachPath, Path.GetFileName(savePath), info.WatchType);
                                }

                                // Same ordering as the SMB path: backup first, then the null
                                // duplicate-name check throws into the per-file catch.
                                if (renameValue == null)
                                {
                                    renameValue = "";

                                    throw new ApplicationException("FTPSend() : [メッセージ]重複文字列が限界値を超えました。");
                                }

                                // When rename is disabled, an existing remote file with this name
                                // is deleted first, so the upload replaces it.
                                if (exist && !renameEnable)
                                {
                                    // exist refers to the name checked before any renaming. With
                                    // renaming off, that is also the upload name.
                                    ftpClient.DeleteFile(savePath);
                                }

                                // Upload takes the remote path first and the local work file
                                // second.
                                ftpClient.Upload(savePath, attachPath);
                                // The remote path is recorded only after the upload call has
                                // returned.
                                info.SortFolderList.Add(savePath);
                                string attachPathTemp = Path.Combine(Path.GetDirectoryName(attachPath), Path.GetFileName(savePath));
                                info.AttachList.Add(attachPathTemp);

                                // If the final name differs, the work file is renamed by copy and
                                // delete so its name matches what was uploaded.
                                if (Path.GetFullPath(attachPath) != Path.GetFullPath(attachPathTemp))
                                {
                                    try
                                    {
                                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, String.Format("BasePath={0}, attachPath={1}", attachPath, attachPathTemp));
                                        // Failures of this rename in the work folder are ignored.
                                        // The upload has already succeeded by this point.
                                        File.Copy(attachPath, attachPathTemp, true);
                                        File.Delete(attachPath);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                if (logSetting.IsLogFunction != false)
                                {
                                    Professional.LogData logdata = new Professional.LogData();
                                    bool noticeEnable = false;
                                    logdata.LogDateTime = DateTime.Now.ToString();
                                    logdata.Type = Convert.ToInt32(info.WatchType);
                                    // The check folder and notice flag follow the same per-type
                                    // rules as LocalSMBSend.
                                    if (info.WatchType == EnumCheckFolderType.Other)
                                    {
                                        WatchFilesInfoOther infoOther = (WatchFilesInfoOther)info;
                                        logdata.CheckFolder = infoOther.OtherFileinfo.CheckFolder;
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckOtherNoticeFunction();
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                    {
                                        WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                            {
                                                logdata.CheckFolder = mfp.FAXTransferSetting.CheckFolder;
                                                break;
                                            }
                                        }
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTransNoticeFunction(infofaxTrans.FAXTransSortInfo.DeviceID);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.Scan)
                                    {
                                        WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                        logdata.CheckFolder = InternalDataControlSingleton.GetInstance().GetWatchFolder(EnumCheckFolderType.Scan, 0);
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckScanNoticeFunction(infoScan.IPAddress);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.Box)
                                    {
                                        WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckBoxNoticeFunction(infoBox.BoxSortInfo.DeviceID);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                    {
                                        WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTSINoticeFunction(infoFaxTSI.FAXTSISortInfo.DeviceID);
                                    }
                                    // The log records the remote path of the uploaded file.
                                    logdata.SortFolder = savePath;
                                    logdata.PreFileName = info.FileList[i];
                                    // The final remote name, including any duplicate-resolved
                                    // suffix.
                                    logdata.AfterFileName = info.RenameFileList[i];
                                    if (noticeEnable)
                                    {
                                        // Recipients are joined with ';', popups before mails,
                                        // each name once.
                                        string noticeList = "";
                                        List<String> listPopupString = new List<string>();
                                        List<String> listMailString = new List<string>();
                                        if (sentPopupList != null)
                                        {
                                            foreach (var popup in sentPopupList)
                                            {
                                                if (!listPopupString.Contains(popup))
                                                {
                                                    if (noticeList == "")
                                                    {
                                                        noticeList = popup;
                                                    }
                                                    else
                                                    {
                                                        noticeList += ";" + popup;
                                                    }
                                                    listPopupString.Add(popup);
                                                }

                                            }
                                        }
                                        if (sentMailList != null)
                                        {
                                            foreach (var mail in sentMailList)
                                            {
                                                if (!listMailString.Contains(mail))
                                                {
                                                    if (noticeList == "")
                                                    {
                                                        noticeList = mail;
                                                    }
                                                    else
                                                    {
                                                        noticeList += ";" + mail;
                                                    }
                                                }
                                                listMailString.Add(mail);
                                            }
                                        }
                                        logdata.NoticeName = noticeList;
                                    }
                                    else
                                    {
                                        logdata.NoticeName = "";
                                    }
                                    logdata.Result = (int)Professional.EnumLogSortingResult.Success;
                                    if (info.WatchType == EnumCheckFolderType.Other)
                                    {
                                        logdata.MFPName = "";
                                    }
                                    else
                                    {
                                        if (info.WatchType == EnumCheckFolderType.Scan)
                                        {
                                            WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                            foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                            {
                                                if (mfp.IPAddress.Equals(infoScan.IPAddress))
                                                {
                                                    logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {

                                            string DeviceID = "";

                                            switch (info.WatchType)
                                            {
                                                case EnumCheckFolderType.Box:
                                                    {
                                                        WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                                        DeviceID = infoBox.BoxSortInfo.DeviceID;
                                                    }
                                                    break;
                                                case EnumCheckFolderType.FaxTSI:
                                                    {
                                                        WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                                        DeviceID = infoFaxTSI.FAXTSISortInfo.DeviceID;
                                                    }
                                                    break;
                                                case EnumCheckFolderType.FaxTrans:
                                                    {
                                                        WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                                        DeviceID = infofaxTrans.FAXTransSortInfo.DeviceID;
                                                    }
                                                    break;
                                            }

                                            foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                            {
                                                if (mfp.DeviceID.Equals(DeviceID))
                                                {
                                                    logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    SortLogControl sortController = new SortLogControl();
                                    // One sort log entry is written per uploaded file.
                                    sortController.LogOutput(logSetting, logdata);

                                    if (info.WatchType == EnumCheckFolderType.Box)
                                    {
                                        WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        // The box number is taken directly from the box sort
                                        // entry.
                                        boxLogRow.BoxNo = infoBox.BoxSortInfo.BoxNo;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infoBox.BoxSortInfo.DeviceID))
                                            {

                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                break;
                                            }
                                        }

                                        boxLogRow.FileName = info.FileList[i];
                                        // The box log result is always "Success", on the success
                                        // path and in the catch blocks alike.
                                        boxLogRow.Result = "Success";
                                        boxLogRow.SaveFilename = savePath;

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        boxLogRow.FileDate = retstr;
                                        // Date and size reuse the values read at the start of the
                                        // locked step.
                                        boxLogRow.FileSize = fileLength;

                                        // For FTP, the box log always records the FTP protocol and
                                        // this destination's connection settings, not a lookup in
                                        // the sort list.
                                        boxLogRow.ProtocolType = (byte)EnumProtocolType.FTP;
                                        boxLogRow.HostName = ftpInfo.HostName;
                                        boxLogRow.User = ftpInfo.UserName;
                                        boxLogRow.Password = ftpInfo.Password;
                                        boxLogRow.Port = ftpInfo.PortNo;
                                        if (ftpInfo.IsPassive == true)
                                        {
                                            boxLogRow.FtpPassive = (byte)1;
                                        }
                                        else
                                        {
                                            boxLogRow.FtpPassive = (byte)0;
                                        }
                                        boxLogRow.RegistDate = DateTime.Now;
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);


                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                    {
                                        // For TSI the box is the first one on the device whose
                                        // sender ID matches. The box's use is not checked here.
                                        WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;

                                        Panel.MFPInfo targetMfpInfo = new Panel.MFPInfo();
                                        Panel.BOXInfo targetBoxInfo = new Panel.BOXInfo();
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infoFaxTSI.FAXTSISortInfo.DeviceID))
                                            {
                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                targetMfpInfo = mfp;

                                                foreach (var box in targetMfpInfo.BOXList)
                                                {
                                                    if (box.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                                                    {
                                                        boxLogRow.BoxNo = box.BOXNo;
                                                        targetBoxInfo = box;
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                        }

                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";
                                        // SaveFilename holds the remote path of the uploaded file.
                                        boxLogRow.SaveFilename = savePath;

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        boxLogRow.FileDate = retstr;
                                        boxLogRow.FileSize = fileLength;

                                        boxLogRow.ProtocolType = (byte)EnumProtocolType.FTP;
                                        boxLogRow.HostName = ftpInfo.HostName;
                                        boxLogRow.User = ftpInfo.UserName;
                                        boxLogRow.Password = ftpInfo.Password;
                                        boxLogRow.Port = ftpInfo.PortNo;
                                        if (ftpInfo.IsPassive == true)
                                        {
                                            boxLogRow.FtpPassive = (byte)1;
                                        }
                                        else
                                        {
                                            boxLogRow.FtpPassive = (byte)0;
                                        }
                                        boxLogRow.RegistDate = DateTime.Now;
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);

                                        // FAXログ
                                        FaxLogDataSet faxLog = new FaxLogDataSet();
                                        FaxLogDataSet.FaxLogRow faxLogRow = faxLog.FaxLog.NewFaxLogRow();
                                        faxLogRow.Status = 0;
                                        faxLogRow.ReceivedDate = retstr;
                                        // The first sender whose ID equals the chosen box's sender
                                        // ID fills the sender columns.
                                        foreach (var faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting.FAXSenderList)
                                        {
                                            if (faxSender.FAXSenderID.Equals(targetBoxInfo.FAXSenderID))
                                            {
                                                faxLogRow.SenderFaxId = faxSender.FAXID;
                                                faxLogRow.SenderCompany = faxSender.CompanyName;
                                                faxLogRow.SenderName = faxSender.EmployeeName;
                                                faxLogRow.SenderSection = faxSender.SectionName;
                                                break;
                                            }
                                        }
                                        faxLogRow.ReceiverMfpIP = targetMfpInfo.IPAddress;
                                        faxLogRow.SortFilePath = savePath;
                                        // The folder credentials in the fax log are the FTP login
                                        // values.
                                        faxLogRow.FolderUser = ftpInfo.UserName;
                                        faxLogRow.FolderPass = ftpInfo.Password;
                                        // Only this fax log row gets a registration date set here.
                                        faxLogRow.RegistDate = DateTime.Now;
                                        faxLog.FaxLog.AddFaxLogRow(faxLogRow);

                                        Notice.NoticeFolderSetting noticeFolder = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeFolderInfo(infoFaxTSI.FAXTSISortInfo.NoticeInfoID);
                                        // One group row is added for each group ID of the TSI
                                        // entry's notice setting.
                                        foreach (string noticeGroupId in noticeFolder.GroupIDList)
                                        {
                                            FaxLogDataSet.NoticeGroupRow noticeGroupRow = faxLog.NoticeGroup.NewNoticeGroupRow();
                                            noticeGroupRow.SetParentRow(faxLogRow);
                                            noticeGroupRow.NoticeGroupId = noticeGroupId;
                                            Notice.NoticeGroupInfo noticeGroup = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeGroupInfo(noticeGroupId);
                                            noticeGroupRow.NoticeGroup = noticeGroup.GroupName;
                                            faxLog.NoticeGroup.AddNoticeGroupRow(noticeGroupRow);
                                        }

                                        // The fax row and its group rows are written together.
                                        InternalDataControlSingleton.GetInstance().FaxLogOutput(faxLog);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                    {
                                        WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;

                                        bool outputLog = true;

                                        // Both start empty, so the fax row can still be filled
                                        // when no device or sender matches.
                                        Panel.MFPInfo targetMfpInfo = new Panel.MFPInfo();
                                        FaxSender.FAXSenderInfo targetFaxSenderInfo = new FaxSender.FAXSenderInfo();
                                        // Stays empty unless the name has at least four fields.
                                        string receiverFaxID = "";

                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                            {
                                                targetMfpInfo = mfp;

                                                // FAX-only devices skip the box row, but their
                                                // sender and receiver are still resolved for the fax
                                                // log.
                                                if (targetMfpInfo.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.FaxOnly)
                                                {
                                                    outputLog = false;
                                                }

                                                // Offset comes from the split made earlier in this
                                                // lock, on the file name without its extension.
                                                if (0 <= Offset)
                                                {

                                                    // Same fallback rule as the SMB path: the default
                                                    // sender is remembered, but a sender whose FAXID
                                                    // matches element 1 + Offset replaces it and ends
                                                    // the loop.
                                                    foreach (FaxSender.FAXSenderInfo faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList())
                                                    {
                                                        if (faxSender.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                                        {
                                                            targetFaxSenderInfo = faxSender;
                                                        }
                                                        else if (faxSender.FAXID.Equals(StrArray[1 + Offset]))
                                                        {
                                                            targetFaxSenderInfo = faxSender;
                                                            break;
                                                        }
                                                    }

                                                    foreach (Panel.BOXInfo boxInfo in targetMfpInfo.BOXList)
                                                    {
                                                        if (boxInfo.BOXUsed == (int)EnumBOXInfoUsed.FaxTrans)
                                                        {
                                                            boxLogRow.BoxNo = boxInfo.BOXNo;
                                                            break;
                                                        }
                                                    }

                                                    // For example, a name without extension
                                                    // "a_123_456_d" splits into "a", "123", "456", "d",
                                                    // so Offset is 0, the sender field is "123" and the
                                                    // receiver field is "456".
                                                    receiverFaxID = StrArray[2 + Offset];

                                                }
                                                else
                                                {
                                                    boxLogRow.BoxNo = 0;
                                                    foreach (FaxSender.FAXSenderInfo faxSender in InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList())
                                                    {
                                                        if (faxSender.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                                        {
                                                            targetFaxSenderInfo = faxSender;
                                                            break;
                                                        }
                                                    }
                                                }
                                                boxLogRow.MfpIPAddress = targetMfpInfo.IPAddress;
                                                break;
                                            }
                                        }

                                        // Nothing is written to the box log for FAX-only devices.
                                        if (outputLog)
                                        {
                                            boxLogRow.FileName = info.FileList[i];
                                            boxLogRow.Result = "Success";
                                            boxLogRow.SaveFilename = savePath;

                                            // ファイルのタイムスタンプ，ファイルサイズを取得
                                            boxLogRow.FileDate = retstr;
                                            boxLogRow.FileSize = fileLength;

                                            boxLogRow.ProtocolType = (byte)EnumProtocolType.FTP;
                                            boxLogRow.HostName = ftpInfo.HostName;
                                            boxLogRow.User = ftpInfo.UserName;
                                            boxLogRow.Password = ftpInfo.Password;
                                            boxLogRow.Port = ftpInfo.PortNo;
                                            if (ftpInfo.IsPassive == true)
                                            {
                                                boxLogRow.FtpPassive = (byte)1;
                                            }
                                            else
                                            {
                                                boxLogRow.FtpPassive = (byte)0;
                                            }
                                            boxLogRow.RegistDate = DateTime.Now;
                                            log.BoxLog.AddBoxLogRow(boxLogRow);
                                            InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                        }

                                        FaxLogDataSet faxLog = new FaxLogDataSet();
                                        FaxLogDataSet.FaxLogRow faxLogRow = faxLog.FaxLog.NewFaxLogRow();
                                        faxLogRow.Status = 0;
                                        faxLogRow.ReceivedDate = retstr;

                                        // Taken from the chosen sender entry, so a default-sender
                                        // fallback also supplies that sender's FAXID.
                                        faxLogRow.SenderFaxId = targetFaxSenderInfo.FAXID;
                                        faxLogRow.SenderCompany = targetFaxSenderInfo.CompanyName;
                                        faxLogRow.SenderName = targetFaxSenderInfo.EmployeeName;
                                        faxLogRow.SenderSection = targetFaxSenderInfo.SectionName;
                                        faxLogRow.ReceiverFaxId = receiverFaxID;
                                        // The receiver address is the matched device's address, or
                                        // the empty device's when none matched.
                                        faxLogRow.ReceiverMfpIP = targetMfpInfo.IPAddress;

                                        faxLogRow.SortFilePath = savePath;
                                        faxLogRow.FolderUser = ftpInfo.UserName;
                                        faxLogRow.FolderPass = ftpInfo.Password;
                                        faxLog.FaxLog.AddFaxLogRow(faxLogRow);

                                        Notice.NoticeFolderSetting noticeFolder = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeFolderInfo(infofaxTrans.FAXTransSortInfo.NoticeInfoID);
                                        // One group row is added for each group ID of the transfer
                                        // entry's notice setting.
                                        foreach (string noticeGroupId in noticeFolder.GroupIDList)
                                        {
                                            FaxLogDataSet.NoticeGroupRow noticeGroupRow = faxLog.NoticeGroup.NewNoticeGroupRow();
                                            noticeGroupRow.SetParentRow(faxLogRow);
                                            noticeGroupRow.NoticeGroupId = noticeGroupId;
                                            Notice.NoticeGroupInfo noticeGroup = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeGroupInfo(noticeGroupId);
                                            noticeGroupRow.NoticeGroup = noticeGroup.GroupName;

                                            faxLog.NoticeGroup.AddNoticeGroupRow(noticeGroupRow);
                                        }

                                        // The fax row and its group rows are written together.
                                        InternalDataControlSingleton.GetInstance().FaxLogOutput(faxLog);
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                // Per-file failure: the work file goes to the error folder and an
                                // unknown-error log entry is written. Other files continue.
                                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                                // The error copy uses the work path under the name held before
                                // duplicate renaming.
                                ErrorSend(backupInfo.ErrorPath, attachPath, info.WatchType);
                                if (logSetting.IsLogFunction != false)
                                {
                                    Professional.LogData logdata = new Professional.LogData();
                                    bool noticeEnable = false;
                                    logdata.LogDateTime = DateTime.Now.ToString();
                                    logdata.Type = Convert.ToInt32(info.WatchType);
                                    // The check folder and notice flag follow the same per-type
                                    // rules as the success path.
                                    if (info.WatchType == EnumCheckFolderType.Other)
                                    {
                                        WatchFilesInfoOther infoOther = (WatchFilesInfoOther)info;
                                        logdata.CheckFolder = infoOther.OtherFileinfo.CheckFolder;
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckOtherNoticeFunction();
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                    {
                                        WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                            {
                                                logdata.CheckFolder = mfp.FAXTransferSetting.CheckFolder;
                                                break;
                                            }
                                        }
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTransNoticeFunction(infofaxTrans.FAXTransSortInfo.DeviceID);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.Scan)
                                    {
                                        WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                        logdata.CheckFolder = InternalDataControlSingleton.GetInstance().GetWatchFolder(EnumCheckFolderType.Scan, 0);
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckScanNoticeFunction(infoScan.IPAddress);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.Box)
                                    {
                                        WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckBoxNoticeFunction(infoBox.BoxSortInfo.DeviceID);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                    {
                                        WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                        noticeEnable = InternalDataControlSingleton.GetInstance().CheckFaxTSINoticeFunction(infoFaxTSI.FAXTSISortInfo.DeviceID);
                                    }
                                    logdata.SortFolder = savePath;
                                    logdata.PreFileName = info.FileList[i];
                                    logdata.AfterFileName = errorFileNameForLog + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;
                                    if (noticeEnable)
                                    {
                                        string noticeList = "";
                                        List<String> listPopupString = new List<string>();
                                        List<String> listMailString = new List<string>();
                                        // Recipients are joined in the same way as on the success
                                        // path.
                                        if (sentPopupList != null)
                                        {
                                            foreach (var popup in sentPopupList)
                                            {
                                                if (!listPopupString.Contains(popup))
                                                {
                                                    if (noticeList == "")
                                                    {
                                                        noticeList = popup;
                                                    }
                                                    else
                                                    {
                                                        noticeList += ";" + popup;
                                                    }
                                                    listPopupString.Add(popup);
                                                }

                                            }
                                        }
                                        if (sentMailList != null)
                                        {
                                            foreach (var mail in sentMailList)
                                            {
                                                if (!listMailString.Contains(mail))
                                                {
                                                    if (noticeList == "")
                                                    {
                                                        noticeList = mail;
                                                    }
                                                    else
                                                    {
                                                        noticeList += ";" + mail;
                                                    }
                                                }
                                                listMailString.Add(mail);
                                            }
                                        }
                                        logdata.NoticeName = noticeList;
                                    }
                                    else
                                    {
                                        logdata.NoticeName = "";
                                    }

                                    // Per-file upload failures are logged as UnknownError.
                                    logdata.Result = (int)Professional.EnumLogSortingResult.UnknownError;
                                    if (info.WatchType == EnumCheckFolderType.Other)
                                    {
                                        logdata.MFPName = "";
                                    }
                                    else
                                    {
                                        if (info.WatchType == EnumCheckFolderType.Scan)
                                        {
                                            WatchFilesInfoScan infoScan = (WatchFilesInfoScan)info;
                                            foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                            {
                                                if (mfp.IPAddress.Equals(infoScan.IPAddress))
                                                {
                                                    logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string DeviceID = "";

                                            switch (info.WatchType)
                                            {
                                                case EnumCheckFolderType.Box:
                                                    {
                                                        WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                                        DeviceID = infoBox.BoxSortInfo.DeviceID;
                                                    }
                                                    break;
                                                case EnumCheckFolderType.FaxTSI:
                                                    {
                                                        WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                                        DeviceID = infoFaxTSI.FAXTSISortInfo.DeviceID;
                                                    }
                                                    break;
                                                case EnumCheckFolderType.FaxTrans:
                                                    {
                                                        WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                                        DeviceID = infofaxTrans.FAXTransSortInfo.DeviceID;
                                                    }
                                                    break;
                                            }

                                            foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                            {
                                                if (mfp.DeviceID.Equals(DeviceID))
                                                {
                                                    logdata.MFPName = String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    SortLogControl sortController = new SortLogControl();
                                    // One failure entry is written per file that failed inside the
                                    // locked step.
                                    sortController.LogOutput(logSetting, logdata);


                                    if (info.WatchType == EnumCheckFolderType.Box)
                                    {
                                        WatchFilesInfoBox infoBox = (WatchFilesInfoBox)info;
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        // Box failure rows take the box number straight from the
                                        // box entry.
                                        boxLogRow.BoxNo = infoBox.BoxSortInfo.BoxNo;
                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infoBox.BoxSortInfo.DeviceID))
                                            {
                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                break;
                                            }
                                        }

                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        FileInfo fileInfo2 = new FileInfo(info.WorkFolderPath + "\\" + info.RenameFileList[i]);
                                        // Failure rows read the work file's creation time and size
                                        // again instead of reusing the values from the start of
                                        // the step.
                                        boxLogRow.FileDate = fileInfo2.CreationTime;
                                        boxLogRow.FileSize = fileInfo2.Length;

                                        boxLogRow.ProtocolType = (byte)EnumProtocolType.FTP;
                                        boxLogRow.User = ftpInfo.UserName;
                                        boxLogRow.Password = ftpInfo.Password;
                                        boxLogRow.Port = ftpInfo.PortNo;
                                        if (ftpInfo.IsPassive == true)
                                        {
                                            boxLogRow.FtpPassive = (byte)1;
                                        }
                                        else
                                        {
                                            boxLogRow.FtpPassive = (byte)0;
                                        }
                                        boxLogRow.RegistDate = DateTime.Now;
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTSI)
                                    {
                                        WatchFilesInfoFaxTSI infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infoFaxTSI.FAXTSISortInfo.DeviceID))
                                            {
                                                // The device address comes from the first device
                                                // matching the TSI entry.
                                                boxLogRow.MfpIPAddress = mfp.IPAddress;

                                                foreach (var box in mfp.BOXList)
                                                {
                                                    if (box.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                                                    {
                                                        boxLogRow.BoxNo = box.BOXNo;
                                                        break;
                                                    }
                                                }

                                                break;
                                            }
                                        }


                                        boxLogRow.FileName = info.FileList[i];
                                        boxLogRow.Result = "Success";

                                        // ファイルのタイムスタンプ，ファイルサイズを取得
                                        FileInfo fileInfo2 = new FileInfo(info.WorkFolderPath + "\\" + info.RenameFileList[i]);
                                        boxLogRow.FileDate = fileInfo2.CreationTime;
                                        boxLogRow.FileSize = fileInfo2.Length;

                                        boxLogRow.ProtocolType = (byte)EnumProtocolType.FTP;
                                        boxLogRow.User = ftpInfo.UserName;
                                        boxLogRow.Password = ftpInfo.Password;
                                        boxLogRow.Port = ftpInfo.PortNo;
                                        if (ftpInfo.IsPassive == true)
                                        {
                                            boxLogRow.FtpPassive = (byte)1;
                                        }
                                        else
                                        {
                                            boxLogRow.FtpPassive = (byte)0;
                                        }
                                        // The row is added to its own data set and written at
                                        // once.
                                        log.BoxLog.AddBoxLogRow(boxLogRow);
                                        InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                    }
                                    else if (info.WatchType == EnumCheckFolderType.FaxTrans)
                                    {
                                        WatchFilesInfoFaxTrans infofaxTrans = (WatchFilesInfoFaxTrans)info;
                                        BoxLogDataSet log = new BoxLogDataSet();
                                        BoxLogDataSet.BoxLogRow boxLogRow = log.BoxLog.NewBoxLogRow();

                                        bool outputLog = true;

                                        foreach (var mfp in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                                        {
                                            if (mfp.DeviceID.Equals(infofaxTrans.FAXTransSortInfo.DeviceID))
                                            {
                                                // FAX-only devices end the device search and get no
                                                // box row.
                                                if (mfp.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.FaxOnly)
                                                {
                                                    outputLog = false;
                                                    break;
                                                }

                                                // Offset was computed at the start of this locked
                                                // step from the name without its extension.
                                                if (0 <= Offset)
                                                {
                                                    foreach (Panel.BOXInfo boxInfo in mfp.BOXList)
                                                    {
                                                        if (boxInfo.BOXUsed == (int)EnumBOXInfoUsed.FaxTrans)
                                                        {
                                                            boxLogRow.BoxNo = boxInfo.BOXNo;
                                                            break;
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    boxLogRow.BoxNo = 0;
                                                }

                                                boxLogRow.MfpIPAddress = mfp.IPAddress;
                                                break;
                                            }
                                        }

                                        if (outputLog)
                                        {

                                            boxLogRow.FileName = info.FileList[i];
                                            boxLogRow.Result = "Success";

                                            FileInfo fileInfo2 = new FileInfo(info.WorkFolderPath + "\\" + info.RenameFileList[i]);
                                            boxLogRow.FileDate = fileInfo2.CreationTime;
                                            boxLogRow.FileSize = fileInfo2.Length;

                                            boxLogRow.ProtocolType = (byte)EnumProtocolType.FTP;
                                            boxLogRow.User = ftpInfo.UserName;
                                            boxLogRow.Password = ftpInfo.Password;
                                            boxLogRow.Port = ftpInfo.PortNo;
                                            if (ftpInfo.IsPassive == true)
                                            {
                                                boxLogRow.FtpPassive = (byte)1;
                                            }
                                            else
                                            {
                                                boxLogRow.FtpPassive = (byte)0;
                                            }
                                            boxLogRow.RegistDate = DateTime.Now;
                                            log.BoxLog.AddBoxLogRow(boxLogRow);
                                            InternalDataControlSingleton.GetInstance().BoxLogOutput(log);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-file try, such as creating the client or remote
                // folders, fail the whole send. SortFolder then moves any remaining work files to
                // the error folder.
                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                ret = false;
            }
            // SortFolder reacts to false by sending every file still in the work folder to the
            // error folder.
            return ret;
        }

        /// <summary>
        /// Copies a failed file into a dated subfolder of the error path for its type, and records
        /// the resulting name in the static errorFileNameForLog for the log entries.
        /// </summary>
        public void ErrorSend(string errorPath, string filePath, EnumCheckFolderType SortType)
        {
            // Stays empty for a watch type that is not in the switch, so the copy then goes
            // directly into the error root.
            string errorFolder = "";
            try
            {
                switch (SortType)
                {
                    case EnumCheckFolderType.Scan:
                        // The layout is "<TYPE>/yyyy/MM/dd", with month and day padded to two
                        // digits. Other watch types leave the subfolder empty.
                        errorFolder = "SCAN/" + DateTime.Now.Year + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.Other:
                        // PadLeft(2, '0') turns a month or day of 3 into "03" and leaves 12
                        // unchanged. The year is written as it is.
                        errorFolder = "OTHER/" + DateTime.Now.Year + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.Box:
                        errorFolder = "BOX/" + DateTime.Now.Year + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.FaxTSI:
                        errorFolder = "TSI/" + DateTime.Now.Year + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.FaxTrans:
                        errorFolder = "FAX/" + DateTime.Now.Year + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                }
                // An empty error path falls back to the user's Personal folder.
                if (errorPath == "")
                {
                    // The type subfolder keeps its '/' separators after combining. Windows path
                    // APIs accept both separators.
                    errorFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), errorFolder);
                }
                else
                {
                    errorFolder = Path.Combine(errorPath, errorFolder);
                }
                if (!System.IO.Directory.Exists(errorFolder))
                {
                    // CreateDirectory also creates the type, year and month levels when they are
                    // missing.
                    System.IO.Directory.CreateDirectory(errorFolder);
                }

                // The target keeps the failed file's own name. RenameCopy decides the final name
                // and returns it.
                errorFolder = Path.Combine(errorFolder, Path.GetFileName(filePath));
                // The lock keeps the copy and the write of the shared static name together, so
                // concurrent failures do not mix up names.
                lock (m_ErrorLockObject)
                {
                    RenameControl renameController = new RenameControl();
                    // RenameCopy receives the source file and the intended target path. The name
                    // it returns is what the log entries show as the saved name.
                    errorFileNameForLog = renameController.RenameCopy(filePath, errorFolder);
                }
            }

            catch (Exception ex)
            {
                // Errors here are only logged. Callers carry on and log whatever name
                // errorFileNameForLog already holds.
                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// Lists file names in FolderName under the destination resolved the same way as in
        /// SortFolder. It returns an empty list when the folder does not exist.
        /// </summary>
        public List<String> GetFileList(WatchFilesInfo info, string FolderName)
        {
            // Starts empty, so it is returned as it is when the folder is missing or the protocol
            // matches no case.
            List<string> fileList = new List<string>();

            string Profolder = "";
            string FolderUri = "";

            InternalDataControl internalData = InternalDataControlSingleton.GetInstance();

            // ファイル格納フォルダ検知関連情報クラス
            WatchFilesInfoScan infoScan = new WatchFilesInfoScan();
            WatchFilesInfoOther infoOther = new WatchFilesInfoOther();

            // 仕分け情報管理のファイルリストをもとに仕分け情報管理処理を行う
            Sort.SortInfo sortInfo = new Sort.SortInfo();

            RenameControl renameController;

            //スキャン仕分けのフォルダ構成
            Sort.ScanSortSetting scanSortSetting = new Sort.ScanSortSetting();

            //仕分け項目の利用ボタンの情報
            Panel.UseButton button;

            // BOXスキャン、FAX受信関連
            WatchFilesInfoBox infoBox = new WatchFilesInfoBox();
            WatchFilesInfoFaxTrans infofaxTrans = new WatchFilesInfoFaxTrans();
            WatchFilesInfoFaxTSI infofaxTSI = new WatchFilesInfoFaxTSI();

            Sort.ScanSortInfo scanSortInfo = new Sort.ScanSortInfo();

            renameController = new RenameControl();
            // The sort entry is found as in SortFolder, except that FaxTrans always uses its own
            // SortInfoID, with no default-sender fallback, and no rename or notice settings are
            // read.
            switch (info.WatchType)
            {
                case EnumCheckFolderType.Scan: // スキャン仕分
                    infoScan = (WatchFilesInfoScan)info;
                    scanSortSetting = internalData.SortDataAccess.GetScanSortSetting();
                    Profolder = renameController.GetButtonName(infoScan);
                    button = internalData.PanelControlDataAccess.SelectUseButtonInfo(Profolder);
                    if (scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                    {
                        string deviceID = "";

                        foreach (Panel.MFPInfo mfp in internalData.PanelControlDataAccess.GetMFPList())
                        {
                            if (mfp.IPAddress.Equals(infoScan.IPAddress))
                            {
                                deviceID = mfp.DeviceID;
                                break;
                            }
                        }
                        string sortInfoId = internalData.SortDataAccess.GetScanSortInfoId(deviceID);
                        foreach (Sort.ScanSortInfo scanInfo in scanSortSetting.ScanSortList)
                        {
                            if (scanInfo.SortInfoID.Equals(sortInfoId))
                            {
                                scanSortInfo = scanInfo;
                            }
                        }
                        sortInfo = internalData.SortDataAccess.SelectSortInfo(scanSortInfo.SortInfoID);
                    }
                    else
                    {
                        sortInfo = internalData.SortDataAccess.SelectSortInfo(button.SortInfoID);
                    }
                    break;
                case EnumCheckFolderType.Other: // その他仕分け
                    infoOther = (WatchFilesInfoOther)info;
                    sortInfo = internalData.SortDataAccess.SelectSortInfo(infoOther.OtherFileinfo.SortInfoID);
                    break;
                case EnumCheckFolderType.Box: // BOX仕分け
                    infoBox = (WatchFilesInfoBox)info;
                    sortInfo = internalData.SortDataAccess.SelectSortInfo(infoBox.BoxSortInfo.SortInfoID);
                    break;
                case EnumCheckFolderType.FaxTrans://FAX転送
                    infofaxTrans = (WatchFilesInfoFaxTrans)info;
                    sortInfo = internalData.SortDataAccess.SelectSortInfo(infofaxTrans.FAXTransSortInfo.SortInfoID);
                    break;
                case EnumCheckFolderType.FaxTSI://FAXTSI
                    infofaxTSI = (WatchFilesInfoFaxTSI)info;
                    sortInfo = internalData.SortDataAccess.SelectSortInfo(infofaxTSI.FAXTSISortInfo.SortInfoID);
                    break;
            }
            // Builds the same root as SortFolder but does not create the local root.
            switch (sortInfo.ProtocolType)
            {
                case (int)EnumProtocolType.Local: // ローカルディスク
                    FolderUri = sortInfo.LocalPath;
                    if (FolderUri.Substring(FolderUri.Length - 1) != "\\")
                    {
                        FolderUri += "\\";
                    }
                    if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                    {
                        infoScan = (WatchFilesInfoScan)info;
                        FolderUri = Path.Combine(FolderUri, infoScan.CategoryPath);
                        if (FolderUri.Substring(FolderUri.Length - 1) != "\\")
                        {
                            FolderUri += "\\";
                        }
                    }
                    break;
                case (int)EnumProtocolType.SMB: // SMB
                    FolderUri = @"\\" + sortInfo.SMBInfo.HostName + "\\" + sortInfo.SMBInfo.FilePath;
                    if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                    {
                        infoScan = (WatchFilesInfoScan)info;
                        FolderUri = Path.Combine(FolderUri, infoScan.CategoryPath);
                    }
                    if (FolderUri.Substring(FolderUri.Length - 1) != "\\")
                    {
                        FolderUri += "\\";
                    }
                    break;
                case (int)EnumProtocolType.FTP: // FTP
                    FolderUri = @"ftp://" + sortInfo.FTPInfo.HostName + ":" + sortInfo.FTPInfo.PortNo + "/" + sortInfo.FTPInfo.FilePath;
                    if (sortInfo.FTPInfo.FilePath != "")
                    {
                        FolderUri += "/";
                    }
                    if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                    {
                        infoScan = (WatchFilesInfoScan)info;
                        FolderUri = Path.Combine(FolderUri, infoScan.CategoryPath);
                        FolderUri += "/";
                    }
                    break;
            }


            switch (sortInfo.ProtocolType)
            {
                case (int)EnumProtocolType.Local: // ローカルディスク
                    // For example, root "D:\out\" and FolderName "A" give "D:\out\A". An empty
                    // FolderName lists the root itself.
                    DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(FolderUri, FolderName));
                    if (dirInfo.Exists)
                    {
                        // Only file names are collected. Subfolders are not listed.
                        foreach (var fi in dirInfo.GetFiles())
                        {
                            fileList.Add(fi.Name);
                        }
                    }
                    break;
                case (int)EnumProtocolType.SMB: // SMB
                    SMBClient smbClient = new SMBClient();
                    // The share is connected for the listing and disconnected right after it. An
                    // exception between the two skips the disconnect.
                    smbClient.ConnectDisk(FolderUri, sortInfo.SMBInfo.UserName, sortInfo.SMBInfo.Password);
                    // The listing runs on the share right after it has been connected with the
                    // sort entry's credentials.
                    dirInfo = new DirectoryInfo(Path.Combine(FolderUri, FolderName));
                    if (dirInfo.Exists)
                    {
                        foreach (var fi in dirInfo.GetFiles())
                        {
                            fileList.Add(fi.Name);
                        }
                    }
                    smbClient.DisConnectDisk(FolderUri, false);
                    break;
                case (int)EnumProtocolType.FTP: // FTP
                    FTPClient ftpClient;
                    if (sortInfo.FTPInfo.IsAnonymous)
                    {
                        ftpClient = new FTPClient(sortInfo.FTPInfo.IsPassive);
                    }
                    else
                    {
                        ftpClient = new FTPClient(sortInfo.FTPInfo.UserName, sortInfo.FTPInfo.Password, sortInfo.FTPInfo.IsPassive);
                    }
                    // If FolderName does not exist on the server, the list stays empty.
                    string FTPFolderUri = FolderUri;

                    // An empty FolderName lists the root. Otherwise the folder is listed only if
                    // the server reports it exists.
                    if (FolderName.Length > 0)
                    {
                        // The existence check looks for FolderName under the root URI.
                        bool exist = ftpClient.CheckExist(FTPFolderUri, FolderName);
                        if (exist)
                        {
                            FTPFolderUri = Path.Combine(FTPFolderUri, FolderName);
                            // Only file names are returned for the listing.
                            fileList = ftpClient.GetList(FTPFolderUri, FTPClient.EnumGetListType.FileListName);
                        }
                    }
                    else
                    {
                        fileList = ftpClient.GetList(FTPFolderUri, FTPClient.EnumGetListType.FileListName);
                    }
                    break;
            }

            return fileList;

        }

        /// <summary>
        /// 仕分け先フォルダパスの取得
        /// </summary>
        public string GetFolderpath(WatchFilesInfo info)
        {
            // Returns "" when the protocol type matches none of the cases.
            string FolderUri = "";
            string Profolder = "";

            // ファイル格納フォルダ検知関連情報クラス
            WatchFilesInfoScan infoScan = new WatchFilesInfoScan();
            WatchFilesInfoOther infoOther = new WatchFilesInfoOther();

            // 仕分け情報管理のファイルリストをもとに仕分け情報管理処理を行う
            Sort.SortInfo sortInfo = new Sort.SortInfo();

            RenameControl renameController;

            //スキャン仕分けのフォルダ構成
            Sort.ScanSortSetting scanSortSetting = new Sort.ScanSortSetting();

            //仕分け項目の利用ボタンの情報
            Panel.UseButton button;

            // BOXスキャン、FAX受信関連
            WatchFilesInfoBox infoBox = new WatchFilesInfoBox();
            WatchFilesInfoFaxTrans infofaxTrans = new WatchFilesInfoFaxTrans();
            WatchFilesInfoFaxTSI infofaxTSI = new WatchFilesInfoFaxTSI();

            Sort.ScanSortInfo scanSortInfo = new Sort.ScanSortInfo();

            renameController = new RenameControl();
            // Same type switch as GetFileList: the destination comes from the type's own sort ID,
            // or from the device's scan entry in Scan User mode.
            switch (info.WatchType)
            {
                case EnumCheckFolderType.Scan: // スキャン仕分
                    infoScan = (WatchFilesInfoScan)info;
                    // Reads through the InternalData field rather than a new GetInstance() call.
                    scanSortSetting = InternalData.SortDataAccess.GetScanSortSetting();

                    Profolder = renameController.GetButtonName(infoScan);
                    button = InternalData.PanelControlDataAccess.SelectUseButtonInfo(Profolder);

                    if (scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                    {
                        string deviceID = "";
                        List<Panel.MFPInfo> mfpList = InternalData.PanelControlDataAccess.GetMFPList();
                        foreach (Panel.MFPInfo mfp in mfpList)
                        {
                            if (mfp.IPAddress.Equals(infoScan.IPAddress))
                            {
                                deviceID = mfp.DeviceID;
                                break;
                            }
                        }
                        string sortInfoId = InternalData.SortDataAccess.GetScanSortInfoId(deviceID);
                        List<Sort.ScanSortInfo> scanList = scanSortSetting.ScanSortList;
                        foreach (Sort.ScanSortInfo scanInfo in scanList)
                        {
                            if (scanInfo.SortInfoID.Equals(sortInfoId))
                            {
                                scanSortInfo = scanInfo;
                            }
                        }
                        sortInfo = InternalData.SortDataAccess.SelectSortInfo(scanSortInfo.SortInfoID);
                    }
                    else
                    {
                        sortInfo = InternalData.SortDataAccess.SelectSortInfo(button.SortInfoID);
                    }

                    break;
                case EnumCheckFolderType.Other: // その他仕分け
                    infoOther = (WatchFilesInfoOther)info;
                    sortInfo = InternalData.SortDataAccess.SelectSortInfo(infoOther.OtherFileinfo.SortInfoID);
                    break;
                case EnumCheckFolderType.Box: // BOX仕分け
                    infoBox = (WatchFilesInfoBox)info;
                    sortInfo = InternalData.SortDataAccess.SelectSortInfo(infoBox.BoxSortInfo.SortInfoID);
                    break;
                case EnumCheckFolderType.FaxTrans://FAX転送
                    infofaxTrans = (WatchFilesInfoFaxTrans)info;
                    sortInfo = InternalData.SortDataAccess.SelectSortInfo(infofaxTrans.FAXTransSortInfo.SortInfoID);
                    break;
                case EnumCheckFolderType.FaxTSI://FAXTSI
                    infofaxTSI = (WatchFilesInfoFaxTSI)info;
                    sortInfo = InternalData.SortDataAccess.SelectSortInfo(infofaxTSI.FAXTSISortInfo.SortInfoID);
                    break;
            }


            // The root is built the same way as in SortFolder and GetFileList, so the three need
            // to change together when path rules change.
            switch (sortInfo.ProtocolType)
            {
                case (int)EnumProtocolType.Local: // ローカルディスク
                    FolderUri = sortInfo.LocalPath;
                    if (FolderUri.Substring(FolderUri.Length - 1) != "\\")
                    {
                        FolderUri += "\\";
                    }
                    if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.User)
                    {
                        infoScan = (WatchFilesInfoScan)info;
                        FolderUri = Path.Combine(FolderUri, infoScan.CategoryPath);
                        if (FolderUri.Substring(FolderUri.Length - 1) != "\\")
                        {
                            FolderUri += "\\";
                        }
                    }
                    break;
                case (int)EnumProtocolType.SMB: // SMB
                    FolderUri = @"\\" + sortInfo.SMBInfo.HostName + "\\" + sortInfo.SMBInfo.FilePath;
                    if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                    {
                        infoScan = (WatchFilesInfoScan)info;
                        FolderUri = Path.Combine(FolderUri, infoScan.CategoryPath);
                    }
                    if (FolderUri.Substring(FolderUri.Length - 1) != "\\")
                    {
                        FolderUri += "\\";
                    }
                    break;
                case (int)EnumProtocolType.FTP: // FTP
                    FolderUri = @"ftp://" + sortInfo.FTPInfo.HostName + ":" + sortInfo.FTPInfo.PortNo + "/" + sortInfo.FTPInfo.FilePath;
                    if (sortInfo.FTPInfo.FilePath != "")
                    {
                        FolderUri += "/";
                    }
                    if (info.WatchType == EnumCheckFolderType.Scan && scanSortSetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                    {
                        infoScan = (WatchFilesInfoScan)info;
                        FolderUri = Path.Combine(FolderUri, infoScan.CategoryPath);
                        FolderUri += "/";
                    }
                    break;
            }

            // Any non-empty result ends in a separator: '\' for local and SMB, '/' for FTP.
            return FolderUri;

        }

        /// <summary>
        /// ログに出力する複合機名を取得
        /// </summary>
        private string GetMFPName(WatchFilesInfoScan infoScan, WatchFilesInfo info, EnumCheckFolderType type)
        {
            // Scan files are matched by scanner address, the other types by device ID. The first
            // match returns "name(address)".
            if (type == EnumCheckFolderType.Scan)
            {
                // The infoScan argument is replaced by the cast of info, so the value passed in is
                // not used.
                infoScan = (WatchFilesInfoScan)info;
                foreach (var mfp in InternalData.PanelControlDataAccess.GetMFPList())
                {
                    if (mfp.IPAddress.Equals(infoScan.IPAddress))
                    {
                        return String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                    }
                }
            }
            else
            {
                // Stays empty for Other, so Other gets "" below unless a device has an empty ID.
                string DeviceID = "";

                switch (type)
                {
                    case EnumCheckFolderType.Box:
                        // This assigns the instance fields, not locals.
                        infoBox = (WatchFilesInfoBox)info;
                        DeviceID = infoBox.BoxSortInfo.DeviceID;
                        break;
                    case EnumCheckFolderType.FaxTSI:
                        infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                        DeviceID = infoFaxTSI.FAXTSISortInfo.DeviceID;
                        break;
                    case EnumCheckFolderType.FaxTrans:
                        infoFaxTrans = (WatchFilesInfoFaxTrans)info;
                        DeviceID = infoFaxTrans.FAXTransSortInfo.DeviceID;
                        break;
                }

                foreach (var mfp in InternalData.PanelControlDataAccess.GetMFPList())
                {
                    if (mfp.DeviceID.Equals(DeviceID))
                    {
                        return String.Format("{0}({1})", mfp.MFPName, mfp.IPAddress);
                    }
                }
            }
            // Reached when no device matches, including a Scan file from an unknown address.
            return "";
        }

        /// <summary>
        /// ログに出力するエラーフォルダパスを取得
        /// </summary>
        public string GetErrorFolder(string errorPath, EnumCheckFolderType SortType)
        {
            // For example, errorPath "E:\err" with FaxTrans gives
            // "E:\err\FAXTRANS\<yyyyMMdd>\temp". The type is the enum name in upper case, unlike
            // the SCAN, OTHER, BOX, TSI and FAX folders that ErrorSend writes.
            List<string> pathList = new List<string>();
            pathList.Add(errorPath);
            pathList.Add(SortType.ToString().ToUpper());
            pathList.Add(DateTime.Now.ToString("yyyyMMdd"));
            pathList.Add("temp");
            // An empty errorPath gives a string that starts with '\', instead of the
            // Personal-folder fallback that ErrorSend uses.
            return string.Join("\\", pathList.ToArray());
        }
    }


}
