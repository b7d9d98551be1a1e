/*
 * Builds new file names and relative destination folders for files from five kinds of watched
 * folder: scan, other, box, fax transfer and fax TSI. It walks a rename setting's ordered element
 * list and joins the value of each checked element with a delimiter. The ChangeFileName methods
 * rename files inside the work folder and keep RenameFileList and BaseRenameList at one entry per
 * FileList entry. They resolve collisions through GetDuplicationName, and on failure they log,
 * notify and send the file to the error folder. The non-scan folder methods read RenameFileList,
 * so they follow the rename. A static lock serializes backup and move steps across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using DRADEVIO.SortManager.DataModels;
using DRADEVIO.SortManager.Definition;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.LogManager.DataAccess;

namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// The class has no instance fields. Every method fetches its settings and lists from
    /// InternalDataControlSingleton on each call, so separate instances behave the same and share
    /// only the static lock. Four of the five ChangeFileName methods (scan, box, fax transfer and
    /// fax TSI) are virtual, so a subclass can replace one watch type's renaming without touching
    /// the helpers. OtherChangeFileName and the Add helpers are not virtual.
    /// </summary>
    public class RenameControl
    {
        /// <summary>
        /// This is the upper bound on retries in the time-based duplicate naming. Each retry sleeps
        /// one second, so it is also roughly the longest wait in seconds.
        /// </summary>
        private const int m_WaitTime = 30;    //ファイル名重複時の待機時間
        /// <summary>
        /// This is static, so backup and rename are serialized across every RenameControl instance
        /// and every watch type, not just within one object.
        /// </summary>
        protected static readonly object m_BackupLocKObject = new object(); //ファイルのbackupコピー用ロックオブジェクト
        /// <summary>
        /// Only AddScanDate reads these three marker strings. AddFileDate and AddFilenameDate
        /// declare local strings with the same text, so editing a constant here changes scan-date
        /// names but leaves file-date names as they were.
        /// </summary>
        private const string STR_YEAR = "年";                 //年
        private const string STR_MONTH = "月";                //月
        private const string STR_DAY = "日";                //日
        #region fax用定数
        /// <summary>
        /// This is the sender ID whose entry is used when a fax cannot be matched to a registered
        /// sender.
        /// </summary>
        private const string FAX_SENDERID_DEFAULT = "FAX_DEFAULT";        //送信者未設定の時の送信者ID
        /// <summary>FaxTransマッピングリスト個数(BOXNo,IP address,送信者ID,受信者ID)</summary>
        private const int FAXTRANS_ELEMENTCOUNT = 4;
        /// <summary>FAXTransfer有効BOXType</summary>
        private const int BOX_USED_FAX_TSI = 1;
        #endregion

        /// <summary>
        /// The constructor sets nothing, because no method keeps per-instance data. A new instance
        /// can be created for each batch of files without any setup.
        /// </summary>
        public RenameControl()
        {
        }

        /// <summary>
        /// Function         :Scanフォルダ名作成
        /// </summary>
        /// <param name="infoScan">1件分のスキャン振分予定ファイル情報</param>
        /// <param name="layer">フォルダ階層</param>
        /// <returns></returns>
        public string GetScanFolderName(WatchFilesInfoScan infoScan, int layer)
        {
            // isFirst is set once for the whole call, not once per file. Only the first file of
            // FileList adds text, so the flag still tells whether any element has been written
            // yet: the first element replaces the empty string and later ones get the delimiter.
            bool isFirst = true;
            int k = 0;
            string suffix = "";
            string buttonID = "";
            // tempStr collects the folder name and is the result on every return path. It is empty
            // when no control applies for the layer, partial when an exception is caught, and
            // complete otherwise.
            string tempStr = "";
            string anyString = "";
            string[] useAnyString = null;

            InternalDataControl dataControl;
            UseButton useButton;
            ReNameList renameList;
            CombinationElement element;
            List<RenameElement> elementList;

            // This line runs before the try block, so a null infoScan throws to the caller instead
            // of producing an empty name. A null CustomValue or value list further down is caught,
            // and the method then returns an empty name.
            ControlFile2 ctrl = infoScan.CtrlFile2;
            bool isFirstAnystr = true; //data.txtのAnyStr1,2,3の先頭かどうかの判定

            try
            {
                // layer selects which of the five CTL_RENFLD controls, from 0 to 4, supplies both
                // the element selection and the free text. Any other layer leaves useAnyString
                // null, and the method returns "".
                switch (layer)
                {
                    case 0:

                        // Every entry of the value list is checked. If the same control ID appears
                        // twice, the later entry overwrites the earlier selection or text.
                        foreach (ValueList data in ctrl.CustomValue.ValueListList.ValueList)
                        {
                            if (data.ID == EnumSortCustomControlID.CTL_RENFLD1.ToString())
                            {
                                // useAnyString holds the selected rename element numbers as
                                // strings. Below, these numbers decide which elements are used, in
                                // place of the stored IsChecked flags.
                                useAnyString = data.CTL_RENFLD1;
                            }
                            else if (data.ID == EnumSortCustomControlID.CTL_RENFLD1_ANY1.ToString())
                            {
                                anyString = data.CTL_RENFLD1_ANY1;
                                // Characters that are invalid in file names are stripped, and the
                                // "#(" sequence is removed, because the text becomes a folder
                                // name. For example, "A/B#(C" becomes "ABC".
                                foreach (char c in Path.GetInvalidFileNameChars())
                                {
                                    anyString = anyString.Replace(c.ToString(), "");
                                }
                                anyString = anyString.Replace("#(", "");
                            }
                        }
                        break;

                    // Cases 1 to 4 repeat case 0 with the next pair of controls, including the
                    // same character stripping. A change to how the free text is cleaned has to be
                    // made in all five cases to keep the layers consistent.
                    case 1:

                        foreach (ValueList data in ctrl.CustomValue.ValueListList.ValueList)
                        {
                            if (data.ID == EnumSortCustomControlID.CTL_RENFLD2.ToString())
                            {
                                useAnyString = data.CTL_RENFLD2;
                            }
                            else if (data.ID == EnumSortCustomControlID.CTL_RENFLD2_ANY1.ToString())
                            {
                                anyString = data.CTL_RENFLD2_ANY1;
                                foreach (char c in Path.GetInvalidFileNameChars())
                                {
                                    anyString = anyString.Replace(c.ToString(), "");
                                }
                                anyString = anyString.Replace("#(", "");
                            }
                        }
                        break;

                    case 2:

                        foreach (ValueList data in ctrl.CustomValue.ValueListList.ValueList)
                        {
                            if (data.ID == EnumSortCustomControlID.CTL_RENFLD3.ToString())
                            {
                                useAnyString = data.CTL_RENFLD3;
                            }
                            else if (data.ID == EnumSortCustomControlID.CTL_RENFLD3_ANY1.ToString())
                            {
                                anyString = data.CTL_RENFLD3_ANY1;
                                foreach (char c in Path.GetInvalidFileNameChars())
                                {
                                    anyString = anyString.Replace(c.ToString(), "");
                                }
                                anyString = anyString.Replace("#(", "");
                            }
                        }
                        break;

                    case 3:

                        foreach (ValueList data in ctrl.CustomValue.ValueListList.ValueList)
                        {
                            if (data.ID == EnumSortCustomControlID.CTL_RENFLD4.ToString())
                            {
                                useAnyString = data.CTL_RENFLD4;
                            }
                            else if (data.ID == EnumSortCustomControlID.CTL_RENFLD4_ANY1.ToString())
                            {
                                anyString = data.CTL_RENFLD4_ANY1;
                                foreach (char c in Path.GetInvalidFileNameChars())
                                {
                                    anyString = anyString.Replace(c.ToString(), "");
                                }
                                anyString = anyString.Replace("#(", "");
                            }
                        }
                        break;

                    case 4:

                        foreach (ValueList data in ctrl.CustomValue.ValueListList.ValueList)
                        {
                            if (data.ID == EnumSortCustomControlID.CTL_RENFLD5.ToString())
                            {
                                useAnyString = data.CTL_RENFLD5;
                            }
                            else if (data.ID == EnumSortCustomControlID.CTL_RENFLD5_ANY1.ToString())
                            {
                                anyString = data.CTL_RENFLD5_ANY1;
                                foreach (char c in Path.GetInvalidFileNameChars())
                                {
                                    anyString = anyString.Replace(c.ToString(), "");
                                }
                                anyString = anyString.Replace("#(", "");
                            }
                        }
                        break;
                }

                // A null selection means no folder-name control was sent for this layer. The empty
                // string tells the caller there is no folder name to add at this level.
                if (useAnyString == null)
                {
                    return tempStr;
                }

                // GetButtonName throws when JobTicket.ID is not a number or is out of range for
                // the registration's button list. The catch below then logs the error and returns
                // the still empty name.
                buttonID = GetButtonName(infoScan);

                // The singleton is fetched only after a selection has been found. A scan with no
                // control for this layer therefore returns without reading any settings.
                dataControl = InternalDataControlSingleton.GetInstance();

                useButton = dataControl.PanelControlDataAccess.SelectUseButtonInfo(buttonID);
                // ScanSortDisplay decides which of the button's two folder rename ID lists
                // applies. A value that matches neither display type leaves suffix empty, and the
                // default element list is used.
                ScanSortSetting setting = dataControl.SortDataAccess.ScanSortSetting;
                // Button-specific rename settings apply only when the button has IsReNameFolder
                // set, and the list used depends on the scan display orientation.
                // RenameIDFolderList and ReNameIDFolderList2 must both have an entry for every
                // layer used, or the index throws and this method returns the text built so far.
                if ((setting.ScanSortDisplay == (int)EnumScanSortDisplayTypeID.MFPHorizontal) &&
                    (useButton.IsReNameFolder == true))
                {
                    // suffix holds a rename setting ID here, not a file extension. When it is not
                    // empty it is passed to SelectRenameInfo below.
                    suffix = useButton.RenameIDFolderList[layer];
                }
                else if ((setting.ScanSortDisplay == (int)EnumScanSortDisplayTypeID.MFPVertical) && 
                    (useButton.IsReNameFolder == true))
                {
                    suffix = useButton.ReNameIDFolderList2[layer];
                }

                // With no rename ID for this layer, the full default scan element list is used, in
                // its stored order, with every element unchecked. The control's selection below
                // then decides which elements are used.
                if (suffix == "")
                {
                    renameList = new ReNameList();
                    // This reads the ScanRenameElementList property, while ScanChangeFileName
                    // calls SelectScanRenameElement. Both supply the default scan element order.
                    // Only No is copied into each new element; IsChecked is set by the loop below.
                    elementList = dataControl.SortDataAccess.ReNameSetting.ScanRenameElementList;
                    foreach (RenameElement re in elementList)
                    {
                        element = new CombinationElement();
                        element.No = re.No;
                        renameList.FileReNameList.Add(element);
                    }
                }
                else
                {
                    // The setting loaded for the rename ID supplies the delimiter and the date
                    // format. Its element checks are overwritten by the loop that follows.
                    renameList = dataControl.SortDataAccess.SelectRenameInfo(suffix);
                }

                // IsChecked is rebuilt from the control's list of element numbers, compared as
                // strings. Elements not listed are switched off even if the stored rename setting
                // had them on.
                for (k = 0; k < renameList.FileReNameList.Count; k++)
                {
                    renameList.FileReNameList[k].IsChecked = false;
                    foreach (string s in useAnyString)
                    {
                        // The match is on text, so a selection entry "3" selects element 3, while
                        // "03" or " 3" selects nothing. An element whose number is not in the
                        // selection is left unchecked.
                        if (s == renameList.FileReNameList[k].No.ToString())
                        {
                            renameList.FileReNameList[k].IsChecked = true;
                            break;
                        }
                    }
                }
                
                // If no MFP matches the scan's IP address, a blank MFPInfo remains, and MFP_NAME
                // contributes whatever its default name is.
                MFPInfo mfp = new MFPInfo();
                // The scan's MFP is matched by IP address, not by DeviceID as in the box and fax
                // methods. The first MFP with an equal address wins.
                foreach (MFPInfo ifo in dataControl.PanelControlDataAccess.GetMFPList())
                {
                    if (ifo.IPAddress.Equals(infoScan.IPAddress))
                    {
                        mfp = ifo;
                        break;
                    }
                }

                // With an empty FileList the loop never runs, and the method returns an empty
                // name, the same result as when no folder control was sent.
                foreach(string fileName in infoScan.FileList)
                {                    
                    foreach (CombinationElement ele in renameList.FileReNameList)
                    {
                        if (ele.IsChecked)
                        {
                            // Only the first file in FileList contributes to the folder name.
                            // After the first pass isFirstAnystr is false and later files add
                            // nothing, so every file of one scan shares the same folder.
                            if (false != isFirstAnystr)
                            {//使用数字+1が下のコードに流れた時のため
                                // Only elements that have a meaning for scans are handled: free
                                // text, scan date, scan time, button name, job ID, MFP name, IP
                                // address and source file name. File date and time and the box and
                                // fax elements fall to the default case.
                                switch (ele.No)
                                {
                                    case (int)EnumRenameElementNo.STRING:
                                        if (true == isFirst)
                                        {
                                            // The free text here is the cleaned layer text from
                                            // the control file, not AnyStringList from the rename
                                            // setting, which the other folder methods use.
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SCANDATE:
                                        if (true == isFirst)
                                        {
                                            // AddScanDate cuts fixed positions out of the job's
                                            // JcfJobID. An ID too short for the chosen format
                                            // throws inside it, and the catch returns whatever was
                                            // built before this element.
                                            AddScanDate(ref tempStr, renameList.FileNameDelimiter, infoScan,
                                                renameList.DateFormat, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddScanDate(ref tempStr, renameList.FileNameDelimiter, infoScan,
                                                renameList.DateFormat, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SCANTIME:
                                        if (true == isFirst)
                                        {
                                            // The scan time is everything after position 18 of
                                            // JcfJobID, taken as it is (see AddScanTime).
                                            AddScanTime(ref tempStr, renameList.FileNameDelimiter, infoScan, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddScanTime(ref tempStr, renameList.FileNameDelimiter, infoScan, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.BUTTONNAME:
                                        if (true == isFirst)
                                        {
                                            // buttonID holds the button name returned by
                                            // GetButtonName, so the folder carries that name text,
                                            // not a number.
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, buttonID, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, buttonID, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.JOBID:
                                        if (true == isFirst)
                                        {
                                            // The job ID comes from the same control file as the
                                            // selection, so every layer of one scan gets the same
                                            // value.
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.CtrlFile2.JobInformation.BasicInformation.JobID, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.CtrlFile2.JobInformation.BasicInformation.JobID, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.MFP_NAME:
                                        if (true == isFirst)
                                        {
                                            // mfp is still a new MFPInfo when no address matched,
                                            // so in that case this adds whatever a new MFPInfo
                                            // holds as its name.
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfp.MFPName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfp.MFPName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.IP_ADDRESS:
                                        if (true == isFirst)
                                        {
                                            // This uses the IP address recorded with the scan
                                            // itself, so a value is present even when no
                                            // registered MFP matched.
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.IPAddress, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.IPAddress, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILE_NAME:
                                        if (true == isFirst)
                                        {
                                            // Only the base name of the first file is used,
                                            // without its extension. For example, "page.tif" gives
                                            // "page".
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(fileName), false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempStr, renameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(fileName), true);
                                        }
                                        break;
                                    default:
                                        // An element that has no meaning for folder names is
                                        // skipped without touching isFirst, so the next real
                                        // element still starts the name without a leading
                                        // delimiter.
                                        continue;
                                }
                            }
                        }
                    }
                    
                    isFirstAnystr = false;                                     
                }
            }
            catch (Exception e)
            {
                //ログ処理
                dataControl = InternalDataControlSingleton.GetInstance();
                // The error goes to the application log with its stack trace and message. Nothing
                // is written to the sort log here.
                dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                    "\r\n[メッセージ]" + e.Message);
                // On any failure the partially built name is returned rather than an empty string,
                // so the caller cannot tell a partial name from a complete one.
                return tempStr;
            }

            return tempStr;
        }
        /// <summary>
        /// Function         :Otherフォルダ名作成
        /// </summary>
        /// <param name="infoOther">1件分のその他振分予定ファイル情報</param>
        /// <returns></returns>
        public List<string> GetOtherFolderName(WatchFilesInfoOther infoOther)
        {
            // isFirst is reset for each rename setting, so each folder level starts its own name
            // without a leading delimiter.
            bool isFirst;
            List<string> relativePathList;
            InternalDataControl dataControl;
            string folderPath = "";
            // renameList holds one loaded rename setting per folder level. It is filled once and
            // reused for every file.
            List<ReNameList> renameList = new List<ReNameList>();

            try
            {
                relativePathList = new List<string>();
                // When folder renaming is off, an empty list is returned, not null. Null is
                // reserved for an exception below.
                if (!infoOther.OtherFileinfo.IsReNameFolder)
                {
                    return relativePathList;
                }

                dataControl = InternalDataControlSingleton.GetInstance();
                // Each rename ID yields one folder level, in list order. The levels are joined
                // with Path.Combine, so the order of ReNameIDFolderList is the order of the nested
                // folders.
                foreach(string renameListID in infoOther.OtherFileinfo.ReNameIDFolderList)
                {
                    // Each ID is looked up once, before the file loop, so every file of this entry
                    // uses the same settings.
                    renameList.Add(dataControl.SortDataAccess.SelectRenameInfo(renameListID));
                }
                
                // One relative path is produced per entry in RenameFileList, at the same index.
                // FileList is indexed with the same i, so the two lists must have the same length.
                for (int i = 0; i < infoOther.RenameFileList.Count; i++)
                {
                    // folderPath starts empty for each file and grows by one level per rename
                    // setting.
                    folderPath = "";
                    foreach( ReNameList eachRenameList in renameList)
                    {
                        string tempPath = "";
                        isFirst = true;
                        foreach (CombinationElement element in eachRenameList.FileReNameList)
                        {
                            if (element.IsChecked)
                            {
                                // Only free text, file date, file time and source file name are
                                // handled here. Any other checked element is skipped by the
                                // default case and does not change isFirst.
                                switch (element.No)
                                {
                                    case (int)EnumRenameElementNo.STRING:
                                        if (true == isFirst)
                                        {
                                            // The STRING element always uses the first free-text
                                            // entry. Folder names never use the second or third
                                            // entry.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILEDATE:
                                        if (true == isFirst)
                                        {
                                            // The path uses the renamed file name, joined with
                                            // "/". So this must run after the ChangeFileName step
                                            // has filled RenameFileList, or the file will not be
                                            // found.
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoOther.WorkFolderPath+"/"+infoOther.RenameFileList[i], eachRenameList.DateFormat, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoOther.WorkFolderPath + "/" + infoOther.RenameFileList[i], eachRenameList.DateFormat, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILETIME:
                                        if (true == isFirst)
                                        {
                                            // The time also comes from the renamed file in the
                                            // work folder, read through AddFileTime.
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                infoOther.WorkFolderPath + "/" + infoOther.RenameFileList[i], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                infoOther.WorkFolderPath + "/" + infoOther.RenameFileList[i], true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILE_NAME:
                                        if (true == isFirst)
                                        {
                                            // The source name comes from FileList, which holds the
                                            // names before renaming, while date and time are read
                                            // from the RenameFileList names. For example, original
                                            // "in.pdf" renamed to "X.pdf" gives "in" here.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoOther.FileList[i]), false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoOther.FileList[i]), true);
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                            }
                        }

                        // An empty tempPath adds nothing to the path. So a rename setting with no
                        // checked elements produces no folder level.
                        folderPath = Path.Combine(folderPath, tempPath);
                    }
                    // The list gets exactly one path per RenameFileList entry, in the same order,
                    // even when that path is empty.
                    relativePathList.Add(folderPath);
                }
                return relativePathList;
            }
            catch (Exception e)
            {
                //ログ処理
                dataControl = InternalDataControlSingleton.GetInstance();
                dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                    "\r\n[メッセージ]" + e.Message);
                // Null signals failure to the caller, unlike the empty list returned when folder
                // renaming is disabled.
                return null;
            }
        }
        
        /// <summary>
        /// Function         :Boxフォルダ名作成
        /// </summary>
        /// <param name="infoBox">1件分のBOX蓄積予定ファイル情報</param>
        /// <returns></returns>
        public List<string> GetBoxFoldername(WatchFilesInfoBox infoBox)
        {
            // The variables and flow match GetOtherFolderName. This method adds the box, MFP, user
            // and section elements, and can take the date from the file name.
            bool isFirst;
            List<string> relativePathList;
            InternalDataControl dataControl;
            string folderPath = "";
            List<ReNameList> renameList = new List<ReNameList>();

            try
            {
                relativePathList = new List<string>();
                if (!infoBox.BoxSortInfo.IsReNameFolder)
                {
                    return relativePathList;
                }

                // 管理IDからIPアドレスを取得する。
                MFPInfo mfpInfo = new MFPInfo();
                // The MFP is matched by DeviceID. If none matches, a blank MFPInfo remains, and
                // the IP address, name and box fields come from its defaults.
                foreach (MFPInfo info in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                {
                    if (info.DeviceID.Equals(infoBox.BoxSortInfo.DeviceID))
                    {
                        mfpInfo = info;
                        break;
                    }
                }



                // The singleton is fetched again here for the settings reads; the MFP lookup above
                // made its own call.
                dataControl = InternalDataControlSingleton.GetInstance();
                foreach (string renameListID in infoBox.BoxSortInfo.ReNameIDFolderList)
                {
                    renameList.Add(dataControl.SortDataAccess.SelectRenameInfo(renameListID));
                }
                
                // The loop is bounded by RenameFileList but indexes FileList with the same i, so
                // both lists need the same length. The ChangeFileName methods keep them that
                // length by adding an empty entry when a rename fails.
                for (int i = 0; i < infoBox.RenameFileList.Count; i++)
                {
                    folderPath = "";
                    // Everything from here to the Path.Combine below runs once per folder level
                    // per file. That includes the file-name date parse and the box lookup, which
                    // give the same values on every level of one file.
                    foreach (ReNameList eachRenameList in renameList)
                    {
                        // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                        // 特ロムを読み込む
                        DateTime? tokuromDate = null;
                        // The name is split on underscores and the last four parts are used, so at
                        // least four parts are needed. offset is the number of extra leading
                        // parts. For example, "a_b_c_d_e" gives offset 1, and the last part is
                        // index 4.
                        string[] tokuromFileName_array = infoBox.FileList[i].Split('_');
                        int offset = tokuromFileName_array.Length - 4;

                        // offset is zero or more exactly when the split gave four or more parts.
                        // With three parts or fewer, no date is read from the name.
                        if (-1 < offset)
                        {
                            // Only the first 12 characters of the last part are parsed, as
                            // yyMMddHHmmss with the current culture. Anything shorter, or not a
                            // valid date, leaves tokuromDate null, and the file's write time is
                            // used instead.
                            if (tokuromFileName_array[3 + offset].Length >= 12)
                            {
                                DateTime dateValue;
                                if (DateTime.TryParseExact(
                                        tokuromFileName_array[3 + offset].Substring(0, 12), "yyMMddHHmmss", null
                                        , System.Globalization.DateTimeStyles.None, out dateValue))
                                {
                                    // The parsed date goes to the debug trace, so the log shows
                                    // where the date in the folder name came from.
                                    dataControl.Output(EnumSortApLogOutputType.DebugTrace, string.Format("特ロムから取得した日付:{0}", dateValue));
                                    tokuromDate = dateValue;
                                }
                            }
                        }
                        // 2014/12/09 新旧パスチェインMERGE暫定対策End

                        string tempPath = "";
                        // isFirst resets per level, like tempPath above, so the first element of
                        // each level replaces the text instead of appending to it.
                        isFirst = true;
                        BOXInfo boxInfo = new BOXInfo();
                        // The box is matched by number on the selected MFP. With no match, BOXNo
                        // and the user and section names come from a blank BOXInfo.
                        foreach (BOXInfo info in mfpInfo.BOXList)
                        {
                            if (info.BOXNo == infoBox.BoxSortInfo.BoxNo)
                            {
                                boxInfo = info;
                                break;
                            }
                        }

                        // Elements are visited in the stored order of the rename setting. That
                        // order, not the order of the cases below, decides the order of the parts
                        // within a level's name.
                        foreach (CombinationElement element in eachRenameList.FileReNameList)
                        {
                            if (element.IsChecked)
                            {
                                switch (element.No)
                                {
                                    case (int)EnumRenameElementNo.STRING:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], true);
                                        }
                                        break;
                                            
                                    case (int)EnumRenameElementNo.FILEDATE:
                                        // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                        if (null != tokuromDate)
                                        {
                                            // (isFirst == false) gives the same result as the
                                            // first/next branches used elsewhere. The first
                                            // element replaces the text and later ones append with
                                            // the delimiter.
                                            AddFilenameDate(ref tempPath, eachRenameList.FileNameDelimiter,
                                                tokuromDate.Value, eachRenameList.DateFormat, (isFirst == false));
                                            isFirst = false;
                                            // continue goes straight to the next element and skips
                                            // the write-time branch below. It has the same effect
                                            // as break here, because nothing follows the switch in
                                            // the loop body.
                                            continue;

                                        }
                                        // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                        if (true == isFirst)
                                        {
                                            // Without a file-name date, the date comes from the
                                            // last write time of the renamed file in the work
                                            // folder.
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoBox.WorkFolderPath+"/"+infoBox.RenameFileList[i], eachRenameList.DateFormat, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoBox.WorkFolderPath + "/" + infoBox.RenameFileList[i], eachRenameList.DateFormat, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILETIME:
                                        // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                        if (null != tokuromDate)
                                        {
                                            AddFilenameTime(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                tokuromDate.Value, (isFirst == false));
                                            isFirst = false;
                                            continue;

                                        }
                                        // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                        if (true == isFirst)
                                        {
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                infoBox.WorkFolderPath + "/" + infoBox.RenameFileList[i], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                infoBox.WorkFolderPath + "/" + infoBox.RenameFileList[i], true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILE_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoBox.FileList[i]), false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoBox.FileList[i]), true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.BOXNO:
                                        string sBOX = "";
                                        // Padding is applied only when it is enabled. For example,
                                        // box 7 with length 3 gives "007", and a number already
                                        // longer than the length is left unchanged.
                                        if (eachRenameList.BoxNoPaddingEnable)
                                        {
                                            // BoxNoPaddingLength comes from the same rename
                                            // setting as the element list, so two levels can pad
                                            // the same box number differently.
                                            sBOX = boxInfo.BOXNo.ToString().PadLeft(eachRenameList.BoxNoPaddingLength, '0');
                                        }
                                        else
                                        {
                                            sBOX = boxInfo.BOXNo.ToString();
                                        }

                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.IP_ADDRESS:
                                        if (true == isFirst)
                                        {
                                            // The IP address comes from the MFP found by DeviceID,
                                            // not from the watch entry. When no DeviceID matched,
                                            // a new MFPInfo's default address is used.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.IPAddress, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.IPAddress, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.MFP_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.USER_NAME:
                                        if (true == isFirst)
                                        {
                                            // The user and section names come from the matched
                                            // box's authentication settings. With no matching box
                                            // they come from a new BOXInfo.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.UserAuth.UserName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.UserAuth.UserName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SECTION_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, true);
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                            }
                        }

                        // Levels are joined with Path.Combine, which inserts the platform
                        // directory separator. For example, levels "A" and "B" give "A\B" on
                        // Windows.
                        folderPath = Path.Combine(folderPath, tempPath);
                    }

                    relativePathList.Add(folderPath);
                }
                return relativePathList;
            }
            catch (Exception e)
            {
                //ログ処理
                dataControl = InternalDataControlSingleton.GetInstance();
                dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                    "\r\n[メッセージ]" + e.Message);
                // Null, not an empty list, tells the caller that building the paths failed. The
                // exception has already been written to the application log.
                return null;
            }
        }
        /// <summary>
        /// Function         :FaxTransフォルダ名作成
        /// </summary>
        /// <param name="infoFaxTrans">1件分のFAX転送予定ファイル情報</param>
        /// <returns></returns>
        public List<string> GetFaxTransFolderName(WatchFilesInfoFaxTrans infoFaxTrans)
        {
            // The structure follows GetBoxFoldername, with fax sender and receiver lookups added
            // for each level of each file.
            bool isFirst;
            List<string> relativePathList;
            InternalDataControl dataControl;
            string folderPath = "";
            List<ReNameList> renameList = new List<ReNameList>();

            try
            {
                relativePathList = new List<string>();
                if (!infoFaxTrans.FAXTransSortInfo.IsReNameFolder)
                {
                    return relativePathList;
                }

                // 管理IDからIPアドレスを取得する。
                MFPInfo mfpInfo = new MFPInfo();
                foreach (MFPInfo info in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                {
                    if (info.DeviceID.Equals(infoFaxTrans.FAXTransSortInfo.DeviceID))
                    {
                        mfpInfo = info;
                        break;
                    }
                }



                dataControl = InternalDataControlSingleton.GetInstance();
                foreach (string renameListID in infoFaxTrans.FAXTransSortInfo.ReNameIDFolderList)
                {
                    renameList.Add(dataControl.SortDataAccess.SelectRenameInfo(renameListID));
                }
                
                for (int i = 0; i < infoFaxTrans.RenameFileList.Count; i++)
                {
                    folderPath = "";
                    foreach (ReNameList eachRenameList in renameList)
                    {
                        string tempPath = "";
                        isFirst = true;

                        // 2015/02/16
                        bool FAXIDResult = false;
                        FAXSenderInfo FAXSenderIfo = new FAXSenderInfo();
                        FAXReceiverInfo FAXReceiverIfo = new FAXReceiverInfo();

                        // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                        // 特ロムを読み込む
                        DateTime? tokuromDate = null;
                        BOXInfo boxInfo = new BOXInfo();
                        string[] tokuromFileName_array = infoFaxTrans.FileList[i].Split('_');
                        // For example, "a_b_c_d_e" splits into five parts and offset is 1. The
                        // sender FAXID is compared with "c", the receiver FAXID with "d", and the
                        // date is read from "e". A four-part name uses parts 1, 2 and 3 in the
                        // same way.
                        int offset = tokuromFileName_array.Length - 4;

                        // The sender, receiver and date are read from the file name only when it
                        // has at least four underscore parts. Otherwise only the default sender is
                        // looked up below.
                        if (-1 < offset)
                        {
                            // The default sender is remembered while searching. A sender whose
                            // FAXID equals the second-to-last part of the name replaces it and
                            // stops the search.
                            foreach (FAXSenderInfo senderinfo in dataControl.FaxSenderDataAccess.GetFAXSenderInfoList())
                            {
                                // Meeting the default sender only sets a fallback. A later FAXID
                                // match in the same loop still replaces it.
                                if (senderinfo.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                    FAXSenderIfo = senderinfo;
                                if (senderinfo.FAXID.Equals(tokuromFileName_array[1 + offset]))
                                {
                                    FAXSenderIfo = senderinfo;
                                    FAXIDResult = true;
                                    break;
                                }
                            }

                            // The receiver list belongs to the MFP found by DeviceID. When no MFP
                            // matched, a new MFPInfo's list is searched instead.
                            foreach (FAXReceiverInfo mfpsender in mfpInfo.FAXReceiverList)
                            {
                                // The receiver is matched on the third part from the end against
                                // this MFP's receiver list. With no match, the receiver fields
                                // stay at a blank FAXReceiverInfo.
                                if (mfpsender.FAXID.Equals(tokuromFileName_array[2 + offset]))
                                {
                                    FAXReceiverIfo = mfpsender;
                                    break;
                                }
                            }

                            // The date is read from the last part, as in the box method. Fewer
                            // than 12 characters, or text not in yyMMddHHmmss form, leaves
                            // tokuromDate null, and the write time of the renamed file is used.
                            if (tokuromFileName_array[3 + offset].Length >= 12)
                            {
                                DateTime dateValue;
                                if (DateTime.TryParseExact(
                                    tokuromFileName_array[3 + offset].Substring(0, 12), "yyMMddHHmmss", null,
                                    System.Globalization.DateTimeStyles.None, out dateValue))
                                {
                                    dataControl.Output(EnumSortApLogOutputType.DebugTrace, string.Format("特ロムから取得した日付:{0}", dateValue));
                                    tokuromDate = dateValue;
                                }
                            }

                            // A box is looked up only when a registered sender matched and the
                            // transfer type equals BOX_USED_FAX_TSI. The last box whose BOXUsed is
                            // 2 is taken, because the loop does not break.
                            if (FAXIDResult)
                            {
                                if (mfpInfo.FAXTransferSetting.FAXTransferType == BOX_USED_FAX_TSI)
                                {
                                    foreach (BOXInfo info in mfpInfo.BOXList)
                                    {
                                        if (info.BOXUsed == 2)
                                        {
                                            boxInfo = info;
                                        }
                                    }
                                }
                            }
                        }
                        // 2014/12/09 新旧パスチェインMERGE暫定対策End
                        if (!FAXIDResult)
                        {
                            // This runs when no registered sender matched, including names with
                            // fewer than four parts. It takes the first sender with the default
                            // ID, or leaves a new FAXSenderInfo if there is none.
                            foreach (FAXSenderInfo mfpsender in dataControl.FaxSenderDataAccess.GetFAXSenderInfoList())
                            {
                                if (mfpsender.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                {
                                    FAXSenderIfo = mfpsender;
                                    break;
                                }
                            }

                        }

                        // From here the element handling matches GetBoxFoldername, with the sender
                        // and receiver cases added.
                        foreach (CombinationElement element in eachRenameList.FileReNameList)
                        {
                            if (element.IsChecked)
                            {
                                switch (element.No)
                                {
                                    case (int)EnumRenameElementNo.STRING:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], true);
                                        }
                                        break;
                                            
                                    case (int)EnumRenameElementNo.FILEDATE:
                                        // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                        if (null != tokuromDate)
                                        {
                                            AddFilenameDate(ref tempPath, eachRenameList.FileNameDelimiter,
                                                tokuromDate.Value, eachRenameList.DateFormat, (isFirst == false));
                                            isFirst = false;
                                            continue;

                                        }
                                        // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                        if (true == isFirst)
                                        {
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoFaxTrans.WorkFolderPath + "/" + infoFaxTrans.RenameFileList[i], eachRenameList.DateFormat, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoFaxTrans.WorkFolderPath + "/" + infoFaxTrans.RenameFileList[i], eachRenameList.DateFormat, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILETIME:
                                        // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                        if (null != tokuromDate)
                                        {
                                            AddFilenameTime(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                tokuromDate.Value, (isFirst == false));
                                            isFirst = false;
                                            continue;

                                        }
                                        // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                        if (true == isFirst)
                                        {
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                infoFaxTrans.WorkFolderPath + "/" + infoFaxTrans.RenameFileList[i], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                infoFaxTrans.WorkFolderPath + "/" + infoFaxTrans.RenameFileList[i], true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILE_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoFaxTrans.FileList[i]), false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoFaxTrans.FileList[i]), true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.BOXNO:
                                        string sBOX = "";

                                        // 2015/02/16  (提案-4.15 FAX-BOXNOを空白とする対応)
                                        if (mfpInfo.FAXTransferSetting.FAXTransferType == BOX_USED_FAX_TSI)
                                        {
                                            if (eachRenameList.BoxNoPaddingEnable)
                                            {
                                                sBOX = boxInfo.BOXNo.ToString().PadLeft(eachRenameList.BoxNoPaddingLength, '0');
                                            }
                                            else
                                            {
                                                sBOX = boxInfo.BOXNo.ToString();
                                            }

                                            if (true == isFirst)
                                            {
                                                AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, false);
                                                isFirst = false;
                                            }
                                            else
                                            {
                                                AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, true);
                                            }
                                        }
                                        else
                                        {
                                            // For other transfer types sBOX stays empty. A first
                                            // element then gives an empty level text, and a later
                                            // one appends only the delimiter.
                                            if (true == isFirst)
                                            {
                                                AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, false);
                                                isFirst = false;
                                            }
                                            else
                                            {
                                                AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, true);
                                            }
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.IP_ADDRESS:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.IPAddress, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.IPAddress, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.MFP_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.USER_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.UserAuth.UserName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.UserAuth.UserName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SECTION_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SENDERID:
                                        if (true == isFirst)
                                        {
                                            // When no registered sender matched, the sender fields
                                            // come from the default sender entry.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.FAXID, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.FAXID, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.COMPANYNAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.CompanyName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.CompanyName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SENDER_SECTION_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.SectionName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.SectionName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SENDER_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.EmployeeName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXSenderIfo.EmployeeName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.RECEIVERID:
                                        if (true == isFirst)
                                        {
                                            // The receiver fields come from the receiver found by
                                            // the FAXID in the file name, or from a new
                                            // FAXReceiverInfo when none matched.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.FAXID, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.FAXID, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.RECEIVERNOTE:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.Note, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.Note, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.RECEIVER_SECTION_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.SectionName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.SectionName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.RECEIVER_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.EmployeeName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, FAXReceiverIfo.EmployeeName, true);
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                            }
                        }

                        folderPath = Path.Combine(folderPath, tempPath);
                    }

                    relativePathList.Add(folderPath);
                }
                return relativePathList;
            }
            catch (Exception e)
            {
                //ログ処理
                dataControl = InternalDataControlSingleton.GetInstance();
                dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                    "\r\n[メッセージ]" + e.Message);
                // Null reports the failure, as in the other folder methods.
                return null;
            }
        }
        /// <summary>
        /// Function         :FaxTSIフォルダ名作成
        /// </summary>
        /// <param name="infoFaxTSI">1件分のFAX受信予定ファイル情報</param>
        /// <returns></returns>
        public List<string> GetFaxTSIFolderName(WatchFilesInfoFaxTSI infoFaxTSI)
        {
            // Fax TSI entries carry the sender ID in their sort info, so the sender and the box
            // are found by ID rather than parsed from the file name. Only the date still comes
            // from the name.
            bool isFirst;
            List<string> relativePathList;
            InternalDataControl dataControl;
            string folderPath = "";
            List<ReNameList> renameList = new List<ReNameList>();

            try
            {
                relativePathList = new List<string>();
                if (!infoFaxTSI.FAXTSISortInfo.IsReNameFolder)
                {
                    return relativePathList;
                }

                // 管理IDからIPアドレスを取得する。
                MFPInfo mfpInfo = new MFPInfo();
                foreach (MFPInfo info in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.GetMFPList())
                {
                    if (info.DeviceID.Equals(infoFaxTSI.FAXTSISortInfo.DeviceID))
                    {
                        mfpInfo = info;
                        break;
                    }
                }

                dataControl = InternalDataControlSingleton.GetInstance();
                foreach (string renameListID in infoFaxTSI.FAXTSISortInfo.ReNameIDFolderList)
                {
                    renameList.Add(dataControl.SortDataAccess.SelectRenameInfo(renameListID));
                }
                
                for (int i = 0; i < infoFaxTSI.RenameFileList.Count; i++)
                {
                    folderPath = "";
                    // The box and sender lookups below sit inside the level loop, but they depend
                    // only on the watch entry, so each level of each file gets the same results.
                    foreach (ReNameList eachRenameList in renameList)
                    {
                        string tempPath = "";
                        isFirst = true;

                        // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                        // 特ロムを読み込む
                        DateTime? tokuromDate = null;
                        // Only the date part of the file name is used here. The sender and
                        // receiver parts are ignored.
                        string[] tokuromFileName_array = infoFaxTSI.FileList[i].Split('_');
                        int offset = tokuromFileName_array.Length - 4;

                        if (-1 < offset)
                        {
                            if (tokuromFileName_array[3 + offset].Length >= 12)
                            {
                                DateTime dateValue;
                                if (DateTime.TryParseExact(
                                        tokuromFileName_array[3 + offset].Substring(0, 12), "yyMMddHHmmss", null
                                        , System.Globalization.DateTimeStyles.None, out dateValue))
                                {
                                    dataControl.Output(EnumSortApLogOutputType.DebugTrace, string.Format("特ロムから取得した日付:{0}", dateValue));
                                    tokuromDate = dateValue;
                                }
                            }
                        }
                        // 2014/12/09 新旧パスチェインMERGE暫定対策End
                        BOXInfo boxInfo = new BOXInfo();
                        // The box is matched on FAXSenderID rather than box number, with no
                        // BOXUsed check. This differs from the box lookup in FaxTSIChangeFileName.
                        foreach (BOXInfo info in mfpInfo.BOXList)
                        {
                            // The first box whose FAXSenderID equals the entry's sender ID is
                            // used, searched on the MFP found by DeviceID.
                            if (info.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                            {
                                boxInfo = info;
                                break;
                            }
                        }
                        // The sender list is read from FAXSenderSetting.FAXSenderList, while the
                        // fax transfer methods call GetFAXSenderInfoList.
                        FAXSenderInfo faxInfo = new FAXSenderInfo();
                        // The default sender is remembered, and an entry with the same FAXSenderID
                        // replaces it and stops the search. This is an ID match, not the FAXID
                        // match used for transfers.
                        foreach (FAXSenderInfo senderinfo in dataControl.FaxSenderDataAccess.FAXSenderSetting.FAXSenderList)
                        {
                            if (senderinfo.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                                faxInfo = senderinfo;
                            if (senderinfo.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                            {
                                faxInfo = senderinfo;
                                break;
                            }
                        }

                        // Element handling follows the box method plus four sender elements.
                        // Receiver elements are not handled here and fall to the default case.
                        foreach (CombinationElement element in eachRenameList.FileReNameList)
                        {
                            if (element.IsChecked)
                            {
                                switch (element.No)
                                {
                                    case (int)EnumRenameElementNo.STRING:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, eachRenameList.AnyStringList[0], true);
                                        }
                                        break;
                                            
                                    case (int)EnumRenameElementNo.FILEDATE:
                                        // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                        if (null != tokuromDate)
                                        {
                                            AddFilenameDate(ref tempPath, eachRenameList.FileNameDelimiter,
                                                tokuromDate.Value, eachRenameList.DateFormat, (isFirst == false));
                                            isFirst = false;
                                            continue;
                                        }
                                        // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策

                                        if (true == isFirst)
                                        {
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoFaxTSI.WorkFolderPath+"/"+infoFaxTSI.RenameFileList[i], eachRenameList.DateFormat, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileDate(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoFaxTSI.WorkFolderPath + "/" + infoFaxTSI.RenameFileList[i], eachRenameList.DateFormat, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILETIME:
                                        // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                        if (null != tokuromDate)
                                        {
                                            AddFilenameTime(ref tempPath, eachRenameList.FileNameDelimiter,
                                                tokuromDate.Value, (isFirst == false));
                                            isFirst = false;
                                            continue;

                                        }
                                        // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                        if (true == isFirst)
                                        {
                                            AddFileTime(ref tempPath,  eachRenameList.FileNameDelimiter, 
                                                infoFaxTSI.WorkFolderPath + "/" + infoFaxTSI.RenameFileList[i], false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddFileTime(ref tempPath, eachRenameList.FileNameDelimiter, 
                                                infoFaxTSI.WorkFolderPath + "/" + infoFaxTSI.RenameFileList[i], true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.FILE_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoFaxTSI.FileList[i]), false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(
                                                infoFaxTSI.FileList[i]), true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.BOXNO:
                                        string sBOX = "";
                                        if (eachRenameList.BoxNoPaddingEnable)
                                        {
                                            // Padding uses the box found by sender ID above. For
                                            // example, box 12 with padding length 4 gives "0012".
                                            sBOX = boxInfo.BOXNo.ToString().PadLeft(eachRenameList.BoxNoPaddingLength, '0');
                                        }
                                        else
                                        {
                                            sBOX = boxInfo.BOXNo.ToString();
                                        }
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, sBOX, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.IP_ADDRESS:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.IPAddress, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.IPAddress, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.MFP_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.USER_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.UserAuth.UserName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.UserAuth.UserName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SECTION_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SENDERID:
                                        if (true == isFirst)
                                        {
                                            // faxInfo is the sender found by ID, or the default
                                            // sender, or a new FAXSenderInfo when neither exists.
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.FAXID, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.FAXID, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.COMPANYNAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.CompanyName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.CompanyName, true);
                                        }
                                        break;

                                    case (int)EnumRenameElementNo.SENDER_SECTION_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.SectionName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.SectionName, true);
                                        }
                                        break;
                                    case (int)EnumRenameElementNo.SENDER_NAME:
                                        if (true == isFirst)
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.EmployeeName, false);
                                            isFirst = false;
                                        }
                                        else
                                        {
                                            AddAnyString(ref tempPath, eachRenameList.FileNameDelimiter, faxInfo.EmployeeName, true);
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                            }
                        }

                        folderPath = Path.Combine(folderPath, tempPath);
                    }

                    relativePathList.Add(folderPath);
                }
                // The list holds one path per file, in RenameFileList order.
                return relativePathList;
            }
            catch (Exception e)
            {
                //ログ処理
                dataControl = InternalDataControlSingleton.GetInstance();
                dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                    "\r\n[メッセージ]" + e.Message);
                return null;
            }

        }

        /// <summary>
        /// ファイル名変更
        /// </summary>
        /// <param name="infoScan">1スキャン分のスキャン振分予定ファイル情報</param>
        public virtual void ScanChangeFileName(ref WatchFilesInfoScan infoScan)
        {
            // The method builds one new name per scanned file from the control-file selection and
            // the button's rename setting. It moves each file to that name inside the work folder
            // and fills RenameFileList and BaseRenameList in FileList order.
            bool isFirst;
            int k = 0;
            string tempStr = "";
            string suffix = "";
            string renameID = "";
            string filePath = "";
            string outputPath = "";
            string fileName;
            string buttonID = "";
            string anyString = "";
            string anyString2 = "";
            string anyString3 = "";
            string duplicationName = "";
            // useAnyString stays null when the control file has no file rename control. That case
            // keeps the original names and is handled below.
            string[] useAnyString = null;

            InternalDataControl dataControl;
            UseButton useButton;
            ReNameList renameList;
            BackupInfo backupInfo;
            CombinationElement element;
            List<RenameElement> elementList;

            // The control file is read outside any try block, so a missing CustomValue or value
            // list throws to the caller.
            ControlFile2 ctrl = infoScan.CtrlFile2;

            // The control file supplies the element selection and up to three free texts. Each
            // text is cleaned of invalid file-name characters and of "#(" because it becomes part
            // of a file name.
            foreach (ValueList data in ctrl.CustomValue.ValueListList.ValueList)
            {
                // If the same control ID appears twice, the last entry wins, as in
                // GetScanFolderName.
                if (data.ID == EnumSortCustomControlID.CTL_RENFILE.ToString())
                {
                    useAnyString = data.CTL_RENFILE;
                }
                else if (data.ID == EnumSortCustomControlID.CTL_RENFILE_ANY1.ToString())
                {
                    anyString = data.CTL_RENFILE_ANY1;
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        anyString = anyString.Replace(c.ToString(), "");
                    }
                    anyString = anyString.Replace("#(", "");
                }
                else if (data.ID == EnumSortCustomControlID.CTL_RENFILE_ANY2.ToString())
                {
                    anyString2 = data.CTL_RENFILE_ANY2;
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        anyString2 = anyString2.Replace(c.ToString(), "");
                    }
                    anyString2 = anyString2.Replace("#(", "");
                }
                else if (data.ID == EnumSortCustomControlID.CTL_RENFILE_ANY3.ToString())
                {
                    anyString3 = data.CTL_RENFILE_ANY3;
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        anyString3 = anyString3.Replace(c.ToString(), "");
                    }
                    anyString3 = anyString3.Replace("#(", "");
                }
            }

            //リネーム許可を押下していない場合や123ボタン経由で来たとき
            //悩んだけど↑のやり方に統一しよう(2009.8.18)
            if (useAnyString == null)
            {
                // 現行バックアップ機能
                // 2013/01/28 ADD_BGN 重複文字列限界値を超えた従来SortFolder移動処理追加
                BackupInfo currBackupInfo = null;
                dataControl = InternalDataControlSingleton.GetInstance();
                currBackupInfo = dataControl.ProfessionalDataAccess.SelectBackupInfo();
                // Only BackupType 0 backs up in this branch. Other backup types do nothing here,
                // since no file is renamed.
                if ((currBackupInfo.IsBackupFunction) && (0 == currBackupInfo.BackupType))
                {
                    // Backup runs under the shared lock, so it cannot overlap another instance's
                    // backup or rename.
                    lock (m_BackupLocKObject)
                    {
                        BackupControl backupControl = new BackupControl();
                        // Every file is backed up from its original path in the work folder. No
                        // move follows in this branch.
                        foreach (string fileName12 in infoScan.FileList)
                        {
                            string filePath12 = Path.Combine(infoScan.WorkFolderPath, fileName12);
                            backupControl.Buckup(currBackupInfo, filePath12, "",
                                            infoScan.WatchType);
                        }
                    }
                }
                // 2013/01/28 ADD_END 重複文字列限界値を超えた従来SortFolder移動処理追加

                foreach (string fileName2 in infoScan.FileList)
                {
                    // No file is moved in this branch. Both lists get the original file names, so
                    // later steps see the files unchanged. Path.GetFileName keeps only the name
                    // part if FileList held paths.
                    infoScan.RenameFileList.Add(Path.GetFileName(fileName2));
                    infoScan.BaseRenameList.Add(Path.GetFileName(fileName2));
                }
                // The method returns here, before the MFP lookup and the extension switch that
                // follow.
                return;
            }

            // From here on, an error in GetButtonName, in the settings reads or in the extension
            // switch is not caught in this method and reaches the caller.
            buttonID = GetButtonName(infoScan);

            dataControl = InternalDataControlSingleton.GetInstance();
            // The button chosen by the job ticket supplies the rename setting ID. For the error
            // log it also supplies the sort destination and the notice setting.
            useButton = dataControl.PanelControlDataAccess.SelectUseButtonInfo(buttonID);
            // An empty rename ID means the button has no rename setting. The default scan element
            // list is used, with its order, delimiter and date format coming from a new
            // ReNameList.
            renameID = useButton.ReNameIDFile;
            if (renameID == "")
            {
                renameList = new ReNameList();
                // SelectScanRenameElement is called here, while GetScanFolderName reads the
                // ScanRenameElementList property.
                elementList = dataControl.SortDataAccess.SelectScanRenameElement();
                foreach (RenameElement re in elementList)
                {
                    element = new CombinationElement();
                    element.No = re.No;
                    renameList.FileReNameList.Add(element);
                }
            }
            else
            {
                renameList = dataControl.SortDataAccess.SelectRenameInfo(renameID);
            }

            // As in the folder method, the control file's selection replaces every stored check,
            // compared as text.
            for (k = 0; k < renameList.FileReNameList.Count; k++)
            {
                renameList.FileReNameList[k].IsChecked = false;
                foreach (string s in useAnyString)
                {
                    if (s == renameList.FileReNameList[k].No.ToString())
                    {
                        renameList.FileReNameList[k].IsChecked = true;
                        break;
                    }
                }
            }

            // The backup settings are read once and used for every file of the scan, including the
            // error folder path used in the catch.
            backupInfo = dataControl.ProfessionalDataAccess.SelectBackupInfo();
            // suffix first holds the file type code from the control file. The switch below
            // replaces it with the extension, leading dot included.
            suffix = infoScan.CtrlFile2.ScanSetting.FileTypeSetting.Value.Trim();

            // FileTypeSetting must be a numeric string, or Convert.ToInt32 throws, and this part
            // is not inside a try block. Types other than PDF, split PDF and JPEG take the
            // extension of the first file in the work folder, which throws if the folder is empty.
            switch (Convert.ToInt32(suffix))
            {
                // PDF and split PDF both get ".pdf". Only the file count, checked further down,
                // decides whether the files get serial numbers.
                case (int)EnumFileType.PDF:
                    suffix = ".pdf";
                    break;
                case (int)EnumFileType.SPLIT_PDF:
                    suffix = ".pdf";
                    break;
                case (int)EnumFileType.JPEG:
                    suffix = ".jpg";
                    break;
                default:
                    // All files of the scan share this one extension. In this default case, each
                    // renamed file ends with the extension of whichever file GetFiles lists first.
                    string[] scanFiles = Directory.GetFiles(infoScan.WorkFolderPath);
                    suffix = Path.GetExtension(scanFiles[0]);
                    break;
            }

            // The MFP is matched by the scan's IP address. Its name feeds the MFP_NAME element and
            // the MFP column of the error log.
            MFPInfo mfpInfo = new MFPInfo();
            foreach (MFPInfo ifo in dataControl.PanelControlDataAccess.GetMFPList())
            {
                if (ifo.IPAddress.Equals(infoScan.IPAddress))
                {
                    mfpInfo = ifo;
                    break;
                }
            }

            // Both lists are rebuilt from scratch, so entries from an earlier call do not carry
            // over.
            infoScan.RenameFileList.Clear();
            // Below, both lists are appended to in step with FileList, one entry per file whatever
            // the outcome.
            infoScan.BaseRenameList.Clear();

            // qq is the 1-based position of the file in the scan. It advances even when a rename
            // fails, so the numbers stay tied to the scan order.
            int qq = 1;

            foreach (string fileName1 in infoScan.FileList)
            {
                // tempStr and isFirst are reset for each file, so one file's elements never carry
                // into the next file's name.
                tempStr = "";

                isFirst = true;
                foreach (CombinationElement ele in renameList.FileReNameList)
                {
                    if (ele.IsChecked)
                    {
                        switch (ele.No)
                        {
                            // STRING, STRING2 and STRING3 use the three cleaned texts from the
                            // control file, not the rename setting's AnyStringList.
                            case (int)EnumRenameElementNo.STRING:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING2:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString2, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString2, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING3:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString3, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, anyString3, true);
                                }
                                break;
                            // Scan date and time come from the job's JcfJobID, so every file of
                            // one scan gets the same values.
                            case (int)EnumRenameElementNo.SCANDATE:
                                if (true == isFirst)
                                {
                                    AddScanDate(ref tempStr, renameList.FileNameDelimiter, infoScan,
                                        renameList.DateFormat, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddScanDate(ref tempStr, renameList.FileNameDelimiter, infoScan,
                                        renameList.DateFormat, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SCANTIME:
                                if (true == isFirst)
                                {
                                    AddScanTime(ref tempStr, renameList.FileNameDelimiter, infoScan, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddScanTime(ref tempStr, renameList.FileNameDelimiter, infoScan, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.BUTTONNAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, buttonID, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, buttonID, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.MFP_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.IP_ADDRESS:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.IPAddress, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.IPAddress, true);
                                }
                                break;
                            // SCANFOLDER is handled only for scan file names. It takes selected
                            // parts of the category path the scan was sorted to.
                            case (int)EnumRenameElementNo.SCANFOLDER:
                                string scanfolder = "";
                                // CategoryPath is split on backslashes, and each entry of
                                // FolderLayerList is a 0-based index into the parts. For example,
                                // "A\B\C" with layers [0, 2] gives "A" and "C" joined by the
                                // folder-layer delimiter.
                                string[] wordsOfCategoryPath = infoScan.CategoryPath.Split('\\');
                                // Sort order 0 walks FolderLayerList forward, and any other value
                                // walks it backward. So [0, 2] on "A\B\C" gives "A_C" in ascending
                                // order and "C_A" in descending order when the delimiter is an
                                // underscore.
                                if (renameList.FolderLayerSortOrder == 0)//昇順
                                {
                                    for (int i = 0; i < renameList.FolderLayerList.Count; i++)
                                    {
                                        // j indexes the split category path. An index at or past
                                        // its end takes the branch below.
                                        int j = renameList.FolderLayerList[i];
                                        if (j < wordsOfCategoryPath.Length)
                                        {
                                            if (scanfolder == "")
                                            {
                                                AddAnyString(ref scanfolder, renameList.FolderLayerDelimiter, wordsOfCategoryPath[j], false);
                                            }
                                            else
                                            {
                                                AddAnyString(ref scanfolder, renameList.FolderLayerDelimiter, wordsOfCategoryPath[j], true);
                                            }
                                        }
                                        else
                                        {
                                            // A layer deeper than the path still appends the
                                            // delimiter with empty text, so the number of
                                            // delimiters matches the number of layers. If this
                                            // comes first, scanfolder starts with a delimiter.
                                            AddAnyString(ref scanfolder, renameList.FolderLayerDelimiter, "", true);
                                            continue;
                                        }
                                    }
                                }
                                else//降順
                                {
                                    for (int i = renameList.FolderLayerList.Count - 1; i > -1; i--)
                                    {
                                        int j = renameList.FolderLayerList[i];
                                        if (j < wordsOfCategoryPath.Length)
                                        {
                                            if (scanfolder == "")
                                            {
                                                AddAnyString(ref scanfolder, renameList.FolderLayerDelimiter, wordsOfCategoryPath[j], false);
                                            }
                                            else
                                            {
                                                AddAnyString(ref scanfolder, renameList.FolderLayerDelimiter, wordsOfCategoryPath[j], true);
                                            }
                                        }
                                        else
                                        {
                                            AddAnyString(ref scanfolder, renameList.FolderLayerDelimiter, "", true);
                                            continue;
                                        }
                                    }
                                }
                                // The joined layer text is added as one element with the file-name
                                // delimiter, so the two delimiters can differ. For example, an
                                // at-mark layer delimiter and an underscore file delimiter give
                                // "A@C_Report".
                                if (isFirst == true)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, scanfolder, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, scanfolder, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.JOBID:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.CtrlFile2.JobInformation.BasicInformation.JobID, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, infoScan.CtrlFile2.JobInformation.BasicInformation.JobID, true);
                                }
                                break;
                            // FILE_NAME adds the original base name. For example, "img.pdf"
                            // contributes "img".
                            case (int)EnumRenameElementNo.FILE_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(fileName1), false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, Path.GetFileNameWithoutExtension(fileName1), true);
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                }

                // A scan with several files gets a four-digit serial number so that its pages do
                // not collide with each other. For example, "Report" becomes "Report_0001.pdf" and
                // "Report_0002.pdf". A single file gets no number.
                if (infoScan.FileList.Count > 1)
                {
                    //2012/11/28 ファイル名修正（ファイル名修正 連番は3ケタ→4ケタ対応）
                    fileName = (string)(tempStr + "_" + qq.ToString().PadLeft(4, '0') + suffix);
                }
                else
                {
                    // A single-file scan gets the built name plus the extension, for example
                    // "Report.pdf". An empty built name gives just ".pdf".
                    fileName = (string)(tempStr + suffix);
                }

                // Both paths are in the work folder, so the rename never moves a file to another
                // folder.
                filePath = Path.Combine(infoScan.WorkFolderPath, fileName1);
                outputPath = Path.Combine(infoScan.WorkFolderPath, fileName);

                // BaseRenameList records the name built from the rule before any duplicate
                // resolution, while RenameFileList records the name actually used.
                infoScan.BaseRenameList.Add(fileName);
                // Here a collision is resolved even when the new name equals the old one. Unlike
                // the other watch types, the scan path has no same-name check.
                if (File.Exists(outputPath))
                {
                    // The folder listing taken here is the snapshot that GetDuplicationName checks
                    // its candidates against. Files created after it are not seen.
                    DirectoryInfo di = new DirectoryInfo(infoScan.WorkFolderPath);
                    List<string> fileNameList = new List<string>();
                    foreach (FileInfo file in di.GetFiles())
                    {
                        fileNameList.Add(file.Name);
                    }
                    // Debug traces around the duplicate lookup record the name before resolution
                    // and the name after.
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し開始前:ScanChangeFileName]重複ファイル名取得処理:{0}", fileName));
                    duplicationName = GetDuplicationName(fileName, fileNameList, renameList);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し終了後:ScanChangeFileName]重複ファイル名取得処理:{0}", duplicationName));

                    // A resolved name is used both for the move and for the error log entry if the
                    // move later fails.
                    if (duplicationName != null)
                    {
                        fileName = duplicationName;
                        outputPath = Path.Combine(infoScan.WorkFolderPath, fileName);
                    }
                }

                // duplicationName is declared outside the file loop and is not reset per file.
                // Only a null value matters, and it is turned into "" before the throw, so the
                // next file does not inherit the failure.
                try
                {
                    // A null duplicate name is turned into an exception so that a file whose name
                    // could not be resolved follows the same log, notice and error-folder path as
                    // any other rename failure.
                    if (duplicationName == null)
                    {
                        duplicationName = "";
                        throw new ApplicationException("ScanChangeFileName() : [メッセージ]重複文字列が限界値を超えました。");
                    }

                    // 現行バックアップ機能
                    if (backupInfo.IsBackupFunction)
                    {
                        // The lock covers backup and move together. With backup on, a rename by
                        // another instance never runs between this file's backup and its move.
                        lock (m_BackupLocKObject)
                        {
                            BackupControl backupControl = new BackupControl();
                            // For BackupType 0 the backup is taken before the move, while the file
                            // still has its original name at filePath. Other backup types only
                            // rename here.
                            if (backupInfo.BackupType == 0)
                            {
                                backupControl.Buckup(backupInfo, filePath, "",
                                        infoScan.WatchType);
                                // File.Move throws if outputPath exists when it runs, for example
                                // if another file took the name after the listing. The catch then
                                // treats that like any other failure.
                                File.Move(filePath, outputPath);
                                // The name is added only after the move succeeds. An exception
                                // leaves it to the catch to add the empty entry instead.
                                infoScan.RenameFileList.Add(fileName);
                            }
                            else
                            {
                                File.Move(filePath, outputPath);
                                infoScan.RenameFileList.Add(fileName);
                            }
                        }
                    }
                    else
                    {
                        File.Move(filePath, outputPath);
                        infoScan.RenameFileList.Add(fileName);
                    }
                }
                catch (Exception e)
                {
                    //ログ処理
                    dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                        "\r\n[メッセージ]" + e.Message);
                    // An empty string is appended so that RenameFileList keeps one entry per file
                    // in FileList even when a rename fails.
                    infoScan.RenameFileList.Add("");
                    // The last BaseRenameList entry is the one added for this file before the try.
                    // Blanking it keeps both lists aligned and marks this file as failed.
                    infoScan.BaseRenameList[infoScan.BaseRenameList.Count - 1] = "";

                    // エラーログ出力<--- 

                    LogSetting info = dataControl.ProfessionalDataAccess.SelectLogSetting();
                    if (info.IsLogFunction)
                    {
                        LogData data = new LogData();
                        data.LogDateTime = System.DateTime.Now.ToString();
                        // WatchType is stored in the log row as its number.
                        data.Type = Convert.ToInt32(infoScan.WatchType);
                        // The check folder for scans is the first scan watch folder, index 0.
                        data.CheckFolder = dataControl.GetWatchFolder(
                                        EnumCheckFolderType.Scan, 0);

                        ScanSortSetting sortSetting2 = dataControl.SortDataAccess.GetScanSortSetting();
                        // info2 stays a new ScanSortInfo if no MFP or no sort entry matches. Its
                        // SortInfoID is then looked up as it is.
                        ScanSortInfo info2 = new ScanSortInfo();
                        SortInfo sortInfo3;
                        // In vertical display the destination is found from the scan sort entry
                        // for this MFP's DeviceID, and CategoryPath is appended. Otherwise the
                        // button's own sort destination is used without it.
                        if (sortSetting2.ScanSortDisplay == (int)EnumScanSortDisplayTypeID.MFPVertical)
                        {
                            foreach (MFPInfo mfpInfo2 in dataControl.PanelControlDataAccess.GetMFPList())
                            {
                                if (mfpInfo2.IPAddress.Equals(infoScan.IPAddress))
                                {
                                    foreach (ScanSortInfo info3 in sortSetting2.ScanSortList)
                                    {
                                        if (info3.DeviceID.Equals(mfpInfo2.DeviceID))
                                        {
                                            info2 = info3;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }

                            sortInfo3 = dataControl.SortDataAccess.SelectSortInfo(info2.SortInfoID);
                            // A protocol type other than local, SMB or FTP leaves SortFolder at
                            // LogData's default.
                            switch (sortInfo3.ProtocolType)
                            {
                                case (int)EnumTransferProtocolType.LocalProtocol:
                                    data.SortFolder = Path.Combine(sortInfo3.LocalPath,
                                            infoScan.CategoryPath);
                                    break;
                                case (int)EnumTransferProtocolType.SambaProtocol:
                                    // An SMB destination is written as a UNC path: two
                                    // backslashes, the host, a backslash and the share path. For
                                    // example, host "srv" and path "scan" give "\\srv\scan".
                                    data.SortFolder = Path.Combine("\\\\" + sortInfo3.SMBInfo.HostName +
                                            "\\" + sortInfo3.SMBInfo.FilePath,
                                            infoScan.CategoryPath);
                                    break;
                                case (int)EnumTransferProtocolType.FtpProtocol:
                                    data.SortFolder = Path.Combine("ftp://" + sortInfo3.FTPInfo.HostName + ":" +
                                            sortInfo3.FTPInfo.PortNo + "/" + sortInfo3.FTPInfo.FilePath,
                                            infoScan.CategoryPath);
                                    break;
                            }
                        }
                        else
                        {
                            sortInfo3 = dataControl.SortDataAccess.SelectSortInfo(useButton.SortInfoID);
                            switch (sortInfo3.ProtocolType)
                            {
                                case (int)EnumTransferProtocolType.LocalProtocol:
                                    data.SortFolder = sortInfo3.LocalPath;
                                    break;
                                case (int)EnumTransferProtocolType.SambaProtocol:
                                    data.SortFolder = "\\\\" + sortInfo3.SMBInfo.HostName +
                                            "\\" + sortInfo3.SMBInfo.FilePath;
                                    break;
                                case (int)EnumTransferProtocolType.FtpProtocol:
                                    data.SortFolder = "ftp://" + sortInfo3.FTPInfo.HostName + ":" +
                                            sortInfo3.FTPInfo.PortNo + "/" + sortInfo3.FTPInfo.FilePath;
                                    break;
                            }
                        }

                        data.PreFileName = fileName1;
                        // The log shows the intended new name with the error-folder marker
                        // appended, while PreFileName keeps the original name.
                        data.AfterFileName = fileName + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;

                        // Notice names are filled only when notices are enabled for this scan's IP
                        // address. Otherwise the log row gets an empty notice name.
                        if (dataControl.CheckScanNoticeFunction(infoScan.IPAddress))
                        {
                            NoticeControl noticectl = new NoticeControl();

                            List<string> popupList = new List<string>();
                            List<string> mailList = new List<string>();
                            List<NoticeFolderSetting> foldelList = new List<NoticeFolderSetting>();

                            NoticeFolderSetting folderInfo = new NoticeFolderSetting();

                            // Display type 0 gathers notices from every notice folder that matches
                            // the destination. Other types use only the button's notice setting.
                            if (sortSetting2.ScanSortDisplay == 0)
                            {
                                //縦の場合
                                foreach (NoticeInfo notice in info2.NoticeList)
                                {

                                    // Each notice registered on the sort entry is checked against
                                    // either the watch folder or the destination. Every match adds
                                    // its popups, its mails and its folder setting.
                                    string noticeFolderPath = notice.FolderPath;
                                    // For protocol type 2 the notice folder is matched against the
                                    // watched folder, not the destination. Both are compared
                                    // case-insensitively with "/" as the separator. Other
                                    // protocols use a case-sensitive substring match on the
                                    // destination.
                                    if (sortInfo3.ProtocolType == 2)
                                    {
                                        string tempCheckFolder = data.CheckFolder.Replace("\\", "/").ToLower();
                                        string tempNoticeFolder = noticeFolderPath.Replace("\\", "/").ToLower();

                                        if (tempCheckFolder.Contains(tempNoticeFolder))
                                        {
                                            folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                                notice.NoticeInfoID);

                                            List<string> tempPopupList = noticectl.GetPopupList(folderInfo);
                                            popupList.AddRange(tempPopupList);
                                            List<string> tempMailList = noticectl.GetMailList(folderInfo);
                                            mailList.AddRange(tempMailList);
                                            foldelList.Add(folderInfo);

                                        }

                                    }
                                    else if (data.SortFolder.Replace("\\", "/").Contains(noticeFolderPath.Replace("\\", "/")))
                                    {
                                        folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                            notice.NoticeInfoID);

                                        List<string> tempPopupList = noticectl.GetPopupList(folderInfo);
                                        popupList.AddRange(tempPopupList);
                                        List<string> tempMailList = noticectl.GetMailList(folderInfo);
                                        mailList.AddRange(tempMailList);
                                        foldelList.Add(folderInfo);
                                    }
                                }



                                //2014/02/18 第２階層以下のフォルダへの通知が正常に機能していない対策
                                if (null != foldelList && 0 < foldelList.Count)
                                {
                                    // This pass asks each collected folder setting again and adds
                                    // only entries not yet in the lists. Entries that the first
                                    // pass added twice stay, and are removed when the notice name
                                    // is built.
                                    foreach (NoticeFolderSetting setting in foldelList)
                                    {

                                        List<string> tempPopupList = noticectl.GetPopupList(setting);
                                        foreach (string popup in tempPopupList)
                                        {
                                            if (!popupList.Contains(popup))
                                            {
                                                popupList.Add(popup);
                                            }
                                        }

                                        List<string> tempMailList = noticectl.GetMailList(setting);
                                        foreach (string mail in tempMailList)
                                        {
                                            if (!mailList.Contains(mail))
                                            {
                                                mailList.Add(mail);
                                            }
                                        }

                                    }
                                }
                                //**暫定：↑
                            }
                            else
                            {
                                // In the other display mode only the button's notice setting is
                                // used. These calls replace the lists, and a null result is
                                // allowed, because both lists are checked for null below.
                                folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                       useButton.NoticeInfoID);

                                popupList = noticectl.GetPopupList(folderInfo);
                                mailList = noticectl.GetMailList(folderInfo);
                            }

                            string noticeName = "";

                            List<string> aPopuprNameList = new List<string>();
                            List<string> aMailNameList = new List<string>();

                            // The notice name is built as the unique popups, then the unique
                            // mails, joined by ";". For example, popups p1, p2, p1 and mail m1
                            // give "p1;p2;m1".
                            if (popupList != null)
                            {
                                foreach (string popup in popupList)
                                {
                                    if (!aPopuprNameList.Contains(popup))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = popup;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + popup;
                                        }

                                        aPopuprNameList.Add(popup);
                                    }
                                }
                            }

                            if (mailList != null)
                            {
                                // Mails are compared only with earlier mails. A text that appears
                                // both as a popup and as a mail is therefore listed twice in the
                                // notice name.
                                foreach (string mail in mailList)
                                {
                                    if (!aMailNameList.Contains(mail))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = mail;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + mail;
                                        }

                                    }

                                    aMailNameList.Add(mail);
                                }
                            }

                            data.NoticeName = noticeName;
                        }
                        else
                        {
                            data.NoticeName = "";
                        }
                        // The result is always FAILED here, because this block runs only inside
                        // the rename catch.
                        data.Result = (int)LogData.SortResult.FAILED;
                        // The MFP column is the name followed by the IP address in parentheses;
                        // for example, name "Desk" gives "Desk(" plus the address plus ")". With
                        // no matching MFP, a new MFPInfo's values are used.
                        data.MFPName = string.Format("{0}({1})", mfpInfo.MFPName, mfpInfo.IPAddress);

                        // クライアント・サーバー方式変更 2011/01/13 SortLog出力先変更
                        SortLogControl logControl = new SortLogControl();
                        // 2012/02/06 メール送信エラー特漏出力が違う特漏に出力されていたのを修正
                        logControl.LogOutput(info, data);
                    }

                    // バックアップファイル検索
                    SortFolderControl sfctrl = new SortFolderControl();
                    // The error-folder move runs whether or not logging is enabled. It uses the
                    // original path, because the failed rename left the file there.
                    sfctrl.ErrorSend(
                     backupInfo.ErrorPath,
                     filePath,
                     EnumCheckFolderType.Scan);

                    // エラーログ出力--->
                }

                // qq advances once per file, after success or failure, so the serial numbers
                // follow FileList order.
                qq++;
            }
        }

        /// <summary>
        /// ファイル名の変更
        /// </summary>
        /// <param name="infoOther">１件分のOther振分予定ファイル情報</param>
        public void OtherChangeFileName(ref WatchFilesInfoOther infoOther)
        {
            // The method renames each file of an other-type watch entry in place, using one stored
            // rename setting. Unlike the scan path, a file whose new name equals its old name is
            // not moved but still counts as renamed.
            bool isFirst;
            string tempStr = "";
            string suffix = "";
            string filePath = "";
            string outputPath = "";
            string fileName;
            string duplicationName = "";
            InternalDataControl dataControl = InternalDataControlSingleton.GetInstance();
            // One rename setting applies to every file of this watch entry. The extension is taken
            // from each file, so mixed file types keep their own extensions.
            ReNameList renameList = dataControl.SortDataAccess.SelectRenameInfo(infoOther.OtherFileinfo.ReNameIDFile);
            // The backup settings are read once for all files of the entry.
            BackupInfo backupInfo = dataControl.ProfessionalDataAccess.SelectBackupInfo();

            // Both result lists are cleared first, then filled in step with FileList.
            infoOther.RenameFileList.Clear();
            infoOther.BaseRenameList.Clear();

            for (int i = 0; i < infoOther.FileList.Count; i++)
            {
                tempStr = "";
                isFirst = true;

                string fileName1 = infoOther.FileList[i];
                // suffix is the file's own extension including the dot, or empty for a name
                // without one.
                suffix = Path.GetExtension(fileName1);



                foreach (CombinationElement ele in renameList.FileReNameList)
                {
                    if (ele.IsChecked)
                    {
                        switch (ele.No)
                        {
                            case (int)EnumRenameElementNo.STRING:
                                if (true == isFirst)
                                {
                                    // The three free-text elements read AnyStringList at indexes
                                    // 0, 1 and 2, so STRING3 needs three entries. An index past
                                    // the end throws outside any try block and reaches the caller.
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING2:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING3:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILEDATE:
                                if (true == isFirst)
                                {
                                    // The date is read from the original file here, because this
                                    // file has not been renamed yet.
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoOther.WorkFolderPath + "/" + fileName1, renameList.DateFormat, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoOther.WorkFolderPath + "/" + fileName1, renameList.DateFormat, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILETIME:
                                if (true == isFirst)
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoOther.WorkFolderPath + "/" + fileName1, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoOther.WorkFolderPath + "/" + fileName1, true);
                                }
                                break;

                            case (int)EnumRenameElementNo.FILE_NAME:
                                if (true == isFirst)
                                {
                                    // FILE_NAME gives the base name. With only FILE_NAME checked,
                                    // "a.txt" builds "a.txt" again, which is the unchanged-name
                                    // case handled below.
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                       Path.GetFileNameWithoutExtension(fileName1),
                                       false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                        Path.GetFileNameWithoutExtension(fileName1),
                                        true);
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                }

                // The extension comes from the original file, so "x.tif" keeps ".tif" whatever the
                // rule produces.
                fileName = tempStr + suffix;
                filePath = Path.Combine(infoOther.WorkFolderPath, fileName1);
                // outputPath is in the same work folder as the source.
                outputPath = Path.Combine(infoOther.WorkFolderPath, fileName);

                // This is recorded before the try block, so the rule's name is present even when
                // the rename later fails.
                infoOther.BaseRenameList.Add(fileName);
                // 既に交換後のファイルが存在かつファイル名が同一でない かつ 
                // ファイル名の重複文字使用不可が“0:しない”の場合、
                // 文字列ナンバーに１を追加して、ファイル名を生成し直す。
                if (File.Exists(outputPath) && fileName1 != fileName)
                //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                {
                    // The listing includes the file being renamed and the files already renamed
                    // earlier in this loop. Names handed out earlier in the batch therefore count
                    // as taken.
                    DirectoryInfo di = new DirectoryInfo(infoOther.WorkFolderPath);
                    List<string> fileNameList = new List<string>();
                    foreach (FileInfo file in di.GetFiles())
                    {
                        fileNameList.Add(file.Name);
                    }
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し開始前:OtherChangeFileName]重複ファイル名取得処理:{0}", fileName));
                    duplicationName = GetDuplicationName(fileName, fileNameList, renameList);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し終了後:OtherChangeFileName]重複ファイル名取得処理:{0}", duplicationName));

                    if (duplicationName != null)
                    {
                        fileName = duplicationName;
                        outputPath = Path.Combine(infoOther.WorkFolderPath, fileName);
                    }
                }

                try
                {
                    // duplicationName lives across loop passes. After a failure it is set to "",
                    // so only a null from this file's lookup triggers the throw.
                    if (duplicationName == null)
                    {
                        duplicationName = "";
                        throw new ApplicationException("OtherChangeFileName() : [メッセージ]重複文字列が限界値を超えました。");
                    }

                    // 現行バックアップ機能
                    if (backupInfo.IsBackupFunction)
                    {
                        lock (m_BackupLocKObject)
                        {
                            BackupControl backupControl = new BackupControl();
                            if (backupInfo.BackupType == 0)
                            {
                                // Backup type 0 copies the file from its original path before any
                                // move.
                                backupControl.Buckup(backupInfo, filePath, "", infoOther.WatchType);
                                // The move is skipped when the name is unchanged, but the name is
                                // still recorded, so the file is not dropped from RenameFileList
                                // as if the rename had failed.
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                                infoOther.RenameFileList.Add(fileName);
                            }
                            else
                            {
                                if (fileName1 != fileName)
                                //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoOther.RenameFileList.Add(fileName);
                            }
                        }
                    }
                    else
                    {
                        //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                        if (fileName1 != fileName)
                        {
                            File.Move(filePath, outputPath);
                        }
                        infoOther.RenameFileList.Add(fileName);
                    }
                }
                catch (Exception e)
                {
                    //ログ処理
                    dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                        "\r\n[メッセージ]" + e.Message);
                    // The empty entry marks the failed file and keeps RenameFileList the same
                    // length as FileList.
                    infoOther.RenameFileList.Add("");
                    infoOther.BaseRenameList[infoOther.BaseRenameList.Count - 1] = "";

                    // エラーログ出力<--- 

                    LogSetting info = dataControl.ProfessionalDataAccess.SelectLogSetting();
                    if (info.IsLogFunction)
                    {
                        LogData data = new LogData();
                        data.LogDateTime = System.DateTime.Now.ToString();
                        data.Type = Convert.ToInt32(infoOther.WatchType);
                        // The log's check folder is the watch entry's own folder.
                        data.CheckFolder = infoOther.OtherFileinfo.CheckFolder;
                        SortInfo sortInfo = dataControl.SortDataAccess.SelectSortInfo(
                                                                infoOther.OtherFileinfo.SortInfoID);
                        switch (sortInfo.ProtocolType)
                        {
                            case (int)EnumTransferProtocolType.LocalProtocol:
                                data.SortFolder = sortInfo.LocalPath;
                                break;
                            case (int)EnumTransferProtocolType.SambaProtocol:
                                data.SortFolder = "\\\\" + sortInfo.SMBInfo.HostName +
                                        "\\" + sortInfo.SMBInfo.FilePath;
                                break;
                            case (int)EnumTransferProtocolType.FtpProtocol:
                                data.SortFolder = "ftp://" + sortInfo.FTPInfo.HostName + ":" +
                                        sortInfo.FTPInfo.PortNo + "/" + sortInfo.FTPInfo.FilePath;
                                break;
                        }

                        data.PreFileName = fileName1;
                        data.AfterFileName = fileName + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;

                        // The notice check for other files takes no device argument, unlike the
                        // scan, box and fax checks.
                        if (dataControl.CheckOtherNoticeFunction())
                        {
                            NoticeControl noticectl = new NoticeControl();
                            NoticeFolderSetting folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                    infoOther.OtherFileinfo.NoticeInfoID);

                            // Popups are listed first, then mails, each kind deduplicated on its
                            // own. For example, popups p, p and mail m give "p;m".
                            List<string> popupList = noticectl.GetPopupList(folderInfo);
                            List<string> mailList = noticectl.GetMailList(folderInfo);

                            List<string> popupNameList = new List<string>();
                            List<string> mailNameList = new List<string>();
                            string noticeName = "";

                            if (popupList != null)
                            {
                                foreach (string popup in popupList)
                                {
                                    if (!popupNameList.Contains(popup))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = popup;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + popup;
                                        }

                                        popupNameList.Add(popup);
                                    }
                                }
                            }

                            if (mailList != null)
                            {
                                foreach (string mail in mailList)
                                {
                                    if (!mailNameList.Contains(mail))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = mail;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + mail;
                                        }
                                    }

                                    mailNameList.Add(mail);
                                }
                            }
                            data.NoticeName = noticeName;
                        }
                        else
                        {
                            data.NoticeName = "";
                        }

                        // Files of the other type have no MFP, so the log leaves the MFP name
                        // empty.
                        data.MFPName = "";
                        data.Result = (int)LogData.SortResult.FAILED;

                        // クライアント・サーバー方式変更 2011/01/13 SortLog出力先変更
                        SortLogControl logControl = new SortLogControl();
                        // 2012/02/06 メール送信エラー特漏出力が違う特漏に出力されていたのを修正
                        logControl.LogOutput(info, data);
                    }

                    // バックアップファイル検索
                    SortFolderControl sfctrl = new SortFolderControl();
                    // The file goes to the error folder from its original path, whether or not
                    // logging is enabled.
                    sfctrl.ErrorSend(
                     backupInfo.ErrorPath,
                     filePath,
                     EnumCheckFolderType.Other);

                    // エラーログ出力--->
                }
            }
        }

        /// <summary>
        /// ファイル名の変更(Box蓄積)
        /// </summary>
        /// <param name="infoBox">１件分のBox振分予定ファイル情報</param>
        public virtual void BoxChangeFileName(ref WatchFilesInfoBox infoBox)
        {
            // The method renames box files like OtherChangeFileName. The MFP is found once before
            // the loop, and a date can be taken from each file name.
            bool isFirst;
            string tempStr = "";
            string suffix = "";
            string filePath = "";
            string outputPath = "";
            string fileName;
            string duplicationName = "";
            InternalDataControl dataControl = InternalDataControlSingleton.GetInstance();
            ReNameList renameList = dataControl.SortDataAccess.SelectRenameInfo(infoBox.BoxSortInfo.ReNameIDFile);
            BackupInfo backupInfo = dataControl.ProfessionalDataAccess.SelectBackupInfo();

            // 管理IDからIPアドレスを取得する。
            List<MFPInfo> mfpList = dataControl.PanelControlDataAccess.GetMFPList();
            // The MFP is matched by DeviceID once for the whole batch. Its IP address and name
            // feed the elements and both logs.
            MFPInfo mfpInfo = new MFPInfo();
            foreach (MFPInfo info2 in mfpList)
            {
                if (info2.DeviceID.Equals(infoBox.BoxSortInfo.DeviceID))
                {
                    mfpInfo = info2;
                    break;
                }
            }

            infoBox.RenameFileList.Clear();
            infoBox.BaseRenameList.Clear();

            for (int i = 0; i < infoBox.FileList.Count; i++)
            {
                tempStr = "";
                isFirst = true;

                string fileName1 = infoBox.FileList[i];
                suffix = Path.GetExtension(fileName1);

                // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                // 特ロムを読み込む
                DateTime? tokuromDate = null;
                // The file-name date is taken only when the name has at least four underscore
                // parts and the last part starts with a valid yyMMddHHmmss stamp. Otherwise the
                // date and time elements fall back to the file's write time.
                string[] tokuromFileName_array = fileName1.Split('_');

                // The last part still carries the extension: in "a_b_c_<12-digit stamp>.pdf" it is
                // the stamp followed by ".pdf". Substring(0, 12) drops the extension before
                // parsing.
                int offset = tokuromFileName_array.Length - 4;

                if (-1 < offset)
                {
                    if (tokuromFileName_array[3 + offset].Length >= 12)
                    {
                        DateTime dateValue;
                        if (DateTime.TryParseExact(
                                    tokuromFileName_array[3 + offset].Substring(0, 12), "yyMMddHHmmss", null
                                    , System.Globalization.DateTimeStyles.None, out dateValue))
                        {
                            dataControl.Output(EnumSortApLogOutputType.DebugTrace, string.Format("特ロムから取得した日付:{0}", dateValue));
                            tokuromDate = dateValue;
                        }
                    }
                }
                // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策


                BOXInfo boxInfo = new BOXInfo();
                // The box is looked up again for every file, by BoxNo on the MFP found above. The
                // result is the same each time.
                foreach (BOXInfo info in mfpInfo.BOXList)
                {
                    if (info.BOXNo == infoBox.BoxSortInfo.BoxNo)
                    {
                        boxInfo = info;
                        break;
                    }
                }

                foreach (CombinationElement ele in renameList.FileReNameList)
                {
                    if (ele.IsChecked)
                    {
                        switch (ele.No)
                        {
                            case (int)EnumRenameElementNo.STRING:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING2:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING3:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILEDATE:
                                // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                if (null != tokuromDate)
                                {
                                    // With a file-name date, AddFilenameDate formats it using the
                                    // same date types as AddFileDate.
                                    AddFilenameDate(ref tempStr, renameList.FileNameDelimiter,
                                        tokuromDate.Value, renameList.DateFormat, (isFirst == false));
                                    isFirst = false;
                                    // continue skips the write-time fallback below and moves on to
                                    // the next element.
                                    continue;

                                }
                                // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                if (true == isFirst)
                                {
                                    // Without a file-name date, the original file's write time is
                                    // used, since the file has not been renamed yet.
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoBox.WorkFolderPath + "/" + fileName1, renameList.DateFormat, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoBox.WorkFolderPath + "/" + fileName1, renameList.DateFormat, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILETIME:
                                // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                if (null != tokuromDate)
                                {
                                    AddFilenameTime(ref tempStr, renameList.FileNameDelimiter,
                                        tokuromDate.Value, (isFirst == false));
                                    isFirst = false;
                                    continue;

                                }
                                // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策
                                if (true == isFirst)
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoBox.WorkFolderPath + "/" + fileName1, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoBox.WorkFolderPath + "/" + fileName1, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.BOXNO:
                                string sBox = "";
                                // For example, box 5 with padding length 3 gives "005". With
                                // padding off it gives "5".
                                if (renameList.BoxNoPaddingEnable)
                                {
                                    sBox = boxInfo.BOXNo.ToString().PadLeft(renameList.BoxNoPaddingLength, '0');
                                }
                                else
                                {
                                    sBox = boxInfo.BOXNo.ToString();
                                }

                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.IP_ADDRESS:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.IPAddress, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.IPAddress, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.MFP_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILE_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                       Path.GetFileNameWithoutExtension(fileName1),
                                       false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                        Path.GetFileNameWithoutExtension(fileName1),
                                        true);
                                }
                                break;
                            case (int)EnumRenameElementNo.USER_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.UserAuth.UserName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.UserAuth.UserName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SECTION_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, true);
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                }

                fileName = tempStr + suffix;
                filePath = Path.Combine(infoBox.WorkFolderPath, fileName1);
                outputPath = Path.Combine(infoBox.WorkFolderPath, fileName);

                // BaseRenameList gets the rule's name before collision handling, at the same index
                // as FileList.
                infoBox.BaseRenameList.Add(fileName);
                // 既に交換後のファイルが存在かつファイル名が同一でない かつ 
                // ファイル名の重複文字使用不可が“0:しない”の場合、
                // 文字列ナンバーに１を追加して、ファイル名を生成し直す。
                if (File.Exists(outputPath) && fileName1 != fileName)
                //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                {
                    DirectoryInfo di = new DirectoryInfo(infoBox.WorkFolderPath);
                    List<string> fileNameList = new List<string>();
                    foreach (FileInfo file in di.GetFiles())
                    {
                        fileNameList.Add(file.Name);
                    }
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し開始前:BoxChangeFileName]重複ファイル名取得処理:{0}", fileName));
                    duplicationName = GetDuplicationName(fileName, fileNameList, renameList);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し終了後:BoxChangeFileName]重複ファイル名取得処理:{0}", duplicationName));

                    if (duplicationName != null)
                    {
                        fileName = duplicationName;
                        outputPath = Path.Combine(infoBox.WorkFolderPath, fileName);
                    }
                }

                try
                {
                    if (duplicationName == null)
                    {
                        duplicationName = "";
                        throw new ApplicationException("OtherChangeFileName() : [メッセージ]重複文字列が限界値を超えました。");
                    }
                    // The backup and move steps match OtherChangeFileName.
                    if (backupInfo.IsBackupFunction)
                    {
                        lock (m_BackupLocKObject)
                        {
                            BackupControl backupControl = new BackupControl();
                            if (backupInfo.BackupType == 0)
                            {
                                backupControl.Buckup(backupInfo, filePath, "", infoBox.WatchType);
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoBox.RenameFileList.Add(fileName);
                            }
                            else
                            {
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoBox.RenameFileList.Add(fileName);
                            }
                        }
                    }
                    else
                    {
                        if (fileName1 != fileName)
                        {
                            File.Move(filePath, outputPath);
                        }
                        infoBox.RenameFileList.Add(fileName);
                    }
                }
                catch (Exception e)
                {
                    //ログ処理
                    dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                        "\r\n[メッセージ]" + e.Message);
                    infoBox.RenameFileList.Add("");
                    infoBox.BaseRenameList[infoBox.BaseRenameList.Count - 1] = "";

                    // エラーログ出力<--- 

                    LogSetting info = dataControl.ProfessionalDataAccess.SelectLogSetting();
                    if (info.IsLogFunction)
                    {
                        LogData data = new LogData();
                        data.LogDateTime = System.DateTime.Now.ToString();
                        data.Type = Convert.ToInt32(infoBox.WatchType);

                        SortInfo sortInfo2 = dataControl.SortDataAccess.SelectSortInfo(
                            infoBox.BoxSortInfo.SortInfoID);

                        switch (sortInfo2.ProtocolType)
                        {
                            case (int)EnumTransferProtocolType.LocalProtocol:
                                data.SortFolder = sortInfo2.LocalPath;
                                break;
                            case (int)EnumTransferProtocolType.SambaProtocol:
                                data.SortFolder = "\\\\" + sortInfo2.SMBInfo.HostName +
                                        "\\" + sortInfo2.SMBInfo.FilePath;
                                break;
                            case (int)EnumTransferProtocolType.FtpProtocol:
                                data.SortFolder = "ftp://" + sortInfo2.FTPInfo.HostName + ":" +
                                        sortInfo2.FTPInfo.PortNo + "/" + sortInfo2.FTPInfo.FilePath;
                                break;
                        }

                        data.PreFileName = fileName1;
                        data.AfterFileName = fileName + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;

                        // Box notices are checked for the entry's DeviceID.
                        if (dataControl.CheckBoxNoticeFunction(infoBox.BoxSortInfo.DeviceID))
                        {
                            NoticeControl noticectl = new NoticeControl();
                            NoticeFolderSetting folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                    infoBox.BoxSortInfo.NoticeInfoID);

                            List<string> popupList = noticectl.GetPopupList(folderInfo);
                            List<string> mailList = noticectl.GetMailList(folderInfo);

                            List<string> popupNameList = new List<string>();
                            List<string> mailNameList = new List<string>();
                            string noticeName = "";

                            if (popupList != null)
                            {
                                foreach (string popup in popupList)
                                {
                                    if (!popupNameList.Contains(popup))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = popup;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + popup;
                                        }

                                        popupNameList.Add(popup);
                                    }
                                }
                            }

                            if (mailList != null)
                            {
                                foreach (string mail in mailList)
                                {
                                    if (!mailNameList.Contains(mail))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = mail;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + mail;
                                        }
                                    }

                                    mailNameList.Add(mail);
                                }
                            }
                            data.NoticeName = noticeName;
                        }
                        else
                        {
                            data.NoticeName = "";
                        }

                        // The MFP column uses the MFP found by DeviceID before the loop.
                        data.MFPName = string.Format("{0}({1})", mfpInfo.MFPName, mfpInfo.IPAddress);
                        data.Result = (int)LogData.SortResult.FAILED;

                        // クライアント・サーバー方式変更 2011/01/13 SortLog出力先変更
                        SortLogControl logControl = new SortLogControl();
                        // 2012/02/06 BOX蓄積用エラー特漏の出力先が違っていたのを修正
                        logControl.LogOutput(info, data);

                        // 2012/04/03 BOX蓄積エラー時のBOX機能確認画面の一覧の表示データ追加対応
                        BoxLogDataSet dataSet = new BoxLogDataSet();
                        // After the sort log, a box-log row is also written for the box function
                        // screen. The row holds the file's creation time, its size, and the
                        // connection details of the destination found by SortInfoID.
                        BoxLogDataSet.BoxLogRow newRow = dataSet.BoxLog.NewBoxLogRow();

                        // The box-log row records the original file name, since the rename failed.
                        newRow.BoxNo = infoBox.BoxSortInfo.BoxNo;
                        newRow.MfpIPAddress = mfpInfo.IPAddress;
                        newRow.FileName = fileName1;
                        newRow.Result = "Success";
                        newRow.SaveFilename = "";

                        // ファイルの検索
                        FileInfo fileInfo = new FileInfo(infoBox.WorkFolderPath + "\\" + fileName1);

                        // The file must still be at its original path. CreationTime returns a
                        // placeholder value for a missing file, but Length throws
                        // FileNotFoundException, and this catch block has no handler of its own.
                        newRow.FileDate = fileInfo.CreationTime;
                        newRow.FileSize = fileInfo.Length;

                        // The destination is found by SortInfoID in the full sort list. With no
                        // match the connection fields keep their row defaults.
                        foreach (SortInfo item_SortInfo in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                        {
                            if (item_SortInfo.ID == infoBox.BoxSortInfo.SortInfoID)
                            {
                                // The protocol number is stored as a byte.
                                newRow.ProtocolType = ((byte)item_SortInfo.ProtocolType);
                                switch (item_SortInfo.ProtocolType)
                                {
                                    case (int)EnumTransferProtocolType.SambaProtocol: // サーバフォルダ
                                        newRow.HostName = item_SortInfo.SMBInfo.HostName;
                                        newRow.User = item_SortInfo.SMBInfo.UserName;
                                        // The destination's user name and password are copied into
                                        // the row as they are stored in the sort setting.
                                        newRow.Password = item_SortInfo.SMBInfo.Password;
                                        break;

                                    case (int)EnumTransferProtocolType.FtpProtocol:   // FTPフォルダ
                                        newRow.HostName = item_SortInfo.FTPInfo.HostName;
                                        newRow.User = item_SortInfo.FTPInfo.UserName;
                                        newRow.Password = item_SortInfo.FTPInfo.Password;
                                        newRow.Port = item_SortInfo.FTPInfo.PortNo;
                                        // The passive flag is stored as 1 for passive mode and 0
                                        // otherwise.
                                        newRow.FtpPassive = ((byte)(item_SortInfo.FTPInfo.IsPassive ? 1 : 0));
                                        break;
                                }
                                break;
                            }
                        }

                        newRow.RegistDate = System.DateTime.Now;

                        dataSet.BoxLog.AddBoxLogRow(newRow);
                        // The data set holds only this row, and it is handed to the singleton's
                        // BoxLogOutput.
                        InternalDataControlSingleton.GetInstance().BoxLogOutput(dataSet);
                    }

                    // バックアップファイル検索
                    SortFolderControl sfctrl = new SortFolderControl();
                    sfctrl.ErrorSend(
                     backupInfo.ErrorPath,
                     filePath,
                     EnumCheckFolderType.Box);

                    // エラーログ出力--->
                }
            }
        }
        /// <summary>
        /// ファイル名の変更(FaxTrans)
        /// </summary>
        /// <param name="infoFaxTrans">１件分のFaxTrans振分予定ファイル情報</param>
        public virtual void FaxTransChangeFileName(ref WatchFilesInfoFaxTrans infoFaxTrans)
        {

            // The method renames fax-transfer files. Besides the box elements, it fills the sender
            // and receiver elements from the FAXIDs in each file name.
            bool isFirst;
            string tempStr = "";
            string suffix = "";
            string filePath = "";
            string outputPath = "";
            string fileName;
            string duplicationName = "";

            InternalDataControl dataControl = InternalDataControlSingleton.GetInstance();
            ReNameList renameList = dataControl.SortDataAccess.SelectRenameInfo(infoFaxTrans.FAXTransSortInfo.ReNameIDFile);
            BackupInfo backupInfo = dataControl.ProfessionalDataAccess.SelectBackupInfo();

            // IDResult is reset for every file. It records whether that file's sender FAXID
            // matched a registered sender.
            bool IDResult = false;

            // 管理IDからIPアドレスを取得する。
            List<MFPInfo> mfpList = dataControl.PanelControlDataAccess.GetMFPList();
            MFPInfo mfpInfo = new MFPInfo();
            foreach (MFPInfo info in mfpList)
            {
                if (info.DeviceID.Equals(infoFaxTrans.FAXTransSortInfo.DeviceID))
                {
                    mfpInfo = info;
                    break;
                }
            }

            infoFaxTrans.RenameFileList.Clear();
            infoFaxTrans.BaseRenameList.Clear();

            for (int i = 0; i < infoFaxTrans.FileList.Count; i++)
            {
                tempStr = "";
                isFirst = true;

                IDResult = false;
                // fileName1 is the original name. It is used for parsing, for the backup, as the
                // move source and in the logs.
                string fileName1 = infoFaxTrans.FileList[i];
                suffix = Path.GetExtension(fileName1);

                // 2015/02/16 
                FAXSenderInfo faxSenderInfo = new FAXSenderInfo();
                FAXReceiverInfo faxReceiverInfo = new FAXReceiverInfo();

                // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                // 特ロムを読み込む
                DateTime? tokuromDate = null;
                BOXInfo boxInfo = new BOXInfo();
                string[] tokuromFileName_array = fileName1.Split('_');
                // For example, "a_b_c_d_e" gives offset 1. The sender FAXID is compared with "c",
                // the receiver FAXID with "d", and the date is read from "e".
                int offset = tokuromFileName_array.Length - 4;

                // The fax-transfer file name supplies the sender FAXID (second-to-last part), the
                // receiver FAXID (third-to-last part) and the date (last part). At least four
                // parts are needed for any of them to be used.
                if (-1 < offset)
                {
                    foreach (FAXSenderInfo senderinfo in dataControl.FaxSenderDataAccess.GetFAXSenderInfoList())
                    {
                        // Meeting the default sender first only sets a fallback. A later FAXID
                        // match still replaces it.
                        if (senderinfo.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                            faxSenderInfo = senderinfo;
                        // 送信者が登録されているか
                        if (senderinfo.FAXID.Equals(tokuromFileName_array[1 + offset]))
                        {
                            faxSenderInfo = senderinfo;
                            IDResult = true;
                            break;
                        }
                    }

                    // The receiver is found in the MFP's receiver list by the FAXID part of the
                    // name. The first match wins.
                    foreach (FAXReceiverInfo mfpsender in mfpInfo.FAXReceiverList)
                    {
                        if (mfpsender.FAXID.Equals(tokuromFileName_array[2 + offset]))
                        {
                            faxReceiverInfo = mfpsender;
                            break;
                        }
                    }

                    // The date comes from the first 12 characters of the last part, parsed as
                    // yyMMddHHmmss with the current culture.
                    if (tokuromFileName_array[3 + offset].Length >= 12)
                    {
                        DateTime dateValue;
                        if (DateTime.TryParseExact(
                                    tokuromFileName_array[3 + offset].Substring(0, 12), "yyMMddHHmmss", null
                                    , System.Globalization.DateTimeStyles.None, out dateValue))
                        {
                            dataControl.Output(EnumSortApLogOutputType.DebugTrace, string.Format("特ロムから取得した日付:{0}", dateValue));
                            tokuromDate = dateValue;
                        }
                    }

                    if (IDResult == true)
                    {
                        // A box is looked up only when a registered sender matched and the MFP's
                        // transfer type is BOX_USED_FAX_TSI. Otherwise boxInfo stays a new
                        // BOXInfo.
                        if (mfpInfo.FAXTransferSetting.FAXTransferType == BOX_USED_FAX_TSI)
                        {
                            foreach (BOXInfo info in mfpInfo.BOXList)
                            {
                                // For BOX_USED_FAX_TSI transfers with a registered sender, the box
                                // is the first one linked to that sender's FAXSenderID.
                                if (info.FAXSenderID.Equals(faxSenderInfo.FAXSenderID)) 
                                {             
                                    boxInfo = info;
                                    break;
                                }

                            }
                        }
                    }
                }

                // This runs for unmatched senders and for names with fewer than four parts. It
                // takes the first sender with the default ID.
                if (IDResult == false)
                {
                    foreach (FAXSenderInfo senderinfo in dataControl.FaxSenderDataAccess.GetFAXSenderInfoList())
                    {
                        // == on strings compares values, the same as the Equals call in the loop
                        // above.
                        if (senderinfo.FAXSenderID == FAX_SENDERID_DEFAULT)
                        {
                            faxSenderInfo = senderinfo;
                            break;
                        }
                    }
                }

                // Elements follow the setting's stored order, with the same cases as
                // GetFaxTransFolderName.
                foreach (CombinationElement ele in renameList.FileReNameList)
                {
                    if (ele.IsChecked)
                    {

                        switch (ele.No)
                        {
                            case (int)EnumRenameElementNo.STRING:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING2:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING3:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILEDATE:
                                // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                if (null != tokuromDate)
                                {
                                    AddFilenameDate(ref tempStr, renameList.FileNameDelimiter,
                                        tokuromDate.Value, renameList.DateFormat, (isFirst == false));
                                    isFirst = false;
                                    continue;

                                }
                                // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策


                                if (true == isFirst)
                                {
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTrans.WorkFolderPath + "/" + fileName1, renameList.DateFormat, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTrans.WorkFolderPath + "/" + fileName1, renameList.DateFormat, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILETIME:
                                // 2014/12/09 ADD_BGN 新旧パスチェインMERGE暫定対策
                                if (null != tokuromDate)
                                {
                                    AddFilenameTime(ref tempStr, renameList.FileNameDelimiter,
                                        tokuromDate.Value, (isFirst == false));
                                    isFirst = false;
                                    continue;

                                }
                                // 2014/12/09 ADD_END 新旧パスチェインMERGE暫定対策

                                if (true == isFirst)
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTrans.WorkFolderPath + "/" + fileName1, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTrans.WorkFolderPath + "/" + fileName1, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.BOXNO:
                                // 2015/02/16  (提案-4.15 FAX-BOXNOを空白とする対応)
                                string sBox = "";

                                // For other transfer types the BOXNO element is still added with
                                // an empty value, so the delimiter structure is the same in both
                                // cases.
                                if (mfpInfo.FAXTransferSetting.FAXTransferType == BOX_USED_FAX_TSI)
                                {
                                    // Padding uses the box linked to the sender. With no such box,
                                    // a new BOXInfo's number is used.
                                    if (renameList.BoxNoPaddingEnable)
                                    {
                                        sBox = boxInfo.BOXNo.ToString().PadLeft(renameList.BoxNoPaddingLength, '0');
                                    }
                                    else
                                    {
                                        sBox = boxInfo.BOXNo.ToString();
                                    }

                                    if (true == isFirst)
                                    {
                                        AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox, false);
                                        isFirst = false;
                                    }
                                    else
                                    {
                                        AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox, true);
                                    }
                                }
                                else
                                {
                                    if (true == isFirst)
                                    {
                                        AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox,
                                            false);
                                        isFirst = false;
                                    }
                                    else
                                    {
                                        AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox,
                                            true);
                                    }
                                }
                                break;
                            case (int)EnumRenameElementNo.IP_ADDRESS:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.IPAddress, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.IPAddress, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.MFP_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILE_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                       Path.GetFileNameWithoutExtension(fileName1),
                                       false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                        Path.GetFileNameWithoutExtension(fileName1),
                                        true);
                                }
                                break;
                            case (int)EnumRenameElementNo.USER_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.UserAuth.UserName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.UserAuth.UserName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SECTION_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SENDERID:
                                if (true == isFirst)
                                {
                                    // SENDERID writes the sender's FAXID. When a registered sender
                                    // matched, that equals the part taken from the file name.
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.FAXID, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.FAXID, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.COMPANYNAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.CompanyName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.CompanyName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SENDER_SECTION_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.SectionName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.SectionName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SENDER_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.EmployeeName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxSenderInfo.EmployeeName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.RECEIVERID:
                                if (true == isFirst)
                                {
                                    // RECEIVERID writes the matched receiver's FAXID, or a new
                                    // FAXReceiverInfo's value when no receiver matched.
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.FAXID, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.FAXID, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.RECEIVERNOTE:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.Note, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.Note, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.RECEIVER_SECTION_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.SectionName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.SectionName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.RECEIVER_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.EmployeeName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxReceiverInfo.EmployeeName, true);
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                }

                fileName = tempStr + suffix;
                filePath = Path.Combine(infoFaxTrans.WorkFolderPath, fileName1);
                outputPath = Path.Combine(infoFaxTrans.WorkFolderPath, fileName);

                infoFaxTrans.BaseRenameList.Add(fileName);
                // 既に交換後のファイルが存在かつファイル名が同一でない かつ 
                // ファイル名の重複文字使用不可が“0:しない”の場合、
                // 文字列ナンバーに１を追加して、ファイル名を生成し直す。
                if (File.Exists(outputPath) && fileName1 != fileName)
                //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                {
                    DirectoryInfo di = new DirectoryInfo(infoFaxTrans.WorkFolderPath);
                    List<string> fileNameList = new List<string>();
                    foreach (FileInfo file in di.GetFiles())
                    {
                        fileNameList.Add(file.Name);
                    }
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し開始前:FaxTransChangeFileName]重複ファイル名取得処理:{0}", fileName));
                    duplicationName = GetDuplicationName(fileName, fileNameList, renameList);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し終了後:FaxTransChangeFileName]重複ファイル名取得処理:{0}", duplicationName));

                    if (duplicationName != null)
                    {
                        fileName = duplicationName;
                        outputPath = Path.Combine(infoFaxTrans.WorkFolderPath, fileName);
                    }
                }

                try
                {
                    if (duplicationName == null)
                    {
                        duplicationName = "";
                        // Every failure path throws so that logging, notice and error-folder
                        // handling happen in one place.
                        throw new ApplicationException("OtherChangeFileName() : [メッセージ]重複文字列が限界値を超えました。");
                    }
                    if (backupInfo.IsBackupFunction)
                    {
                        lock (m_BackupLocKObject)
                        {
                            BackupControl backupControl = new BackupControl();
                            if (backupInfo.BackupType == 0)
                            {
                                backupControl.Buckup(backupInfo, filePath, "", infoFaxTrans.WatchType);
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoFaxTrans.RenameFileList.Add(fileName);
                            }
                            else
                            {
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoFaxTrans.RenameFileList.Add(fileName);
                            }
                        }
                    }
                    else
                    {
                        if (fileName1 != fileName)
                        {
                            File.Move(filePath, outputPath);
                        }
                        infoFaxTrans.RenameFileList.Add(fileName);
                    }
                }
                catch (Exception e)
                {
                    //ログ処理
                    dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                        "\r\n[メッセージ]" + e.Message);
                    infoFaxTrans.RenameFileList.Add("");
                    infoFaxTrans.BaseRenameList[infoFaxTrans.BaseRenameList.Count - 1] = "";

                    // エラーログ出力<--- 

                    LogSetting info = dataControl.ProfessionalDataAccess.SelectLogSetting();
                    if (info.IsLogFunction)
                    {
                        LogData data = new LogData();
                        data.LogDateTime = System.DateTime.Now.ToString();
                        data.Type = Convert.ToInt32(infoFaxTrans.WatchType);

                        // CheckFolder is set only when an MFP with the entry's DeviceID was found.
                        // Otherwise the log row keeps LogData's default value.
                        if (mfpInfo.DeviceID.Equals(infoFaxTrans.FAXTransSortInfo.DeviceID))
                        {
                            // The check folder is the MFP's fax transfer check folder.
                            data.CheckFolder = mfpInfo.FAXTransferSetting.CheckFolder;
                        }

                        SortInfo sortInfo2 = dataControl.SortDataAccess.SelectSortInfo(
                            infoFaxTrans.FAXTransSortInfo.SortInfoID);

                        switch (sortInfo2.ProtocolType)
                        {
                            case (int)EnumTransferProtocolType.LocalProtocol:
                                data.SortFolder = sortInfo2.LocalPath;
                                break;
                            case (int)EnumTransferProtocolType.SambaProtocol:
                                data.SortFolder = "\\\\" + sortInfo2.SMBInfo.HostName +
                                        "\\" + sortInfo2.SMBInfo.FilePath;
                                break;
                            case (int)EnumTransferProtocolType.FtpProtocol:
                                data.SortFolder = "ftp://" + sortInfo2.FTPInfo.HostName + ":" +
                                        sortInfo2.FTPInfo.PortNo + "/" + sortInfo2.FTPInfo.FilePath;
                                break;
                        }

                        data.PreFileName = fileName1;
                        data.AfterFileName = fileName + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;

                        // Fax transfer notices are checked for the entry's DeviceID.
                        if (dataControl.CheckFaxTransNoticeFunction(infoFaxTrans.FAXTransSortInfo.DeviceID))
                        {
                            NoticeControl noticectl = new NoticeControl();
                            NoticeFolderSetting folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                    infoFaxTrans.FAXTransSortInfo.NoticeInfoID);

                            List<string> popupList = noticectl.GetPopupList(folderInfo);
                            List<string> mailList = noticectl.GetMailList(folderInfo);

                            List<string> popupNameList = new List<string>();
                            List<string> mailNameList = new List<string>();
                            string noticeName = "";

                            if (popupList != null)
                            {
                                foreach (string popup in popupList)
                                {
                                    if (!popupNameList.Contains(popup))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = popup;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + popup;
                                        }

                                        popupNameList.Add(popup);
                                    }
                                }
                            }

                            if (mailList != null)
                            {
                                foreach (string mail in mailList)
                                {
                                    if (!mailNameList.Contains(mail))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = mail;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + mail;
                                        }
                                    }

                                    mailNameList.Add(mail);
                                }
                            }
                            data.NoticeName = noticeName;
                        }
                        else
                        {
                            data.NoticeName = "";
                        }

                        data.MFPName = string.Format("{0}({1})", mfpInfo.MFPName, mfpInfo.IPAddress);
                        data.Result = (int)LogData.SortResult.FAILED;

                        // クライアント・サーバー方式変更 2011/01/13 SortLog出力先変更
                        SortLogControl logControl = new SortLogControl();
                        logControl.LogOutput(info, data);

                        // 2012/04/03 BOX蓄積エラー時のBOX機能確認画面の一覧の表示データ追加対応
                        BoxLogDataSet dataSet = new BoxLogDataSet();
                        BoxLogDataSet.BoxLogRow newRow = dataSet.BoxLog.NewBoxLogRow();

                        // A box-log row is written only for transfer type 0. BoxNo is 0 when the
                        // file name had fewer than four underscore parts.
                        if (mfpInfo.FAXTransferSetting.FAXTransferType == 0)
                        {
                                // offset belongs to this file, since it is declared inside the
                                // loop. A negative value means the name had too few parts for the
                                // sender and box lookup.
                                if (-1 < offset)
                                {
                                    // boxInfo is the box linked to the sender, or a new BOXInfo
                                    // when no box was looked up.
                                    newRow.BoxNo = boxInfo.BOXNo;
                                }
                                else
                                {
                                    newRow.BoxNo = 0;
                                }
                            
                                newRow.MfpIPAddress = mfpInfo.IPAddress;
                                newRow.FileName = fileName1;
                                newRow.Result = "Success";
                                newRow.SaveFilename = "";

                                // ファイルの検索
                                FileInfo fileInfo = new FileInfo(infoFaxTrans.WorkFolderPath + "\\" + fileName1);

                                // As in the box method, the file has to exist at its original
                                // path, or Length throws out of this catch block.
                                newRow.FileDate = fileInfo.CreationTime;
                                newRow.FileSize = fileInfo.Length;

                                foreach (SortInfo item_SortInfo in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                                {
                                    if (item_SortInfo.ID == infoFaxTrans.FAXTransSortInfo.SortInfoID)
                                    {
                                        newRow.ProtocolType = ((byte)item_SortInfo.ProtocolType);
                                        switch (item_SortInfo.ProtocolType)
                                        {
                                            case (int)EnumTransferProtocolType.SambaProtocol: // サーバフォルダ
                                                newRow.HostName = item_SortInfo.SMBInfo.HostName;
                                                newRow.User = item_SortInfo.SMBInfo.UserName;
                                                newRow.Password = item_SortInfo.SMBInfo.Password;
                                                break;

                                            case (int)EnumTransferProtocolType.FtpProtocol:   // FTPフォルダ
                                                newRow.HostName = item_SortInfo.FTPInfo.HostName;
                                                newRow.User = item_SortInfo.FTPInfo.UserName;
                                                newRow.Password = item_SortInfo.FTPInfo.Password;
                                                newRow.Port = item_SortInfo.FTPInfo.PortNo;
                                                newRow.FtpPassive = ((byte)(item_SortInfo.FTPInfo.IsPassive ? 1 : 0));
                                                break;
                                        }
                                        break;
                                    }
                                }

                                newRow.RegistDate = System.DateTime.Now;

                                dataSet.BoxLog.AddBoxLogRow(newRow);
                                InternalDataControlSingleton.GetInstance().BoxLogOutput(dataSet);
                            
                        }
                    }

                    // バックアップファイル検索
                    SortFolderControl sfctrl = new SortFolderControl();
                    // The file goes to the error folder after both logs are written, or directly
                    // when logging is off.
                    sfctrl.ErrorSend(
                     backupInfo.ErrorPath,
                     filePath,
                     EnumCheckFolderType.FaxTrans);

                    // エラーログ出力--->
                }
            }
        }

        /// <summary>
        /// ファイル名の変更(FaxTSI)
        /// </summary>
        /// <param name="infoFaxTSI">１件分のFaxTSI振分予定ファイル情報</param>
        public virtual void FaxTSIChangeFileName(ref WatchFilesInfoFaxTSI infoFaxTSI)
        {

            // The method renames fax TSI files. The box and the sender are found once, by the
            // entry's FAXSenderID, before the loop, and the date can be taken from each file name.
            bool isFirst;
            string tempStr = "";
            string suffix = "";
            string filePath = "";
            string outputPath = "";
            string fileName;
            string duplicationName = "";

            InternalDataControl dataControl = InternalDataControlSingleton.GetInstance();
            // The setting is read from ReNameFileID, not from the ReNameIDFile property used by
            // the other watch types.
            ReNameList renameList = dataControl.SortDataAccess.SelectRenameInfo(infoFaxTSI.FAXTSISortInfo.ReNameFileID);
            BackupInfo backupInfo = dataControl.ProfessionalDataAccess.SelectBackupInfo();

            // 管理IDからIPアドレスを取得する。
            List<MFPInfo> mfpList = dataControl.PanelControlDataAccess.GetMFPList();
            // The MFP is found by DeviceID, and its box list is searched below.
            MFPInfo mfpInfo = new MFPInfo();
            foreach (MFPInfo info in mfpList)
            {
                if (info.DeviceID.Equals(infoFaxTSI.FAXTSISortInfo.DeviceID))
                {
                    mfpInfo = info;
                    break;
                }
            }
            // 2015/02/16  (提案-4.15 FAX-BOXNOを空白とする対応)
            //FAXSenderID --> カバーページIDに紐づいてBOXNo取得　							
            BOXInfo boxInfo = new BOXInfo();
            // The box must be linked to this entry's FAXSenderID and have BOXUsed equal to
            // BOX_USED_FAX_TSI. Otherwise the BOXNO, user and section elements come from a blank
            // BOXInfo.
            foreach (BOXInfo info in mfpInfo.BOXList)
            {
                // Both conditions must hold, so a box linked to the sender but with another
                // BOXUsed value is passed over.
                if ((info.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                    && (info.BOXUsed.Equals(BOX_USED_FAX_TSI)))
                {
                    boxInfo = info;
                    break;
                }
            }

            // FAXSenderIDをあてて、見つからなかったらデフォルトIDを使う						
            FAXSenderInfo faxInfo = new FAXSenderInfo();

            // The default sender is kept unless an entry with the entry's FAXSenderID is found.
            // That entry replaces it and stops the search.
            foreach (FAXSenderInfo senderinfo in dataControl.FaxSenderDataAccess.FAXSenderSetting.FAXSenderList)
            {
                // The loop breaks on a match, so an entry with the default ID that comes after the
                // matching sender is never reached.
                if (senderinfo.FAXSenderID.Equals(FAX_SENDERID_DEFAULT))
                    faxInfo = senderinfo;
                if (senderinfo.FAXSenderID.Equals(infoFaxTSI.FAXTSISortInfo.FAXSenderID))
                {
                    faxInfo = senderinfo;
                    break;
                }
            }


            infoFaxTSI.RenameFileList.Clear();
            infoFaxTSI.BaseRenameList.Clear();

            for (int i = 0; i < infoFaxTSI.FileList.Count; i++)
            {
                tempStr = "";
                isFirst = true;

                string fileName1 = infoFaxTSI.FileList[i];
                // Each file keeps its own extension, and only the part before it is rebuilt.
                suffix = Path.GetExtension(fileName1);

                // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                // 特ロムを読み込む
                DateTime? tokuromDate = null;
                // As in the other fax method, the date is the first 12 characters of the last
                // underscore part.
                string[] tokuromFileName_array = fileName1.Split('_');
                int offset = tokuromFileName_array.Length - 4;

                if (-1 < offset)
                {
                    if (tokuromFileName_array[3 + offset].Length >= 12)
                    {
                        DateTime dateValue;
                        if (DateTime.TryParseExact(
                                    tokuromFileName_array[3 + offset].Substring(0, 12), "yyMMddHHmmss", null
                                    , System.Globalization.DateTimeStyles.None, out dateValue))
                        {
                            dataControl.Output(EnumSortApLogOutputType.DebugTrace, string.Format("特ロムから取得した日付:{0}", dateValue));
                            tokuromDate = dateValue;
                        }
                    }
                }
                // 2014/12/09 新旧パスチェインMERGE暫定対策End

                foreach (CombinationElement ele in renameList.FileReNameList)
                {
                    if (ele.IsChecked)
                    {
                        switch (ele.No)
                        {
                            case (int)EnumRenameElementNo.STRING:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[0], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING2:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[1], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.STRING3:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, renameList.AnyStringList[2], true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILEDATE:
                                // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                                if (null != tokuromDate)
                                {
                                    AddFilenameDate(ref tempStr, renameList.FileNameDelimiter,
                                        tokuromDate.Value, renameList.DateFormat, (isFirst == false));
                                    isFirst = false;
                                    continue;
                                }
                                // 2014/12/09 新旧パスチェインMERGE暫定対策End

                                if (true == isFirst)
                                {
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTSI.WorkFolderPath+"/"+fileName1, renameList.DateFormat, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileDate(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTSI.WorkFolderPath + "/" + fileName1, renameList.DateFormat, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILETIME:
                                // 2014/12/09 新旧パスチェインMERGE暫定対策Start
                                if (null != tokuromDate)
                                {
                                    AddFilenameTime(ref tempStr, renameList.FileNameDelimiter,
                                        tokuromDate.Value, (isFirst == false));
                                    isFirst = false;
                                    continue;

                                }
                                // 2014/12/09 新旧パスチェインMERGE暫定対策End
                                if (true == isFirst)
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTSI.WorkFolderPath+"/"+fileName1, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddFileTime(ref tempStr, renameList.FileNameDelimiter,
                                        infoFaxTSI.WorkFolderPath + "/" + fileName1, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.BOXNO:
                                // 2015/02/16  (提案-4.15 FAX-BOXNOを空白とする対応)
                                string sBox = "";
                                // Every file of the batch shares the box found before the loop, so
                                // the BOXNO text is the same for all of them.
                                if (renameList.BoxNoPaddingEnable)
                                {
                                    sBox = boxInfo.BOXNo.ToString().PadLeft(renameList.BoxNoPaddingLength, '0');
                                }
                                else
                                {
                                    sBox = boxInfo.BOXNo.ToString();
                                }

                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, sBox, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.IP_ADDRESS:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.IPAddress, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.IPAddress, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.MFP_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, mfpInfo.MFPName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.FILE_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                       Path.GetFileNameWithoutExtension(fileName1),
                                       false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter,
                                        Path.GetFileNameWithoutExtension(fileName1),
                                        true);
                                }
                                break;
                            case (int)EnumRenameElementNo.USER_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.UserAuth.UserName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.UserAuth.UserName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SECTION_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, boxInfo.SectionAuth.SectionName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SENDERID:
                                if (true == isFirst)
                                {
                                    // The sender elements come from faxInfo, found before the loop
                                    // and shared by every file.
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.FAXID, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.FAXID, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.COMPANYNAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.CompanyName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.CompanyName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SENDER_SECTION_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.SectionName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.SectionName, true);
                                }
                                break;
                            case (int)EnumRenameElementNo.SENDER_NAME:
                                if (true == isFirst)
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.EmployeeName, false);
                                    isFirst = false;
                                }
                                else
                                {
                                    AddAnyString(ref tempStr, renameList.FileNameDelimiter, faxInfo.EmployeeName, true);
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                }

                fileName = tempStr + suffix;
                filePath = Path.Combine(infoFaxTSI.WorkFolderPath, fileName1);
                outputPath = Path.Combine(infoFaxTSI.WorkFolderPath, fileName);

                // This holds the name built from the rule before duplicate resolution.
                // RenameFileList gets the final name, or an empty string on failure.
                infoFaxTSI.BaseRenameList.Add(fileName);
                // 既に交換後のファイルが存在かつファイル名が同一でない かつ 
                // ファイル名の重複文字使用不可が“0:しない”の場合、
                // 文字列ナンバーに１を追加して、ファイル名を生成し直す。
                if (File.Exists(outputPath) && fileName1 != fileName)
                //リネーム前&交換後が一致なら変えなくてよい(リネーム失敗のリスト落ち防止の為)
                {
                    DirectoryInfo di = new DirectoryInfo(infoFaxTSI.WorkFolderPath);
                    List<string> fileNameList = new List<string>();
                    foreach (FileInfo file in di.GetFiles())
                    {
                        fileNameList.Add(file.Name);
                    }
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し開始前:FaxTSIChangeFileName]重複ファイル名取得処理:{0}", fileName));
                    duplicationName = GetDuplicationName(fileName, fileNameList, renameList);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, string.Format("[呼び出し終了後:FaxTSIChangeFileName]重複ファイル名取得処理:{0}", duplicationName));

                    if (duplicationName != null)
                    {
                        fileName = duplicationName;
                        outputPath = Path.Combine(infoFaxTSI.WorkFolderPath, fileName);
                    }
                }

                try
                {
                    if (duplicationName == null)
                    {
                        duplicationName = "";
                        throw new ApplicationException("OtherChangeFileName() : [メッセージ]重複文字列が限界値を超えました。");
                    }
                    if (backupInfo.IsBackupFunction)
                    {
                        lock (m_BackupLocKObject)
                        {
                            BackupControl backupControl = new BackupControl();
                            if (backupInfo.BackupType == 0)
                            {
                                backupControl.Buckup(backupInfo, filePath, "", infoFaxTSI.WatchType);
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoFaxTSI.RenameFileList.Add(fileName);
                            }
                            else
                            {
                                if (fileName1 != fileName)
                                {
                                    File.Move(filePath, outputPath);
                                }
                                infoFaxTSI.RenameFileList.Add(fileName);
                            }
                        }
                    }
                    else
                    {
                        if (fileName1 != fileName)
                        {
                            File.Move(filePath, outputPath);
                        }

                        infoFaxTSI.RenameFileList.Add(fileName);
                    }
                }
                catch (Exception e)
                {
                    //ログ処理
                    dataControl.Output(EnumSortApLogOutputType.Error, e.StackTrace +
                                        "\r\n[メッセージ]" + e.Message);
                    infoFaxTSI.RenameFileList.Add("");
                    infoFaxTSI.BaseRenameList[infoFaxTSI.BaseRenameList.Count - 1] = "";

                    // エラーログ出力<--- 

                    LogSetting info = dataControl.ProfessionalDataAccess.SelectLogSetting();
                    if (info.IsLogFunction)
                    {
                        LogData data = new LogData();
                        data.LogDateTime = System.DateTime.Now.ToString();
                        data.Type = Convert.ToInt32(infoFaxTSI.WatchType);

                        SortInfo sortInfo2 = dataControl.SortDataAccess.SelectSortInfo(
                            infoFaxTSI.FAXTSISortInfo.SortInfoID);

                        switch (sortInfo2.ProtocolType)
                        {
                            case (int)EnumTransferProtocolType.LocalProtocol:
                                data.SortFolder = sortInfo2.LocalPath;
                                break;
                            case (int)EnumTransferProtocolType.SambaProtocol:
                                data.SortFolder = "\\\\" + sortInfo2.SMBInfo.HostName +
                                        "\\" + sortInfo2.SMBInfo.FilePath;
                                break;
                            case (int)EnumTransferProtocolType.FtpProtocol:
                                data.SortFolder = "ftp://" + sortInfo2.FTPInfo.HostName + ":" +
                                        sortInfo2.FTPInfo.PortNo + "/" + sortInfo2.FTPInfo.FilePath;
                                break;
                        }
                        data.PreFileName = fileName1;
                        data.AfterFileName = fileName + ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE;

                        // Fax TSI notices are checked for the entry's DeviceID.
                        if (dataControl.CheckFaxTSINoticeFunction(infoFaxTSI.FAXTSISortInfo.DeviceID))
                        {
                            NoticeControl noticectl = new NoticeControl();
                            NoticeFolderSetting folderInfo = dataControl.NoticeDataAccess.SelectNoticeFolderInfo(
                                    infoFaxTSI.FAXTSISortInfo.NoticeInfoID);

                            List<string> popupList = noticectl.GetPopupList(folderInfo);
                            List<string> mailList = noticectl.GetMailList(folderInfo);

                            List<string> popupNameList = new List<string>();
                            List<string> mailNameList = new List<string>();
                            string noticeName = "";

                            if (popupList != null)
                            {
                                foreach (string popup in popupList)
                                {
                                    if (!popupNameList.Contains(popup))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = popup;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + popup;
                                        }

                                        popupNameList.Add(popup);
                                    }
                                }
                            }

                            if (mailList != null)
                            {
                                foreach (string mail in mailList)
                                {
                                    if (!mailNameList.Contains(mail))
                                    {
                                        if (noticeName == "")
                                        {
                                            noticeName = mail;
                                        }
                                        else
                                        {
                                            noticeName = noticeName + ";" + mail;
                                        }
                                    }

                                    mailNameList.Add(mail);
                                }
                            }
                            data.NoticeName = noticeName;
                        }
                        else
                        {
                            data.NoticeName = "";
                        }

                        data.MFPName = string.Format("{0}({1})", mfpInfo.MFPName, mfpInfo.IPAddress);
                        data.Result = (int)LogData.SortResult.FAILED;

                        // クライアント・サーバー方式変更 2011/01/13 SortLog出力先変更
                        SortLogControl logControl = new SortLogControl();
                        logControl.LogOutput(info, data);

                        // 2012/04/03 BOX蓄積エラー時のBOX機能確認画面の一覧の表示データ追加対応
                        BoxLogDataSet dataSet = new BoxLogDataSet();
                        BoxLogDataSet.BoxLogRow newRow = dataSet.BoxLog.NewBoxLogRow();

                        // BoxNo comes from the box found by sender ID before the loop, or from a
                        // new BOXInfo when none matched.
                        newRow.BoxNo = boxInfo.BOXNo;
                        newRow.MfpIPAddress = mfpInfo.IPAddress;
                        newRow.FileName = fileName1;
                        newRow.Result = "Success";
                        newRow.SaveFilename = "";

                        // ファイルの検索
                        FileInfo fileInfo = new FileInfo(infoFaxTSI.WorkFolderPath + "\\" + fileName1);

                        newRow.FileDate = fileInfo.CreationTime;
                        newRow.FileSize = fileInfo.Length;

                        foreach (SortInfo item_SortInfo in InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting.SortList)
                        {
                            if (item_SortInfo.ID == infoFaxTSI.FAXTSISortInfo.SortInfoID)
                            {
                                newRow.ProtocolType = ((byte)item_SortInfo.ProtocolType);
                                switch (item_SortInfo.ProtocolType)
                                {
                                    case (int)EnumTransferProtocolType.SambaProtocol: // サーバフォルダ
                                        newRow.HostName = item_SortInfo.SMBInfo.HostName;
                                        newRow.User = item_SortInfo.SMBInfo.UserName;
                                        newRow.Password = item_SortInfo.SMBInfo.Password;
                                        break;

                                    case (int)EnumTransferProtocolType.FtpProtocol:   // FTPフォルダ
                                        newRow.HostName = item_SortInfo.FTPInfo.HostName;
                                        newRow.User = item_SortInfo.FTPInfo.UserName;
                                        newRow.Password = item_SortInfo.FTPInfo.Password;
                                        newRow.Port = item_SortInfo.FTPInfo.PortNo;
                                        newRow.FtpPassive = ((byte)(item_SortInfo.FTPInfo.IsPassive ? 1 : 0));
                                        break;
                                }
                                break;
                            }
                        }

                        newRow.RegistDate = System.DateTime.Now;

                        dataSet.BoxLog.AddBoxLogRow(newRow);
                        InternalDataControlSingleton.GetInstance().BoxLogOutput(dataSet);
                    }

                    // バックアップファイル検索
                    SortFolderControl sfctrl = new SortFolderControl();
                    // The file is sent to the error folder using its original path, after the logs
                    // have been written.
                    sfctrl.ErrorSend(
                     backupInfo.ErrorPath,
                     filePath,
                     EnumCheckFolderType.FaxTSI);

                    // エラーログ出力--->
                }
            }
        }

        /// <summary>
        /// Function      :文字列を追加する
        /// </summary>
        public void AddAnyString(ref string fileName, int delimiter, string anyString, bool addFlg)
        {
            // Every plain-text element uses this method. The text is added as it is given: nothing
            // is trimmed or stripped here.
            string delimiterText = "";
            // An unrecognised delimiter code maps to an empty string, so the elements are joined
            // with no separator.
            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                // When addFlg is false the existing text is replaced, not prefixed. Callers pass
                // false only for the first checked element, so anything built before it would be
                // discarded.
                fileName = fileName + delimiterText + anyString;
            }
            else
            {
                fileName = anyString;
            }
        }
        /// <summary>
        /// Function         :スキャン日付を追加する
        /// </summary>
        public void AddScanDate(ref string fileName, int delimiter,
            WatchFilesInfoScan infoScan, int dateType, bool addFlg)
        {
            // The method builds a date string by cutting fixed positions out of the trimmed
            // JcfJobID: two year digits at 12, the month at 14 and the day at 16. The ID needs at
            // least 18 characters, or Substring throws ArgumentOutOfRangeException.
            string dateString = "";
            string delimiterText = "";

            // 2012/01/24 @T0353 Start
            // jcfの形式が変わっており、すべてにおいて取得できていないので
            string tmpJcfJobID = infoScan.CtrlFile2.JobInformation.BasicInformation.JcfJobID.Trim();

            // 2013/02/22
            // 呼び出し先から先頭２ケタを切り出す際に過去情報が取得変になるので
            // 応急的にここで西暦を追加する
            DateTime now = DateTime.Now;
            // The century is taken from the current clock, not from the job, to widen the
            // two-digit year. For example, "991231" at positions 12 to 17 with a current year
            // beginning "20" gives "20991231" for YYYYMMDD. A job scanned in one century and
            // renamed in the next would get the later century.
            string yearString = now.Year.ToString().Substring(0, 2);

            // Formats without a four-digit year take the digits as they are. Four-digit formats
            // prefix the century taken from the clock.
            switch (dateType)
            {
                case (int)EnumRenameDateType.YYYYMMDD:
                    dateString = yearString + tmpJcfJobID.Substring(12, 6);
                    break;
                case (int)EnumRenameDateType.YYYYMM:
                    dateString = yearString + tmpJcfJobID.Substring(12, 4);
                    break;
                case (int)EnumRenameDateType.YYYY:
                    // YYYY gives the century plus the two year digits. For example, year digits
                    // "31" with century "20" give "2031".
                    dateString = yearString + tmpJcfJobID.Substring(12, 2);
                    break;
                case (int)EnumRenameDateType.YYMMDD:
                    dateString = tmpJcfJobID.Substring(12, 6);
                    break;
                case (int)EnumRenameDateType.YYMM:
                    dateString = tmpJcfJobID.Substring(12, 4);
                    break;
                case (int)EnumRenameDateType.YY:
                    // YY uses the two year digits alone, for example "31".
                    dateString = tmpJcfJobID.Substring(12, 2);
                    break;
                case (int)EnumRenameDateType.MM:
                    // MM reads positions 14 and 15, for example "04".
                    dateString = tmpJcfJobID.Substring(14, 2);
                    break;
                case (int)EnumRenameDateType.DD:
                    dateString = tmpJcfJobID.Substring(16, 2);
                    break;
                case (int)EnumRenameDateType.YYYY_MM_DD:
                    // The year, month and day marker constants are inserted between the digit
                    // pairs. For example, "991231" gives the century prefix, "99", the year
                    // marker, "12", the month marker, "31" and the day marker.
                    dateString = yearString + tmpJcfJobID.Substring(12, 2) + STR_YEAR
                        + tmpJcfJobID.Substring(14, 2) + STR_MONTH + tmpJcfJobID.Substring(16, 2) + STR_DAY;
                    break;
                case (int)EnumRenameDateType.YYYY_MM:
                    dateString = yearString + tmpJcfJobID.Substring(12, 2) + STR_YEAR
                        + tmpJcfJobID.Substring(14, 2) + STR_MONTH;
                    break;
                case (int)EnumRenameDateType.YYYY_:
                    dateString = yearString + tmpJcfJobID.Substring(12, 2) + STR_YEAR;
                    break;
                case (int)EnumRenameDateType.YY_MM_DD:
                    dateString = tmpJcfJobID.Substring(12, 2) + STR_YEAR
                        + tmpJcfJobID.Substring(14, 2) + STR_MONTH + tmpJcfJobID.Substring(16, 2) + STR_DAY;
                    break;
                case (int)EnumRenameDateType.YY_MM:
                    dateString = tmpJcfJobID.Substring(12, 2) + STR_YEAR
                        + tmpJcfJobID.Substring(14, 2) + STR_MONTH;
                    break;
                case (int)EnumRenameDateType.YY_:
                    dateString = tmpJcfJobID.Substring(12, 2) + STR_YEAR;
                    break;
                case (int)EnumRenameDateType.MM_:
                    dateString = tmpJcfJobID.Substring(14, 2) + STR_MONTH;
                    break;
                case (int)EnumRenameDateType.DD_:
                    dateString = tmpJcfJobID.Substring(16, 2) + STR_DAY;
                    break;
                case (int)EnumRenameDateType.MM_DD:
                    // MM_DD joins the month and the day with no marker, for example "0409".
                    dateString = tmpJcfJobID.Substring(14, 2) + tmpJcfJobID.Substring(16, 2);
                    break;
                case (int)EnumRenameDateType.MM_DD_:
                    // MM_DD_ puts the month marker after the month digits and the day marker after
                    // the day digits.
                    dateString = tmpJcfJobID.Substring(14, 2) + STR_MONTH
                        + tmpJcfJobID.Substring(16, 2) + STR_DAY;
                    break;
                // An unknown date type adds an empty string. The delimiter is still appended when
                // addFlg is true, so the name can end up with two delimiters in a row.
                default:
                    dateString = "";
                    break;
            }

            // 2012/01/24 @T0353 End

            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                fileName = fileName + delimiterText + dateString;
            }
            else
            {
                fileName = dateString;
            }
        }
        /// <summary>
        /// Function         :ファイル日付を追加する
        /// </summary>
        public void AddFileDate(ref string fileName, int delimiter,
            string filePath, int dateType, bool addFlg)
        {
            // The method formats the file's last write time by date type. The local marker strings
            // have the same text as the class constants.
            string dateString = "";
            string delimiterText = "";
            string year = "年";
            string month = "月";
            string day = "日";

            // 72.0-3の対策(More2.0対策)
            // ファイルの更新日を使用する
            DateTime dateTime = File.GetLastWriteTime(filePath);

            // File.GetLastWriteTime does not throw for a missing file. It returns a fixed early
            // placeholder time, so a wrong path gives a wrong date, not an error.
            switch (dateType)
            {
                case (int)EnumRenameDateType.YYYYMMDD:
                    // Month and day are padded to two digits. For example, month 4 and day 9 give
                    // the year followed by "0409".
                    dateString = dateTime.Year.ToString() + dateTime.Month.ToString().PadLeft(2, '0')
                     + dateTime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYYYMM:
                    dateString = dateTime.Year.ToString() + dateTime.Month.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYYY:
                    // YYYY is the full year, which has four digits for any year from 1000 on.
                    dateString = dateTime.Year.ToString();
                    break;
                case (int)EnumRenameDateType.YYMMDD:
                    // Year.ToString().Substring(2, 2) assumes a four-digit year, which DateTime
                    // guarantees for years 1000 to 9999. The trailing PadLeft has no effect
                    // because the substring is already two characters.
                    dateString = dateTime.Year.ToString().Substring(2, 2).ToString().PadLeft(2, '0')
                     + dateTime.Month.ToString().PadLeft(2, '0')
                     + dateTime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYMM:
                    // YYMM takes the last two year digits and the padded month. For example, year
                    // 2031 and month 4 give "3104".
                    dateString = dateTime.Year.ToString().Substring(2, 2) + dateTime.Month.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YY:
                    dateString = dateTime.Year.ToString().Substring(2, 2);
                    break;
                case (int)EnumRenameDateType.MM:
                    dateString = dateTime.Month.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.DD:
                    dateString = dateTime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYYY_MM_DD:
                    // ToLongDateString follows the current thread culture. Unlike the other cases,
                    // this output is not built from fixed digits and markers, and it may contain
                    // characters such as slashes or commas.
                    dateString = dateTime.ToLongDateString();
                    break;
                case (int)EnumRenameDateType.YYYY_MM:
                    // YYYY_MM puts the year marker after the year digits and the month marker
                    // after the month digits.
                    dateString = dateTime.Year.ToString() + year + dateTime.Month.ToString().PadLeft(2, '0') + month;
                    break;
                case (int)EnumRenameDateType.YYYY_:
                    dateString = dateTime.Year.ToString() + year;
                    break;
                case (int)EnumRenameDateType.YY_MM_DD:
                    dateString = dateTime.Year.ToString().Substring(2, 2) + year 
                        + dateTime.Month.ToString().PadLeft(2, '0') + month
                        + dateTime.Day.ToString().PadLeft(2, '0') + day;
                    break;
                case (int)EnumRenameDateType.YY_MM:
                    dateString = dateTime.Year.ToString().Substring(2, 2) + year
                        + dateTime.Month.ToString().PadLeft(2, '0') + month;
                    break;
                case (int)EnumRenameDateType.YY_:
                    dateString = dateTime.Year.ToString().Substring(2, 2) + year;
                    break;
                case (int)EnumRenameDateType.MM_:
                    dateString = dateTime.Month.ToString().PadLeft(2, '0') + month;
                    break;
                case (int)EnumRenameDateType.DD_:
                    dateString = dateTime.Day.ToString().PadLeft(2, '0') + day;
                    break;
                case (int)EnumRenameDateType.MM_DD:
                    // MM_DD has no marker between the month and the day.
                    dateString = dateTime.Month.ToString().PadLeft(2, '0') + dateTime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.MM_DD_:
                    dateString = dateTime.Month.ToString().PadLeft(2, '0') + month
                         + dateTime.Day.ToString().PadLeft(2, '0') + day;
                    break;
                default:
                    dateString = "";
                    break;
            }

            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                fileName = fileName + delimiterText + dateString;
            }
            else
            {
                fileName = dateString;
            }
        }

        /// <summary>
        /// Function         :スキャン時刻を追加する
        /// </summary>
        public void AddScanTime(ref string fileName, int delimiter,
            WatchFilesInfoScan infoScan, bool addFlg)
        {
            // The method adds the part of JcfJobID from position 18 onward. AddScanDate reads
            // positions 12 to 17, so together the two cover the ID from position 12 to its end.
            string timeString = "";
            string tempStr = "";
            string delimiterText = "";

            //ctrlからjcfからにスキャン時刻の取得元が変わった
            tempStr = infoScan.CtrlFile2.JobInformation.BasicInformation.JcfJobID.Trim();

            // Everything from character 18 to the end of JcfJobID is used as the time text, with
            // no length or format check. An ID of exactly 18 characters yields an empty time part.
            timeString = tempStr.Substring(18);

            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                fileName = fileName + delimiterText + timeString;
            }
            else
            {
                fileName = timeString;
            }
        }

        /// <summary>
        /// Function         :ファイル時刻を追加する
        /// </summary>
        public void AddFileTime(ref string fileName, int delimiter,
            string filePath, bool addFlg)
        {
            // The method adds the file's last write time as six digits, in local time like the
            // date helpers.
            string timeString = "";
            string delimiterText = "";

            // 72.0-3の対策(More2.0対策)
            // ファイルの更新日を使用する
            DateTime dateTime = File.GetLastWriteTime(filePath);

            // Each part is zero-padded to two digits, giving a fixed six-character HHmmss string.
            // For example, 9:05:03 becomes "090503".
            timeString = dateTime.Hour.ToString().PadLeft(2, '0') + dateTime.Minute.ToString().PadLeft(2, '0')
                + dateTime.Second.ToString().PadLeft(2, '0');

            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                fileName = fileName + delimiterText + timeString;
            }
            else
            {
                fileName = timeString;
            }
        }

        // 20150313add
        // Function :ファイル日付を取得する(特ロム日付使用)
        public void AddFilenameDate(ref string fileName, int delimiter,
            DateTime filenameDatetime, int dateType, bool addFlg)
        {
            // The formats are the same as in AddFileDate, but they start from a DateTime already
            // parsed out of the file name, so no file is read.
            string dateString = "";
            string delimiterText = "";
            string year = "年";
            string month = "月";
            string day = "日";


            switch (dateType)
            {
                case (int)EnumRenameDateType.YYYYMMDD:
                    dateString = filenameDatetime.Year.ToString() + filenameDatetime.Month.ToString().PadLeft(2, '0')
                     + filenameDatetime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYYYMM:
                    dateString = filenameDatetime.Year.ToString() + filenameDatetime.Month.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYYY:
                    dateString = filenameDatetime.Year.ToString();
                    break;
                case (int)EnumRenameDateType.YYMMDD:
                    // As in AddFileDate, the two-digit year is the third and fourth characters of
                    // the four-digit year.
                    dateString = filenameDatetime.Year.ToString().Substring(2, 2).ToString().PadLeft(2, '0')
                     + filenameDatetime.Month.ToString().PadLeft(2, '0')
                     + filenameDatetime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYMM:
                    dateString = filenameDatetime.Year.ToString().Substring(2, 2) + filenameDatetime.Month.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YY:
                    dateString = filenameDatetime.Year.ToString().Substring(2, 2);
                    break;
                case (int)EnumRenameDateType.MM:
                    dateString = filenameDatetime.Month.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.DD:
                    dateString = filenameDatetime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.YYYY_MM_DD:
                    // This follows the current culture exactly as in AddFileDate, so the two date
                    // helpers stay interchangeable. Only the source of the DateTime differs.
                    dateString = filenameDatetime.ToLongDateString();
                    break;
                case (int)EnumRenameDateType.YYYY_MM:
                    dateString = filenameDatetime.Year.ToString() + year + filenameDatetime.Month.ToString().PadLeft(2, '0') + month;
                    break;
                case (int)EnumRenameDateType.YYYY_:
                    dateString = filenameDatetime.Year.ToString() + year;
                    break;
                case (int)EnumRenameDateType.YY_MM_DD:
                    dateString = filenameDatetime.Year.ToString().Substring(2, 2) + year
                        + filenameDatetime.Month.ToString().PadLeft(2, '0') + month
                        + filenameDatetime.Day.ToString().PadLeft(2, '0') + day;
                    break;
                case (int)EnumRenameDateType.YY_MM:
                    dateString = filenameDatetime.Year.ToString().Substring(2, 2) + year
                        + filenameDatetime.Month.ToString().PadLeft(2, '0') + month;
                    break;
                case (int)EnumRenameDateType.YY_:
                    dateString = filenameDatetime.Year.ToString().Substring(2, 2) + year;
                    break;
                case (int)EnumRenameDateType.MM_:
                    dateString = filenameDatetime.Month.ToString().PadLeft(2, '0') + month;
                    break;
                case (int)EnumRenameDateType.DD_:
                    dateString = filenameDatetime.Day.ToString().PadLeft(2, '0') + day;
                    break;
                case (int)EnumRenameDateType.MM_DD:
                    dateString = filenameDatetime.Month.ToString().PadLeft(2, '0') + filenameDatetime.Day.ToString().PadLeft(2, '0');
                    break;
                case (int)EnumRenameDateType.MM_DD_:
                    dateString = filenameDatetime.Month.ToString().PadLeft(2, '0') + month
                         + filenameDatetime.Day.ToString().PadLeft(2, '0') + day;
                    break;
                default:
                    dateString = "";
                    break;
            }

            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                fileName = fileName + delimiterText + dateString;
            }
            else
            {
                fileName = dateString;
            }
        }

        // 20150313add
        //　Function         :ファイル時刻(特ロム)を追加する
        public void AddFilenameTime(ref string fileName, int delimiter,
            DateTime filenameDatetime, bool addFlg)
        {
            // This produces the same HHmmss shape as AddFileTime, so a name built from the
            // file-name date and one built from the file's write time have the same layout.
            string timeString = filenameDatetime.ToString("HHmmss");
            string delimiterText = "";


            // HHmmss uses the 24-hour clock, so 3 p.m. gives "15" for the hour, matching the Hour
            // value that AddFileTime prints.
            delimiterText = GetDelimiter(delimiter);

            if (addFlg)
            {
                fileName = fileName + delimiterText + timeString;
            }
            else
            {
                fileName = timeString;
            }
        }
        

        /// <summary>
        /// Function         :使用ボタンを取得する
        /// </summary>
        public string GetButtonName(WatchFilesInfoScan infoScan)
        {
            // The method returns the name of the button used for the scan, looked up in the
            // registration's button list.
            int buttonID = 0;
            string buttonName = "";
            PanelControlDataAccess dataAccess = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;

            // The registration is found by the control file's registration No and Node.
            RegistrationInfo info1 = dataAccess.GetRegistrationInfo(infoScan.CtrlFile2.ApplicationRegistration.No,
                                                        infoScan.CtrlFile2.ApplicationRegistration.Node);
            buttonID = Convert.ToInt32(infoScan.CtrlFile2.JobTicket.ID);
            // JobTicket.ID is treated as a 1-based index into UseButtonList. An ID of 1 selects
            // element 0. A non-numeric ID throws FormatException, and 0 or a value past the list
            // end throws ArgumentOutOfRangeException.
            buttonName = info1.UseButtonList[buttonID - 1];

            return buttonName;
        }

        /// <summary>
        /// Function         :重複ファイル名を取得する
        /// ファイル名の重複文字使用不可時処理。
        /// ファイル名はそのままで、
        /// 文字列ナンバーを指定している場合、文字列ナンバーを1増やして採番
        /// 文字列ナンバーを指定していない場合、アプリ起動中連番を1増やして採番
        /// runモード時
        /// 文字列ナンバーを指定している場合、文字列ナンバーと、時分秒を元に採番
        /// 文字列ナンバーを指定していない場合、時分秒を元に採番
        /// 
        /// </summary>
        public string GetDuplicationName(String fileName, List<String> fileList, ReNameList renameList)
        {
            // flag marks the passes after the first in the time-based loop, so the first candidate
            // is built without waiting.
            bool flag = false;
            string extendName = "";
            string sequentialNo = "";
            string reNameFileName = "";
            // startNo is both the first sequence number and, in the time mode, the starting value
            // of the retry count.
            int startNo = renameList.DuplicationStartNo;
            // The duplicate-handling settings all come from renameList: the mode, the start and
            // end numbers, and the delimiter.
            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Info, 
                string.Format("[開始]重複ファイル名取得処理:{0}", fileName));

            // The extension and base name are split once here, and every candidate name reuses
            // them. For example, "a.b.pdf" gives base "a.b" and extension ".pdf".
            extendName = System.IO.Path.GetExtension(fileName);

            sequentialNo = System.IO.Path.GetFileNameWithoutExtension(fileName);

            // reNameFileName starts as the original name, so in the time mode the loop first
            // checks whether that name itself is taken.
            reNameFileName = fileName;

            // Setting No0 numbers the candidates in sequence. Any other setting builds the
            // candidates from the current time.
            if (renameList.DuplicationSetting == (int)EnumRenameDuplicationNo.No0)
            {

                startNo = renameList.DuplicationStartNo;
                // If DuplicationStartNo is greater than DuplicationEndNo, the loop body never runs
                // and the original name is returned unchanged.
                for(; startNo <= renameList.DuplicationEndNo; startNo++)
                {

                    // Each candidate is the base name, the duplication delimiter, the number
                    // padded to four digits, and the original extension. For example, "scan.pdf"
                    // with an underscore delimiter and a start number of 1 gives "scan_0001.pdf"
                    // first, then "scan_0002.pdf". Numbers wider than four digits are not
                    // truncated.
                    fileName = sequentialNo + GetDuplicationDelimiter(renameList.DuplicationDelimiter) +
                        startNo.ToString().PadLeft(4, '0') + extendName;

                    bool findflg = false;
                    foreach (string tmpFileName in fileList)
                    {                        
                        // The match is exact and case-sensitive, as string == always is, against
                        // the names listed before the call.
                        if (tmpFileName == fileName)
                        {
                            findflg = true;
                            break;
                        }
                    }
                    
                    // The first number whose candidate is not in the list is taken.
                    if(findflg == false)
                    {
                        reNameFileName = fileName;
                        break;
                    }

                    // 2014/02/27 ADD 最終番号まで使用済みの場合は日時を付加して採番する
                    if (startNo == renameList.DuplicationEndNo)
                    {
                        // When even the end number is taken, the end number plus a millisecond
                        // timestamp is used, for example "scan_0009" followed by 17 digits and
                        // ".pdf". This candidate is not checked, and the loop ends because startNo
                        // then passes DuplicationEndNo.
                        DateTime now = DateTime.Now;

                        reNameFileName = sequentialNo + GetDuplicationDelimiter(renameList.DuplicationDelimiter) + 
                        startNo.ToString().PadLeft(4, '0') + 
                            now.ToString("yyyyMMddHHmmssfff") + extendName;

                    }
                }
            }
            else
            {
                // The first pass builds a name with no waiting. Every later pass sleeps one second
                // so that the HHmmss value changes. For example, "scan.pdf" at 10:15:07 becomes
                // "scan101507.pdf".
                while (fileList.Contains(reNameFileName))
                {
                    if (flag)
                    {
                        // startNo is reused here as the retry counter. It begins at
                        // DuplicationStartNo, not zero, so the number of retries before giving up
                        // is m_WaitTime minus that start number plus one. With a start of 1 that
                        // is 30 retries, about 30 seconds.
                        startNo++;

                        if (startNo > m_WaitTime)
                        {
                            // Returning null is the "limit exceeded" signal. Callers test for null
                            // before renaming and route the file to the error folder.
                            return null;
                        }

                        // Sleep blocks the calling thread for one second. Callers run this method
                        // before taking m_BackupLocKObject, so other instances can keep renaming
                        // while it waits.
                        Thread.Sleep(1000);
                    }

                    DateTime time = DateTime.Now;
                    // Each candidate is checked against the same snapshot list. The first second
                    // whose name is not in that list ends the loop.
                    reNameFileName = sequentialNo + time.ToString("HHmmss") + extendName;
                    flag = true;
                }
            }

            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Info, 
                string.Format("[終了]重複ファイル名取得処理:{0}", reNameFileName));

            // The result is a file name without a folder, and it keeps the original extension.
            return reNameFileName;
        }

        /// <summary>
        /// Function         :区切り文字を取得する
        /// </summary>
        public string GetDelimiter(int delimiter)
        {
            // The method maps a rename delimiter code to its text. Every Add helper uses it,
            // whatever element it adds.
            string delimiterText = "";

            switch (delimiter)
            {
                case (int)EnumRenameDelimiterNo.UNDERSCORE:
                    delimiterText = "_";
                    break;
                case (int)EnumRenameDelimiterNo.SPACE:
                    delimiterText = " ";
                    break;
                case (int)EnumRenameDelimiterNo.COMMA:
                    delimiterText = ",";
                    break;
                case (int)EnumRenameDelimiterNo.ATMARK:
                    delimiterText = "@";
                    break;
                default:
                    delimiterText = "";
                    break;
            }

            return delimiterText;
        }

        /// <summary>
        /// Function         :区切り文字を取得する
        /// </summary>
        public string GetDuplicationDelimiter(int delimiter)
        {
            // Only GetDuplicationName uses this method, and only in the sequence mode; the time
            // mode adds no delimiter.
            string delimiterText = "";

            switch (delimiter)
            {
                // This list differs from GetDelimiter: it allows a hyphen and a dollar sign but
                // not a comma. An unknown code gives an empty delimiter.
                case (int)EnumRenameDuplicationDelimiterNo.UNDERSCORE:
                    delimiterText = "_";
                    break;
                case (int)EnumRenameDuplicationDelimiterNo.SPACE:
                    delimiterText = " ";
                    break;
                case (int)EnumRenameDuplicationDelimiterNo.HYPHEN:
                    delimiterText = "-";
                    break;
                case (int)EnumRenameDuplicationDelimiterNo.ATMARK:
                    delimiterText = "@";
                    break;
                case (int)EnumRenameDuplicationDelimiterNo.DOLLAR:
                    delimiterText = "$";
                    break;
                default:
                    delimiterText = "";
                    break;
            }

            return delimiterText;
        }

        /// <summary>
        /// Function         :コピー機能により書き込まれたファイル名を返す(リネームは未実装)
        /// </summary>
        public string RenameCopy(string copySource, string copyTo)
        {
            // The method copies copySource to copyTo, adding a "(n)" suffix to the target name
            // until no file of that name exists, and returns the name finally used.
            string copySourceUrl = copySource;
            // Paths are split on backslashes only. A path written with forward slashes yields the
            // whole path as its name.
            string[] copySourceSplit = copySourceUrl.Split('\\');
            string before_put = copySourceSplit[copySourceSplit.Length - 1];

            //拡張子(の位置)を消す
            string[] beforeExceptExT = before_put.Split('.');
            // The base is everything before the first dot, so "a.b.pdf" gives "a". Every new
            // target name is built from this source base.
            string beforeExceptExTStr = beforeExceptExT[0];

            bool beforePlus = false;
            string before_putName = before_put;

            // This records whether the source name already contains a "(number)" group. Only on
            // the first collision does that stop the existing number from being incremented, and
            // then "(0)" is added instead. For example, "doc(3)" becomes "doc(3)(0)".
            if (System.Text.RegularExpressions.Regex.IsMatch(beforeExceptExTStr, "\\(\\d{1,}\\)") == true)
            {
                beforePlus = true;
            }

            //ファイルが在るならファイルを''開かない''でループで原因を修正します。
            while (true)
            {
                //先ずファイルがあるか調べる。(無い場合はループから出る)
                if (File.Exists(copyTo) == false)
                {
                    // The loop ends as soon as the current target path does not exist.
                    break;
                }

                //以下はファイルが無い場合は無視出来る処理です
                string[] putUrl = copyTo.Split('\\');
                // put is the target's file name, the last part after a backslash.
                string put = putUrl[putUrl.Length - 1];

                //拡張子(の位置)を消す
                string[] convPut_WExT = put.Split('.');
                // The base name ends at the first dot, so "a.b.pdf" is treated as base "a" with
                // the tail "b.pdf". Only element 0 is replaced, and the remaining parts are joined
                // back with dots.
                string convPut = convPut_WExT[0];

                // plusName stays 0 when no number is incremented, so the first collision on
                // "doc.pdf" gives "doc(0).pdf".
                int plusName = 0;

                // The pattern needs a "(digits)" group followed by any character. Only the last
                // such group in the base is incremented. For example, "doc(1)(4)" gives plusName
                // 5.
                if (System.Text.RegularExpressions.Regex.IsMatch(put, "\\(\\d{1,}\\).") == true && beforePlus == false)
                {
                    //複数の()を確認して最後の()の中身を+1した値で使用する

                    System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(convPut, @"\(\d{1,}\)");
                    // lastE counts the matches from 1, so only the last match sets plusName.
                    int lastE = 1;

                    foreach (System.Text.RegularExpressions.Match m in mc)
                    {
                        if (mc.Count == lastE)
                        {
                            // int.Parse throws OverflowException when the digits exceed
                            // int.MaxValue. The exception is not caught here.
                            plusName = int.Parse(m.Value.Replace("(", "").Replace(")", "")) + 1;
                        }

                        lastE++;
                    }
                }

                //2012/07/12 Mod 上記のAdd時のハマリポイント
                convPut_WExT[0] = beforeExceptExTStr + "(" + plusName + ")";
                // Trace: source "doc.pdf" with an existing target "doc.pdf" gives "doc(0).pdf". If
                // that exists too, the next pass finds "(0)" and gives "doc(1).pdf".
                convPut = String.Join(".", convPut_WExT);

                // Only the last path part is replaced, so the target stays in the same folder.
                putUrl[putUrl.Length - 1] = convPut;

                //ただ複数になるのでwhile
                copyTo = String.Join("\\", putUrl);

                // before_put follows the latest candidate, so the return value is the name that
                // was found not to exist.
                before_put = convPut;
                // From the second pass onward the existing "(n)" is always incremented, whatever
                // the source name looked like.
                beforePlus = false;
            }

            // This overwrites with true, but the loop above has already made copyTo a path that
            // did not exist when it was checked.
            File.Copy(copySource, copyTo, true);

            // This is the final file name with its extension. When the first target was free it is
            // the source's own file name.
            return before_put;
        }
    }
}
