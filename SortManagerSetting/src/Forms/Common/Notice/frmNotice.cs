/*
 * Edits one notice destination (name, message title and the notice groups it uses) and the shared
 * notice group list, as a modal dialog. Init deep-copies the caller's group list and setting into
 * m_TempNoticeGroupList and m_TempNoticeFolderSetting, and every button handler, the CSV import
 * and the CSV export work only on those copies. The checked list shows group names in the same
 * order as m_TempNoticeGroupList; selecting an item fills the detail panel by matching the name.
 * Closing with OK runs validation in FormClosing and either publishes the copies or keeps the form
 * open, while Cancel publishes only the group copy. Callers read the results through
 * GetNoticeGroupList, GetNoticeFolderSetting and IsUpdate.
 */
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Notice;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using SortManagerSetting.Utility;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SortManagerSetting.Forms.Common.Notice
{
    /// <summary>
    /// 通知クラス
    /// </summary>
    public partial class frmNotice : Form
    {
        /// <summary>お知らせ先リスト</summary>
        private List<NoticeFolderSetting> m_NoticeFolderSettingList;
        /// <summary>お知らせ先</summary>
        private NoticeFolderSetting m_NoticeFolderSetting;
        /// <summary>一時お知らせ先</summary>
        private NoticeFolderSetting m_TempNoticeFolderSetting;
        /// <summary>通知グループリスト</summary>
        private List<NoticeGroupInfo> m_NoticeGroupList;
        /// <summary>一時通知グループリスト</summary>
        private List<NoticeGroupInfo> m_TempNoticeGroupList;
        /// <summary>リソースマネージャ</summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>メッセージ用データアクセス</summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>データセット</summary>
        private BindingSource m_BindingSrc;
        /// <summary>表示用メール通知リスト</summary>
        private List<NoticeMailInfo> m_DispNoticeMailInfoList;
        /// <summary>ポップアップ通知中設定可能数</summary>
        private int MAX_POP_ITEMS;
        /// <summary>メール通知中設定可能数</summary>
        private int MAX_MAIL_ITEMS;
        /// <summary>画面ID</summary>
        private const string SCREEN_ID = "38";
        /// <summary>csvの項目数</summary>
        private const int DATA_NUM = 3;
        /// <summary>csvの項目数(添付ファイル含む)</summary>
        private const int DATA_NUM_NOTICE_MAIL = 4;
        /// <summary>メール添付ファイルON</summary>
        private const string MAIL_ATTACHMENT_ON = "1";
        /// <summary>メール添付ファイルOFF</summary>
        private const string MAIL_ATTACHMENT_OFF = "0";

        /// <summary>グループ情報更新フラグ</summary>
        private bool m_IsGropListUpdate;

        /// <summary> メール通知先の最大文字数 </summary>
        private const int MAX_MAIL_LEN = 255;
        /// <summary> ホスト名の最大文字数 </summary>
        private const int MAX_HOST_LEN = 15;
        /// <summary> 重複チェック用数値 </summary>
        private int DUPLICATE_NUM;

        // csvファイルから取り込む通知設定名の文字数オーバーチェックを行う。
        private const int MAX_NOTICE_GRP_LEN = 30;

        /// <summary>
        /// 新規の表示
        /// </summary>
        /// <param name="NoticeGroupList">通知グループリスト</param>
        /// <param name="NoticeFolderSettingList">お知らせ先リスト</param>
        public frmNotice(List<NoticeGroupInfo> NoticeGroupList, List<NoticeFolderSetting> NoticeFolderSettingList)
        {
            InitializeComponent();
            Icon = Resources.start;
            m_NoticeGroupList = NoticeGroupList;
            m_NoticeFolderSetting = new NoticeFolderSetting();
            m_NoticeFolderSettingList = NoticeFolderSettingList;

            // Names come from the caller's list before Init exists to copy it; Init's deep copy
            // keeps the same order, so checklist item i still matches m_TempNoticeGroupList[i]. A
            // new setting starts with every group unchecked.
            foreach (NoticeGroupInfo GroupName in m_NoticeGroupList)
            {
                chlistGroup.Items.Add(GroupName.GroupName, false);
            }
            // Init must run before the selection below, because SelectedIndexChanged searches
            // m_TempNoticeGroupList, which Init creates; selecting first would find no list to
            // search and the handler would only log the failure.
            Init();
            GrpBtnSeting();

            if (chlistGroup.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which fills the group name, port,
                // popup list and mail grid for the first group.
                chlistGroup.SelectedIndex = 0;  //無条件にコール
            }
            else
            { 
                // グループ無しの場合、ポート番号初期化 
                txtPort.Text = "";    
            }
            // The designer leaves placeholder text in the title box, so both inputs are blanked
            // here for a new setting.
            txtNoticeName.Text = "";
            txtMessageTitle.Text = "";
        }

        /// <summary>
        /// 変更の表示
        /// </summary>
        /// <param name="NoticeGroupList">通知グループリスト</param>
        /// <param name="NoticeFolderSetting">お知らせ先</param>
        /// <param name="NoticeFolderSettingList">お知らせ先リスト</param>
        public frmNotice(List<NoticeGroupInfo> NoticeGroupList, NoticeFolderSetting NoticeFolderSetting, List<NoticeFolderSetting> NoticeFolderSettingList)
        {
            InitializeComponent();
            Icon = Resources.start;
            m_NoticeGroupList = NoticeGroupList;
            // The caller's object is kept unchanged; Init deep-copies it into
            // m_TempNoticeFolderSetting, and only that copy is edited until FormClosing publishes
            // it on OK.
            m_NoticeFolderSetting = NoticeFolderSetting;
            m_NoticeFolderSettingList = NoticeFolderSettingList;
            Init();
            // Needs both copies made by Init, so this order is fixed; it fills the checklist and
            // checks the groups whose IDs the setting already lists.
            UpDateGroupList();
            GrpBtnSeting();

            if (chlistGroup.Items.Count > 0) {
                chlistGroup.SelectedIndex = 0;    //無条件にコール
            }

            // Filled after the list so the saved name and title replace the localized and
            // placeholder text set earlier.
            txtNoticeName.Text = m_NoticeFolderSetting.NoticeInfoName;
            txtMessageTitle.Text = m_NoticeFolderSetting.MessageTitle; 
        }
        /// <summary>
        /// グループリストの更新
        /// </summary>
        private void UpDateGroupList()
        {
            // Rebuilds the checklist from m_TempNoticeGroupList, one item per group in list order,
            // so positions in the checklist keep matching positions in the list after any import
            // or delete.
            chlistGroup.Items.Clear();

            foreach (NoticeGroupInfo noticeGroup in m_TempNoticeGroupList)
            {
                //チェック追加用フラグ
                bool chk = false;

                // A group is checked when its GroupID appears in the temporary setting's
                // GroupIDList; for example, a list holding only one group's ID checks that one
                // item and leaves the rest unchecked.
                foreach (string groupID in m_TempNoticeFolderSetting.GroupIDList)
                {
                    //IDが同じであれば、チェックをtrueにして登録
                    if (groupID.CompareTo(noticeGroup.GroupID) == 0)
                    {
                        chk = true;
                        break;
                    }
                }

                //チェックがtrueの場合は、チェックが入っている状態にして追加
                if (chk)
                {
                    chlistGroup.Items.Add(noticeGroup.GroupName, true);
                }
                else
                {   //入っていない状態で追加
                    chlistGroup.Items.Add(noticeGroup.GroupName, false);
                }
            }
            // With no groups nothing is selected, so the detail panel keeps whatever text it
            // showed before.
            if (chlistGroup.Items.Count > 0)
            {
                chlistGroup.SelectedIndex = 0;  // 無条件にコール
            }
        }
        /// <summary>
        /// 登録押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRgst_Click(object sender, EventArgs e)
        {
            // Close raises frmNotice_FormClosing, which validates the input; on a failed check it
            // cancels the close and the dialog stays open with OK already set as its result.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// キャンセル押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FormClosing still copies the temporary group list back on Cancel, so group edits
            // survive while changes to the notice setting itself are dropped.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// 作成押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupNew_Click(object sender, EventArgs e)
        {
            // The limit is read from the shared settings on every click; for example, with a limit
            // of 10 and 10 groups, message 12 is shown with 10 filled in and the group dialog is
            // not opened.
            int MAX_NOTICEGROUP_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxNoticeGroupItems;
            if (m_TempNoticeGroupList != null && m_TempNoticeGroupList.Count >= MAX_NOTICEGROUP_ITEMS)
            {
                APMessage mess = msg.GetMessage(SCREEN_ID, 12);
                mess.Message = string.Format(mess.Message, MAX_NOTICEGROUP_ITEMS);
                MessageControl.OutPutMessage(mess);
            }
            else
            {
                // The child dialog receives the current temporary list; its result is taken only
                // on OK.
                frmNoticeGroup frmNoticeGroup = new frmNoticeGroup(m_TempNoticeGroupList);
                DialogResult result = frmNoticeGroup.ShowDialog();
                if (result == DialogResult.OK)
                {
                    DateTime dt = DateTime.Now;
                    // The ID is "NTG_" followed by 12 digits: two-digit year, month, day, hour,
                    // minute and second of the local clock.
                    string timeStr = dt.ToString("yyMMddHHmmss");

                    string noticeGroupId = "NTG_" + timeStr;
                    frmNoticeGroup.GetNoticeGroupInfo().GroupID = noticeGroupId;
                    // The returned group gets the new ID and is appended both to the list and,
                    // unchecked, to the checklist, keeping both in the same order.
                    m_TempNoticeGroupList.Add(frmNoticeGroup.GetNoticeGroupInfo());
                    chlistGroup.Items.Add(frmNoticeGroup.GetNoticeGroupInfo().GroupName, false);
                    m_IsGropListUpdate = true;
                    // Selecting the new last item refreshes the detail panel to show the group
                    // just created.
                    chlistGroup.SelectedIndex = chlistGroup.Items.Count - 1;
                    GrpBtnSeting();
                }
            }
        }
        /// <summary>
        /// グループ編集押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected there is no group to edit, so the click does nothing.
                if (chlistGroup.SelectedIndex == -1)
                {
                    return;
                }

                //グループ名
                string grpName = chlistGroup.SelectedItem.ToString();

                //検索された通知グループ
                NoticeGroupInfo ngInfo = new NoticeGroupInfo();

                //リストからグループ名が同じ通知グループを取得
                foreach (NoticeGroupInfo noticeGroup in m_TempNoticeGroupList)
                {
                    // Groups are looked up by display name; if two share a name the last one wins,
                    // and with no match ngInfo stays a new empty object passed to the dialog.
                    if (noticeGroup.GroupName == grpName)
                    {
                        ngInfo = noticeGroup;
                    }
                }

                //通知グループの表示
                frmNoticeGroup frmNoticeGroup = new frmNoticeGroup(m_TempNoticeGroupList, ngInfo);
                DialogResult result = DialogResult.None;
                result = frmNoticeGroup.ShowDialog();
                int num = 0;
                if (result == DialogResult.OK)
                {

                    try
                    {
                        //通知グループリストの更新
                        num = 0;
                        // The edited group is put back by GroupID rather than name, so a group
                        // renamed in the dialog still replaces its own entry; if no ID matches,
                        // num ends at Count, the indexer below throws and the empty catch leaves
                        // the list untouched.
                        for (; m_TempNoticeGroupList.Count > num; num++)
                        {
                            if (m_TempNoticeGroupList[num].GroupID == frmNoticeGroup.GetNoticeGroupInfo().GroupID)
                            {
                                m_TempNoticeGroupList[num] = frmNoticeGroup.GetNoticeGroupInfo();
                                break;
                            }
                        }
                        //通知グループリストの更新
                        chlistGroup.Items[chlistGroup.SelectedIndex] = m_TempNoticeGroupList[num].GroupName;
                        m_IsGropListUpdate = true;
                    }
                    catch
                    {
                        // 何もしない
                    }
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here after its result has been read.
                frmNoticeGroup.Dispose();
            }
            catch (Exception ex)
            {
                // エラー
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        /// <summary>
        /// グループ削除押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (chlistGroup.SelectedIndex == -1)
                {
                    return;
                }
        
                //グループ名
                string grpName = chlistGroup.SelectedItem.ToString();

                //削除の確認
                if (InternalDataControlSingleton.GetInstance().IsGroupInfoUsed(grpName, m_NoticeFolderSettingList,m_TempNoticeGroupList))
                {
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 5));
                }
                else
                {
                    // Deletion happens only when the user answers Yes to confirmation message 6.
                    if (MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 6))
                            == DialogResult.Yes)
                    {
                        //リストから消す
                        for (int i = 0; m_TempNoticeGroupList.Count > i; i++)
                        {
                            if (m_TempNoticeGroupList[i].GroupName == grpName)
                            {
                                // Only the first group with that name is removed, then the loop
                                // stops.
                                m_TempNoticeGroupList.RemoveAt(i);
                                break;
                            }
                        }
                        
                        //リストから、選択されているものを消す
                        chlistGroup.Items.RemoveAt(chlistGroup.SelectedIndex);
                        m_IsGropListUpdate = true;
                        tbGroupName.Text = "";
                        txtPort.Text = "";
                        if (chlistGroup.Items.Count > 0)
                        {
                            chlistGroup.SelectedIndex = 0;  //無条件にコール
                            // After deletion the first group is selected and its port shown
                            // directly from m_TempNoticeGroupList[0], again relying on the shared
                            // order.
                            txtPort.Text = m_TempNoticeGroupList[0].Port.ToString();
                        }
                        // The edit and delete buttons are disabled when the last group has just
                        // been removed.
                        GrpBtnSeting();
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        /// <summary>
        /// インポート押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Reads a CSV of group name, port, address and optional attachment flag, validates
            // each row, then merges the address into a same-named group or creates a new group.
            // Rejected rows are collected in errList and reported together at the end.
            if (importDialog.ShowDialog() == DialogResult.OK)
            {
                //エラーリストの作成
                List<string> errList = new List<string>();

                //エラー発生フラグ
                bool errFlg = false;

                //既存通知グループに合致した場合の上書き確認用フラグ
                bool isApprovalOver = false;

                //グループ新規追加チェック用
                bool isNewGroup = true;

                //インポートで新規追加した通知グループ
                List<NoticeGroupInfo> importedGroups = new List<NoticeGroupInfo>();

                //ホスト名に使用できない文字
                char[] charsToTrim = { '`', '~', '!', '@', '#', '$', '^', '&', '*', '(', ')', '=', '+', '[', ']', '{', '}', '\\', '|', ';', ':', '\'', '"', '<', '>', '/', '?', ',', ' ' };

                //[通知グループ名][ポート番号][メールアドレス]の形で格納(可変長)
                List<List<string>> csvData = CSVUtil.ReadCsvFile(importDialog.FileName);
                // A null result from the CSV reader ends the import with no message and no change.
                if (csvData == null)
                { 
                    return;
                }
                //「お知らせ先設定」を更新する
                UpDateNoticeFolderSetting();

                //上書き確認のメッセージ用に名称を取得する
                string grpNameStr;
                // Every existing group that a row names is collected so a single overwrite prompt
                // covers the whole file.
                grpNameStr = GetUsedGroupName(csvData);

                if (grpNameStr != "")
                {
                    //上書きの確認メッセージ表示
                    APMessage apMes = msg.GetMessage(SCREEN_ID, 7);
                    apMes.Message = string.Format(apMes.Message, grpNameStr);

                    // The answer applies to all rows naming groups that existed before the import;
                    // answering No leaves those groups unchanged.
                    if (MessageControl.OutPutMessage(apMes) == DialogResult.Yes)
                    {
                        isApprovalOver = true;
                    }
                }

                //CSVデータ毎に処理を行なう
                foreach (List<string> data in csvData)
                {
                    //新規グループフラグの初期化
                    isNewGroup = true;
                    //[通知グループ名],[ポート番号],[メールアドレス]の形
                    string rowData = CSVUtil.GetRowDataStr(data);

                    //インポートファイルのデータ数が異性
                    // csvファイルによる通知設定のインポート時、備考欄はない場合もあるので、
                    // 備考欄ありDATA_NUM_NOTICE_MAILと備考欄なしDATA_NUMが許可される。
                    if (data.Count != DATA_NUM && data.Count != DATA_NUM_NOTICE_MAIL)
                    {
                        //例）STR38_ELS_1=除外しました。設定項目数が不正です。:{0}
                        string errMsg = string.Format(rm.GetString("STR38_ELS_1"), rowData);
                        errList.Add(errMsg);
                        Console.WriteLine(errMsg);
                        errFlg = true;
                        continue;
                    }
                    //通知グループ名のチェック
                    else if (string.IsNullOrEmpty(data[0]) || data[0].Trim() == "")
                    {
                        // A group name that is empty or only spaces rejects the row with
                        // STR38_ELS_6.
                        string errMsg = string.Format(rm.GetString("STR38_ELS_6"), rowData);
                        errList.Add(errMsg);
                        Console.WriteLine(errMsg);
                        errFlg = true;
                        continue;
                    }
                    //メール通知先のチェック
                    else if (string.IsNullOrEmpty(data[2]) || data[2].Trim() == "")
                    {
                        //除外しました。メール通知先が未記入です:{0}。
                        string errMsg = string.Format(rm.GetString("STR38_ELS_7"), rowData);
                        // The third field holds the popup or mail destination; an empty or blank
                        // value rejects the row.
                        errList.Add(errMsg);
                        Console.WriteLine(errMsg);
                        errFlg = true;
                        continue;
                    }
                    // csvファイルから取り込む通知設定名の文字数オーバーチェックを行う。
                    else if (data[0].Length > MAX_NOTICE_GRP_LEN)
                    {
                        // Names longer than MAX_NOTICE_GRP_LEN are rejected; a 31-character name
                        // fails, a 30-character one passes this check.
                        string errMsg = rm.GetString("STR38_ELS_13");
                        errMsg = string.Format(errMsg, MAX_NOTICE_GRP_LEN, rowData);
                        errList.Add(errMsg);
                        Console.WriteLine(errMsg);
                        errFlg = true;
                        continue;
                    }
                    else
                    {
                        //メールアドレスのフォーマットチェック
                        //長さチェックもこの中でしている
                        if (StringUtil.IsMailFormat(data[2]))
                        {
                            //全角文字が入っている場合
                            if (StringUtil.HaveEMChar(data[2]))
                            {
                                // An address in mail format that still holds full-width characters
                                // is rejected with STR38_ELS_9.
                                string errMsg = string.Format(rm.GetString("STR38_ELS_9"), rowData);
                                errList.Add(errMsg);
                                Console.WriteLine(errMsg);
                                errFlg = true;
                                continue;
                            }
                            //最大文字数以上の場合
                            if (data[2].Length > MAX_MAIL_LEN)
                            {
                                //メール通知先に記入された文字数が最大文字数を超えています:{0}。
                                string errMsg = rm.GetString("STR38_ELS_14");
                                // Mail addresses over MAX_MAIL_LEN characters are rejected, so a
                                // 256-character address fails and a 255-character one passes.
                                errMsg = string.Format(errMsg, MAX_MAIL_LEN, rowData);
                                errList.Add(errMsg);
                                Console.WriteLine(errMsg);
                                errFlg = true;
                                continue;

                            }
                        }
                        //IPアドレスのフォーマットチェック
                        //ドット以外の文字を数値にして調べるので、別のメソッドチェックにしている
                        else if (StringUtil.IsIPAddressFormat(data[2]))
                        {
                            // IPアドレスの要素をドットで区切り、配列に入れる
                            data[2] = data[2].Replace(" ", "");
                            // Spaces are stripped and data[2] is updated in place, so the stored
                            // destination is the stripped form; each dot-separated part must then
                            // parse as an integer between 0 and MAX_MAIL_LEN.
                            string[] ipElements = data[2].Split('.');
                            int ipElem = 0;
                            bool isIpAddressingEr = false;

                            //配列の各要素の文字数チェック
                            foreach (string ip in ipElements)
                            {
                                if (ip.Trim() == "" || !int.TryParse(ip, out ipElem))
                                {
                                    // A part that is blank, such as the gap between two adjacent
                                    // dots, or not a number rejects the row with STR38_ELS_11.
                                    string errMsg = string.Format(rm.GetString("STR38_ELS_11"), rowData);
                                    errList.Add(errMsg);
                                    Console.WriteLine(errMsg);
                                    errFlg = true;
                                    isIpAddressingEr = true;
                                    break;
                                }
                                else
                                {
                                    if (ipElem > MAX_MAIL_LEN || 0 > ipElem)
                                    {
                                        // A numeric part outside the range, for example 300,
                                        // rejects the row with STR38_ELS_12.
                                        string errMsg = string.Format(rm.GetString("STR38_ELS_12"), rowData); ;
                                        errList.Add(errMsg);
                                        Console.WriteLine(errMsg);
                                        errFlg = true;
                                        isIpAddressingEr = true;
                                        break;
                                    }
                                }
                            }

                            //IPアドレスの要素の記入がエラーの場合
                            if (isIpAddressingEr)
                            {
                                // Only a failed part skips the row; a valid address continues to
                                // the group merge below.
                                continue;
                            }
                        }
                        //全角文字混在チェック
                        else if(StringUtil.HaveEMChar(data[2]))
                        {
                            // From here data[2] is treated as a host name; any full-width
                            // character rejects it with STR38_ELS_8.
                            string errMsg = string.Format(rm.GetString("STR38_ELS_8"), rowData); ;
                            errList.Add(errMsg);
                            Console.WriteLine(errMsg);
                            errFlg = true;
                            continue;
                        }
                        //ホスト名文字種チェック
                        else if (!StringUtil.IsMailFormat(data[2]) && data[2].IndexOfAny(charsToTrim) >= 0)
                        {
                            // A host name holding any character from charsToTrim, including a
                            // space, is rejected with STR38_ELS_10.
                            string errMsg = string.Format(rm.GetString("STR38_ELS_10"), rowData); ;
                            errList.Add(errMsg);
                            Console.WriteLine(errMsg);
                            errFlg = true;
                            continue;
                        }
                        //ホスト名文字数チェック
                        else if (data[2].Length > MAX_HOST_LEN)
                        {
                            // Host names over MAX_HOST_LEN characters are rejected; a 16-character
                            // host fails, a 15-character one passes.
                            string errMsg = string.Format(rm.GetString("STR38_ELS_15"), MAX_HOST_LEN, rowData); ;
                            errList.Add(errMsg);
                            Console.WriteLine(errMsg);
                            errFlg = true;
                            continue;
                        }
                    }
                    
                    // The row's name is compared exactly with every temporary group, so names
                    // differing only in case or spacing count as different groups.
                    foreach (NoticeGroupInfo noticeGrp in m_TempNoticeGroupList)
                    {

                        //既存通知グループと通知グループ名が合致した場合
                        if (noticeGrp.GroupName == data[0])
                        {
                            // A matching name means this row never creates a group. Without
                            // overwrite approval, a group that existed before the import stops the
                            // loop at the break below, and the row is dropped with no error entry.
                            isNewGroup = false;

                            //上書きフラグがたっていない
                            if (isApprovalOver == false && !importedGroups.Contains(noticeGrp))
                            {
                                //何もしない
                                break;
                            }
                            else
                            {
                                //ここから下はメール通知先とポップアップ通知先が記入に対応
                                bool isExists = false;

                                //メール通知先かどうかチェックする
                                if (StringUtil.IsMailFormat(data[2]))
                                {

                                        //メール通知先が存在するかチェック
                                        foreach (NoticeMailInfo nMail in noticeGrp.NoticeMailList)
                                        {
                                            // An address already in the group's mail list is
                                            // reported with STR38_ELS_3 and not added again.
                                            string mailAdd = nMail.MailAddress;
                                            if (data[2] == mailAdd)
                                            {
                                                string errMsg = string.Format(rm.GetString("STR38_ELS_3"), rowData);
                                                errList.Add(errMsg);
                                                Console.WriteLine(errMsg);
                                                errFlg = true;
                                                isExists = true;
                                            }
                                        }

                                        //最大数チェック
                                        if (noticeGrp.NoticeMailList.Count + 1 > MAX_MAIL_ITEMS)
                                        {
                                            // A group already holding MAX_MAIL_ITEMS addresses
                                            // cannot take another; for example, with a limit of 5
                                            // and 5 addresses the row is reported with
                                            // STR38_ELS_5.
                                            string errMsg = string.Format(rm.GetString("STR38_ELS_5"), MAX_MAIL_ITEMS, rowData);
                                            errList.Add(errMsg);
                                            Console.WriteLine(errMsg);
                                            errFlg = true;
                                            continue;
                                        }

                                        //存在しなかった場合,格納
                                        if (!isExists)
                                        {
                                            // The attachment flag comes from the optional fourth
                                            // field; a three-field row always adds the address
                                            // with attachments off.
                                            NoticeMailInfo NoticeMail = new NoticeMailInfo(data[2]);

                                            bool isMailAttachment = false;
                                            if (data.Count == DATA_NUM_NOTICE_MAIL && data[3] != null)
                                            {
                                                isMailAttachment = GetValueIsAttachment(data[3]);
                                            }
                                            NoticeMail.IsAttachment = isMailAttachment;
                                            noticeGrp.NoticeMailList.Add(NoticeMail);
                                            m_IsGropListUpdate = true;
                                        }
                                        // Once a mail row has been handled for the matching group,
                                        // the scan of groups ends for this row.
                                        break;

                                    
                                }
                                else
                                {
                                    //ポップ通知先が存在するかチェック
                                    foreach (string popNotice in noticeGrp.PopupList)
                                    {
                                        if (data[2] == popNotice)
                                        {
                                            // A destination already in the group's popup list is
                                            // reported with STR38_ELS_2 and not added again.
                                            string errMsg = string.Format(rm.GetString("STR38_ELS_2"), rowData); ;
                                            errList.Add(errMsg);
                                            Console.WriteLine(errMsg);
                                            errFlg = true;
                                            isExists = true;

                                        }
                                    }

                                    //最大数チェック
                                    if (noticeGrp.PopupList.Count + 1 > MAX_POP_ITEMS)
                                    {
                                        // A group already holding MAX_POP_ITEMS popup destinations
                                        // rejects the row with STR38_ELS_4.
                                        string errMsg = string.Format(rm.GetString("STR38_ELS_4"), MAX_POP_ITEMS, rowData);
                                        errList.Add(errMsg);
                                        Console.WriteLine(errMsg);
                                        errFlg = true;
                                         
                                    }//格納
                                    else
                                    {
                                        //存在しなかった場合格納
                                        if (!isExists)
                                        {
                                            // Anything that is not a mail address, whether an IP
                                            // address or a host name, is stored as a popup
                                            // destination.
                                            noticeGrp.PopupList.Add(data[2]);
                                            m_IsGropListUpdate = true;
                                        }
                                        break;
                                    }
                                }
                                
                            }
                        }
                    }

                    //通知グループ追加（新規追加）
                    if(isNewGroup)
                    {
                        // A group created by a row is recorded, so later rows naming that group
                        // are merged into it instead of being skipped. Rows naming a group that
                        // existed before the import still follow the answer at the prompt.
                        m_IsGropListUpdate = true;
                        // Creating a group is refused once the temporary list has reached the
                        // shared limit; the row is logged and reported with STR38_ELS_16.
                        int MAX_NOTICEGROUP_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxNoticeGroupItems;
                        if (m_TempNoticeGroupList != null && m_TempNoticeGroupList.Count >= MAX_NOTICEGROUP_ITEMS)
                        {
                            string errMsg = string.Format(rm.GetString("STR38_ELS_16"), MAX_NOTICEGROUP_ITEMS,rowData);
                            errList.Add(errMsg);
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, errMsg);
                            errFlg = true;
                            continue;
                        }
                        NoticeGroupInfo noticeGroup = new NoticeGroupInfo();
                        DateTime dt = DateTime.Now;
                        string timeStr = dt.ToString("yyMMddHHmmss");
                        // Rows processed within the same second would produce the same ID, so a
                        // match gets DUPLICATE_NUM appended and the counter grows; for example,
                        // the first clash adds "0" and the next clash adds "1".
                        noticeGroup.GroupID = "NTG_" + timeStr;

                        foreach(NoticeGroupInfo ng in m_TempNoticeGroupList)
                        {
                            if(ng.GroupID == noticeGroup.GroupID)
                            {
                                noticeGroup.GroupID = noticeGroup.GroupID + DUPLICATE_NUM.ToString();
                                DUPLICATE_NUM += 1;
                                break;
                            }

                        }

                        // The new group takes the name exactly as written in the row.
                        noticeGroup.GroupName = data[0];
                        //ポート番号の初期化
                        noticeGroup.Port = 9999;

                        //ポート番号の格納
                        int port;
                        // The port is kept only if it parses and lies between 1 and 65535; for
                        // example, "70000", "0" or "abc" leaves the default 9999.
                        if (int.TryParse(data[1], out port))
                        {
                            if (0 < port && port <= 65535)
                            {
                                noticeGroup.Port = port;
                            }
                        }
                        // The destination goes to the mail list when it has mail format, otherwise
                        // to the popup list, using the same test as the validation above.
                        if (StringUtil.IsMailFormat(data[2]))
                        {
                            NoticeMailInfo NoticeMail = new NoticeMailInfo(data[2]);

                            bool isMailAttachment = false;
                            if (data.Count == DATA_NUM_NOTICE_MAIL && data[3] != null)
                            {
                                isMailAttachment = GetValueIsAttachment(data[3]);
                            }
                            NoticeMail.IsAttachment = isMailAttachment;
                            noticeGroup.NoticeMailList.Add(NoticeMail);
                        }
                        else
                        {
                            //格納
                            noticeGroup.PopupList.Add(data[2]);
                        }
                        // Recording the group in importedGroups lets later rows with the same name
                        // add to it even when overwrite was refused.
                        m_TempNoticeGroupList.Add(noticeGroup);
                        importedGroups.Add(noticeGroup);
                    }
                }

                // Rebuilds the checklist from the updated list, restoring checks from the
                // GroupIDList saved at the start; imported groups appear unchecked.
                UpDateGroupList();
                GrpBtnSeting();

                
                // Rows skipped because overwrite was refused add no entry to errList, so an import
                // that only skipped such rows still ends with success message 9.
                if (errFlg)
                {
                    //エラーメッセージを表示する
                    APMessage apMes = msg.GetMessage(SCREEN_ID, 8);
                    apMes.Message = apMes.Message + CSVUtil.GetErrMsgString(errList);
                    MessageControl.OutPutMessage(apMes);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, CSVUtil.GetErrMsgString(errList));
                }
                else
                {
                    //成功メッセージ
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 9));
                }
            }
        }
        /// <summary>
        /// メッセージタイトルKeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMessageTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            //改行文字が入力された場合は、イベントをキャンセルする
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking Enter as handled keeps the multiline title box from taking a line break
                // typed on the keyboard.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 使用されているグループ名称をカンマ区切りで返す
        /// </summary>
        /// <param name="csvData">csvで取り込んだデータ</param>
        /// <returns>ダイアログに入れるグループ名称</returns>
        private string GetUsedGroupName(List<List<string>> csvData)
        {
            //カンマ区切りのグループ名称
            string dispName = "";

            //取り込んだデータについて、登録されているデータと合致するデータがあるか見る
            foreach (List<string> data in csvData)
            {
                // Each CSV row is compared with every temporary group by exact name; a row shorter
                // than one field would fail at data[0].
                foreach (NoticeGroupInfo noticeGrp in m_TempNoticeGroupList)
                {
                    // The Contains test on name plus comma keeps a name repeated over many rows
                    // from being listed twice.
                    if (noticeGrp.GroupName == data[0] && !dispName.Contains(data[0] + ","))
                    {
                        dispName += noticeGrp.GroupName;
                        dispName += ", ";
                    }
                }
            }
            // The trailing ", " is cut; for example, "A, B, " becomes "A, B", and no match returns
            // an empty string, which skips the prompt.
            if (dispName != "")
            {
                //カンマを除く
                dispName = dispName.Substring(0, dispName.Length - 2);
            }
            return dispName;
        }
        /// <summary>
        /// エクスポート押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            //各ポップアップ通知先とメール通知先の書込みをCsvFileに行う
            if (exportDialog.ShowDialog() == DialogResult.OK)
            {
                //カンマ区切りの情報
                //各ポップアップ通知先とメール通知先の書込みをCsvFileに行う
                string data;

                //CSVファイルに書く
                string outFilePath = exportDialog.FileName;
                // Code page 932 is Shift_JIS, so the written file matches Japanese Windows tools
                // that read CSV in that encoding.
                Encoding EncodePath = Encoding.GetEncoding(932);

                //csvファイルの削除を行う
                try
                {
                    // Rows are appended one by one, so an existing file is deleted first; if
                    // deletion fails, for example while the file is open elsewhere, message 10 is
                    // shown and nothing is written.
                    if (File.Exists(outFilePath))
                    {
                        File.Delete(outFilePath);
                    }
                }
                catch
                {
                    //ファイルを閉じれていないかも
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 10));
                    return;
                }

                foreach (NoticeGroupInfo noticeGrp in m_TempNoticeGroupList)
                {
                    foreach (string popupNotice in noticeGrp.PopupList)
                    {
                        // Popup rows have three fields and mail rows four, the two layouts import
                        // accepts, so an exported file can be imported again.
                        data = string.Format("{0},{1},{2}\r\n", noticeGrp.GroupName, noticeGrp.Port, popupNotice);
                        //書込み
                        File.AppendAllText(outFilePath, data, EncodePath);
                    }
                    foreach (NoticeMailInfo noticeMail in noticeGrp.NoticeMailList)
                    {
                        // The attachment flag is written as "1" or "0" through
                        // GetStringIsAttachment, matching what GetValueIsAttachment reads on
                        // import.
                        data = string.Format("{0},{1},{2},{3}\r\n", noticeGrp.GroupName, noticeGrp.Port, noticeMail.MailAddress, GetStringIsAttachment(noticeMail.IsAttachment));
                        //書込み
                        File.AppendAllText(outFilePath, data, EncodePath);
                    }
                }

                // Success message 11 appears once every group has been written.
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 11));
            }
        }
        /// <summary>
        /// 通知グループ選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chlistGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ポップアップ通知先をクリア
            lsbPopupNoticeLst.Items.Clear();
            // The grid is first bound to a fresh empty list so a previous group's addresses
            // disappear even when the new group has none or is not found.
            m_DispNoticeMailInfoList = new List<NoticeMailInfo>();
            m_BindingSrc = new BindingSource(m_DispNoticeMailInfoList, string.Empty);
            dgvMailNoticeList.DataSource = m_BindingSrc;
            
            try
            {
                foreach (NoticeGroupInfo noticeGrp in m_TempNoticeGroupList)
                {
                    // chlistGroup.Text is the selected item's text, so the detail panel shows the
                    // first group whose name matches it.
                    if (noticeGrp.GroupName == chlistGroup.Text)
                    {
                        tbGroupName.Text = noticeGrp.GroupName;
                        txtPort.Text = noticeGrp.Port.ToString();
                        
                        //ポップアップ通知先
                        foreach (string popup in noticeGrp.PopupList)
                        {
                            lsbPopupNoticeLst.Items.Add(popup);
                        }
                        //メール通知先
                        if (noticeGrp.NoticeMailList == null || noticeGrp.NoticeMailList.Count == 0)
                        {
                            // A group without mail destinations leaves the grid on the empty list
                            // bound above.
                            break;
                        }
                        // The grid is bound to the group's own list, so imported addresses appear
                        // the next time this group is selected.
                        m_DispNoticeMailInfoList = noticeGrp.NoticeMailList;
                        m_BindingSrc = new BindingSource(m_DispNoticeMailInfoList, string.Empty);
                        dgvMailNoticeList.DataSource = m_BindingSrc;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        /// <summary>
        /// 初期化を行う
        /// </summary>
        private void Init()
        {
            // Every visible caption and both dialog titles and filters are replaced by localized
            // resource strings, overriding the designer text.
            this.Text = rm.GetString("STR38_FRM_1");
            grbNoticeSetting.Text = rm.GetString("STR38_GRB_1");
            lblName.Text = rm.GetString("STR38_LBL_1");
            lblMessageTitle.Text = rm.GetString("STR38_LBL_2");
            lblNoticeGrpList.Text = rm.GetString("STR38_LBL_3");
            btnGroupNew.Text = rm.GetString("STR38_BTN_1");
            btnGroupEdit.Text = rm.GetString("STR38_BTN_2");
            btnGroupDelete.Text = rm.GetString("STR38_BTN_3");
            btnImport.Text = rm.GetString("STR38_BTN_4");
            btnExport.Text = rm.GetString("STR38_BTN_5");
            grbSelNoticeGrpSetting.Text = rm.GetString("STR38_GRB_2");
            lblNoticeGrpName.Text = rm.GetString("STR38_LBL_4");
            lblPopupNotice.Text = rm.GetString("STR38_LBL_5");
            lblMailNotice.Text = rm.GetString("STR38_LBL_6");
            lblPort.Text = rm.GetString("STR38_LBL_7");
            btnCancel.Text = rm.GetString("STR38_BTN_7");
            btnRgst.Text = rm.GetString("STR38_BTN_6");

            importDialog.Title = rm.GetString("STR200_DLG_1");
            importDialog.Filter = rm.GetString("STR200_DLG_4");
            exportDialog.Title = rm.GetString("STR200_DLG_3");
            exportDialog.Filter = rm.GetString("STR200_DLG_4");

            //ポップアップ通知中設定可能数
            MAX_POP_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxPopupItems;
            //メール通知中設定可能数
            MAX_MAIL_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMailItems;

            // Deep copies let every edit be dropped by simply not publishing them; the casts
            // require DeepCopy to return objects of the same types it received.
            m_TempNoticeGroupList = (List<NoticeGroupInfo>)InternalDataControlSingleton.GetInstance().DeepCopy(m_NoticeGroupList);
            m_TempNoticeFolderSetting = (NoticeFolderSetting)InternalDataControlSingleton.GetInstance().DeepCopy(m_NoticeFolderSetting);  

            //メール通知先一覧
            m_DispNoticeMailInfoList = new List<NoticeMailInfo>();
            // Binding a List<NoticeMailInfo> makes the grid generate one column per public
            // property, which is why the columns below can be found by the names MailAddress and
            // IsAttachment.
            dgvMailNoticeList.DataSource = m_DispNoticeMailInfoList;
            // 列ヘッダ設定
            dgvMailNoticeList.Columns["MailAddress"].HeaderText = rm.GetString("STR38_LSC_1");
            dgvMailNoticeList.Columns["IsAttachment"].HeaderText = rm.GetString("STR38_LSC_2");

            // ソート無し
            foreach (DataGridViewColumn col in dgvMailNoticeList.Columns)
            {
                // Sorting is disabled on every generated column, so rows always appear in list
                // order.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgvMailNoticeList.Columns["MailAddress"].MinimumWidth = 50;
            // In Fill mode space is shared by FillWeight, so 100 against 40 gives the address
            // column about 71 percent of the free width.
            dgvMailNoticeList.Columns["MailAddress"].FillWeight = 100;  // 比重
            dgvMailNoticeList.Columns["IsAttachment"].MinimumWidth = MAX_NOTICE_GRP_LEN;
            dgvMailNoticeList.Columns["IsAttachment"].FillWeight = 40;  // 比重
        }
        /// <summary>
        /// 削除・編集のボタンの有効無効設定
        /// </summary>
        private void GrpBtnSeting()
        {
            // Edit and delete are enabled only while at least one group is listed.
            if (chlistGroup.Items.Count > 0)
            {
                btnGroupEdit.Enabled = true;
                btnGroupDelete.Enabled = true;
            }
            else
            {
                btnGroupEdit.Enabled = false;
                btnGroupDelete.Enabled = false;
            }
        }
        /// <summary>
        /// お知らせ先更新
        /// </summary>
        private void UpDateNoticeFolderSetting()
        {
            // Copies the form's name, title and checked groups into the temporary setting;
            // GroupIDList is rebuilt from scratch, so unchecked groups drop out.
            m_TempNoticeFolderSetting.NoticeInfoName = txtNoticeName.Text;
            m_TempNoticeFolderSetting.MessageTitle = txtMessageTitle.Text;
            m_TempNoticeFolderSetting.GroupIDList.Clear();
            foreach (int index in chlistGroup.CheckedIndices)
            {
                //チェックの入っているチェックリストの値
                string name = chlistGroup.Items[index].ToString();

                // Each checked name maps to the first group with that exact name; a name with no
                // match adds no ID.
                foreach (NoticeGroupInfo noticeGroup in m_TempNoticeGroupList)
                {
                    //通知グループ名が合致しているかどうかチェックする
                    if (noticeGroup.GroupName.CompareTo(name) == 0)
                    {
                        //上記のチェックに合致したら通知グループIDを格納する
                        m_TempNoticeFolderSetting.GroupIDList.Add(noticeGroup.GroupID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 「お知らせ先設定」の入力内容の確認を行う
        /// </summary>
        /// <returns>「お知らせ先設定」の入力内容がtrue：正常
        ///                          false：正常でない</returns>
        private bool IsNoticeSetting()
        {
            // Error colors from an earlier failed attempt are cleared before the checks run again.
            txtNoticeName.BackColor = System.Drawing.Color.Empty;
            txtMessageTitle.BackColor = System.Drawing.Color.Empty;
            chlistGroup.BackColor = System.Drawing.Color.Empty;
            //入力された情報の取得を行う
            try
            {
                // Checks stop at the first failure, which shows its message, colors the field,
                // focuses it and returns false.
                if (txtNoticeName.Text.Trim() == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                    txtNoticeName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtNoticeName.Focus();
                    return false;
                }
                else if (m_NoticeFolderSetting == null || m_NoticeFolderSetting.NoticeInfoName != txtNoticeName.Text.ToString())
                {
                    //nullの場合入力チェックを行なう
                    if (!IsNoticeNameRgst(txtNoticeName.Text.ToString()))
                    {
                        //新規の場合入力チェックを行なう
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                        // The duplicate check runs only when the name differs from the setting's
                        // stored name, so an edit that keeps its name is not rejected as a clash
                        // with itself.
                        txtNoticeName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        txtNoticeName.Focus();
                        return false;
                    }
                }

                // A title that is empty or only spaces is refused with message 3.
                if (txtMessageTitle.Text.Trim() == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));
                    txtMessageTitle.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtMessageTitle.Focus();
                    return false;
                }

                // At least one group must be checked; otherwise message 4 is shown and the list is
                // colored.
                if (chlistGroup.CheckedIndices.Count < 1)
                {
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 4));
                    chlistGroup.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    chlistGroup.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // エラー
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            //すべてのチェックにおいて問題なかった場合，trueを返す
            return true;
        }
        /// <summary>
        /// 通知先名称の登録済み確認
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>true：未登録
        ///          false：登録済み</returns>
        private bool IsNoticeNameRgst(string name)
        {
            // Returns false at the first setting with exactly the same name and true when none
            // matches, including for an empty list.
            foreach (NoticeFolderSetting noticeFolder in m_NoticeFolderSettingList)
            {
                if (noticeFolder.NoticeInfoName == name)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 閉じる場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNotice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result runs validation; a Cancel result copies the temporary group list
            // back without touching the setting.
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    //バリデートの終了
                    if (IsNoticeSetting())
                    {
                        // An empty ID marks a new setting, which gets "NTC_" plus the same
                        // 12-digit timestamp form used for groups; an edited setting keeps its ID.
                        if (m_TempNoticeFolderSetting.NoticeInfoID == "")
                        {
                            DateTime dt = DateTime.Now;
                            string timeStr = dt.ToString("yyMMddHHmmss");
                            string noticeFolderSettingId = "NTC_" + timeStr;
                            m_TempNoticeFolderSetting.NoticeInfoID = noticeFolderSettingId;
                        }
                        //お知らせ先更新
                        UpDateNoticeFolderSetting();
                        //通知グループ更新
                        m_NoticeGroupList = m_TempNoticeGroupList;
                        // The temporary copies replace the fields that the getters return, so
                        // callers see the changes only after this point.
                        m_NoticeFolderSetting = m_TempNoticeFolderSetting;
                    }
                    else
                    {
                        // Cancelling the close keeps the dialog open so the user can correct the
                        // highlighted field.
                        e.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    // エラー
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                    // An unexpected error is logged and the close is also cancelled.
                    e.Cancel = true;
                }
            }
            else if (DialogResult == DialogResult.Cancel)
            {
                //通知グループ更新
                m_NoticeGroupList = m_TempNoticeGroupList;
            }
        }
        /// <summary>
        /// メール添付ファイルONかどうか取得
        /// </summary>
        /// <param name="value">添付ファイル取得文字列</param>
        /// <returns>true : 添付ファイル送る(ON) , false : 添付ファイル送らない(OFF)</returns>
        private bool GetValueIsAttachment(string value)
        {
            // Only the exact string "1" turns attachments on; "0", "yes", a space or any other
            // value gives false.
            if (value.CompareTo(MAIL_ATTACHMENT_ON) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// メール添付ファイル取得文字列取得
        /// </summary>
        /// <param name="value">メール添付ファイルON/OFF</param>
        /// <returns>添付ファイル取得文字列</returns>
        private string GetStringIsAttachment(bool value)
        {
            // Produces the same "1" or "0" strings that import reads back.
            if (value)
            {
                return MAIL_ATTACHMENT_ON;
            }
            else
            {
                return MAIL_ATTACHMENT_OFF;
            }
        }
        /// <summary>
        /// 通知グループリスト取得
        /// </summary>
        /// <returns>通知グループリスト</returns>
        public List<NoticeGroupInfo> GetNoticeGroupList()
        {
            // After the dialog closes with OK or Cancel this is the edited temporary list; before
            // that it is the caller's own list.
            return m_NoticeGroupList;
        }
        /// <summary>
        /// お知らせ先取得
        /// </summary>
        /// <returns>お知らせ先</returns>
        public NoticeFolderSetting GetNoticeFolderSetting()
        {
            // After a successful OK this is the edited copy; otherwise it is the object passed in,
            // or the new empty setting for a new entry.
            return m_NoticeFolderSetting;
        }
        /// <summary>
        /// グループ情報の更新フラグの取得
        /// </summary>
        /// <returns>true : 更新有り , false : 更新なし</returns>
        public bool IsUpdate()
        {
            // Set when a group is created, edited, deleted or changed by import, so the caller
            // knows the group list needs saving even when Cancel was pressed.
            return m_IsGropListUpdate;
        }
    }
}
