/*
 * Shows the notice folders of one MFP's scan sort settings in a two-column grid, with each path
 * relative to the sort root and its notice name, and opens the notice folder dialog to edit them.
 * The host passes data in through the Set methods, in any order. Each one stores its argument.
 * Once sort info, MFP info and scan sort info are all set and the scan sort's DeviceID equals the
 * MFP's, it calls RefreshData to drop notices outside the root and then UpDateNoticeFolderList to
 * rebuild the grid. SetSortInfo derives m_RootPath, which both of those methods read. After the
 * dialog returns OK, the edited scan sort info replaces the stored one, the grid is rebuilt and
 * ListRowsExistEvent is raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.Panel;
using SortManagerSetting.Forms.Common.Notice;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Notice;

namespace SortManagerSetting.UserControls.List
{
    /// <summary>
    /// コントロール(複合機by指定フォルダ配置情報)
    /// </summary>
    public partial class UserControlNoticeByFolder : UserControl
    {
        /// <summary>
        /// リソース情報
        /// </summary>
        private static System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// コンテキストメニューの表示イベント用のハンドラー
        /// </summary>
        public delegate void ListRowsExistEventHandler();
        /// <summary>
        /// コンテキストメニューの表示イベント用のインスタンス
        /// </summary>
        public event ListRowsExistEventHandler ListRowsExistEvent;

        /// <summary>
        /// 仕分先情報
        /// </summary>
        private SortInfo m_SortInfo = null;

        /// <summary>
        /// スキャン仕分け情報
        /// </summary>
        private ScanSortInfo m_ScanSortInfo = null;

        /// <summary>
        /// 複合機情報
        /// </summary>
        private MFPInfo m_MFPInfo = null;

        /// <summary>
        /// お知らせグループ情報
        /// </summary>
        private List<NoticeGroupInfo> m_NoticeGroupInfoList = null;

        /// <summary>
        /// お知らせフォルダ設定情報
        /// </summary>
        private List<NoticeFolderSetting> m_NoticeFolderSettingList = null;

        /// <summary>
        /// 正規化したルートパス
        /// </summary>
        private string m_RootPath;

        /// <summary>
        /// 直前に記憶したFTPのルートパス
        /// </summary>
        private string m_Prv_FTProot;
        
        /// <summary>
        /// 直前に記憶した仕分けID
        /// </summary>
        private string m_Prv_SortInfoID;

        /// <summary>
        /// 仕分けルートの名称
        /// </summary>
        private string m_SortRootString = null;

        /// <summary>
        /// Builds the designer controls only; every data field stays null until the Set methods are
        /// called.
        /// </summary>
        public UserControlNoticeByFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文字列初期化
        /// </summary>
        public void InitStrings()
        {
            // Overwrites the designer captions with resource strings. The grid columns are found
            // by the Name values set in InitializeComponent, so renaming a column there breaks
            // these lookups.
            grbMFP.Text = rm.GetString("STR108_GRB_1");
            lblMFP.Text = rm.GetString("STR108_LBL_1");
            lblNoticeRoot.Text = rm.GetString("STR108_LBL_2");
            lblNoticeFolderList.Text = rm.GetString("STR108_LBL_3");
            dgvNoticeFolderList.Columns["ClmFolderPath"].HeaderText = rm.GetString("STR108_LSC_1");
            dgvNoticeFolderList.Columns["ClmNoticeName"].HeaderText = rm.GetString("STR108_LSC_2");
            btnSetting.Text = rm.GetString("STR108_BTN_1");
        }
        /// <summary>
        /// お知らせフォルダ一覧の更新
        /// </summary>
        public void UpDateNoticeFolderList()
        {
            // The grid is cleared first, so while scan sort info or the folder setting list is
            // still null the call leaves an empty list rather than old rows.
            dgvNoticeFolderList.Rows.Clear();
            // The NoticeList is then sorted in place by FolderPath, which reorders the stored list
            // that GetScanSortInfo returns and not only the grid.
            if ((m_ScanSortInfo != null) && (m_NoticeFolderSettingList != null))
            {
                // ソート
                m_ScanSortInfo.NoticeList.Sort(new NoticeInfoComparer());

                // 一覧を生成
                foreach (NoticeInfo noticeInfo in m_ScanSortInfo.NoticeList)
                {
                    // A notice gets a row only if a folder setting with the same NoticeInfoID
                    // exists. Its name comes from the first such setting, and the break stops the
                    // search there, so each notice yields at most one row. Notices with no
                    // matching setting are skipped.
                    foreach (NoticeFolderSetting noticeFolderSetting in m_NoticeFolderSettingList)
                    {
                        if (noticeFolderSetting.NoticeInfoID == noticeInfo.NoticeInfoID)
                        {
                            // DataGridViewに追加
                            dgvNoticeFolderList.Rows.Add();

                            // フォルダーパス
                            if (noticeInfo.FolderPath.ToLower() == m_RootPath.ToLower())
                            {
                                // ルートの場合
                                dgvNoticeFolderList.Rows[dgvNoticeFolderList.Rows.Count - 1].Cells["ClmFolderPath"].Value = GetSortRootString();
                            }
                            else
                            {
                                // ルート以外の場合、ルート以下のパスを抽出する。
                                string folderPath = "";
                                // A non-root path is cut by the length of the root string, rebuilt
                                // per protocol the same way SetSortInfo builds m_RootPath. For
                                // example, root C:\Sort and notice C:\Sort\A\B give \A\B.
                                // RefreshData has already removed paths not under the root. Any
                                // other ProtocolType leaves the cell empty.
                                switch (m_SortInfo.ProtocolType)
                                {
                                    case 0:
                                        folderPath = noticeInfo.FolderPath.Substring(m_SortInfo.LocalPath.Length);
                                        break;
                                    case 1:
                                        folderPath = noticeInfo.FolderPath.Substring(Utility.StringUtil.GetFolderPath(m_SortInfo.SMBInfo.HostName, m_SortInfo.SMBInfo.FilePath).Length);
                                        break;
                                    case 2:
                                        folderPath = noticeInfo.FolderPath.Substring(Utility.StringUtil.GetUri(m_SortInfo.FTPInfo.HostName, m_SortInfo.FTPInfo.PortNo.ToString(), m_SortInfo.FTPInfo.FilePath).Length);
                                        break;
                                }

                                dgvNoticeFolderList.Rows[dgvNoticeFolderList.Rows.Count - 1].Cells["ClmFolderPath"].Value = folderPath;
                            }

                            // お知らせ先名称
                            dgvNoticeFolderList.Rows[dgvNoticeFolderList.Rows.Count - 1].Cells["ClmNoticeName"].Value = noticeFolderSetting.NoticeInfoName;
                            break;
                        }
                    }
                }

                // データグリッドビューの行を選択状態にする。
                if (dgvNoticeFolderList.Rows.Count > 0)
                {
                    // Selects the first row whenever any rows were added, so a rebuilt list always
                    // opens with a selection.
                    dgvNoticeFolderList.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// 設定ボタン押下
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // お知らせフォルダ設定画面を表示
            frmNoticeFolder frm = new frmNoticeFolder(m_SortInfo, m_ScanSortInfo, m_NoticeGroupInfoList, m_NoticeFolderSettingList);
            // The dialog receives the current objects. Its scan sort info is taken back only on
            // OK, so Cancel leaves the stored data and the grid as they were.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // スキャン仕分設定情報取得
                m_ScanSortInfo = frm.GetScanSortInfo();

                // お知らせフォルダ一覧の更新
                UpDateNoticeFolderList();

                // イベントを通知する。
                if (ListRowsExistEvent != null)
                {
                    // Raised only after OK and after the grid is rebuilt, so handlers see the new
                    // rows. Nothing is raised when no handler is attached.
                    ListRowsExistEvent();
                }
            }
        }

        /// <summary>
        /// 最新情報に更新
        /// </summary>
        private void RefreshData()
        {
            // Reads m_SortInfo and m_RootPath, so it relies on SetSortInfo. Every caller reaches
            // it only after checking that m_SortInfo is non-null.
            if (m_ScanSortInfo != null)
            {
                // お知らせフォルダに存在するルートパス以下のフォルダを除外する。
                string folderPath = m_RootPath;
                // A separator is appended so that the prefix test matches only folders below the
                // root: FTP (type 2) uses '/' and the other protocols use '\'. Without it, root
                // C:\Sort would also keep C:\Sorted.
                if ((m_SortInfo.ProtocolType == 2) && (!m_RootPath.EndsWith("/")))
                {
                    folderPath = m_RootPath + "/";
                }
                else if ((m_SortInfo.ProtocolType != 2) && (!m_RootPath.EndsWith("\\")))
                {
                    folderPath = m_RootPath + "\\";
                }

                // Walks the list backwards, so RemoveAt does not shift entries that have not yet
                // been checked.
                for (int i = m_ScanSortInfo.NoticeList.Count - 1; i >= 0; i--)
                {
                    // A notice stays if its path, compared case-insensitively, equals the root or
                    // starts with the root plus the separator. With root C:\Sort, the paths
                    // C:\Sort\A and c:\sort stay, while D:\Other and C:\Sorted are removed.
                    if ((!m_ScanSortInfo.NoticeList[i].FolderPath.ToLower().StartsWith(folderPath.ToLower())) && (!(m_ScanSortInfo.NoticeList[i].FolderPath.ToLower() == m_RootPath.ToLower())))
                    {
                        // Removal changes the ScanSortInfo object in place, so the pruned list is
                        // also what GetScanSortInfo returns afterwards.
                        m_ScanSortInfo.NoticeList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// 複合機情報設定
        /// </summary>
        /// <param name="mfpInfo">複合機情報</param>
        public void SetMFPInfo(MFPInfo mfpInfo)
        {
            m_MFPInfo = mfpInfo;
            if (m_MFPInfo != null)
            {
                // The MFP name is followed by its IP address in full-width parentheses. A null
                // argument clears only the field and leaves this text as it was.
                rtbMFP.Text = m_MFPInfo.MFPName + "（" + m_MFPInfo.IPAddress + "）";
            }

            // Refreshes only when the scan sort info belongs to this MFP, matched by DeviceID;
            // otherwise the grid keeps its current rows.
            if ((m_SortInfo != null) && (m_MFPInfo != null))
            {
                // 複合機のスキャン仕分け情報があるなら情報を更新する。
                if ((m_ScanSortInfo != null) && (m_ScanSortInfo.DeviceID.Equals(m_MFPInfo.DeviceID)))
                {
                    RefreshData();

                    // お知らせフォルダ一覧の更新
                    UpDateNoticeFolderList();
                }
            }
        }

        /// <summary>
        /// 仕分け情報設定
        /// </summary>
        /// <param name="sortInfo">仕分け情報</param>
        public void SetSortInfo(SortInfo sortInfo)
        {
            m_SortInfo = sortInfo;

            if (m_SortInfo != null)
            {
                // m_RootPath must be built with the same helpers and arguments that
                // UpDateNoticeFolderList uses to cut the prefix, or the relative paths shift. An
                // unknown ProtocolType keeps the previous m_RootPath and the previous text.
                switch (m_SortInfo.ProtocolType)
                {
                    case 0:     // 0:ローカル
                        m_RootPath = m_SortInfo.LocalPath;
                        rtbNoticeRoot.Text = m_SortInfo.LocalPath;
                        break;
                    case 1:     // 1:SMB
                        m_RootPath = Utility.StringUtil.GetFolderPath(m_SortInfo.SMBInfo.HostName, m_SortInfo.SMBInfo.FilePath);
                        rtbNoticeRoot.Text = m_RootPath;
                        break;
                    case 2:     // 2:FTP
                        m_RootPath = Utility.StringUtil.GetUri(m_SortInfo.FTPInfo.HostName, m_SortInfo.FTPInfo.PortNo.ToString(), m_SortInfo.FTPInfo.FilePath);
                        rtbNoticeRoot.Text = m_RootPath;
                        break;
                }

                // Same refresh rule as the other setters, checked after m_RootPath is set so that
                // RefreshData filters against the new root.
                if ((m_ScanSortInfo != null) && (m_MFPInfo != null))
                {
                    // 複合機のスキャン仕分け情報があるなら情報を更新する。
                    if ((m_ScanSortInfo.DeviceID.Equals(m_MFPInfo.DeviceID)))
                    {
                        RefreshData();

                        // お知らせフォルダ一覧の更新
                        UpDateNoticeFolderList();
                    }
                }
                // Only a sort info with a non-empty ID updates the stored ID and the FTP
                // host-and-port URI, which is built with an empty file path and read from FTPInfo
                // whatever the protocol.
                if (!string.IsNullOrEmpty(sortInfo.ID))
                {
                    m_Prv_SortInfoID = sortInfo.ID;
                    m_Prv_FTProot = Utility.StringUtil.GetUri(m_SortInfo.FTPInfo.HostName, m_SortInfo.FTPInfo.PortNo.ToString(), "");
                }
            }
        }

        /// <summary>
        /// スキャン仕分け情報設定
        /// </summary>
        /// <param name="scanSortInfo">スキャン仕分け情報</param>
        public void SetScanSortInfo(ScanSortInfo scanSortInfo)
        {
            // Stores the reference itself, so RefreshData and the sort in UpDateNoticeFolderList
            // modify this same object.
            m_ScanSortInfo = scanSortInfo;
            if ((m_SortInfo != null) && (m_MFPInfo != null) && (m_ScanSortInfo != null))
            {
                if (m_ScanSortInfo.DeviceID.Equals(m_MFPInfo.DeviceID))
                {
                    RefreshData();

                    // お知らせフォルダ一覧の更新
                    UpDateNoticeFolderList();
                }
            }
        }

        /// <summary>
        /// お知らせグループ情報設定
        /// </summary>
        /// <param name="noticeGroupInfoList">お知らせグループ情報</param>
        public void SetNoticeGroupInfoList(List<NoticeGroupInfo> noticeGroupInfoList)
        {
            // The group list is not shown in the grid and is only passed on to the notice folder
            // dialog, yet setting it still triggers the same refresh.
            m_NoticeGroupInfoList = noticeGroupInfoList;
            if ((m_SortInfo != null) && (m_MFPInfo != null) && (m_ScanSortInfo != null))
            {
                if (m_ScanSortInfo.DeviceID.Equals(m_MFPInfo.DeviceID))
                {
                    RefreshData();

                    // お知らせフォルダ一覧の更新
                    UpDateNoticeFolderList();
                }
            }
        }

        /// <summary>
        /// お知らせフォルダ設定情報
        /// </summary>
        /// <param name="noticeFolderSettingList">お知らせフォルダ設定情報</param>
        public void SetNoticeFolderSettingList(List<NoticeFolderSetting> noticeFolderSettingList)
        {
            // The grid needs this list to show any row, because each notice's name is looked up in
            // it by NoticeInfoID.
            m_NoticeFolderSettingList = noticeFolderSettingList;
            if ((m_SortInfo != null) && (m_MFPInfo != null) && (m_ScanSortInfo != null))
            {
                if (m_ScanSortInfo.DeviceID.Equals(m_MFPInfo.DeviceID))
                {
                    RefreshData();

                    // お知らせフォルダ一覧の更新
                    UpDateNoticeFolderList();
                }
            }
        }

        /// <summary>
        /// スキャン仕分け情報を取得する。
        /// </summary>
        /// <returns>スキャン仕分け情報</returns>
        public ScanSortInfo GetScanSortInfo()
        {
            return m_ScanSortInfo;
        }

        /// <summary>
        /// 『*仕分けルート』の取得
        /// </summary>
        private string GetSortRootString()
        {
            // Looks up the resource once and caches it. Rows whose path equals the root show this
            // label instead of a path.
            if (m_SortRootString == null)
            {
                m_SortRootString = rm.GetString("STR108_ELS_1");
            }
            return m_SortRootString;
        }

        #region イベント

        /// <summary>
        /// ユーザコントロールロード
        /// </summary>
        private void UserControlNoticeByFolder_Load(object sender, EventArgs e)
        {
            // Fits the group box to the parent minus a 12-pixel margin, so the control must
            // already sit in a parent when it loads.
            grbMFP.Width = this.Parent.Size.Width - 12;
            grbMFP.Height = this.Parent.Size.Height - 12;

            //ヘッダー幅を一定にして厚みを持たせる
            int widthAll = dgvNoticeFolderList.Width - 2;

            //セルの枠線分の１px減らす
            widthAll--;

            //列設定
            //フォルダパス
            int widthFolderPath = 112 * widthAll / 215;
            // The folder column keeps the designer ratio of 112 to 215 pixels, and the name column
            // gets the rest. For example, a grid 215 wide gives widthAll 212, a folder column of
            // 112*212/215 = 110 (integer division) and a name column of 102.
            ClmFolderPath.Width = widthFolderPath;
            //お知らせ先名称
            ClmNoticeName.Width = widthAll - widthFolderPath;
        }

        #endregion
    }
}
