/*
 * Sends notifications after documents are sorted into destination folders and when sorting fails.
 * It resolves the sort and notice settings for the watched source (scan, box, FAX transfer, FAX
 * TSI or other) through the shared InternalDataControl singleton. It then pushes a text message
 * over TCP to each configured popup receiver and sends SMTP mail to each configured address.
 * NoticeControlMain and SendErrorNotice are the entry points; each popup goes out on its own
 * thread through SendContent. Lists of already-notified IP addresses and mail addresses are passed
 * by ref, so one event notifies each receiver once, and failures are written to the application
 * log rather than reported to the caller.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortManager.DataModels;
using System.IO;
using DRADEVIO.CommonControl.Access;

using PanelNamespace = DRADEVIO.SortDataModels.Panel;
using SortNamespace = DRADEVIO.SortDataModels.Sort;
using ProfessionalNamespace = DRADEVIO.SortDataModels.Professional;

using EnumProtocolType = DRADEVIO.SortManager.DataModels.EnumProtocolType;
namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// 通知制御クラス
    /// </summary>
    public class NoticeControl
    {
        /// <summary>
        /// 通知なし　通知設定IDは"NOTICE_NON"
        /// </summary>
        private const string NonNoticeID = "NOTICE_NON";

        /// <summary>
        /// FTP判定用文字列
        /// </summary>
        private const string FTP_STR = "ftp";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NoticeControl()
        {
        }

        /// <summary>
        /// 通知処理メイン
        /// </summary>
        /// <param name="info">取得したファイル情報</param>
        public void NoticeControlMain(WatchFilesInfo info)
        {
            // 仕分け結果の先頭用のフォルダ名パス
            string strRootPath = "";

            // ログインユーザ名
            string strUserName = "";

            // ログインパスワード
            string strPassWord = "";

            // 通知設定ID
            string strNoticeInfoID = "";

            // Everything after the local declarations runs inside this try. Any exception from a
            // settings lookup, a cast or a sender is logged as an error, and the method returns
            // without notifying the remaining receivers.
            try
            {
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                // スキャン監視ファイル情報
                WatchFilesInfoScan infoScan = new WatchFilesInfoScan();

                // その他ファイル情報
                WatchFilesInfoOther infoOther = new WatchFilesInfoOther();

                // 仕分け先の情報
                SortNamespace.SortInfo sortinfo = new SortNamespace.SortInfo();

                // スキャン仕分け情報
                SortNamespace.ScanSortSetting scansortsetting = new SortNamespace.ScanSortSetting();

                // ポップアップメッセージ送信済みのPCのIPアドレスを格納するList
                List<string> sentPopupList = new List<string>();

                // メール送信済みのアドレスを格納するList
                List<string> sentMailList = new List<string>();

                // ボックス監視ファイル情報
                WatchFilesInfoBox boxInfo = new WatchFilesInfoBox();

                // ファクスTransfer監視ファイル情報
                WatchFilesInfoFaxTrans faxTransInfo = new WatchFilesInfoFaxTrans();

                // ファクスTSI監視ファイル情報
                WatchFilesInfoFaxTSI faxTsiInfo = new WatchFilesInfoFaxTSI();

                // スキャン直接仕分け情報
                SortNamespace.ScanSortInfo scanSortInfo = new SortNamespace.ScanSortInfo();

                // 置き換え文字列
                string strReplace = "";
                // 監視種別ごとにデータの取り出し元を変える
                switch (info.WatchType)
                {
                    // Scan events are resolved in one of two ways, chosen by the display mode in
                    // the scan sort setting. In button mode the destination comes from the
                    // device's scan sort entry; otherwise it comes from the use-button record
                    // looked up by button name.
                    case DRADEVIO.SortDataModels.EnumCheckFolderType.Scan:
                        // スキャン仕分けの場合
                        infoScan = (WatchFilesInfoScan)info;
                        // The setting loaded here is consulted again after the switch, both for
                        // the early return and to decide whether the parent-folder walk runs, so
                        // it must be loaded for every scan event.
                        scansortsetting = IntanceInternalDataControl.SortDataAccess.GetScanSortSetting();
                        // スキャン仕分け表示(ボタン=0 ディレクトリ=1)
                        if (scansortsetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.Button)
                        {
                            // ボタンの場合IPアドレスからスキャン仕分けリスト内のボタンを探し出す。
                            scanSortInfo = new SortNamespace.ScanSortInfo();
                            // The scan file carries the sender's IP address. It is matched against
                            // the registered MFP list to get a device ID, and that device ID
                            // selects the ScanSortInfo. If no MFP or no entry matches,
                            // scanSortInfo stays the empty instance created just above.
                            foreach (PanelNamespace.MFPInfo ipInfo in IntanceInternalDataControl.PanelControlDataAccess.GetMFPList())
                            {
                                // プリンタのIPアドレス取得
                                if (infoScan.IPAddress.Equals(ipInfo.IPAddress))
                                {
                                    // スキャン仕分けデータから、プリンタのIPアドレスを探す
                                    foreach (SortNamespace.ScanSortInfo tempScanSortInfo in scansortsetting.ScanSortList)
                                    {
                                        if (ipInfo.DeviceID.Equals(tempScanSortInfo.DeviceID))
                                        {
                                            scanSortInfo = tempScanSortInfo;
                                            // In button mode the notice ID is forced to the
                                            // no-notice value, so the direct notice block below is
                                            // skipped. Notices then come only from
                                            // scanSortInfo.NoticeList through the folder walk.
                                            strNoticeInfoID = NonNoticeID;
                                            break;
                                        }
                                    }
                                    // Stops at the first MFP whose address matches, whether or not
                                    // a scan sort entry was found for its device.
                                    break;
                                }
                            }
                            // The sort destination is looked up from the matched entry's
                            // SortInfoID; its ProtocolType decides below how the destination root
                            // is built.
                            sortinfo = IntanceInternalDataControl.SortDataAccess.SelectSortInfo(scanSortInfo.SortInfoID);
                        }
                        else
                        {
                            // In directory mode the button name taken from the scan file is used
                            // as the key into the panel's use-button settings. That record
                            // supplies both the sort destination and the notice setting ID.
                            RenameControl renameControl = new RenameControl();
                            // スキャンの場合
                            strRootPath = renameControl.GetButtonName(infoScan);
                            // 前回読み取ったボタン名から、ボタン設定情報を抜き出す
                            PanelNamespace.UseButton useButtonInfo = IntanceInternalDataControl.PanelControlDataAccess.SelectUseButtonInfo(strRootPath);
                            sortinfo = IntanceInternalDataControl.SortDataAccess.SelectSortInfo(useButtonInfo.SortInfoID);
                            strNoticeInfoID = useButtonInfo.NoticeInfoID;
                        }
                        break;
                    // For the other source kinds the watched-file object already carries its sort
                    // entry, so the destination and notice ID are read straight from it after the
                    // cast. A cast that does not match the runtime type throws, and the outer
                    // catch logs it.
                    case DRADEVIO.SortDataModels.EnumCheckFolderType.Other:
                        // その他の場合
                        infoOther = (WatchFilesInfoOther)info;
                        sortinfo = IntanceInternalDataControl.SortDataAccess.SelectSortInfo(infoOther.OtherFileinfo.SortInfoID);
                        strNoticeInfoID = infoOther.OtherFileinfo.NoticeInfoID;
                        break;
                    case DRADEVIO.SortDataModels.EnumCheckFolderType.Box:
                        // Boxの場合
                        boxInfo = (WatchFilesInfoBox)info;
                        sortinfo = IntanceInternalDataControl.SortDataAccess.SelectSortInfo(boxInfo.BoxSortInfo.SortInfoID);
                        strNoticeInfoID = boxInfo.BoxSortInfo.NoticeInfoID;
                        break;
                    case DRADEVIO.SortDataModels.EnumCheckFolderType.Transfer:
                        // Transferの場合
                        faxTransInfo = (WatchFilesInfoFaxTrans)info;
                        sortinfo = IntanceInternalDataControl.SortDataAccess.SelectSortInfo(faxTransInfo.FAXTransSortInfo.SortInfoID);
                        strNoticeInfoID = faxTransInfo.FAXTransSortInfo.NoticeInfoID;
                        break;
                    case DRADEVIO.SortDataModels.EnumCheckFolderType.TSI:
                        // TSIの場合
                        faxTsiInfo = (WatchFilesInfoFaxTSI)info;
                        sortinfo = IntanceInternalDataControl.SortDataAccess.SelectSortInfo(faxTsiInfo.FAXTSISortInfo.SortInfoID);
                        strNoticeInfoID = faxTsiInfo.FAXTSISortInfo.NoticeInfoID;
                        break;

                }

                // With no sorted files there is nothing to report, and this check runs before any
                // notice setting is read.
                if (info.SortFolderList.Count == 0)
                {
                    return;
                }

                // The no-notice ID normally ends processing here. The exception is a scan event in
                // button mode, where the ID was forced to that value above and the folder-based
                // notices still have to run.
                if (strNoticeInfoID == NonNoticeID)
                {
                    if (info.WatchType != EnumCheckFolderType.Scan || scansortsetting.ScanSortDisplay != (int)DataModels.EnumScanSortDisplay.Button)
                    {
                        return;
                    }
                }

                // Builds strReplace, the destination root used to match configured notice folders,
                // and collects the login credentials embedded in popup messages. A protocol value
                // not listed here leaves both strReplace and the credentials empty.
                switch (sortinfo.ProtocolType)
                {
                    case (int)SortDataModels.EnumProtocolType.Local:
                        // ローカルの場合
                        strRootPath = sortinfo.LocalPath;
                        // strReplace keeps the root before the category is appended. For example,
                        // LocalPath D:\Sorted with category A\B leaves strReplace as D:\Sorted
                        // while strRootPath becomes D:\Sorted\A\B.
                        strReplace = strRootPath;
                        // 仕分け先がスキャンの場合
                        if (info.WatchType == EnumCheckFolderType.Scan &&
                            scansortsetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.Button)
                        {
                            // ボタンごとの通知設定
                            infoScan = (WatchFilesInfoScan)info;
                            strRootPath = Path.Combine(strRootPath, infoScan.CategoryPath);
                        }
                        break;
                    // SMB roots take the UNC form; for example, host fileserv with path
                    // share\inbox gives \\fileserv\share\inbox.
                    case (int)SortDataModels.EnumProtocolType.SMB:
                        // SMBの場合
                        strRootPath = @"\\" + sortinfo.SMBInfo.HostName + @"\" + sortinfo.SMBInfo.FilePath;
                        strReplace = strRootPath;
                        if (info.WatchType == EnumCheckFolderType.Scan &&
                            scansortsetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                        {
                            // ボタンごとの通知設定
                            infoScan = (WatchFilesInfoScan)info;
                            strRootPath = Path.Combine(strRootPath, infoScan.CategoryPath);
                        }
                        // ユーザー名・パスワードを送信しない設定でなければ情報を取得
                        if (!sortinfo.SMBInfo.NotSendLoginData)
                        {
                            // Credentials are copied only when the SMB setting allows login data
                            // to be sent; otherwise the popup carries empty user and password
                            // lines.
                            strUserName = sortinfo.SMBInfo.UserName;
                            strPassWord = sortinfo.SMBInfo.Password;
                        }
                        break;
                    case (int)SortDataModels.EnumProtocolType.FTP:
                        // FTPの場合
                        strRootPath = "ftp://" +
                                       sortinfo.FTPInfo.HostName +
                                       ":" +
                                       sortinfo.FTPInfo.PortNo +
                                       @"/" +
                                       sortinfo.FTPInfo.FilePath;
                        strReplace = strRootPath;
                        if (sortinfo.FTPInfo.FilePath != "")
                        {
                            strRootPath += @"/";
                        }
                        if (info.WatchType == EnumCheckFolderType.Scan &&
                            scansortsetting.ScanSortDisplay == Convert.ToInt32(DataModels.EnumScanSortDisplay.Directory))
                        {
                            // ボタンごとの通知設定
                            infoScan = (WatchFilesInfoScan)info;
                            strRootPath = Path.Combine(strRootPath, infoScan.CategoryPath);
                            strRootPath += @"/";
                        }
                        // Anonymous FTP sends no credentials, so the user and password lines stay
                        // empty.
                        if (!sortinfo.FTPInfo.IsAnonymous)
                        {
                            strUserName = sortinfo.FTPInfo.UserName;
                            strPassWord = sortinfo.FTPInfo.Password;
                        }
                        break;
                }

                // SMTP設定の取得
                SMTPInfo smtpInfo = IntanceInternalDataControl.NoticeDataAccess.SelectSMTPInfo();

                // ライセンス情報取得
                LisenceCommon lisence = new LisenceCommon();
                // The licensed product decides which SendPopup overload runs. SortManager gets the
                // five-line message; any other product gets the seven-line message with log number
                // "0" and the receiving groups. The SMTP setting read just above is shared by
                // every SendMail call for this event.
                EnumApplicationProduct product = lisence.GetApplicationProduct();

                // スキャン仕分けの場合
                if (info.WatchType == EnumCheckFolderType.Scan)
                {
                    // ポップアップメッセージ送信
                    NoticeFolderSetting noticeFolderSetting = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(strNoticeInfoID);

                    // For a scan event the notice ID's own setting is notified first. The shared
                    // ref lists then stop the folder walk below from notifying the same IPs or
                    // mail addresses again.
                    if (strNoticeInfoID != NonNoticeID)
                    {
                        if(product == EnumApplicationProduct.SortManager)
                        {
                            // ポップアップ送信
                            this.SendPopup(noticeFolderSetting, info.SortFolderList, ref sentPopupList, strUserName, strPassWord);
                        }
                        else
                        {
                            //ログWeb送信(ポップアップ処理の中で送信してい)
                            this.SendPopup(noticeFolderSetting, info.SortFolderList, ref sentPopupList, strUserName, strPassWord, "0");
                        }
                        // メール送信
                        this.SendMail(noticeFolderSetting, smtpInfo, ref sentMailList, info);
                    }

                    // スキャンの場合
                    if (scansortsetting.ScanSortDisplay == (int)DataModels.EnumScanSortDisplay.Button)
                    {
                        // 親ディレクトリ全てに通知を送信
                        List<NoticeFolderSetting> noticeFolderSettingList = new List<NoticeFolderSetting>();
                        // 通知フォルダ設定に該当するパスを検索
                        string tempFolderPath = infoScan.CategoryPath;

                        // Walks from the full category path up through each parent, notifying
                        // every NoticeList entry whose folder equals the destination root plus
                        // that partial path, compared case-insensitively. For root D:\Sorted and
                        // category A\B, the compared folders are D:\Sorted\A\B and then
                        // D:\Sorted\A; the root itself is handled after the loop.
                        while (tempFolderPath != "")
                        {
                            string compareFolderPath = Path.Combine(strReplace, tempFolderPath);
                            foreach (SortNamespace.NoticeInfo noticeInfo in scanSortInfo.NoticeList)
                            {
                                if (sortinfo.ProtocolType == (int)EnumProtocolType.FTP)
                                {
                                    // For FTP destinations, backslashes in both the built path and
                                    // the configured folder become forward slashes before
                                    // comparing, because Path.Combine on Windows joins parts with
                                    // a backslash.
                                    string tempInstalledFolderPath = noticeInfo.FolderPath.Replace("\\", "/");
                                    if (string.Compare(compareFolderPath.Replace("\\", "/"), tempInstalledFolderPath, true) == 0)
                                    {
                                        noticeFolderSettingList.Add(IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(noticeInfo.NoticeInfoID));
                                    }
                                }
                                else
                                {
                                    if (string.Compare(compareFolderPath, noticeInfo.FolderPath, true) == 0)
                                    {
                                        noticeFolderSettingList.Add(IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(noticeInfo.NoticeInfoID));
                                    }
                                }
                            }

                            if (noticeFolderSettingList != null)
                            {
                                // Settings whose ID is the no-notice value are skipped. Each of
                                // the others gets a popup and a mail, deduplicated through the
                                // shared ref lists.
                                foreach (NoticeFolderSetting templateNoticeFolderSetting in noticeFolderSettingList)
                                {
                                    if (templateNoticeFolderSetting.NoticeInfoID != NonNoticeID)
                                    {
                                        if (product == EnumApplicationProduct.SortManager)
                                        {
                                            // ポップアップ送信
                                            this.SendPopup(templateNoticeFolderSetting, info.SortFolderList, ref sentPopupList, strUserName, strPassWord);
                                        }
                                        else
                                        {
                                            //ログWeb送信(ポップアップ処理の中で送信してい)
                                            this.SendPopup(templateNoticeFolderSetting, info.SortFolderList, ref sentPopupList, strUserName, strPassWord, "0");
                                        }
                                        // メール送信
                                        this.SendMail(templateNoticeFolderSetting, smtpInfo, ref sentMailList, info);
                                    }
                                }
                            }

                            // The same list is reused for every level and for the root pass, so it
                            // is emptied before moving up a level.
                            noticeFolderSettingList.Clear();
                            // Trims the last segment, so A\B\C becomes A\B and then A. Once no
                            // backslash remains, or one remains only at position 0, the path
                            // becomes empty and the loop ends.
                            int lastIndex = tempFolderPath.LastIndexOf("\\");
                            if (lastIndex > 0)
                            {
                                tempFolderPath = tempFolderPath.Substring(0, lastIndex);
                            }
                            else
                            {
                                tempFolderPath = "";
                            }
                        }

                        // The destination root itself is matched last, so notices configured on
                        // the sort root reach only receivers not already notified for a deeper
                        // folder.
                        foreach (SortNamespace.NoticeInfo noticeInfo in scanSortInfo.NoticeList)
                        {
                            if (sortinfo.ProtocolType == (int)EnumProtocolType.FTP)
                            {
                                string tempInstalledFolderPath = strReplace.Replace("\\", "/");
                                string tempInstalledFolderPath2 = noticeInfo.FolderPath.Replace("\\", "/");

                                if (string.Compare(tempInstalledFolderPath, tempInstalledFolderPath2, true) == 0)
                                {
                                    noticeFolderSettingList.Add(IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(noticeInfo.NoticeInfoID));
                                }
                            }
                            else
                            {
                                if (string.Compare(strReplace, noticeInfo.FolderPath, true) == 0)
                                {
                                    noticeFolderSettingList.Add(IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(noticeInfo.NoticeInfoID));
                                }
                            }
                        }

                        if (noticeFolderSettingList != null)
                        {
                            foreach (NoticeFolderSetting templateNoticeFolderSetting in noticeFolderSettingList)
                            {
                                if (templateNoticeFolderSetting.NoticeInfoID != NonNoticeID)
                                {
                                    if (product == EnumApplicationProduct.SortManager)
                                    {
                                        // ポップアップ送信
                                        this.SendPopup(templateNoticeFolderSetting, info.SortFolderList, ref sentPopupList, strUserName, strPassWord);
                                    }
                                    else
                                    {
                                        //ログWeb送信(ポップアップ処理の中で送信してい)
                                        this.SendPopup(templateNoticeFolderSetting, info.SortFolderList, ref sentPopupList, strUserName, strPassWord, "0");
                                    }
                                    // メール送信
                                    this.SendMail(templateNoticeFolderSetting, smtpInfo, ref sentMailList, info);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // スキャン仕分け以外の場合
                    NoticeFolderSetting noticeFolderSetting = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(strNoticeInfoID);

                    // Each sorted file gets its own popup. The path is wrapped in a one-item list
                    // so the message names that file and its folder.
                    foreach (string strSortedFolderPath in info.SortFolderList)
                    {
                        List<string> sortFolderList = new List<string>();
                        sortFolderList.Add(strSortedFolderPath);

                        if (product == EnumApplicationProduct.SortManager)
                        {
                            // ポップアップ送信
                            this.SendPopup(noticeFolderSetting, sortFolderList, ref sentPopupList, strUserName, strPassWord);
                        }
                        else
                        {
                            // ログWeb送信(ポップアップ処理の中で送信してい)
                            this.SendPopup(noticeFolderSetting, sortFolderList, ref sentPopupList, strUserName, strPassWord, "0");
                        }
                        // The popup list is cleared after each file, so the same receivers are
                        // notified again for the next file. Mail, by contrast, goes out once per
                        // event, after this loop, with every sorted path listed in the body.
                        sentPopupList.Clear();
                    }

                    // メール送信
                    this.SendMail(noticeFolderSetting, smtpInfo, ref sentMailList, info);
                }
            }
            catch (Exception e)
            {
                // The stack trace and message are logged together; the caller is not told that
                // notification stopped partway.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }


        /// <summary>
        /// 仕分け失敗の際の、通知処理メイン
        /// </summary>
        /// <param name="info">取得したファイル情報</param>
        public void SendErrorNotice(WatchFilesInfo info)
        {
            // Defaults to sending. If the device ID matches no registered MFP, or the source type
            // is not Box, Transfer or TSI, the error notice still goes out.
            bool sendErrorNoticeFlag = true;        // エラー送信のフラグ
            string strPopupTypeName = "";           // ポップアップメッセージカテゴリ名
            string strDeviceID = "";                // 機器ID
            // This value and the password below are never assigned in this method, so the error
            // popup carries empty user and password lines.
            string strUserName = "";                // ログインユーザ名
            string strPassWord = "";                // ログインパスワード
            string strNoticeInfoID = "";            // 通知設定ID

            // Written before the try, so this trace is logged on every call.
            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[LogOutput] SendErrorNotice WatchType={0}", info.WatchType));

            // メッセージカテゴリ名、機器IDを設定
            try
            {   // FAX,box仕分け
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                List<string> sentMailList = new List<string>();
                WatchFilesInfoBox infoBox = new WatchFilesInfoBox();
                WatchFilesInfoFaxTrans infoFaxTrans = new WatchFilesInfoFaxTrans();
                WatchFilesInfoFaxTSI infoFaxTSI = new WatchFilesInfoFaxTSI();

                // Each branch sets the folder name appended to the error path and the device ID.
                // The device's per-source IsSendErrorNotice setting then decides whether to
                // continue.
                switch (info.WatchType)
                {
                    case EnumCheckFolderType.Box:
                        // Boxの場合
                        strPopupTypeName = "BOX";
                        infoBox = (WatchFilesInfoBox)info;
                        // ボックスの仕分け設定から送信通知するか確認
                        IntanceInternalDataControl.SortDataAccess.SelectSortInfo(infoBox.BoxSortInfo.SortInfoID);
                        // Box error notices use the notice ID stored directly on the box sort
                        // entry.
                        strNoticeInfoID = infoBox.BoxSortInfo.NoticeInfoID;
                        strDeviceID = infoBox.BoxSortInfo.DeviceID;
                        // スキャンデバイス情報によるフィルタ
                        List<PanelNamespace.MFPInfo> mfpList = IntanceInternalDataControl.PanelControlDataAccess.GetMFPList();
                        foreach (PanelNamespace.MFPInfo tempMfpInfo in mfpList)
                        {
                            if (tempMfpInfo.DeviceID == strDeviceID)
                            {
                                sendErrorNoticeFlag = tempMfpInfo.BOXSetting.IsSendErrorNotice;
                                break;
                            }
                        }
                        break;
                    case EnumCheckFolderType.Transfer:
                        // Transferの場合
                        strPopupTypeName = "FAX";
                        infoFaxTrans = (WatchFilesInfoFaxTrans)info;
                        strDeviceID = infoFaxTrans.FAXTransSortInfo.DeviceID;
                        IntanceInternalDataControl.SortDataAccess.SelectSortInfo(infoFaxTrans.FAXTransSortInfo.SortInfoID);
                        // スキャンデバイス情報によるフィルタ
                        List<PanelNamespace.MFPInfo> mfpList2 = IntanceInternalDataControl.PanelControlDataAccess.GetMFPList();
                        foreach (PanelNamespace.MFPInfo tempMfpInfo2 in mfpList2)
                        {
                            if (tempMfpInfo2.DeviceID == strDeviceID)
                            {
                                // FAX送信機のfaxtransferの設定から送信通知するか確認
                                sendErrorNoticeFlag = tempMfpInfo2.FAXTransferSetting.IsSendErrorNotice;
                                break;
                            }
                        }
                        // ドキュメント仕分け通知設定の取得
                        // FAXTransferSortSettingから、デフォルトのFAX送信者IDを参照するFAXTransferSortInfoの物を見つけて、そこから通知設定
                        foreach (SortNamespace.FAXTransferSortInfo info2 in IntanceInternalDataControl.SortDataAccess.FAXTransferSortSetting.FAXTransferSortList)
                        {
                            // The notice ID comes from the device's Transfer sort entry whose
                            // sender ID is "FAX_DEFAULT"; if no entry matches, the ID stays empty.
                            if (info2.DeviceID == strDeviceID && info2.FAXSenderID == "FAX_DEFAULT")
                            {
                                strNoticeInfoID = info2.NoticeInfoID;
                                break;
                            }
                        }
                        break;
                    case EnumCheckFolderType.TSI:
                        // TSIの場合
                        strPopupTypeName = "TSI";
                        infoFaxTSI = (WatchFilesInfoFaxTSI)info;
                        strDeviceID = infoFaxTSI.FAXTSISortInfo.DeviceID;
                        IntanceInternalDataControl.SortDataAccess.SelectSortInfo(infoFaxTSI.FAXTSISortInfo.SortInfoID);
                        // スキャンデバイス情報によるフィルタ
                        List<PanelNamespace.MFPInfo> mfpList3 = IntanceInternalDataControl.PanelControlDataAccess.GetMFPList();
                        foreach (PanelNamespace.MFPInfo tempMfpInfo3 in mfpList3)
                        {
                            if (tempMfpInfo3.DeviceID == strDeviceID)
                            {
                                // FAX受信機のfaxtsiの設定から送信通知するか確認
                                sendErrorNoticeFlag = tempMfpInfo3.FAXTSISetting.IsSendErrorNotice;
                                break;
                            }
                        }
                        // ドキュメント仕分け通知設定の取得
                        foreach (SortNamespace.FAXTSISortInfo info3 in IntanceInternalDataControl.SortDataAccess.FAXTSISortSetting.FAXTSISortList)
                        {
                            // For TSI, the device's entry with an empty sender ID supplies the
                            // notice ID.
                            if (info3.DeviceID == strDeviceID && info3.FAXSenderID == string.Empty)
                            {
                                strNoticeInfoID = info3.NoticeInfoID;
                                break;
                            }
                        }
                        break;
                }

                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[LogOutput] SendErrorNotice sendErrorNoticeFlag={0}", sendErrorNoticeFlag));
                //エラー送信対象機器でなければ送信しない
                if (!sendErrorNoticeFlag)
                {
                    // A device set not to send error notices stops here, with no popup and no
                    // mail.
                    return;
                }

                ProfessionalNamespace.BackupInfo professionalSetting = IntanceInternalDataControl.ProfessionalDataAccess.ProfessionalSetting.BackupInfo;
                // The popup reports the backup error folder for this source type. For example,
                // ErrorPath D:\Backup\Error with a FAX transfer event gives D:\Backup\Error\FAX.
                String strRootPath = professionalSetting.ErrorPath;
                strRootPath = Path.Combine(strRootPath, strPopupTypeName);

                // SMTP設定の取得
                SMTPInfo smtpInfo = IntanceInternalDataControl.NoticeDataAccess.SelectSMTPInfo();

                LisenceCommon lisence = new LisenceCommon();
                lisence.GetApplicationProduct();

                {
                    // ポップアップメッセージ送信
                    NoticeFolderSetting noticeFolderSetting = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeFolderInfo(strNoticeInfoID);

                    // The error popup always uses the seven-line format with log number "0",
                    // whatever the licensed product. The mail that follows gets a fresh address
                    // list, so within one error event each address is mailed once.
                    this.ErrorSendPopup(noticeFolderSetting, strRootPath, strUserName, strPassWord, "0");
                    // メール送信
                    this.ErrorSendMail(noticeFolderSetting, smtpInfo, ref sentMailList, info);
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }


        /// <summary>
        /// 受信側にポップアップメッセージを送信
        /// </summary>
        /// <param name="noticeFolderSetting">送信先のポップアップメッセージリストへのポインタ</param>
        public void SendPopup(NoticeFolderSetting noticeFolderSetting, List<string> sortFolderList, ref List<string> sentPopupList, string userName, string password)
        {
            string str = "";
            try
            {
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                string strRootPath = "";
                string strFileName = "";

                // ファイル名、パスを分解
                foreach (string sortedFolderPath in sortFolderList)
                {
                    // File names of all sorted paths are joined with '|'; for example,
                    // \\srv\share\A\x.pdf and \\srv\share\A\y.pdf give x.pdf|y.pdf. Only the first
                    // path's directory is reported as the folder.
                    if (strFileName == "")
                    {
                        // ファイル名は後ろを取る
                        strFileName += System.IO.Path.GetFileName(sortedFolderPath);
                    }
                    else
                    {
                        strFileName = strFileName + "|" + System.IO.Path.GetFileName(sortedFolderPath);
                    }
                }

                // FTPの場合は区切り文字を変更
                if (sortFolderList[0].Substring(0, FTP_STR.Length) == FTP_STR)
                {
                    // An FTP path is recognized only by a lowercase "ftp" prefix. The Substring
                    // check throws for an empty list or a first path shorter than three
                    // characters, in which case the outer catch logs it and nothing is sent. For
                    // FTP, backslashes in the directory become forward slashes, and both the
                    // folder and the names pass through FTPClient.ReplaceUri.
                    strRootPath = FTPClient.ReplaceUri(Path.GetDirectoryName(sortFolderList[0]).Replace("\\", "/"));
                    strFileName = FTPClient.ReplaceUri(strFileName);
                }
                else
                {
                    // FTP以外の場合は区切り文字を変更
                    strRootPath = Path.GetDirectoryName(sortFolderList[0]).Replace("/", "\\");
                }

                // 登録されているポップアップメッセージのリストを取得
                str = noticeFolderSetting.MessageTitle + "\r\n" +
                        strRootPath + "\r\n" +
                        strFileName + "\r\n" +
                        userName + "\r\n" + password;

                //ログ内容確認用
                string logStr = noticeFolderSetting.MessageTitle + "\r\n" +
                        strRootPath + "\r\n" +
                        strFileName + "\r\n" +
                        userName + "\r\n" + "****";
                // The text sent to receivers is five CRLF-separated lines: title, folder, file
                // names, user and password. The logged copy masks the password as ****.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("受信ポップアップ電文:{0}", logStr));

                // Both lists are built from the same groups in the same order and are read
                // together by index. If either is null, the lookup failed and was already logged,
                // so nothing is sent.
                List<string> popupIPList = GetPopupList(noticeFolderSetting);
                List<int> popupPort = GetPopupPortList(noticeFolderSetting);
                if (popupIPList != null && popupPort != null)
                {
                    for (int listCounter = 0; listCounter < popupIPList.Count; listCounter++)
                    {
                        // 受信側にポップアップメッセージを送信
                        try
                        {
                            // An IP already in the shared list was notified earlier in this event
                            // and is skipped. The IP is recorded before the thread starts, so a
                            // failed delivery still counts as sent.
                            if (!sentPopupList.Contains(popupIPList[listCounter]))
                            {
                                sentPopupList.Add(popupIPList[listCounter]);
                                // Each receiver gets its own thread running SendContent, so a slow
                                // or unreachable receiver does not hold up this loop. The string
                                // array carries address, port and message in that fixed order.
                                Thread SendThread = new Thread(new ParameterizedThreadStart(SendContent));
                                string[] sendInfo = new string[3];
                                sendInfo[0] = popupIPList[listCounter];
                                sendInfo[1] = popupPort[listCounter].ToString();
                                sendInfo[2] = str;
                                SendThread.Start(sendInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure here is logged as a warning, whereas the seven-line
                            // overload logs the same failure as an error.
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Warn, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }

        /// <summary>
        /// 受信側にポップアップメッセージを送信
        /// </summary>
        /// <param name="noticeFolderSetting">送信先のポップアップメッセージリストへのポインタ</param>
        public void SendPopup(NoticeFolderSetting noticeFolderSetting, List<string> sortFolderList, ref List<string> sentPopupList, string userName, string password, string logNo)
        {
            string str = "";
            try
            {
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                string strRootPath = "";
                string strFileName = "";

                // ファイル名、パスを分解
                foreach (string sortedFolderPath in sortFolderList)
                {
                    if (strFileName == "")
                    {
                        // ファイル名は後ろを取る
                        strFileName += System.IO.Path.GetFileName(sortedFolderPath);
                    }
                    else
                    {
                        strFileName = strFileName + "|" + System.IO.Path.GetFileName(sortedFolderPath);
                    }
                }

                // FTPの場合は区切り文字を変更
                if (sortFolderList[0].Substring(0, FTP_STR.Length) == FTP_STR)
                {
                    // Uses the same folder and file-name formatting, including the FTP prefix
                    // check, as the five-line overload.
                    strRootPath = FTPClient.ReplaceUri(Path.GetDirectoryName(sortFolderList[0]).Replace("\\", "/"));
                    strFileName = FTPClient.ReplaceUri(strFileName);
                }
                else
                {
                    // FTP以外の場合は区切り文字を変更
                    strRootPath = Path.GetDirectoryName(sortFolderList[0]).Replace("/", "\\");
                }

                // 登録されているポップアップメッセージのリストを取得
                List<string> popupIPList = GetPopupList(noticeFolderSetting);
                List<int> popupPort = GetPopupPortList(noticeFolderSetting);
                if (popupIPList != null && popupPort != null)
                {
                    for (int listCounter = 0; listCounter < popupIPList.Count; listCounter++)
                    {
                        // 受信側にポップアップメッセージを送信
                        try
                        {
                            // Applies the same per-IP deduplication through the caller's list as
                            // the five-line overload, but the message is built inside the loop
                            // because its last line depends on the receiver.
                            if (!sentPopupList.Contains(popupIPList[listCounter]))
                            {
                                sentPopupList.Add(popupIPList[listCounter]);
                                //グループ情報取得
                                String groupName = "";
                                // Group names are collected per receiver. A group is named only
                                // when its name is non-empty and its popup list contains this IP,
                                // so one receiver may see several names joined with '|', such as
                                // Sales|Admin.
                                foreach (String strGroupID in noticeFolderSetting.GroupIDList)
                                {
                                    // 通知グループ設定の取得
                                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(strGroupID);
                                    // IsPopupGroupName reads the group again and may resolve host
                                    // names through DNS, so each check can cost one lookup per
                                    // group per receiver.
                                    if (tempGroupInfo.GroupName != "" && IsPopupGroupName(strGroupID, popupIPList[listCounter]))
                                    {
                                        if (groupName == "")
                                        {
                                            groupName = tempGroupInfo.GroupName;
                                        }
                                        else
                                        {
                                            groupName = groupName + "|" + tempGroupInfo.GroupName;
                                        }
                                    }
                                }

                                // The seven-line message adds the log number and the group names
                                // after the password; the logged copy masks the password.
                                str = noticeFolderSetting.MessageTitle + "\r\n" +
                                        strRootPath + "\r\n" +
                                        strFileName + "\r\n" +
                                        userName + "\r\n" + password + "\r\n" +
                                        logNo + "\r\n" + groupName;

                                //ログ内容確認用
                                string logStr = noticeFolderSetting.MessageTitle + "\r\n" +
                                        strRootPath + "\r\n" +
                                        strFileName + "\r\n" +
                                        userName + "\r\n" + "****" + "\r\n" +
                                        logNo + "\r\n" + groupName;
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("受信ポップアップ電文:{0}", logStr));

                                Thread SendThread = new Thread(new ParameterizedThreadStart(SendContent));
                                string[] sendInfo = new string[3];
                                sendInfo[0] = popupIPList[listCounter];
                                sendInfo[1] = popupPort[listCounter].ToString();
                                sendInfo[2] = str;
                                SendThread.Start(sendInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }




        /// <summary>
        /// 自機にポップアップメッセージを送信
        /// </summary>
        /// <param name="noticeFolderSetting">送信先のポップアップメッセージリストへのポインタ</param>
        public void ErrorSendPopup(NoticeFolderSetting noticeFolderSetting, string errorPath, string userName, string password, string logNo)
        {
            string str = "";
            // The sent list is local, so deduplication covers only receivers within this one call.
            List<string> sentPopupList = new List<string>();
            List<string> popupIPList = new List<string>();
            List<int> popupPort = new List<int>();
            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[LogOutput] ErrorSendPopup "));
            try
            {
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                // 登録されているポップアップメッセージのリストを取得
                popupIPList = GetPopupList(noticeFolderSetting);
                popupPort = GetPopupPortList(noticeFolderSetting);
                if (popupIPList != null && popupPort != null)
                {
                    for (int listCounter = 0; listCounter < popupIPList.Count; listCounter++)
                    {
                        // 受信側にポップアップメッセージを送信
                        try
                        {
                            if (!sentPopupList.Contains(popupIPList[listCounter]))
                            {
                                sentPopupList.Add(popupIPList[listCounter]);
                                string groupName = "";
                                foreach (String strGroupID in noticeFolderSetting.GroupIDList)
                                {
                                    // 通知グループ設定の取得
                                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(strGroupID);
                                    if (tempGroupInfo.GroupName != "" && IsPopupGroupName(strGroupID, popupIPList[listCounter]))
                                    {
                                        if (groupName == "")
                                        {
                                            groupName = tempGroupInfo.GroupName;
                                        }
                                        else
                                        {
                                            groupName = groupName + "|" + tempGroupInfo.GroupName;
                                        }
                                    }
                                }
                                // The error message has a fixed title line and a fixed file-name
                                // line, with errorPath as the folder. The remaining lines follow
                                // the seven-line popup format, and group names are chosen by the
                                // same rule as in SendPopup.
                                str = "仕分けエラー通知\r\n" +
                                        errorPath + "\r\n" +
                                        "dummy.swk" + "\r\n" +
                                        userName + "\r\n" + password + "\r\n" +
                                        logNo + "\r\n" +
                                        groupName;

                                //ログ内容確認用
                                string logStr = "仕分けエラー通知\r\n" +
                                        errorPath + "\r\n" +
                                        "dummy.swk" + "\r\n" +
                                        userName + "\r\n" + "****" + "\r\n" +
                                        logNo + "\r\n" +
                                        groupName;
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("受信ポップアップ電文:{0}", logStr));

                                Thread SendThread = new Thread(new ParameterizedThreadStart(SendContent));
                                string[] sendInfo = new string[3];
                                sendInfo[0] = popupIPList[listCounter];
                                sendInfo[1] = popupPort[listCounter].ToString();
                                sendInfo[2] = str;
                                SendThread.Start(sendInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }



        /// <summary>
        /// パケット送信用関数
        /// </summary>
        /// <param name="sendInfoObj">送信先アドレス、ポート、送信する文字列情報</param>
        private void SendContent(object sendInfoObj)
        {
            // The argument is the three-element array built by the popup senders: address, port as
            // text, and message.
            string[] sendInfo = (string[])sendInfoObj;
            string sendAddress = sendInfo[0];
            string sendPort = sendInfo[1];
            string str = sendInfo[2];

            // int.Parse throws on a non-numeric port, and TcpClient throws when it cannot connect.
            // Both failures land in the catch below, which only logs them, because this runs on a
            // worker thread with no caller to report to.
            try
            {
                // クライアント通信設定
                using (TcpClient client = new TcpClient(sendAddress, int.Parse(sendPort)))
                {
                    InternalDataControlSingleton.GetInstance().Output(
                        EnumSortApLogOutputType.Trace,
                        String.Format(
                            "サーバー({0}:{1})と接続しました({2}:{3})。",
                            ((IPEndPoint)client.Client.RemoteEndPoint).Address,
                            ((IPEndPoint)client.Client.RemoteEndPoint).Port,
                            ((IPEndPoint)client.Client.LocalEndPoint).Address,
                            ((IPEndPoint)client.Client.LocalEndPoint).Port));

                    // The message is sent as UTF-8 bytes with no length prefix or terminator, and
                    // nothing is read back. The connection closes when the using blocks end.
                    byte[] sendBytes = Encoding.UTF8.GetBytes(str);
                    using (NetworkStream ns = client.GetStream())
                    {
                        // パケットに分解して送信
                        ns.Write(sendBytes, 0, sendBytes.Length);
                        // パケット送信完了
                        ns.Flush();
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }


        /// <summary>
        /// mailmessage送信
        /// </summary>
        /// <param name="noticeFolderSetting">送信先のポップアップメッセージリストへのポインタ</param>
        public void SendMail(NoticeFolderSetting noticeFolderSetting, SMTPInfo smtpInfo, ref List<string> sentMailList, WatchFilesInfo info)
        {
            string strRootPath = "";

            // The Attachment objects built below are owned by this method and disposed in finally,
            // after every recipient's send.
            List<Attachment> attachments = new List<Attachment>();
            bool sentAttach = false;
            try
            {
                // SMTPからメールを送信するボタンを押されていているか
                if (!smtpInfo.IsSMTPEnable)
                {
                    // With SMTP disabled no mail is sent, and the ref list is left unchanged.
                    return;
                }
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                MailMessage mailMessage = new MailMessage();
                // メッセージ送信
                // リソースメッセージ取得

                String resourceMessage1 = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 1, "SMA").Message;
                // The body text comes from message resources in category MAIL, numbers 1 and 2;
                // number 4 is read later as the size-over notice.
                String resourceMessage2 = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 2, "SMA").Message;
                String resourceMessage3 = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 3, "SMA").Message;

                // The MailAddress constructor throws on an empty or malformed sender address; the
                // outer catch logs it and no mail is sent.
                mailMessage.From = new MailAddress(smtpInfo.SMTPFrom);
                mailMessage.Subject = noticeFolderSetting.MessageTitle;
                // Ftp形式の場合
                bool isFtp = false;
                // Only the first sorted path decides FTP formatting for the whole body, and an
                // empty list makes this index throw into the outer catch.
                if (info.SortFolderList[0].Substring(0, FTP_STR.Length) == FTP_STR)
                {
                    isFtp = true;
                }
                else
                {
                    isFtp = false;
                }
                // パス取得
                string sortFolderPath = "";
                // Every sorted path is listed on its own line in angle brackets, for example
                // <\\srv\share\A\x.pdf>. FTP bodies use forward slashes and all others use
                // backslashes.
                if (info.WatchType == EnumCheckFolderType.Scan)
                {
                    mailMessage.Body = resourceMessage1 + "\r\n" + resourceMessage2 + "\r\n";
                    foreach (string str in info.SortFolderList)
                    {
                        sortFolderPath += "<" + str + ">\r\n";
                    }

                    if (isFtp)
                    {
                        mailMessage.Body += sortFolderPath.Replace("\\", "/");
                    }
                    else
                    {
                        mailMessage.Body += sortFolderPath.Replace("/", "\\");
                    }
                }
                else
                {
                    mailMessage.Body = resourceMessage1 + "\r\n" + resourceMessage2 + "\r\n";

                    List<string> list = new List<string>();
                    foreach (string str in info.SortFolderList)
                    {
                        if (!list.Contains(str))
                        {
                            if (isFtp)
                            {
                                strRootPath += System.IO.Path.GetDirectoryName(str);
                                strRootPath = strRootPath.Insert(5, "/");
                            }
                            else
                            {
                                strRootPath += System.IO.Path.GetDirectoryName(str);
                                strRootPath = strRootPath.Replace("/", "\\");
                            }
                        }
                        list.Add(str);
                    }

                    foreach (string str in info.SortFolderList)
                    {
                        sortFolderPath += "<" + str + ">\r\n";
                    }

                    if (isFtp)
                    {
                        mailMessage.Body += sortFolderPath.Replace("\\", "/");
                    }
                    else
                    {
                        mailMessage.Body += sortFolderPath.Replace("/", "\\");
                    }
                }
                #region ファイルサイズ計算

                int mailSizeHeader = InternalDataControlSingleton.GetInstance().ApplicationSetting.MailSizeHeader;     // メールヘッダのサイズ
                int mailSizeBody = InternalDataControlSingleton.GetInstance().ApplicationSetting.MailSizeBody;         // 本文のサイズ

                // The size estimate starts from the configured header and body allowances in
                // kilobytes; for example, 2 and 4 give 6144 bytes.
                long FileSizeLong = System.Convert.ToInt64(mailSizeHeader) * 1024 + System.Convert.ToInt64(mailSizeBody) * 1024;

                string tmpFolder = info.WorkFolderPath;
                // The work folder is checked only for logging; if it is missing, the mail still
                // goes out.
                if (!System.IO.Directory.Exists(tmpFolder))
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("作業フォルダ不明 path={0}", tmpFolder));
                }
                else
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("作業フォルダあり path={0}", tmpFolder));
                }

                // 添付するファイルのサイズ(base64変換後)を加算
                foreach (string str in info.AttachList)
                {
                    // A missing attachment file is logged and left out. A present file is added
                    // both to the size estimate and to the attachment list.
                    if (File.Exists(str))
                    {
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("ファイルあり path={0}", str));
                        // Each file is read whole into memory to measure its Base64 length, which
                        // is four characters for every three bytes, rounded up; for example, a
                        // 3000-byte file adds 4000.
                        FileStream fileStream = new FileStream(str, FileMode.Open, FileAccess.Read);
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);
                        String base64str = System.Convert.ToBase64String(buffer);
                        long base64size = base64str.Length;
                        fileStream.Close();
                        FileSizeLong += base64size;
                        Attachment attachment = new Attachment(str);

                        // 【添付ファイルのファイルタイプ/MIME】
                        string fileExtensions = GetContentTypeByRegistry(Path.GetExtension(str));
                        // The MIME type comes from the Windows registry entry for the extension.
                        // When none is found, the parameterless ContentType is used, which means
                        // application/octet-stream.
                        if (fileExtensions != null)
                        {
                            attachment.ContentType = new System.Net.Mime.ContentType(fileExtensions);
                        }
                        else
                        {
                            attachment.ContentType = new System.Net.Mime.ContentType();
                        }

                        attachments.Add(attachment);
                    }
                    else
                    {
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("ファイル不明 path={0}", str));
                    }
                }

                // The SMTP limit is in megabytes; for example, 10 gives 10485760 bytes.
                long sendFileSizeSum = long.Parse(smtpInfo.SMTPLimitMailSize.ToString()) * 1024 * 1024;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("ファイルサイズ ={0},　上限 ={1}", FileSizeLong.ToString(), sendFileSizeSum.ToString()));

                // sentAttach becomes true only when the estimate exceeds the limit; an exactly
                // equal size still counts as within it. True means recipients who asked for
                // attachments get the size-over message instead of the files.
                if (FileSizeLong.CompareTo(sendFileSizeSum) <= 0)
                {
                    sentAttach = false;
                }
                else
                {
                    sentAttach = true;
                }
                #endregion
                // オブジェクトの初期化
                SmtpClient smtp = new SmtpClient();
                smtp.Host = smtpInfo.SMTPAddress;
                smtp.Port = smtpInfo.SMTPPort;
                // The timeout setting is in seconds, while SmtpClient expects milliseconds; for
                // example, 30 becomes 30000.
                smtp.Timeout = smtpInfo.SMTPTimeout * 1000;
                if (smtpInfo.IsSMTPAuthEnable)
                {
                    smtp.Credentials = new NetworkCredential(smtpInfo.SMTPAccount, smtpInfo.SMTPPassword);
                }
                // 送信先リストの取得
                List<NoticeMailInfo> sendList = new List<NoticeMailInfo>();
                // Recipients are gathered from every group of the notice setting, in order. An
                // address in several groups appears several times here and is filtered by
                // sentMailList when sending.
                foreach (String strGroupID in noticeFolderSetting.GroupIDList)
                {
                    // 通知グループ設定の取得
                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(strGroupID);
                    foreach (NoticeMailInfo noticeMail in tempGroupInfo.NoticeMailList)
                    {
                        sendList.Add(noticeMail);
                    }
                }

                // メールの送信 ファイルサイズオーバーチェック
                String tempBody = mailMessage.Body;
                String resourceMessageSize = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 4, "SMA").Message;
                // The size-over body is the normal body followed by resource message 4, so those
                // recipients still see the file paths.
                resourceMessageSize = tempBody + "\r\n" + resourceMessageSize + "\r\n";
                // The one MailMessage is reused for every recipient. Its body and attachments are
                // therefore reset at the top of each pass to match that recipient's IsAttachment
                // choice and the size check.
                foreach (NoticeMailInfo mailAddress in sendList)
                {
                    mailMessage.Attachments.Clear();
                    if (mailAddress.IsAttachment)
                    {
                        if (sentAttach)
                        {
                            mailMessage.Body = resourceMessageSize;
                            mailMessage.Attachments.Clear();
                        }
                        else
                        {
                            mailMessage.Body = tempBody;
                            foreach (Attachment att in attachments)
                            {
                                mailMessage.Attachments.Add(att);
                            }
                        }
                    }
                    else
                    {
                        mailMessage.Body = tempBody;
                        mailMessage.Attachments.Clear();
                    }
                    // メール送信
                    try
                    {
                        // The address is added before Send, so an address whose send throws is not
                        // retried by later calls that share this list within the same event.
                        if (!sentMailList.Contains(mailAddress.MailAddress))
                        {
                            sentMailList.Add(mailAddress.MailAddress);
                            mailMessage.To.Clear();
                            mailMessage.To.Add(new MailAddress(mailAddress.MailAddress));
                            // SmtpClient.Send blocks until the server accepts the message or the
                            // timeout set above expires. An exception here affects only this
                            // recipient; the loop continues with the next one.
                            smtp.Send(mailMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
            finally
            {
                // 端末リソース開放
                if (attachments != null)
                {
                    foreach (Attachment tempAttach in attachments)
                    {
                        // Disposing the attachments releases the files they opened. This runs on
                        // every exit from the method, including after a failed send.
                        tempAttach.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// mailmessage送信　エラー仕分け
        /// </summary>
        /// <param name="noticeFolderSetting">送信先のポップアップメッセージリストへのポインタ</param>
        public void ErrorSendMail(NoticeFolderSetting noticeFolderSetting, SMTPInfo smtpInfo, ref List<string> sentMailList, WatchFilesInfo info)
        {
            string strRootPath = "";

            try
            {
                // SMTPからメールを送信するボタンを押されていているか
                if (!smtpInfo.IsSMTPEnable)
                {
                    return;
                }
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();

                ProfessionalNamespace.BackupInfo professionalSetting = IntanceInternalDataControl.ProfessionalDataAccess.ProfessionalSetting.BackupInfo;
                String strRootPath2 = professionalSetting.ErrorPath;
                String tempWatchType = "";
                if (info.WatchType == EnumCheckFolderType.Transfer)
                {
                    // Transferの場合
                    tempWatchType = "FAX";
                }
                else if (info.WatchType == EnumCheckFolderType.TSI)
                {
                    // TSIの場合
                    tempWatchType = "TSI";
                }
                // For Transfer the error folder gets FAX appended, and for TSI it gets TSI. For
                // any other type, Path.Combine with an empty second part leaves ErrorPath
                // unchanged.
                strRootPath2 = Path.Combine(strRootPath2, tempWatchType);
                MailMessage mailMessage = new MailMessage();
                // メッセージ送信

                String resourceMessage1 = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 5, "SMA").Message;
                String resourceMessage2 = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 2, "SMA").Message;
                String resourceMessage3 = IntanceInternalDataControl.MessageDataAccess.GetMessage("MAIL", 3, "SMA").Message;

                mailMessage.From = new MailAddress(smtpInfo.SMTPFrom);
                // The subject is fixed text rather than the notice setting's title, and no
                // attachments are ever added to this mail.
                mailMessage.Subject = "仕分けエラー通知";

                string sortFolderPath = "";

                // メッセージ設定
                mailMessage.Body = resourceMessage1 + "\r\n" + strRootPath2;
                List<string> list = new List<string>();
                foreach (string str in info.SortFolderList)
                {
                    if (!list.Contains(str))
                    {
                        strRootPath += System.IO.Path.GetDirectoryName(str);
                        strRootPath = strRootPath.Replace("/", "\\");
                    }
                    list.Add(str);
                }


                foreach (string str in info.SortFolderList)
                {
                    sortFolderPath += "<" + str + ">\r\n";
                }
                mailMessage.Body += sortFolderPath.Replace("/", "\\");

                int mailSizeHeader = InternalDataControlSingleton.GetInstance().ApplicationSetting.MailSizeHeader;     // メールヘッダのサイズ
                int mailSizeBody = InternalDataControlSingleton.GetInstance().ApplicationSetting.MailSizeBody;         // 本文のサイズ

                #region ファイルサイズ計算
                // The estimate here covers only the header and body allowances. It is logged
                // beside the limit and does not change what is sent.
                long FileSizeLong = Convert.ToInt64(mailSizeHeader) * 1024 + Convert.ToInt64(mailSizeBody) * 1024;

                string tmpFolder = info.WorkFolderPath;
                if (!System.IO.Directory.Exists(tmpFolder))
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("作業フォルダ不明 path={0}", tmpFolder));
                }
                else
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("作業フォルダあり path={0}", tmpFolder));
                }
                long sendFileSizeSum = long.Parse(smtpInfo.SMTPLimitMailSize.ToString()) * 1024 * 1024;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("ファイルサイズ ={0},　上限 ={1}", FileSizeLong.ToString(), sendFileSizeSum.ToString()));
                #endregion

                SmtpClient smtp = new SmtpClient();
                smtp.Host = smtpInfo.SMTPAddress;
                smtp.Port = smtpInfo.SMTPPort;
                smtp.Timeout = smtpInfo.SMTPTimeout * 1000;
                if (smtpInfo.IsSMTPAuthEnable)
                {
                    smtp.Credentials = new NetworkCredential(smtpInfo.SMTPAccount, smtpInfo.SMTPPassword);
                }

                // 送信先リストの取得
                List<NoticeMailInfo> sendList = new List<NoticeMailInfo>();
                foreach (String strGroupID in noticeFolderSetting.GroupIDList)
                {
                    // 通知グループ設定の取得
                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(strGroupID);
                    foreach (NoticeMailInfo noticeMail in tempGroupInfo.NoticeMailList)
                    {
                        sendList.Add(noticeMail);
                    }
                }

                // メールの送信
                foreach (NoticeMailInfo mailAddress in sendList)
                {
                    try
                    {
                        // Uses the same ref-list deduplication as SendMail: each address is
                        // recorded before its send and skipped if already present.
                        if (!sentMailList.Contains(mailAddress.MailAddress))
                        {
                            sentMailList.Add(mailAddress.MailAddress);
                            mailMessage.To.Clear();
                            mailMessage.To.Add(new MailAddress(mailAddress.MailAddress));
                            smtp.Send(mailMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }

        /// <summary>
        /// 機器が受信側に表示するポップアップメッセージを送信を指定するグループ名を取得
        /// </summary>
        /// <param name="noticeFolderSetting">指定設定</param>
        /// <returns>PopupIPAddress</returns>
        public List<string> GetPopupList(NoticeFolderSetting noticeFolderSetting)
        {
            try
            {
                List<string> popupIPList = new List<string>();
                int iFindStr;

                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();
                // グループ数分回す
                for (int listCounter = 0; listCounter < noticeFolderSetting.GroupIDList.Count; listCounter++)
                {
                    // 通知グループ設定の取得
                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(noticeFolderSetting.GroupIDList[listCounter]);
                    // Entries without a dot are treated as host names and resolved through DNS.
                    // Entries with a dot, whether IPv4 text or a dotted host name, are used
                    // exactly as configured.
                    for (int listCounter2 = 0; listCounter2 < tempGroupInfo.PopupList.Count; listCounter2++)
                    {
                        // IPアドレスかホスト名か
                        iFindStr = tempGroupInfo.PopupList[listCounter2].IndexOf(".");
                        if (iFindStr < 0)
                        {
                            try
                            {
                                IPAddress[] addresses = Dns.GetHostAddresses(tempGroupInfo.PopupList[listCounter2]);
                                string ipAddress = "";
                                // Takes the first resolved address whose text has no colon, that
                                // is, an IPv4 address. If DNS returns only IPv6 addresses, an
                                // empty string is added for this entry.
                                foreach (IPAddress address in addresses)
                                {
                                    // IPv4だけを選択する
                                    if (!address.ToString().Contains(":"))
                                    {
                                        ipAddress = address.ToString();
                                        break;
                                    }
                                }
                                popupIPList.Add(ipAddress);
                                continue;
                            }
                            catch (Exception hnex)
                            {
                                // A name that fails to resolve is logged as a warning and left out
                                // of the list.
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Warn, hnex.StackTrace + "\r\n[メッセージ]" + hnex.Message);
                                continue;
                            }
                        }
                        popupIPList.Add(tempGroupInfo.PopupList[listCounter2]);
                    }
                }
                return popupIPList;
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                // Null tells the callers the lookup failed; they check for it and send nothing.
                return null;
            }
        }

        /// <summary>
        /// ポップアップ送信先にIPアドレスを表示するグループ名があったか
        /// </summary>
        /// <param name="groupID">グループID</param>
        /// <param name="ipaddress">検索対象のIPアドレス</param>
        /// <returns>存在するならtrue</returns>
        public bool IsPopupGroupName(string groupID, string ipaddress)
        {
            bool result = false;
            try
            {
                // 通知グループ設定の取得
                NoticeGroupInfo tempGroupInfo = InternalDataControlSingleton.GetInstance().NoticeDataAccess.SelectNoticeGroupInfo(groupID);
                int iFindStr;
                // Resolves host names the same way GetPopupList does, so the result of that list
                // is compared like with like. Any matching entry makes the result true, and the
                // loop still runs to the end.
                for (int listCounter2 = 0; listCounter2 < tempGroupInfo.PopupList.Count; listCounter2++)
                {
                    // IPアドレスかホスト名か
                    iFindStr = tempGroupInfo.PopupList[listCounter2].IndexOf(".");
                    if (iFindStr < 0)
                    {
                        try
                        {
                            IPAddress[] addresses = Dns.GetHostAddresses(tempGroupInfo.PopupList[listCounter2]);
                            string tempIPAddress = "";
                            foreach (IPAddress address in addresses)
                            {
                                // IPv4だけを選択する
                                if (!address.ToString().Contains(":"))
                                {
                                    tempIPAddress = address.ToString();
                                    break;
                                }
                            }
                            if (ipaddress.Equals(tempIPAddress))
                            {
                                result = true;
                            }
                            continue;
                        }
                        catch (Exception hnex)
                        {
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Warn, hnex.StackTrace + "\r\n[メッセージ]" + hnex.Message);
                        }
                        continue;
                    }
                    if (ipaddress.Equals(tempGroupInfo.PopupList[listCounter2]))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
            // Returns false when the group lookup throws, so no group name is shown for that
            // receiver.
            return result;
        }

        /// <summary>
        /// 機器が受信側に表示するポップアップメッセージを送信を指定するグループのポート番号取得
        /// </summary>
        /// <param name="noticeFolderSetting">指定設定</param>
        /// <returns>port</returns>
        public List<int> GetPopupPortList(NoticeFolderSetting noticeFolderSetting)
        {
            try
            {
                List<int> popupPort = new List<int>();
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();
                // グループ数分回す
                for (int listCounter = 0; listCounter < noticeFolderSetting.GroupIDList.Count; listCounter++)
                {
                    // 通知グループ設定の取得
                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(noticeFolderSetting.GroupIDList[listCounter]);
                    // IPアドレス件数分繰り返す
                    for (int iCnt = 0; iCnt < tempGroupInfo.PopupList.Count; iCnt++)
                    {
                        // Each group has one port, repeated once per popup entry; for example, a
                        // group with port 5000 and three entries adds 5000 three times. Pairing by
                        // index with GetPopupList holds when both lists get one element per entry.
                        popupPort.Add(tempGroupInfo.Port);
                    }
                }
                return popupPort;
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// メール送信を指定する機器のメールアドレスを取得
        /// </summary>
        /// <param name="noticeFolderSetting">指定設定</param>
        /// <returns>MailAddress</returns>
        public List<string> GetMailList(NoticeFolderSetting noticeFolderSetting)
        {
            try
            {
                List<string> mailAddrList = new List<string>();
                // 内部データサービスのインスタンスを取得
                InternalDataControl IntanceInternalDataControl = InternalDataControlSingleton.GetInstance();
                foreach (String strGroupID in noticeFolderSetting.GroupIDList)
                {
                    // 通知グループ設定の取得
                    NoticeGroupInfo tempGroupInfo = IntanceInternalDataControl.NoticeDataAccess.SelectNoticeGroupInfo(strGroupID);
                    // Addresses are collected from every group in order, duplicates included; the
                    // catch below returns null on failure.
                    foreach (NoticeMailInfo noticeMail in tempGroupInfo.NoticeMailList)
                    {
                        mailAddrList.Add(noticeMail.MailAddress);
                    }
                }
                return mailAddrList;
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 指定した拡張子に対応するContentTypeを取得する
        /// </summary>
        /// <param name="exists">指定拡張子</param>
        /// <returns>取得値</returns>
        private string GetContentTypeByRegistry(string exists)
        {
            string fileExtension = null;
            // Looks up HKEY_CLASSES_ROOT under the extension text, for example .pdf, and reads its
            // Content Type value. A missing key or a missing value gives null.
            Microsoft.Win32.RegistryKey mimeKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(exists);

            if (mimeKey == null)
            {
                return fileExtension;
            }

            fileExtension = (string)mimeKey.GetValue("Content Type");
            // The key is closed only on the path where it was opened; the null branch above
            // returns before reaching this point.
            mimeKey.Close();
            return fileExtension;
        }
    }
}
