/*
 * Migrates a folder of XML setting files to a newer layout, rewriting them in place. Invoke first
 * copies the folder's files into a Data.old directory under the application base, then runs four
 * migration steps in a fixed order: panel and scan settings, scan sort list, rename settings, and
 * professional settings. Each step loads the files it needs fresh from disk and saves them again,
 * so later steps see what earlier steps wrote. Errors are logged and rethrown wrapped as
 * BackupFaildException or ConvertFaildException, which Program maps to exit codes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using DRADEVIO.CommonControl.Control;

namespace DRADEVIO.Convert
{
    /// <summary>
    /// 標準機能アプリ用変換クラス
    /// </summary>
    public class SMConvertor
    {
        #region member
        #region 定数
        #endregion
        #region プロパティ
        /// <summary>
        /// アプリケーション設定クラスを取得または設定します
        /// </summary>
        private ApplicationSetting m_ApplicationSetting;

        private List<string> m_RenameOriginalFilenameIDListScan = new List<string>();
        private List<string> m_RenameOriginalFilenameIDListOther = new List<string>();
        #endregion
        #endregion

        #region constructor
        /// <summary>
        /// SMConvertorを初期化する
        /// </summary>
        public SMConvertor()
        {
            // Settings are loaded during construction, so a missing settings file makes the
            // constructor throw before any data file is touched.
            this.m_ApplicationSetting = new ApplicationSetting();
            this.m_ApplicationSetting.Initialize();
        }
        #endregion

        /// <summary>
        /// SMConvertorの本体
        /// </summary>
        /// <param name="folderPath">処理対象のフォルダパス</param>
        public void Invoke(string folderPath)
        {
            // Every later path is built by joining this folder path and a file name with plain
            // concatenation, which is why a trailing backslash is added here.
            folderPath += @"\";

            #region バックアップファイルの作成
            try
            {
                // Backup runs on its own before any migration, so a failure here stops the run
                // before any setting file is rewritten and gets its own exit code.
                BackupData(folderPath);
            }
            catch (Exception e)
            {
                this.LogOutput(EnumApLogOutputType.Error, e.ToString());
                throw new BackupFaildException(e);
            }
            #endregion バックアップファイルの作成

            try
            {
                #region 操作パネルとスキャン機能の設定移行
                // The order matters. TransScanSortSetting copies the DeviceID values that
                // TransPanelSetting has just replaced and saved. TransReNameSetting reloads and
                // resaves PanelSetting.xml and OtherSortSetting.xml, so the notice IDs added here
                // survive only because this step saved them first.
                TransPanelSetting(folderPath);
                TransScanSortSetting(folderPath);
                #endregion 操作パネルとスキャン機能の設定移行

                #region ファイル名変更の設定移行
                TransReNameSetting(folderPath);
                #endregion ファイル名変更の設定移行

                #region プロフェッショナル名変更の設定移行
                TransProfessionalSetting(folderPath);
                #endregion プロフェッショナル名変更の設定移行
            }
            catch (Exception e)
            {
                this.LogOutput(EnumApLogOutputType.Error, e.ToString());
                // Files saved by steps that finished before the failure stay changed; the copies
                // in Data.old hold the files as they were before the run.
                throw new ConvertFaildException(e);
            }
        }
        #region private method

        /// <summary>
        /// ログを出力します
        /// </summary>
        /// <param name="type">ログ出力レベルを指定します</param>
        /// <param name="message">ログ出力メッセージを指定します</param>
        public void LogOutput(EnumApLogOutputType type, string message)
        {
            // Levels are compared by their integer values, and a message reaches the log file only
            // when its level is at or below the configured one. For example, Info (4) is written
            // when the setting is DebugEvent (5) but not when it is Error (2). With NoOutput (0),
            // only Performance (-1) still passes. Trace output happens whatever the level.
            if (type <= this.m_ApplicationSetting.LogOutputType)
            {
                LogControl.Output(this.m_ApplicationSetting.LogFilePath, message);
            }
            Trace.WriteLine(message);
        }

        /// <summary>
        /// 旧データをバックアップする
        /// </summary>
        /// <param name="folderPath">処理対象のフォルダパス</param>
        private void  BackupData(string folderPath)
        {
            // The backup directory is fixed under the application base and is deleted and
            // recreated on every run, so it only ever holds the files from the latest run.
            var backposeFolerPath = AppDomain.CurrentDomain.BaseDirectory + @"\Data.old\";
            if (Directory.Exists(backposeFolerPath))
                Directory.Delete(backposeFolerPath, true);
            Directory.CreateDirectory(backposeFolerPath);

            // Only files directly in the data folder are copied; subfolders are not included in
            // the backup.
            string[] files = Directory.GetFiles(folderPath);
            foreach (string file in files)
            {
                System.IO.File.Copy(file, backposeFolerPath + new FileInfo(file).Name, true);
            }
        }

        /// <summary>
        /// 操作パネルとスキャン機能の設定移行
        /// </summary>
        /// <param name="dataFilder">処理対象フォルダ</param>
        private void TransPanelSetting(string dataFilder)
        {
            LogOutput(EnumApLogOutputType.Info, "TransPanelSetting start.");

            XmlDocument reNameSetting = new XmlDocument();
            reNameSetting.XmlResolver = null;
            reNameSetting.Load(dataFilder + "ReNameSetting.xml");
            // The global rename and notice flags are read once here. Wherever either element is
            // missing, the value written to each device and to the other-file settings defaults to
            // "true".
            XmlNode reNameSettingIsReNameFunction = reNameSetting.SelectSingleNode("/ReNameSetting/IsReNameFunction");

            XmlDocument noticeSetting = new XmlDocument();
            noticeSetting.XmlResolver = null;
            noticeSetting.Load(dataFilder + "NoticeSetting.xml");
            XmlNode noticeSettingIsNoticeEnable = noticeSetting.SelectSingleNode("/NoticeSetting/IsNoticeEnable");

            XmlDocument sortSetting = new XmlDocument();
            sortSetting.XmlResolver = null;
            // SortSetting.xml is only read here, to map each sort ID to its notice ID.
            sortSetting.Load(dataFilder + "SortSetting.xml");

            XmlDocument panelSetting = new XmlDocument();
            panelSetting.XmlResolver = null;
            panelSetting.Load(dataFilder + "PanelSetting.xml");

            XmlNodeList mfpInfoList = panelSetting.SelectNodes("/PanelSetting/MFPList/MFPInfo");
            // The suffix counter is appended to a shared timestamp, so devices converted within
            // the same second still get distinct IDs, e.g. DEV_20240101120000 followed by 0, 1, 2
            // for three devices.
            int idSuffix = 0;

            XmlDocument otherSortSetting = new XmlDocument();
            otherSortSetting.XmlResolver = null;
            otherSortSetting.Load(dataFilder + "OtherSortSetting.xml");

            XmlNode otherSortSettingRoot = otherSortSetting.SelectSingleNode("/OtherSortSetting");
            XmlNodeList otherFileinfoList = otherSortSetting.SelectNodes("/OtherSortSetting/OtherFileList/OtherFileinfo");

            foreach (XmlNode mfpInfo in mfpInfoList)
            {
                LogOutput(EnumApLogOutputType.Info, string.Format("MfpInfo converting. {0}", mfpInfo.InnerXml));
                // Each device gets a ScanSetting child that carries copies of the global rename
                // and notice flags.
                XmlElement scanSetting = panelSetting.CreateElement("ScanSetting");
                SetInnerText(panelSetting, scanSetting, "IsRenameEnable", reNameSettingIsReNameFunction == null ? "true" : reNameSettingIsReNameFunction.InnerText);
                SetInnerText(panelSetting, scanSetting, "IsNoticeEnable", noticeSettingIsNoticeEnable == null ? "true" : noticeSettingIsNoticeEnable.InnerText);
                mfpInfo.AppendChild(scanSetting);

                // The previous DeviceID value is kept in a new MFPDeviceID element, while DeviceID
                // itself is overwritten with a newly generated ID.
                var seriarId = GetInnerText(mfpInfo, "DeviceID");
                var mfpDeviceID = string.Format("DEV_{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), idSuffix++);
                SetInnerText(panelSetting, mfpInfo, "DeviceID", mfpDeviceID);

                XmlElement serialID = panelSetting.CreateElement("MFPDeviceID");
                serialID.InnerText = seriarId;
                mfpInfo.AppendChild(serialID);

                // Every MFPInfo must already contain a Type element; if it is absent, the lookup
                // returns null and the whole conversion fails.
                mfpInfo.SelectSingleNode("Type").InnerText = "0";
                LogOutput(EnumApLogOutputType.Info, string.Format("MfpInfo converted. {0}", mfpInfo.InnerXml));

            }

            // The same two flags, with the same "true" defaults, are stored once at the root of
            // OtherSortSetting.
            SetInnerText(otherSortSetting, otherSortSettingRoot, "IsRenameEnable", reNameSettingIsReNameFunction == null ? "true" : reNameSettingIsReNameFunction.InnerText);
            SetInnerText(otherSortSetting, otherSortSettingRoot, "IsNoticeEnable", noticeSettingIsNoticeEnable == null ? "true" : noticeSettingIsNoticeEnable.InnerText);

            XmlNodeList useButtonList = panelSetting.SelectNodes("/PanelSetting/UseButtonList/UseButton");
            foreach (XmlNode useButton in useButtonList)
            {
                LogOutput(EnumApLogOutputType.Info, string.Format("UseButton converting. {0}", useButton.InnerXml));

                // A button gets the literal NOTICE_NON when its sort ID has no entry in
                // SortSetting.xml, or when the matching entry has no NoticeID.
                string noticeId = GetNoticeID(sortSetting, GetInnerText(useButton, "SortInfoID"));
                if (noticeId == null)
                    noticeId = "NOTICE_NON";

                SetInnerText(panelSetting, useButton, "NoticeInfoID", noticeId);
            }

            // Other-file entries follow the same notice lookup and fallback as the panel buttons.
            foreach (XmlNode otherFileInfo in otherFileinfoList)
            {
                LogOutput(EnumApLogOutputType.Info, string.Format("OtherFileinfo converting. {0}", otherFileInfo.InnerXml));

                string noticeId = GetNoticeID(sortSetting, GetInnerText(otherFileInfo, "SortInfoID"));

                if (noticeId == null)
                    noticeId = "NOTICE_NON";

                SetInnerText(otherSortSetting, otherFileInfo, "NoticeInfoID", noticeId);
            }
            // Only these two documents are saved; the rename, notice and sort files are read but
            // left unchanged by this step.
            panelSetting.Save(dataFilder + "PanelSetting.xml");
            otherSortSetting.Save(dataFilder + "OtherSortSetting.xml");

            LogOutput(EnumApLogOutputType.Info, "TransPanelSetting end.");
        }
        /// <summary>
        /// スキャン仕分け一覧画面設定を移行する
        /// </summary>
        /// <param name="dataFilder">処理対象フォルダパス</param>
        private void TransScanSortSetting(string dataFilder)
        {
            LogOutput(EnumApLogOutputType.Info, "TransScanSortSetting start.");

            XmlDocument panelSetting = new XmlDocument();
            panelSetting.XmlResolver = null;
            panelSetting.Load(dataFilder + "PanelSetting.xml");

            XmlDocument scanSortSetting = new XmlDocument();
            scanSortSetting.XmlResolver = null;
            scanSortSetting.Load(dataFilder + "ScanSortSetting.xml");

            // The file is loaded twice. The first copy is only queried and keeps the values as
            // loaded, while this second copy receives the new list and is written back.
            XmlDocument scanSortSettingForCreateXmlNode = new XmlDocument();
            scanSortSettingForCreateXmlNode.XmlResolver = null;
            scanSortSettingForCreateXmlNode.Load(dataFilder + "ScanSortSetting.xml");

            XmlDocument sortSetting = new XmlDocument();
            sortSetting.XmlResolver = null;
            sortSetting.Load(dataFilder + "SortSetting.xml");

            // Conversion happens only when ScanSortDisplay is exactly "0". A missing element
            // yields null, which also skips the step and leaves ScanSortSetting.xml untouched.
            if (GetInnerText(scanSortSetting, "/ScanSortSetting/ScanSortDisplay") != "0")
            {
                LogOutput(EnumApLogOutputType.Info, "TransScanSortSetting not convert.");
                return;
            }

            // One ScanSortInfo is built for each device in PanelSetting, and the entries are
            // collected under a single new ScanSortList.
            XmlElement scanSortInfoListRoot = scanSortSettingForCreateXmlNode.CreateElement("ScanSortList");
            XmlNodeList mfpInfoList = panelSetting.SelectNodes("/PanelSetting/MFPList/MFPInfo");
            foreach (XmlNode mfpInfo in mfpInfoList)
            {
                LogOutput(EnumApLogOutputType.Info, string.Format("MfpInfo converting. {0}", mfpInfo.InnerXml));

                XmlElement scanSortInfo = scanSortSettingForCreateXmlNode.CreateElement("ScanSortInfo");
                XmlElement deviceID = scanSortSettingForCreateXmlNode.CreateElement("DeviceID");
                // This is the generated DeviceID, because PanelSetting.xml was reloaded after
                // TransPanelSetting saved it.
                deviceID.InnerText = GetInnerText(mfpInfo, "DeviceID");
                scanSortInfo.AppendChild(deviceID);

                XmlElement reNameSettingSortInfoID = scanSortSettingForCreateXmlNode.CreateElement("SortInfoID");
                // Every device receives the same SortInfoID and NoticeInfoID, taken from the
                // single top-level values. Both elements must exist, or the lookup fails.
                reNameSettingSortInfoID.InnerText = scanSortSetting.SelectSingleNode("/ScanSortSetting/SortInfoID").InnerText;
                scanSortInfo.AppendChild(reNameSettingSortInfoID);

                XmlElement noticeList = scanSortSettingForCreateXmlNode.CreateElement("NoticeList");
                XmlElement noticeInfo = scanSortSettingForCreateXmlNode.CreateElement("NoticeInfo");
                XmlElement folderPath = scanSortSettingForCreateXmlNode.CreateElement("FolderPath");
                // GetFolderPath throws when this sort ID has no SortSetting entry, which aborts
                // the whole conversion.
                folderPath.InnerText = GetFolderPath(sortSetting, reNameSettingSortInfoID.InnerText);
                noticeInfo.AppendChild(folderPath);

                XmlElement noticeInfoID = scanSortSettingForCreateXmlNode.CreateElement("NoticeInfoID");
                noticeInfoID.InnerText = scanSortSetting.SelectSingleNode("/ScanSortSetting/NoticeInfoID").InnerText;
                noticeInfo.AppendChild(noticeInfoID);
                noticeList.AppendChild(noticeInfo);

                scanSortInfo.AppendChild(noticeList);

                scanSortInfoListRoot.AppendChild(scanSortInfo);
                LogOutput(EnumApLogOutputType.Info, string.Format("MfpInfo converted. {0}", mfpInfo.InnerXml));
            }

            // The finished list is appended under the root element of the editable copy, which is
            // then saved over the original file.
            scanSortSettingForCreateXmlNode.SelectSingleNode("/ScanSortSetting").AppendChild(scanSortInfoListRoot);
            scanSortSettingForCreateXmlNode.Save(dataFilder + "ScanSortSetting.xml");

            LogOutput(EnumApLogOutputType.Info, "TransScanSortSetting end.");
        }

        /// <summary>
        /// ファイル名変更設定を移行する
        /// </summary>
        /// <param name="dataFilder">処理対象フォルダパス</param>
        private void TransReNameSetting(string dataFilder)
        {

            LogOutput(EnumApLogOutputType.Info, "TransReNameSetting start.");
            XmlDocument rename = new XmlDocument();
            rename.XmlResolver = null;
            rename.Load(dataFilder + "ReNameSetting.xml");

            XmlDocument otherSort = new XmlDocument();
            otherSort.XmlResolver = null;
            otherSort.Load(dataFilder + "OtherSortSetting.xml");

            XmlDocument panel = new XmlDocument();
            panel.XmlResolver = null;
            panel.Load(dataFilder + "PanelSetting.xml");

            // A running counter shared across all buttons and other-file entries. It suffixes
            // every generated or cloned rename entry, so their IDs and names stay distinct within
            // one run.
            int count = 0;

            // Setting the text to null removes any existing child nodes, creating the element
            // first if it is absent, so all relations below are built from scratch.
            SetInnerText(rename, rename.SelectSingleNode("/ReNameSetting"), "RenameRelationList", null);
            XmlNode renameRelationList = rename.SelectSingleNode("/ReNameSetting/RenameRelationList");
            XmlNodeList reNameSettingList = rename.SelectNodes("/ReNameSetting/ReNameSettingList/ReNameList");

            foreach (XmlNode reNameList in reNameSettingList)
            {
                // IDノードがあったらIDいれてIDノードを削除
                XmlNode reNameListID = reNameList.SelectSingleNode("Id");
                // XPath is case-sensitive, so Id and ID are different elements. When ID is absent
                // it is created at the end of the entry.
                if (reNameListID != null)
                {
                    SetInnerText(rename, reNameList, "ID", reNameListID.InnerText);
                    reNameList.RemoveChild(reNameListID);
                }

                //-----------------
                // ファイル名変更100対応を適用
                string reNameType = GetInnerText(reNameList, "ReNameType");

                // Only for ReNameType "0", four unchecked combination elements numbered 10 to 13
                // are appended, with SortNo continuing from the existing count. For example, with
                // 10 existing elements they get SortNo 11 to 14. FileReNameList must exist for
                // this type.
                if (reNameType == "0")
                {
                    //----------------------------
                    // ファイル名のみの場合
                    XmlNodeList reNameList2 = reNameList.SelectNodes("FileReNameList/CombinationElement");
                    int maxSortNo = reNameList2.Count;
                    XmlNode fileReNameList = reNameList.SelectSingleNode("FileReNameList");

                    for (int i = 10; i <= 13; i++)
                    {
                        XmlElement combinationElement = rename.CreateElement("CombinationElement");
                        SetInnerText(rename, combinationElement, "No", i.ToString());
                        SetInnerText(rename, combinationElement, "SortNo", (++maxSortNo).ToString());
                        SetInnerText(rename, combinationElement, "IsChecked", "false");
                        fileReNameList.AppendChild(combinationElement);
                    }
                }
            }

            // Buttons are processed before other-file entries, so entries generated for buttons
            // receive the lower counter suffixes, and later entries can reuse relations created by
            // earlier ones.
            XmlNodeList useButtonList = panel.SelectNodes("/PanelSetting/UseButtonList/UseButton");
            foreach (XmlNode useButton in useButtonList)
            {
                count = this.CreateRenameRelationList(rename, count, renameRelationList, useButton, true);
            }

            XmlNodeList otherFileInfoList = otherSort.SelectNodes("/OtherSortSetting/OtherFileList/OtherFileinfo");
            foreach (XmlNode otherFileinfo in otherFileInfoList)
            {
                count = this.CreateRenameRelationList(rename, count, renameRelationList, otherFileinfo, false);
            }

            XmlNode renameSettingRoot = rename.SelectSingleNode("/ReNameSetting");
            // Both old element lists are expected to exist. They are replaced by lists from the
            // embedded RenameElement.xml template, together with three further lists.
            renameSettingRoot.RemoveChild(renameSettingRoot.SelectSingleNode("ScanRenameElementList"));
            renameSettingRoot.RemoveChild(renameSettingRoot.SelectSingleNode("OtherRenameElementList"));

            var renameElement = new XmlDocument();
            var a = Assembly.GetExecutingAssembly();
            // The template is read from an embedded resource whose name must match the assembly's
            // resource name exactly for the stream to be found.
            using (var s = a.GetManifestResourceStream("DRADEVIO.Convert.RenameElement.xml"))
            {
                renameElement.Load(s);
            }
            // ImportNode makes a deep copy owned by the rename document; a node from another
            // XmlDocument cannot be appended directly.
            renameSettingRoot.AppendChild(rename.ImportNode(renameElement.SelectSingleNode("/RenameElementList/ScanRenameElementList"), true));
            renameSettingRoot.AppendChild(rename.ImportNode(renameElement.SelectSingleNode("/RenameElementList/OtherRenameElementList"), true));
            renameSettingRoot.AppendChild(rename.ImportNode(renameElement.SelectSingleNode("/RenameElementList/BoxRenameEelementList"), true));
            renameSettingRoot.AppendChild(rename.ImportNode(renameElement.SelectSingleNode("/RenameElementList/FAXTSIRenameEelementList"), true));
            renameSettingRoot.AppendChild(rename.ImportNode(renameElement.SelectSingleNode("/RenameElementList/FAXTransferRenameEelementList"), true));
            LogOutput(EnumApLogOutputType.Info, string.Format("RenameElement modified. {0}", renameSettingRoot.InnerXml));
            // All three documents are saved, because CreateRenameRelationList also edits button
            // nodes in PanelSetting and entries in OtherSortSetting.
            rename.Save(dataFilder + "ReNameSetting.xml");
            LogOutput(EnumApLogOutputType.Info, "ReNameSetting saved.");

            // Saveする
            otherSort.Save(dataFilder + "OtherSortSetting.xml");
            LogOutput(EnumApLogOutputType.Info, "OtherSortSetting saved.");
            panel.Save(dataFilder + "PanelSetting.xml");
            LogOutput(EnumApLogOutputType.Info, "PanelSetting saved.");

            LogOutput(EnumApLogOutputType.Info, "TransReNameSetting end.");
        }

        /// <summary>
        /// Appends the embedded default MFPIconSetting block under the ProfessionalSetting root,
        /// and fills an empty AP button name with a fixed default.
        /// </summary>
        private void TransProfessionalSetting(string dataFilder)
        {
            LogOutput(EnumApLogOutputType.Info, "TransProfessionalSetting start.");

            XmlDocument professionalSettingDoc = new XmlDocument();
            professionalSettingDoc.XmlResolver = null;
            professionalSettingDoc.Load(dataFilder + "ProfessionalSetting.xml");
            XmlNode professionalSettingRoot = professionalSettingDoc.SelectSingleNode("/ProfessionalSetting");

            XmlDocument defaultMfpIconSetting = new XmlDocument();
            var a = Assembly.GetExecutingAssembly();
            using (var s = a.GetManifestResourceStream("DRADEVIO.Convert.MFPIconSetting.xml"))
            {
                defaultMfpIconSetting.Load(s);
            }
            professionalSettingRoot.AppendChild(professionalSettingDoc.ImportNode(defaultMfpIconSetting.SelectSingleNode("/MFPIconSetting"), true));

            XmlNode apButtonName = professionalSettingDoc.SelectSingleNode("/ProfessionalSetting/APButtonInfo/APButtonName");
            // APButtonInfo/APButtonName must exist. Only an empty name is replaced; an existing
            // non-empty name is kept.
            if (string.IsNullOrEmpty(apButtonName.InnerText))
                apButtonName.InnerText = "仕分け名人";

            professionalSettingDoc.Save(dataFilder + "ProfessionalSetting.xml");
            LogOutput(EnumApLogOutputType.Info, "TransProfessionalSetting saved.");

            LogOutput(EnumApLogOutputType.Info, "TransProfessionalSetting end.");
        }
        /// <summary>
        /// Normalizes the rename references of one button or other-file entry. It records a
        /// RenameRelation for each distinct pairing of file rename ID and folder settings, and
        /// returns the counter after any entries it generated.
        /// </summary>
        private int CreateRenameRelationList(XmlDocument rename, int count, XmlNode renameRelationList, XmlNode targetNode, bool isUseButton)
        {
            // The IsReNameID flags take priority, with IsReNameFile and IsReNameFolder as the
            // fallback. Boolean.Parse needs "true" or "false" (in any letter case), so one flag of
            // each pair must exist.
            string haveReNameFile = GetInnerText(targetNode, "IsReNameIDFile");
            string haveReNameFolder = GetInnerText(targetNode, "IsReNameIDFolder");

            //発行画像すべて元ファイル名にしていて、その中にファイル名変更はない状態
            if (haveReNameFile == null)
                haveReNameFile = GetInnerText(targetNode, "IsReNameFile");
            if (haveReNameFolder == null)
                haveReNameFolder = GetInnerText(targetNode, "IsReNameFolder");


            // A disabled flag blanks the matching ID on the entry, so an unused ID takes no part
            // in the matching below.
            if (Boolean.Parse(haveReNameFile) == false)
                SetInnerText(targetNode.OwnerDocument, targetNode, "ReNameIDFile", "");

            if (Boolean.Parse(haveReNameFolder) == false)
                SetInnerText(targetNode.OwnerDocument, targetNode, "ReNameIDFolder", "");

            // When both flags are disabled, no relation is created and the counter is returned
            // unchanged.
            if (Boolean.Parse(haveReNameFile) == false && Boolean.Parse(haveReNameFolder) == false)
                return count;

            string reNameFileID = GetInnerText(targetNode, "ReNameIDFile");
            string reNameIDFolder = GetInnerText(targetNode, "ReNameIDFolder");
            XmlNode renameIDFolderList = targetNode.SelectSingleNode("RenameIDFolderList");
            // Null means the entry has no folder list, which HaveSameID treats as matching any
            // folder list.
            string renameIDFolderListXml = null;
            if (renameIDFolderList != null)
            {
                renameIDFolderListXml = targetNode.SelectSingleNode("RenameIDFolderList").InnerXml;
            }

            bool haveReNameFileID;
            bool haveReNameIDFolder;
            string matchReNameIDFile;
            // Finds whether an existing relation already uses this file ID, and whether it also
            // matches the folder ID and folder list.
            HaveSameID(renameRelationList, reNameFileID, reNameIDFolder, renameIDFolderListXml, out haveReNameFileID, out haveReNameIDFolder, out matchReNameIDFile);

            // A new relation is added unless an existing one matches both the file ID and the
            // folder settings.
            if (haveReNameFileID == false || haveReNameIDFolder == false)
            {
                // An empty file ID means original file names are kept. A fresh
                // REN_ORIGINALFILENAME entry, numbered with the counter, is generated and the
                // entry is pointed at it.
                if (reNameFileID == string.Empty)
                {
                    //元ファイル名の名前変更情報を作成する
                    XmlNode originalFileNameReNameList = CreateOriginalFileNameReNameList(rename, isUseButton, count++);
                    rename.SelectSingleNode("/ReNameSetting/ReNameSettingList").AppendChild(originalFileNameReNameList);
                    //なお、作成した仕分けの名前変更情報も書き込む 
                    SetInnerText(rename, targetNode, "ReNameIDFile", GetInnerText(originalFileNameReNameList, "ID"));
                }
                else if (haveReNameFileID == true && haveReNameIDFolder == false)
                {
                    //存在するRenameFileIDから、ReNameListを探し、
                    XmlNodeList renameSettingList = rename.SelectNodes("/ReNameSetting/ReNameSettingList/ReNameList");
                    // The file ID is already used by a relation with different folder settings.
                    // Its rename entry is cloned, so each folder combination gets its own entry.
                    // The exact-ID lookup throws if no entry has this ID.
                    XmlNode renameListElement = FindReNameList(renameSettingList, reNameFileID);

                    //クローンを作り、
                    XmlNode cloneReNameList = renameListElement.Clone();
                    // For example, ID X with count 3 becomes X3, and name N becomes N_3; the
                    // counter then moves to 4.
                    var reNameId = String.Format("{0}{1}", GetInnerText(cloneReNameList, "ID"), count);
                    SetInnerText(rename, cloneReNameList, "ID", reNameId);
                    var reNameName = String.Format("{0}_{1}", GetInnerText(cloneReNameList, "ReName"), count);
                    SetInnerText(rename, cloneReNameList, "ReName", reNameName);

                    //IDの名前をかえて、RenameListに追加
                    rename.SelectSingleNode("/ReNameSetting/ReNameSettingList").AppendChild(cloneReNameList);
                    count += 1;
                    //RenameRelationを作る場合は、クローンしたものを登録する
                    SetInnerText(rename, targetNode, "ReNameIDFile", reNameId);
                }

                // In the remaining case, a non-empty file ID not yet used by any relation, the
                // entry keeps its ID and only the relation is added.
                XmlNode renameRelation = CreateRenameRelation(rename, targetNode);
                renameRelationList.AppendChild(renameRelation);
            }
            // あったら、こっちのRenameIDに書き換えてあげるしかないね
            else
            {
                // The entry is pointed at the matching relation's file ID, which may be a
                // generated or cloned ID rather than its own.
                SetInnerText(rename, targetNode, "ReNameIDFile", matchReNameIDFile);
            }

            return count;
        }

        /// <summary>
        /// Scans the existing relations in document order and stops at the first one that matches
        /// both the file ID and the folder settings. A folder list of null on the input side
        /// matches any list; otherwise the InnerXml strings must be identical.
        /// </summary>
        private void HaveSameID(XmlNode renameRelationList, string reNameFileID, string reNameIDFolder, string renameIDFolderListXml, out bool haveReNameFileID, out bool haveReNameIDFolder, out string matchReNameIDFile)
        {
            haveReNameFileID = false;
            haveReNameIDFolder = false;
            matchReNameIDFile = null;
            foreach (XmlNode renameRelationNode in renameRelationList)
            {
                string nodeReNameFileID = GetInnerText(renameRelationNode, "ReNameFileID");
                string nodeReNameIDFolder = GetInnerText(renameRelationNode, "ReNameIDFolder");
                var nodeRenameIDFolderList = renameRelationNode.SelectSingleNode("RenameIDFolderList");
                string nodeRenameIDFolderListXml = null;
                if (nodeRenameIDFolderList != null)
                {
                    nodeRenameIDFolderListXml = nodeRenameIDFolderList.InnerXml;
                }

                // For an empty file ID, only relations with a generated original-file-name ID
                // count. Both flags are set together, and only on a full match.
                if (reNameFileID == string.Empty)
                {
                    if (nodeReNameFileID != null && nodeReNameFileID.StartsWith("REN_ORIGINALFILENAME") && reNameIDFolder == nodeReNameIDFolder && (renameIDFolderListXml == null || renameIDFolderListXml == nodeRenameIDFolderListXml))
                    {
                        haveReNameFileID = true;
                        haveReNameIDFolder = true;
                        matchReNameIDFile = nodeReNameFileID;
                        break;
                    }
                }
                else if (nodeReNameFileID != null && nodeReNameFileID.StartsWith(reNameFileID))
                {
                    // A prefix match is used, so relations that point to clones are found for the
                    // base ID; for example, X3 matches X.
                    haveReNameFileID = true;
                    // A file-ID match with different folder settings leaves haveReNameFileID true
                    // and keeps searching, since a later relation may match fully.
                    haveReNameIDFolder = (reNameIDFolder == nodeReNameIDFolder) && (renameIDFolderListXml == null || renameIDFolderListXml == nodeRenameIDFolderListXml);
                    if (haveReNameIDFolder)
                    {
                        matchReNameIDFile = nodeReNameFileID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Requires an exact ID match, unlike the prefix match in HaveSameID. A missing ID throws
        /// ApplicationException and aborts the conversion.
        /// </summary>
        private XmlNode FindReNameList(XmlNodeList renameSettingList, string reNameFileID)
        {
            foreach (XmlNode node in renameSettingList)
            {
                if (reNameFileID == GetInnerText(node, "ID"))
                {
                    return node;
                }
            }
            throw new ApplicationException(string.Format("RenameListにIDが{0}に該当する要素がみつかりませんでした", reNameFileID));
        }

        /// <summary>
        /// Builds a default rename entry for keeping original file names, with fixed default
        /// settings. ReNameType is "0" for panel buttons and "2" for other files.
        /// </summary>
        private XmlNode CreateOriginalFileNameReNameList(XmlDocument rename, bool isUseButton, int count)
        {
            XmlElement root = rename.CreateElement("ReNameList");
            string name = string.Format("REN_ORIGINALFILENAME{0}", count);
            root.AppendChild(rename.CreateElement("ID")).InnerText
                = name;
            root.AppendChild(rename.CreateElement("ReName")).InnerText
                = string.Format("元ファイル名{0}", count);
            root.AppendChild(rename.CreateElement("ReNameType")).InnerText
            = isUseButton ? "0" : "2";
            root.AppendChild(rename.CreateElement("ReNameTarget")).InnerText
                = "0";
            // Three empty string slots for the free-text parts of the name.
            XmlElement anyStringList = rename.CreateElement("AnyStringList");
            for (int i = 0; i < 3; i++)
            {
                anyStringList.AppendChild(rename.CreateElement("string"));
            }
            root.AppendChild(anyStringList);
            root.AppendChild(rename.CreateElement("DateFormat")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("FolderLayerSortOrder")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("FolderLayerList"));
            root.AppendChild(rename.CreateElement("FolderLayerDelimiter")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("FileNameDelimiter")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("DuplicationSetting")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("DuplicationStartNo")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("DuplicationEndNo")).InnerText
                = "9999";
            root.AppendChild(rename.CreateElement("DuplicationDelimiter")).InnerText
                = "0";
            root.AppendChild(rename.CreateElement("BoxNoPaddingEnable")).InnerText
                = "true";
            root.AppendChild(rename.CreateElement("BoxNoPaddingLength")).InnerText
                = "9";
            XmlElement fileReNameList = rename.CreateElement("FileReNameList");

            // Buttons get 11 combination elements and other files 6, and only the last one (index
            // max) is checked. No runs 0 to 6 and then jumps by 3, so buttons get 0–6 and 10–13
            // while other files get 0–5. SortNo is the index plus 1.
            int count2;
            int max;
            if (isUseButton)
            {
                count2 = 11;
                max = 10;
            }
            else
            {
                count2 = 6;
                max = 5;
            }
            for (int i = 0; i < count2; i++)
            {
                XmlElement combinationElement = rename.CreateElement("CombinationElement");
                if (i < 7)
                {
                    combinationElement.AppendChild(rename.CreateElement("No")).InnerText
                        = i.ToString();
                }
                else
                {
                    combinationElement.AppendChild(rename.CreateElement("No")).InnerText
                        = (i + 3).ToString();
                }

                combinationElement.AppendChild(rename.CreateElement("SortNo")).InnerText
                    = (i + 1).ToString();
                if (i == max)
                {
                    combinationElement.AppendChild(rename.CreateElement("IsChecked")).InnerText
                        = "true";
                }
                else
                {
                    combinationElement.AppendChild(rename.CreateElement("IsChecked")).InnerText
                        = "false";
                }
                fileReNameList.AppendChild(combinationElement);
            }
            root.AppendChild(fileReNameList);
            return root;
        }

        /// <summary>
        /// Copies the entry's rename file ID, folder flag and folder ID into a new relation in the
        /// rename document. It reads IsReNameFolder, not the IsReNameIDFolder fallback.
        /// </summary>
        private XmlNode CreateRenameRelation(XmlDocument rename, XmlNode targetNode)
        {
            XmlElement root = rename.CreateElement("RenameRelation");
            root.AppendChild(rename.CreateElement("ReNameFileID")).InnerText
                = GetInnerText(targetNode, "ReNameIDFile");
            root.AppendChild(rename.CreateElement("IsReNameFolder")).InnerText
                = GetInnerText(targetNode, "IsReNameFolder");
            root.AppendChild(rename.CreateElement("ReNameIDFolder")).InnerText
                = GetInnerText(targetNode, "ReNameIDFolder");
            // When the entry has a MaxMakeFoler value, it is written under the element name
            // MaxMakeFolder; otherwise that element is left out.
            var foldMax = GetInnerText(targetNode, "MaxMakeFoler");
            if (foldMax != null)
            {
                root.AppendChild(rename.CreateElement("MaxMakeFolder")).InnerText
                    = foldMax;
            }
            XmlNode renameIDFolderListChild = targetNode.SelectSingleNode("RenameIDFolderList");
            if (renameIDFolderListChild != null)
            {
                string renameIDFolderListXml = renameIDFolderListChild.InnerXml;
                if (renameIDFolderListXml != null)
                {
                    XmlElement renameIDFolderList = rename.CreateElement("RenameIDFolderList");
                    // The folder list is copied as raw XML text and reparsed into the rename
                    // document, rather than imported as nodes.
                    renameIDFolderList.InnerXml = renameIDFolderListXml;
                    root.AppendChild(renameIDFolderList);
                }

            }
            return root;
        }

        /// <summary>
        /// Finds the first sort entry with this ID and builds its destination from the protocol
        /// type. The result is a local path, a UNC path or an FTP URL.
        /// </summary>
        private string GetFolderPath(XmlDocument sortSetting, string sortInfoId)
        {
            XmlNodeList sortInfoList = sortSetting.SelectNodes("/SortSetting/SortList/SortInfo");
            foreach (XmlNode sortInfo in sortInfoList)
            {
                if (sortInfoId == GetInnerText(sortInfo, "ID"))
                {
                    string hostName;
                    string shareName;
                    string ftpHostName;
                    string portNo;
                    string ftpPath;

                    string protocolType = GetInnerText(sortInfo, "ProtocolType");
                    // A missing ProtocolType, like an unknown value, yields an empty string rather
                    // than an error.
                    if (protocolType == null)
                        return "";
                    switch (protocolType)
                    {
                        case "0":
                            return GetInnerText(sortInfo, "LocalPath");
                        case "1":
                            // For example, host srv with share docs/in becomes \\srv\docs\in. The
                            // leading backslashes are added when absent, and forward slashes are
                            // turned into backslashes.
                            hostName = GetInnerText(sortInfo, "SMBInfo/HostName");
                            if (!hostName.StartsWith(@"\\"))
                                hostName = @"\\" + hostName;
                            shareName = GetInnerText(sortInfo, "SMBInfo/FilePath");
                            return Path.Combine(hostName, shareName).Replace('/', '\\');
                        case "2":
                            ftpHostName = GetInnerText(sortInfo, "FTPInfo/HostName");
                            portNo = GetInnerText(sortInfo, "FTPInfo/PortNo");
                            ftpPath = GetInnerText(sortInfo, "FTPInfo/FilePath");
                            if (!ftpPath.StartsWith("/"))
                                ftpPath = "/" + ftpPath;
                            return string.Format("ftp://{0}:{1}{2}", ftpHostName, portNo, ftpPath);
                        default:
                            return "";
                    }
                }
            }
            // A sort ID with no entry throws, which aborts the conversion.
            throw new ApplicationException(string.Format("SortListにIDが{0}に該当する要素がみつかりませんでした", sortInfoId));
        }

        /// <summary>
        /// Returns null both when no sort entry has this ID and when the matching entry has no
        /// NoticeID; callers then use NOTICE_NON.
        /// </summary>
        private string GetNoticeID(XmlDocument sortSetting, string sortInfoId)
        {
            XmlNodeList sortInfoList = sortSetting.SelectNodes("/SortSetting/SortList/SortInfo");
            foreach (XmlNode sortInfo in sortInfoList)
            {
                if (sortInfoId == GetInnerText(sortInfo, "ID"))
                {
                    return GetInnerText(sortInfo, "NoticeID");
                }
            }

            return null;
        }

        /// <summary>
        /// The tag is an XPath relative to the node, so nested paths such as SMBInfo/HostName work.
        /// It returns null rather than an empty string when nothing matches, which lets callers
        /// tell a missing element from an empty one.
        /// </summary>
        private string GetInnerText(XmlNode node, string tag)
        {
            var child = node.SelectSingleNode(tag);
            return child != null ? child.InnerText : null;
        }

        /// <summary>
        /// Updates only the first match. When there is none, a new element named after the tag is
        /// appended at the end, so the tag must then be a plain element name and doc must be the
        /// document that owns node.
        /// </summary>
        private void SetInnerText(XmlDocument doc, XmlNode node, string tag, string text)
        {
            var child = node.SelectSingleNode(tag);
            if (child == null)
            {
                child = doc.CreateElement(tag);
                node.AppendChild(child);
            }

            child.InnerText = text;

        }
        #endregion
    }
}
