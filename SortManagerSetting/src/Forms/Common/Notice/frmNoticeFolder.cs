/*
 * Lets the user link folders under a sort destination root to notification entries, editing a deep
 * copy of the scan sort information. On load, the root path comes from the sort protocol. A folder
 * tree is then built from the local or SMB file system, or from FTP listings, and saved notice
 * settings are painted onto the matching nodes. The notification grid is filled last. Attach and
 * detach collect the checked nodes, relabel them and update the copy's NoticeList; Register makes
 * the copy the result returned by GetScanSortInfo, while Cancel keeps the original object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Utility;
using SortManagerSetting.Definition;
using DRADEVIO.CommonControl.Access;
using System.Text;

using System.Drawing;
using System.Resources;
using SortManagerSetting.Control;

namespace SortManagerSetting.Forms.Common.Notice
{
    /// <summary>
    /// フォルダー単位通知先設定フォーム
    /// </summary>
    public partial class frmNoticeFolder : Form
    {
        #region フィールド定義

        /// <summary>リソースファイル</summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>メッセージデータアクセス</summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess
                      msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>スキャン仕分け情報</summary>
        private ScanSortInfo m_ScanSortInfo = null;
        /// <summary>一時的なスキャン仕分け情報</summary>
        private ScanSortInfo m_TempScanSortInfo = null;
        /// <summary>仕分け情報</summary>
        private SortInfo m_SortInfo = null;
        /// <summary>通知先グループ情報リスト</summary>
        private List<NoticeGroupInfo> m_NoticeGroupInfoList = null;
        /// <summary>通知設定フォルダー設定リスト</summary>
        private List<NoticeFolderSetting> m_NoticeList = null;
        /// <summary>SMBサーバーフォルダパス文字列セパレート</summary>
        private char[] SEPARATE_PATH = new char[] { '\\' };

        /// <summary>親フォルダURI</summary>
        private string m_RootFolderPath = "";
        /// <summary>通知先セパレート文字列</summary>
        private string m_SeparateArrow = "";

        #endregion

        #region 初期化

        /// <summary>
        /// フォルダー単位通知先設定フォームコンストラクタ
        /// </summary>
        /// <param name="SortInfo">仕分け情報</param>
        /// <param name="ScanSortInfo">スキャン仕分け情報</param>
        /// <param name="NoticeGroupInfoList">通知先グループ情報リスト</param>
        /// <param name="NoticeList">通知設定フォルダー設定リスト</param>
        public frmNoticeFolder(SortInfo SortInfo, ScanSortInfo ScanSortInfo,List<NoticeGroupInfo> NoticeGroupInfoList,List<NoticeFolderSetting> NoticeList)
        {
            InitializeComponent();
            this.Icon = global::SortManagerSetting.Properties.Resources.start;

            // Image order matters: index 0 is the icon for a folder without a notice and index 1
            // the icon for one with a notice, and every node assignment below uses those two
            // indexes.
            imgLstFolder.Images.Add((Image)global::SortManagerSetting.Properties.Resources._44_NoticeNotSet);
            imgLstFolder.Images.Add((Image)global::SortManagerSetting.Properties.Resources._45_NoticeSetEnd);

            // These references are kept as given; only the scan sort info is copied, and the lists
            // are just read to label the tree and fill the grid.
            m_SortInfo = SortInfo;
            m_NoticeGroupInfoList = NoticeGroupInfoList;
            m_NoticeList = NoticeList;
            m_ScanSortInfo = ScanSortInfo;

            // All attach and detach edits go to this copy, so Cancel leaves the caller's
            // ScanSortInfo unchanged, and Register hands back the copy instead.
            m_TempScanSortInfo = (ScanSortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(ScanSortInfo);

            //画面表示文字列設定の初期化
            this.InitString();
        }
        #endregion

        #region フォームイベント処理

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNoticeFolder_Load(object sender, EventArgs e)
        {
            //リストのクレームサイズ調整
            int width = this.lstNotifylst.Width - 3;
            // Integer scaling of the designer widths, which sum to 501 (grid width 504 minus 3):
            // at design size each width is unchanged, and if the grid grew to 756 then width is
            // 753 and the first column becomes 126*753/501 = 189. Multiplying before dividing
            // keeps the fractions. The hidden ID column is not sized.
            this.ClmNoticeName.Width = 126 * width / 501;
            this.ClmNoticeGroup.Width = 125 * width / 501;
            this.ClmNoticePopup.Width = 125 * width / 501;
            this.ClmNoticeMail.Width = 125 * width / 501;

            //仕分けタイプ 0：ローカル保存 1：共有フォルダー保存 2：FTP
            switch (m_SortInfo.ProtocolType)
            {
                // The root path chosen here is the prefix of every node Name and the base against
                // which saved FolderPath values are matched later; a ProtocolType that matches no
                // case leaves it at its initial value.
                case (int)EnumResultType.Local:
                    m_RootFolderPath = m_SortInfo.LocalPath;
                    this.txtNoticeRoot.Text = m_SortInfo.LocalPath;
                    break;
                // For SMB the root is a folder path built from host and share path, and it is also
                // what SMBConnect connects to.
                case (int)EnumResultType.MicrosoftWindowsBase:
                    {
                        m_RootFolderPath = StringUtil.GetFolderPath(m_SortInfo.SMBInfo.HostName, 
                                                                    m_SortInfo.SMBInfo.FilePath);
                        this.txtNoticeRoot.Text = m_RootFolderPath;
                        break;
                    }
                // For FTP the root is a URI built from host, port and path; SetFTPFolderStrct
                // lists directories beneath it and uses it unchanged as the root node's Name.
                case (int)EnumResultType.FTP:
                    {
                        m_RootFolderPath = StringUtil.GetUri(m_SortInfo.FTPInfo.HostName, 
                                                             m_SortInfo.FTPInfo.PortNo.ToString(), 
                                                             m_SortInfo.FTPInfo.FilePath);
                        this.txtNoticeRoot.Text = m_RootFolderPath;
                        break;
                    }
            }

            //処理中はカーソルを砂時計表示にする
            this.Cursor = Cursors.WaitCursor;

            // Order is required: the tree must exist before SetNoticeFolderList can label nodes,
            // and labelling happens before ExpandAll so every annotated node becomes visible.
            try
            {
                //フォルダー構成展開
                this.SetFolderStructure();
                //他のフォルダ設定状況表示
                this.SetNoticeFolderList();

                // The grid is filled last; its first row becomes the current row used by Attach
                // through the SelectionChanged handler.
                this.treeViewNotifyFolder.ExpandAll();
                this.SetNoticeList();
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            finally
            {
                // Restored in finally so a failure in any step, which is only logged, never leaves
                // the wait cursor showing.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 「現在の状態取得」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetFolder_Click(object sender, EventArgs e)
        {
            //処理中はカーソルを砂時計表示にする
            this.Cursor = Cursors.WaitCursor;

            // Rebuilds the tree from the live folder structure, then repaints labels from the
            // working copy, so attach and detach actions not yet registered stay visible after a
            // refresh.
            try
            {
                //メンバの初期化
                this.treeViewNotifyFolder.Nodes.Clear();

                //フォルダー構成展開
                this.SetFolderStructure();
                //他のフォルダ設定状況表示
                this.SetNoticeFolderList();

                // SetFolderStructure already selected the root, and it is selected again here
                // after expanding so the view starts at the top.
                this.treeViewNotifyFolder.ExpandAll();

                //初期カレントフォルダの設定
                if (this.treeViewNotifyFolder.Nodes.Count > 0)
                {
                    // Skipped when building failed and the tree was cleared, because there is no
                    // Nodes[0] then.
                    this.treeViewNotifyFolder.SelectedNode
                        = this.treeViewNotifyFolder.Nodes[0];
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 「適用」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAttach_Click(object sender, EventArgs e)
        {
            //お知らせ先追加フラグ
            bool addFlg = false; 

            //フォーム一覧から行を選択されているかを確認
            if (this.lstNotifylst.SelectedRows.Count > 0)
            {
                //処理中はカーソルを砂時計表示にする
                this.Cursor = Cursors.WaitCursor;

                // Does nothing when no grid row is selected; the SelectionChanged handler tries to
                // keep one row selected.
                try
                {
                    // Filled by CheckedNodeSearch with the full-path Name of each checked node, in
                    // tree order, parents before children.
                    List<string> totaluse = new List<string>();     //追加したフォルダを格納するリスト


                    //お知らせ先名称
                    string noticeName = 
                        this.lstNotifylst.SelectedRows[0].Cells["ClmNoticeName"].Value.ToString();
                    //フォルダーツリーで選択したフォルダのパスを取得
                    this.CheckedNodeSearch(true, ref totaluse,noticeName, this.treeViewNotifyFolder.Nodes);

                    // The hidden ID column holds the key stored in NoticeInfo; the visible name is
                    // used only for the node label.
                    string noticeInfoID = this.lstNotifylst.SelectedRows[0].Cells["ClmNoticeInfoID"].Value.ToString();

                    //リストを回し、フォルダーパスがtotaluseのフォルダーパスと同じなものがあればお知らせ先IDを変更し無ければ新規追加
                    foreach (string folderpath in totaluse)
                    {
                        // The flag is reset for every path so one folder's match does not stop a
                        // later folder from being added.
                        addFlg = false;

                        // FolderPath is compared with exact, case-sensitive string equality; only
                        // the first matching entry gets the new ID, and then the search stops.
                        foreach (NoticeInfo noticeinfo in this.m_TempScanSortInfo.NoticeList)
                        {
                            if (noticeinfo.FolderPath == folderpath)
                            {
                                // An already linked folder is relinked to the selected notice
                                // rather than given a second entry.
                                noticeinfo.NoticeInfoID = noticeInfoID;
                                addFlg = true;
                                break;
                            }//if (noticeinfo.FolderPath == folderpath)
                        }//foreach(NoticeInfo noticeinfo in this.m_TempScanSortInfo.NoticeList)

                        //同じフォルダーがなかった場合は追加
                        if (!addFlg)
                        {
                            // A new entry stores the node Name as FolderPath, which is the same
                            // full path SetNoticeFolderList later compares against the root.
                            NoticeInfo noticeInfo = new NoticeInfo();

                            noticeInfo.FolderPath = folderpath;
                            noticeInfo.NoticeInfoID = noticeInfoID;
                            
                            this.m_TempScanSortInfo.NoticeList.Add(noticeInfo);
                        }//if(!addFlg)
                    }
                }
                catch (Exception ex)
                {
                    //ログ出力
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }//if (this.lstNotifylst.SelectedRows.Count > 0)
        }

        /// <summary>
        /// 「解除」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetach_Click(object sender, EventArgs e)
        {
            //解除したフォルダを格納するリスト
            List<string> totaluse = new List<string>();

            //処理中はカーソルを砂時計表示にする
            this.Cursor = Cursors.WaitCursor;

            // CheckedNodeSearch with false resets the label and icon of each checked node,
            // unchecks it and returns its path; an empty name is passed because no notice is
            // shown.
            try
            {
                //フォルダーツリーで選択したフォルダの表示を解除し、パスを取得
                this.CheckedNodeSearch(false, ref totaluse, "", this.treeViewNotifyFolder.Nodes);

                //解除したフォルダーのお知らせ設定を削除する
                foreach (string folderpath in totaluse)
                {
                    // Only the first entry whose FolderPath matches exactly is removed; the break
                    // also avoids going on with shifted indexes after RemoveAt.
                    for (int i = 0; i < this.m_TempScanSortInfo.NoticeList.Count; i++)
                    {
                        if (this.m_TempScanSortInfo.NoticeList[i].FolderPath == folderpath)
                        {
                            // A checked folder with no entry is only relabelled, and the list is
                            // left unchanged.
                            this.m_TempScanSortInfo.NoticeList.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The working copy is dropped and m_ScanSortInfo still points to the caller's original
            // object.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegst_Click(object sender, EventArgs e)
        {
            // Swapping the reference makes GetScanSortInfo return the edited deep copy instead of
            // the original.
            m_ScanSortInfo = m_TempScanSortInfo;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// リスト選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstNotifylst_SelectionChanged(object sender, EventArgs e)
        {
            //お知らせリストから一度も選択されていない場合は、先頭行を選択する。
            if (this.lstNotifylst.SelectedRows.Count == 0)
            {
                // Puts the current row back into the selection whenever the selection becomes
                // empty, so Attach has a row to read.
                this.lstNotifylst.CurrentRow.Selected = true;
            }
        }
        #endregion

        #region 文字列処理

        /// <summary>
        /// 画面表示文字列設定の初期化
        /// </summary>
        private void InitString()
        {
            // Resource strings replace the designer's placeholder texts; this runs from the
            // constructor, before the form is shown.
            this.Text = rm.GetString("STR42_FRM_1");
            this.lblNoticeRoot.Text = rm.GetString("STR42_LBL_1");
            this.grpNoticeFolderSetting.Text = rm.GetString("STR42_GRB_1");
            this.lblNotifyFolder.Text = rm.GetString("STR42_LBL_2");
            this.btnGetFolder.Text = rm.GetString("STR42_BTN_1");
            this.btnAttach.Text = rm.GetString("STR42_BTN_2");
            this.btnDetach.Text = rm.GetString("STR42_BTN_3");
            this.lblNotifyList.Text = rm.GetString("STR42_LBL_3");
            this.btnRegst.Text = rm.GetString("STR42_BTN_4");
            this.btnCancel.Text = rm.GetString("STR42_BTN_5");

            // The separator placed between a folder name and its notice name in node labels;
            // detach rebuilds labels without it.
            this.m_SeparateArrow = rm.GetString("STR42_ELS_1");

            // The hidden ID column keeps its designer header because it is never shown.
            this.lstNotifylst.Columns["ClmNoticeName"].HeaderText = rm.GetString("STR42_LSC_1");
            this.lstNotifylst.Columns["ClmNoticeGroup"].HeaderText = rm.GetString("STR42_LSC_2");
            this.lstNotifylst.Columns["ClmNoticePopup"].HeaderText = rm.GetString("STR42_LSC_3");
            this.lstNotifylst.Columns["ClmNoticeMail"].HeaderText = rm.GetString("STR42_LSC_4");
        }

        #endregion

        #region データ取得処理

        /// <summary>
        /// ノードに対して選択有無を再帰的にチェックし格納する処理
        /// </summary>
        /// <param name="ApplyOrRelease">true：適用 false：解除</param>
        /// <param name="UpDataList">選択されたフォルダーパスの格納先</param>
        /// <param name="NoticeName">お知らせ先名称</param>
        /// <param name="nodes">フォルダーツリー構造情報</param>
        private void CheckedNodeSearch(bool ApplyOrRelease, ref List<string> UpDataList, string NoticeName,TreeNodeCollection nodes)
        {
            // Visits every node depth-first; children are processed whether or not their parent is
            // checked.
            if (nodes.Count > 0)
            {
                foreach (TreeNode node in nodes)
                {
                    // Only checked nodes are relabelled and collected, and each is unchecked
                    // afterwards so a repeated click does not process it again.
                    if (node.Checked)
                    {
                        String[] PathArray;

                        //FTPのルートがスラッシュか未設定の場合はワーク用の配列にスラッシュを設定する
                        if (this.m_SortInfo.ProtocolType == (int)EnumResultType.FTP
                        && node.Name.Equals(this.m_RootFolderPath)
                        && (this.m_SortInfo.FTPInfo.FilePath.Equals("/")
                        || String.IsNullOrEmpty(this.m_SortInfo.FTPInfo.FilePath)))
                        {
                            // A FTP root whose path is "/" or empty is labelled "/", matching the
                            // root label built in SetFTPFolderStrct.
                            PathArray = new String[] { "/" };
                        }
                        //PC名のみのパスで末尾が「\」の時は、末尾一つ目を消して配列に格納
                        else if (node.Name.EndsWith("\\")
                        && !node.Name.Substring(0, (node.Name.Length - 1)).Contains("\\"))
                        {
                            // A name such as "PC\" ends in a separator and has no other; the
                            // trailing separator is dropped so the label becomes "PC" rather than
                            // an empty last token.
                            PathArray = new String[] { node.Name.Substring(0, (node.Name.Length - 1)) };
                        }
                        else
                        {
                            // Otherwise the label is the last path segment: for Name "C:\Sort\A"
                            // the split gives ["C:","Sort","A"] and the label is "A".
                            PathArray = node.Name.Split(new char[] { '\\', '/' });
                        }

                        if (ApplyOrRelease)
                        {
                            // Relabelling from the path, not from the current Text, keeps an
                            // earlier arrow and notice name from being added twice.
                            node.Text = PathArray[PathArray.Length - 1] + m_SeparateArrow + NoticeName;
                            node.ImageIndex = 1;
                            node.SelectedImageIndex = 1;
                        }
                        else
                        {
                            node.Text = PathArray[PathArray.Length - 1];
                            node.ImageIndex = 0;
                            node.SelectedImageIndex = 0;
                        }

                        node.Checked = false;
                        // The node Name is the full folder path or URI, which is used as
                        // NoticeInfo.FolderPath.
                        UpDataList.Add(node.Name);
                    }//if (node.Checked)

                    //再帰処理
                    this.CheckedNodeSearch(ApplyOrRelease, ref UpDataList,NoticeName, node.Nodes);
                }//foreach (TreeNode node in nodes) 
            }//if(nodes.Count > 0)
        }

        #endregion

        /// <summary>
        /// フォルダー構成展開処理
        /// </summary>
        private void SetFolderStructure()
        {
            //仕分けタイプ 0：ローカル保存 1：共有フォルダー保存 2：FTP
            switch (this.m_SortInfo.ProtocolType)
            {
                // SMB connects to the share with the stored credentials first, then is walked with
                // the same file-system code as a local folder.
                case (int)EnumResultType.MicrosoftWindowsBase:
                    this.SMBConnect();
                    SetFolderStrct();
                    break;
                case (int)EnumResultType.Local:
                    SetFolderStrct();
                    break;
                case (int)EnumResultType.FTP:
                    // FTP trees are built from server directory listings instead of the file
                    // system.
                    SetFTPFolderStrct();
                    break;
            }

            // Selects the root so the tree has a current node; the tree is empty when the root
            // could not be read.
            if (this.treeViewNotifyFolder.Nodes.Count > 0)
            {
                this.treeViewNotifyFolder.SelectedNode
                    = this.treeViewNotifyFolder.Nodes[0];
            }
        }

        #region SMB(SMBClient.cs)の取り扱い

        /// <summary>
        /// SMB接続
        /// </summary>
        private void SMBConnect()
        {
            // Any failure is only logged, and SetFolderStrct still runs; if the share cannot be
            // reached, Directory.Exists or the listing fails and the tree stays empty.
            try
            {
                SMBClient sc = new SMBClient();
                // The existing connection to the root is dropped before reconnecting with the
                // configured user name and password.
                sc.DisConnectDisk(this.m_RootFolderPath, true);
                sc.ConnectDisk(m_RootFolderPath, m_SortInfo.SMBInfo.UserName, m_SortInfo.SMBInfo.Password);
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        #endregion

        #region FTP(FTPClient.cs)の取り扱い

        /// <summary>
        /// FTPフォルダー構造初期化
        /// </summary>
        private void SetFTPFolderStrct()
        {
            // Errors from client creation or the root listing are logged, and the tree is left as
            // built so far.
            try
            {
                FTPClient client;

                // Anonymous login uses only the passive flag; otherwise the stored user name and
                // password are passed as well.
                if (this.m_SortInfo.FTPInfo.IsAnonymous)
                {
                    client = new FTPClient(this.m_SortInfo.FTPInfo.IsPassive);
                }
                else
                {
                    client = new FTPClient(this.m_SortInfo.FTPInfo.UserName,
                                            this.m_SortInfo.FTPInfo.Password,
                                            this.m_SortInfo.FTPInfo.IsPassive);
                }

                //パスを「/」で分割したToken配列
                String[] PathArray = null;

                // The root node's Name is always the full root URI, so CheckedNodeSearch and
                // SetNoticeFolderList can compare it with m_RootFolderPath.
                TreeNode Node = new TreeNode();
                Node.ImageIndex = 0;
                Node.SelectedImageIndex = 0;

                //ルート表示名変更用
                //ルートがスラッシュかスラッシュのみの場合は、切り出し済みデータをスラッシュに変更する
                if (this.m_SortInfo.FTPInfo.FilePath == "/"
                || String.IsNullOrEmpty(this.m_SortInfo.FTPInfo.FilePath))
                {
                    // A server-root path would give an empty or host-only last token, so "/" is
                    // shown instead.
                    Node.Text = "/";
                    Node.Name = this.m_RootFolderPath;
                }
                else
                {
                    PathArray = this.m_RootFolderPath.Split(new char[] { '\\', '/' });

                    // Otherwise the label is the last segment after splitting on either separator,
                    // e.g. "data" for a URI ending in "/data".
                    Node.Text = PathArray[PathArray.Length - 1];
                    Node.Name = this.m_RootFolderPath;
                }

                this.treeViewNotifyFolder.Nodes.Add(Node);

                String URI = this.m_RootFolderPath;

                // A trailing slash is needed because SetFTPNewNode builds child URIs as uri +
                // name.
                if (!URI.EndsWith("/"))
                {
                    URI += "/";
                }
                //新しいノードの作成処理を再帰的に実行します。 
                if (!SetFTPNewNode(client, URI, Node.Nodes))
                {
                    // A failed root listing removes the root node too, so the tree shows nothing
                    // rather than an empty root.
                    this.treeViewNotifyFolder.Nodes.Clear();
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// FTPツリー作成
        /// </summary>
        /// <param name="client"></param>
        /// <param name="uri"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private bool SetFTPNewNode(FTPClient client,
                                    String uri,
                                    TreeNodeCollection nodes)
        {
            // The return value reports only whether this uri could be listed; failures deeper down
            // are handled by the recursive calls.
            List<string> getList = null;
            bool SetFTPFolderFlag = true;

            try
            {
                // Asks the server for directory entries only; each string is used both as the
                // display text and as the next path segment.
                getList = client.GetList(uri, FTPClient.EnumGetListType.Directory);
            }
            catch (Exception ex)
            {
                // An empty list skips the loop below, and false tells the caller to drop the node
                // for this uri.
                getList = new List<string>();
                SetFTPFolderFlag = false;

                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            try
            {
                //構成表示
                foreach (String getDisplayName in getList)
                {
                    //「*」を含んだフォルダーは表示しない。
                    if (!getDisplayName.Contains("*"))
                    {
                        // For uri ".../data/" and entry "A", the node shows "A" and its Name
                        // becomes ".../data/A"; its children are listed from ".../data/A/".
                        TreeNode newNode = new TreeNode(getDisplayName, 0, 0);
                        String getPath = "";

                        getPath = uri + getDisplayName;

                        newNode.Name = getPath;

                        // Subfolders are built before the node is attached, and a node whose own
                        // listing failed is never added, so folders that cannot be listed are left
                        // out.
                        Boolean IsNodeAdd = SetFTPNewNode(client,
                                                           getPath + '/',
                                                           newNode.Nodes);
                        if (IsNodeAdd)
                        {
                            // Nodes are added in the order the server returns them.
                            nodes.Add(newNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            // An exception in the loop is only logged; the flag still reflects the listing result.
            return SetFTPFolderFlag;
        }

        #endregion

        #region フォルダ取得(Directory)の取り扱い
        /// <summary>
        /// フォルダー構成初期化処理
        /// </summary>
        private void SetFolderStrct()
        {
            //パスを「¥」で分割したToken配列
            String[] PathArray = null;

            //ルートがPC名のみで指定されているかを判定
            if (!m_RootFolderPath.EndsWith("\\"))
            {
                // For a path like "\\server\share\Sort" the last token "Sort" becomes the root
                // label.
                PathArray = this.m_RootFolderPath.Split(SEPARATE_PATH);
            }
            else
            {
                // A root ending in "\" such as "PC\" is shown without the separator, because
                // splitting it would end in an empty token.
                PathArray = new String[] { this.m_RootFolderPath.Substring(0, (this.m_RootFolderPath.Length - 1)) };
            }
            try
            {
                //指定したフォルダーが存在するかの判定
                if (System.IO.Directory.Exists(this.m_RootFolderPath))
                {
                    // The root node's Name is the full root path, and the child nodes' Names are
                    // the full paths returned by Directory.GetDirectories.
                    TreeNode rootNode = new TreeNode(PathArray[PathArray.Length - 1], 0, 0);
                    rootNode.Name = this.m_RootFolderPath;
                    this.treeViewNotifyFolder.Nodes.Add(rootNode);
                    //新しいノードの作成処理を再帰的に実行します。 
                    if (!SetNewNode(this.m_RootFolderPath, rootNode.Nodes))
                    {
                        // A root that exists but cannot be listed leaves an empty tree instead of
                        // a lone root node.
                        this.treeViewNotifyFolder.Nodes.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 新しいノードの作成処理を再帰的に実行します。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="nodes"></param>
        private bool SetNewNode(String path, TreeNodeCollection nodes)
        {
            //サブフォルダー取得処理
            String[] fileNames = null;
            // True unless listing this folder throws; the caller uses false to leave this folder's
            // node out.
            bool SetFlag = true;

            try
            {
                // Returns full paths of the immediate subfolders, e.g. "C:\Sort\A" for path
                // "C:\Sort".
                fileNames = System.IO.Directory.GetDirectories(path);
            }
            catch (Exception ex)
            {
                // With an empty array the loop below does nothing, so a folder that cannot be read
                // gets no children and its node is dropped.
                fileNames = new String[0];
                SetFlag = false;

                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            try
            {
                //子ツリー表示用
                String node = "";

                foreach (String subItem in fileNames)
                {
                    //パスが「\」で終わっているかの判定
                    if (!path.EndsWith("\\"))
                    {
                        // Strips the parent path and its separator: path "C:\Sort" (length 7) and
                        // subItem "C:\Sort\A" give Substring(8) = "A".
                        node = subItem.Substring(path.Length + 1);
                    }
                    else
                    {
                        // A parent that already ends in "\" needs no extra character: path "C:\"
                        // and "C:\A" give Substring(3) = "A".
                        node = subItem.Substring(path.Length);
                    }

                    TreeNode newNode = new TreeNode(node, 0, 0);
                    newNode.Name = subItem;

                    // Children are filled before the node is added, so only folders whose subtree
                    // listing succeeded appear.
                    Boolean IsNodeAdd = SetNewNode(subItem, newNode.Nodes);
                    if (IsNodeAdd)
                    {
                        nodes.Add(newNode);
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            // An exception in the loop is only logged; the result still reflects only the listing
            // of path.
            return SetFlag;
        }
        #endregion

        #region お知らせ設定リスト取り扱い処理

        /// <summary>
        /// 入力された内容を取得する。
        /// </summary>
        /// <returns>Totalの設定データ</returns>
        public ScanSortInfo GetScanSortInfo()
        {
            // Returns the caller's original object unless Register has swapped in the edited copy.
            return m_ScanSortInfo;
        }

        private void SetNoticeFolderList()
        {
            // Labels nodes from the working copy, so the result shows registered settings on load
            // and unsaved edits after a refresh.
            foreach (NoticeInfo noticeInfo in this.m_TempScanSortInfo.NoticeList)
            {
                //お知らせを付けた子フォルダーパス
                String noticeFolderPath = "";

                //保存Noticeのフォルダパスのお知らせ先IDで、設定一覧からお知らせ先を返す
                String noticeName = this.SearchNoticeInfoName(noticeInfo.NoticeInfoID);

                // Errors for one entry are logged and the loop goes on with the next entry.
                try
                {
                    // Skipped when the tree is empty because the root could not be read.
                    if (this.treeViewNotifyFolder.Nodes.Count > 0)
                    {
                        //登録したフォルダーパスが親フォルダーパスと同じ場合
                        if (noticeInfo.FolderPath.ToLower().Equals(m_RootFolderPath.ToLower()))
                        {
                            // A root match is compared ignoring case, and the label is appended to
                            // the current Text, so the tree must be freshly built before this
                            // runs.
                            this.treeViewNotifyFolder.Nodes[0].Text = treeViewNotifyFolder.Nodes[0].Text + m_SeparateArrow + noticeName;
                            this.treeViewNotifyFolder.Nodes[0].ImageIndex = 1;
                            this.treeViewNotifyFolder.Nodes[0].SelectedImageIndex = 1;
                        }
                        else
                        {
                            // Removes the root prefix by length: root "C:\Sort" and FolderPath
                            // "C:\Sort\A\B" leave "\A\B", and the check below trims that to "A\B".
                            // A FolderPath shorter than the root throws here, and the catch logs
                            // it.
                            noticeFolderPath = noticeInfo.FolderPath.Substring(m_RootFolderPath.Length);
                            //ファイルパスの長さが、親フォルダーパスの長さより長い場合

                            if (noticeFolderPath.StartsWith("/") || noticeFolderPath.StartsWith("\\"))
                            {
                                //ファイルパスから一文字飛ばしてファイルパスを取得し、
                                noticeFolderPath = noticeFolderPath.Substring(1, noticeFolderPath.Length - 1);
                            }

                            // The search starts under the root node because the root segment has
                            // already been removed.
                            this.SearchNode(noticeName, noticeFolderPath, this.treeViewNotifyFolder.Nodes[0].Nodes);
                        }
                    }
                }
                catch (Exception ex)
                {
                    //ログ出力
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
            }
        }

        /// <summary>
        /// お知らせ先IDからお知らせ名を取り出す
        /// </summary>
        /// <param name="NoticeInfoID"></param>
        /// <returns></returns>
        private string SearchNoticeInfoName(string NoticeInfoID)
        {
            // Gives the name of the last setting with this ID, or an empty string when no setting
            // matches.
            string NoticeInfoName = "";
            foreach (NoticeFolderSetting noticeFolderSetting in this.m_NoticeList)
            {
                if (noticeFolderSetting.NoticeInfoID == NoticeInfoID)
                {
                    NoticeInfoName = noticeFolderSetting.NoticeInfoName;
                }
            }

            return NoticeInfoName;
        }

        /// <summary>
        /// フォルダーのツリー中で、設定先のフォルダを検索し、
        /// お知らせ先名を表示するための再帰処理。
        /// </summary>
        /// <param name="NoticeName"></param>
        /// <param name="path"></param>
        /// <param name="nodes"></param>
        private void SearchNode(string NoticeName, string path, TreeNodeCollection nodes)
        {
            string[] PathArray;

            // Either separator is accepted, so the same code walks both file-system paths and FTP
            // URIs.
            PathArray = path.Split(new char[] { '\\', '/' });

            string[] PathArray2;

            foreach (TreeNode node in nodes)
            {
                // Only the last segment of each node's full-path Name is compared, so the check is
                // done one level at a time.
                PathArray2 = node.Name.Split(new char[] { '\\', '/' });

                // The comparison ignores case, as the root comparison in SetNoticeFolderList does.
                if (PathArray[0].ToLower().Equals(PathArray2[PathArray2.Length - 1].ToLower()))
                {
                    if (PathArray.Length > 1)
                    {
                        // Drops the matched segment and its separator, so "A\B" becomes "B" for
                        // the search among that node's children.
                        path = path.Substring(PathArray[0].Length + 1);
                        this.SearchNode(NoticeName, path, node.Nodes);
                    }
                    else
                    {
                        // The last segment is reached: the notice name is appended and the
                        // set-notice icon is shown.
                        node.Text = node.Text + m_SeparateArrow + NoticeName;
                        node.Checked = false;
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                    }
                }
            }
        }

        /// <summary>
        /// 設定一覧を作成（表示のみ）
        /// </summary>
        private void SetNoticeList()
        {
            // The builders stay null until the first group, so a setting with no groups gets empty
            // cells.
            StringBuilder GroupSb = null, GroupPopupSb = null, GroupMailSb = null;

            foreach (NoticeFolderSetting set in this.m_NoticeList)
            {
                GroupSb = null;
                GroupPopupSb = null;
                GroupMailSb = null;

                //通知先名の数だけ通知先グループを切り出して名称文字列にしてお知らせ先一覧に登録する
                foreach (String GroupId in set.GroupIDList)
                {
                    // An unknown ID still yields an object, a placeholder that has only its
                    // GroupID set.
                    NoticeGroupInfo SelectGroup = this.SelectNoticeGroup(GroupId);

                    //通知グループ文字列
                    if (GroupSb == null)
                    {
                        // Values are joined with commas across all groups: groups "G1" and "G2"
                        // give "G1,G2", and the popup and mail cells are built the same way.
                        GroupSb = new StringBuilder(SelectGroup.GroupName);
                    }
                    else
                    {
                        GroupSb.Append(",");
                        GroupSb.Append(SelectGroup.GroupName);
                    }

                    //通知グループのポップアップ名称文字列
                    if (GroupPopupSb == null)
                    {
                        GroupPopupSb = new StringBuilder(SelectGroup.GetPopupNameStrings());
                    }
                    else
                    {
                        GroupPopupSb.Append(",");
                        GroupPopupSb.Append(SelectGroup.GetPopupNameStrings());
                    }

                    //通知グループのメール名称文字列
                    if (GroupMailSb == null)
                    {
                        GroupMailSb = new StringBuilder(SelectGroup.GetNoticeMailAddressStrings());
                    }
                    else
                    {
                        GroupMailSb.Append(",");
                        GroupMailSb.Append(SelectGroup.GetNoticeMailAddressStrings());
                    }
                }

                // Cell order matches the column order: name, group, popup, mail, and the hidden ID
                // that Attach reads back.
                this.lstNotifylst.Rows.Add(set.NoticeInfoName,
                                           GroupSb == null ? "" : GroupSb.ToString(),
                                           GroupPopupSb == null ? "" : GroupPopupSb.ToString(),
                                           GroupMailSb == null ? "" : GroupMailSb.ToString(), set.NoticeInfoID);
            }
        }
        #endregion

        /// <summary>
        /// 指定したIDのお知らせ情報を選択して返す。
        /// </summary>
        /// <param name="id">選択するお知らせID</param>
        /// <returns></returns>
        private NoticeGroupInfo SelectNoticeGroup(string id)
        {
            // Returns the first group with an exactly matching ID.
            foreach (NoticeGroupInfo noticeGroup in this.m_NoticeGroupInfoList)
            {
                if (noticeGroup.GroupID == id)
                {
                    return noticeGroup;
                }
            }

            // The placeholder lets SetNoticeList go on when a referenced group is missing from the
            // list.
            return new NoticeGroupInfo() { GroupID = id };
        }
    }
}
