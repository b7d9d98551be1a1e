/*
 * Shows one grid row per OtherFileinfo entry and resolves each entry's rename, sorting and notice
 * IDs against lists that the host supplies through the setters. The host fills the four lists,
 * calls RefreshTargetFolderList to rebuild the rows, and calls RefreshControl to choose which
 * columns are visible and whether one or several rows can be selected. Rows are built in list
 * order, so a grid row index is also an index into the file list. Selection changes are passed on
 * through FolderSelectEvent. The Is*Set checks read the cell text in the grid, so their answers
 * reflect the last refresh rather than the lists themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SortManagerSetting.Definition;

using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;

namespace SortManagerSetting.UserControls.List
{
	/// <summary>
	/// 対象フォルダ一覧画面
	/// </summary>
	public class UserControlTargetFolderList : UserControl
	{
		/// <summary>
		/// リソースマネージャを取得
		/// Gets resource manager.
		/// </summary>
		private static System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;

		#region デリゲートイベント / Delegate event

		/// <summary>
		/// targetFolderListでのChange Eventハンドラの定義
		/// </summary>
		/// <param name="sender">イベント発生親オブジェクト</param>
		/// <param name="e">引数</param>
		public delegate void FolderSelectEventHandler(Object sender, EventArgs e);

		/// <summary>
		/// targetFolderListでのChange Eventの定義
		/// Define the event of change event of target folder list.
		/// </summary>
		public event FolderSelectEventHandler FolderSelectEvent;

		#endregion

		#region メンバ変数 / Member variable

		/// <summary>
		/// 画面表示モード / Screen display mode
		/// </summary>
		private EnumDisplayTypeOther? m_type = null;

		/// <summary>
		/// 共通ファイル情報リスト / Common file information list
		/// </summary>
		private List<OtherFileinfo> m_OtherFileList = new List<OtherFileinfo>();

		/// <summary>
		/// リネーム情報リスト / Renaming information list
		/// </summary>
		private List<ReNameList> m_RenameList = new List<ReNameList>();

		/// <summary>
		/// ソーティング情報リスト / Sorting information list
		/// </summary>
		private List<SortInfo> m_SortList = new List<SortInfo>();

		/// <summary>
		/// 通知情報リスト / Notification information list
		/// </summary>
		private List<NoticeFolderSetting> m_NoticeList = new List<NoticeFolderSetting>();

		/// <summary>
		/// カラムの幅(設定時に必須の列) / Column width (essential column when setting)
		/// </summary>
		private int c1Width;

		/// <summary>
		/// カラムの幅(設定時に必須ではない列) / Column width (not essential column when setting)
		/// </summary>
		private int c2Width;

		#endregion

		#region コンストラクタ / Constructor

		/// <summary>
		/// コンストラクタ / Constructor
		/// </summary>
		public UserControlTargetFolderList()
		{
			InitializeComponent();
		}

		#endregion

		#region パブリックメソッド / Public method

		/// <summary>
		/// 画面文言の初期化
		/// Initialize the screen character string.
		/// </summary>
		public void InitStrings()
		{
			// Each caption is looked up by key in the shared resource manager, so the designer
			// captions only show until this is called.
			this.grbTargetFolderList.Text = rm.GetString("STR115_GRB_1");

			this.lscCheckInterval.HeaderText = rm.GetString("STR115_LSC_1");
			this.lscCheckFolder.HeaderText   = rm.GetString("STR115_LSC_2");
			this.lscIsRealTime.HeaderText	 = rm.GetString("STR115_LSC_3");
			this.lscReName.HeaderText		 = rm.GetString("STR115_LSC_4");
			this.lscNoticeInfoName.HeaderText = rm.GetString("STR115_LSC_6");
			this.lscSortName.HeaderText		 = rm.GetString("STR115_LSC_5");
		}

		/// <summary>
		/// 対象フォルダ一覧を更新
		/// </summary>
		/// <param name="indexList">一覧に選択状態にするインデックス</param>
		public void RefreshTargetFolderList(List<int> indexList)
		{
			// The pixel offset is read before Rows.Clear, because clearing the grid resets the
			// scroll position.
			int scrollOffset = dgvTargetFolderList.VerticalScrollingOffset;
			// Starts at 1 so the division at the end never divides by zero when the list is empty
			// and no row height is read.
			int Height = 1;

			// Rows are rebuilt from scratch on each call, so any earlier selection is lost and
			// only indexList restores it.
			dgvTargetFolderList.Rows.Clear();

			// 対象フォルダにデータ登録
			if (m_OtherFileList != null && m_OtherFileList.Count > 0)
			{
				// One row is added per entry in list order, which keeps row index equal to list
				// index for GetSelectedOtherFileinfo.
				foreach (OtherFileinfo one in m_OtherFileList)
				{
					DataGridViewRow row = new DataGridViewRow();

					// コラム追加
					row.Cells.Add(new DataGridViewTextBoxCell());
					// Six text cells, one for each column added in InitializeComponent; UpdateRow
					// addresses them by EnumTargetFolderListColumn.
					row.Cells.Add(new DataGridViewTextBoxCell());
					row.Cells.Add(new DataGridViewTextBoxCell());
					row.Cells.Add(new DataGridViewTextBoxCell());
					row.Cells.Add(new DataGridViewTextBoxCell());
					row.Cells.Add(new DataGridViewTextBoxCell());

					// 行更新
					UpdateRow(row, one);

					dgvTargetFolderList.Rows.Add(row);
				}

				// Clears the selection the grid may put on the first row by default, so only the
				// rows in indexList end up selected.
				dgvTargetFolderList.Rows[0].Selected = false;
				// The height of the first row (template height 21) converts the saved pixel offset
				// into a row index.
				Height = dgvTargetFolderList.Rows[0].Height;
			}

			// 選択
			if (indexList != null)
			{
				foreach (int index in indexList)
				{
					// Each index must be below the new row count, or the row indexer throws.
					dgvTargetFolderList.Rows[index].Selected = true;
				}
			}
			// スクロールバー
			try
			{
				if (scrollOffset > 0)
				{
					// For example, an offset of 105 px with 21 px rows makes row 5 the first one
					// shown; if setting this throws, the catch leaves the default scroll position.
					dgvTargetFolderList.FirstDisplayedScrollingRowIndex = scrollOffset / Height;
				}
			}
			catch
			{
				// なにもしない
			}
		}

		/// <summary>
		/// 画面表示モードを変更する
		/// </summary>
		/// <param name="type">切替対象</param>
		public void RefreshControl(EnumDisplayTypeOther type)
		{
			if (type == EnumDisplayTypeOther.Other)
			{
				// In this mode the folder column takes c2Width, while the other modes give it
				// c1Width.
				this.lscCheckFolder.Width = c2Width;
				this.lscCheckInterval.Visible = true;
				this.lscCheckFolder.Visible   = true;
				this.lscIsRealTime.Visible 	  = true;
				this.lscReName.Visible     	  = false;
				this.lscNoticeInfoName.Visible = false;
				this.lscSortName.Visible 	  = false;

				// When leaving multi-select, this remembers the first entry of SelectedRows, or
				// row 0 if nothing is selected, and selects that row again after the switch.
				if (dgvTargetFolderList.MultiSelect == true)
				{
					int index = -1;

					if(dgvTargetFolderList.Rows.Count != 0)
					{
						index = 0;
					}

					if (dgvTargetFolderList.SelectedRows.Count != 0)
					{
						index = dgvTargetFolderList.SelectedRows[0].Index;
					}

					dgvTargetFolderList.MultiSelect = false;

					if (index != -1)
					{
						dgvTargetFolderList.Rows[index].Selected = true;
					}
				}
			}
			else if (type == EnumDisplayTypeOther.Rename)
			{
				// The rename, sorting and notice modes each show the folder column plus one
				// assigned-setting column, and they allow several rows to be selected.
				this.lscCheckFolder.Width = c1Width;
				this.lscCheckInterval.Visible = false;
				this.lscCheckFolder.Visible   = true;
				this.lscIsRealTime.Visible      = false;
				this.lscReName.Visible          = true;
				this.lscNoticeInfoName.Visible  = false;
				this.lscSortName.Visible        = false;

				// This only runs on a switch from single selection; if multi-select is already on,
				// the current selection is kept as it is.
				if (dgvTargetFolderList.MultiSelect == false)
				{
					int index = -1;

					if (dgvTargetFolderList.Rows.Count != 0)
					{
						index = 0;
					}

					if (dgvTargetFolderList.SelectedRows.Count != 0)
					{
						index = dgvTargetFolderList.SelectedRows[0].Index;
					}

					dgvTargetFolderList.MultiSelect = true;

					if (index != -1)
					{
						dgvTargetFolderList.Rows[index].Selected = true;
					}
				}
			}
			else if (type == EnumDisplayTypeOther.Sort)
			{
				// This has the same layout and selection handling as the rename mode, but shows
				// the sorting name column.
				this.lscCheckFolder.Width = c1Width;
				this.lscCheckInterval.Visible = false;
				this.lscCheckFolder.Visible   = true;
				this.lscIsRealTime.Visible      = false;
				this.lscReName.Visible          = false;
				this.lscNoticeInfoName.Visible  = false;
				this.lscSortName.Visible        = true;

				if (dgvTargetFolderList.MultiSelect == false)
				{
					int index = -1;

					if (dgvTargetFolderList.Rows.Count != 0)
					{
						index = 0;
					}

					if (dgvTargetFolderList.SelectedRows.Count != 0)
					{
						index = dgvTargetFolderList.SelectedRows[0].Index;
					}

					dgvTargetFolderList.MultiSelect = true;

					if (index != -1)
					{
						dgvTargetFolderList.Rows[index].Selected = true;
					}
				}
			}
			else if (type == EnumDisplayTypeOther.Notice)
			{
				// This has the same layout and selection handling as the rename mode, but shows
				// the notice name column.
				this.lscCheckFolder.Width = c1Width;
				this.lscCheckInterval.Visible = false;
				this.lscCheckFolder.Visible   = true;
				this.lscIsRealTime.Visible      = false;
				this.lscReName.Visible          = false;
				this.lscNoticeInfoName.Visible  = true;
				this.lscSortName.Visible        = false;

				if (dgvTargetFolderList.MultiSelect == false)
				{
					int index = -1;

					if (dgvTargetFolderList.Rows.Count != 0)
					{
						index = 0;
					}

					if (dgvTargetFolderList.SelectedRows.Count != 0)
					{
						index = dgvTargetFolderList.SelectedRows[0].Index;
					}

					dgvTargetFolderList.MultiSelect = true;

					if (index != -1)
					{
						dgvTargetFolderList.Rows[index].Selected = true;
					}
				}
			}
			m_type = type;
		}

		/// <summary>
		/// 一覧で選択されている行を取得する
		/// /Get row that is selected in the list.
		/// </summary>
		/// <returns>選択されている行</returns>
		public DataGridViewSelectedRowCollection GetSelectedRowCollection()
		{
			// Returns the grid's live collection; after a refresh, each row's Index is also its
			// position in m_OtherFileList.
			return dgvTargetFolderList.SelectedRows;
		}

		/// <summary>
		/// 選択されている自動送信設定情報を取得する
		/// /Get selected auto send setting information.
		/// </summary>
		/// <param name="index">対象インデックス</param>
		/// <returns>選択されている自動送信設定情報</returns>
		public OtherFileinfo GetSelectedOtherFileinfo(int index)
		{
			// The index is a position in the list and is not range-checked here.
			return m_OtherFileList[index];
		}

		/// <summary>
		/// 自動送信設定情報リストを取得する
		/// /Get automatic transmission setting information list.
		/// </summary>
		/// <returns>自動送信設定情報のリスト</returns>
		public List<OtherFileinfo> GetOtherFileList()
		{
			// Returns the stored list itself, so any change the caller makes shows up in the grid
			// at the next RefreshTargetFolderList.
			return m_OtherFileList;
		}

		/// <summary>
		/// 自動送信設定情報リストをセットする
		/// Set automatic transmission setting information list.
		/// </summary>
		/// <param name="value">自動送信設定情報のリスト</param>
		public void SetOtherFileList(List<OtherFileinfo> value)
		{
			// Keeps the caller's list by reference; the grid is not redrawn until
			// RefreshTargetFolderList is called.
			m_OtherFileList = value;
		}

		/// <summary>
		/// リネーム情報リストを取得する
		/// Get the renaming information list.
		/// </summary>
		/// <returns>リネーム情報リスト</returns>
		public List<ReNameList> GetRenameList()
		{
			return m_RenameList;
		}

		/// <summary>
		/// リネーム情報リストをセットする
		/// Set renaming information list.
		/// </summary>
		/// <param name="value">リネーム情報リスト</param>
		public void SetRenameList(List<ReNameList> value)
		{
			// UpdateRow looks up rename names in this list, so set it before refreshing or the
			// rename cells come out empty.
			m_RenameList = value;
		}

		/// <summary>
		/// ソーティング情報リストを取得する
		/// Get sorting information list.
		/// </summary>
		/// <returns>ソーティング情報リスト</returns>
		public List<SortInfo> GetSortList()
		{
			return m_SortList;
		}

		/// <summary>
		/// ソーティング情報リストをセットする
		/// Set sorting information list.
		/// </summary>
		/// <param name="value">ソーティング情報リスト</param>
		public void SetSortList(List<SortInfo> value)
		{
			// UpdateRow looks up sorting names in this list, and an unmatched ID shows as an
			// error-colored empty cell.
			m_SortList = value;
		}

		/// <summary>
		/// 通知情報リストを取得する
		/// Get notification information list.
		/// </summary>
		/// <returns>通知情報リスト</returns>
		public List<NoticeFolderSetting> GetNoticeList()
		{
			return this.m_NoticeList;
		}

		/// <summary>
		/// 通知情報リストをセットする
		/// Set notification information list.
		/// </summary>
		/// <param name="value">通知リスト</param>
		public void SetNoticeList(List<NoticeFolderSetting> value)
		{
			// UpdateRow looks up notice names in this list by NoticeInfoID.
			m_NoticeList = value;
		}

		/// <summary>
		/// 変更した自動送信設定情報を更新する
		/// Modified automatic delivery setting information to be updated.
		/// </summary>
		/// <param name="otherFileinfo">自動送信設定の変更</param>
		public void UpdateOtherFileinfo(OtherFileinfo otherFileinfo)
		{
			if (otherFileinfo == null)
			{
				// A null argument leaves the list unchanged.
				return;
			}

			// Every matching entry is replaced, not only the first; if nothing matches, nothing is
			// added.
			for (int i = 0; i < m_OtherFileList.Count; i++)
			{
				// The key depends on the incoming entry: with an empty CheckFolder, entries are
				// matched on the host and path joined by GetFolderPath, and existing entries
				// without SMBInfo are passed over.
				if (String.IsNullOrEmpty(otherFileinfo.CheckFolder))
				{
					if (m_OtherFileList[i].SMBInfo != null && Utility.StringUtil.GetFolderPath(m_OtherFileList[i].SMBInfo.HostName, m_OtherFileList[i].SMBInfo.FilePath) == Utility.StringUtil.GetFolderPath(otherFileinfo.SMBInfo.HostName, otherFileinfo.SMBInfo.FilePath))
					{
						m_OtherFileList[i] = otherFileinfo;
					}
				}
				else
				{
					// Otherwise the match is an exact, case-sensitive string comparison of
					// CheckFolder.
					if (m_OtherFileList[i].CheckFolder == otherFileinfo.CheckFolder)
					{
						m_OtherFileList[i] = otherFileinfo;
					}
				}
			}
		}

		/// <summary>
		/// リネーム情報が設定されているか調べる 
		/// /Check the rename information is set.
		/// </summary>
		/// <returns>リネーム情報が1つでもセットされていればtrue、一つもセットされていなければfalse</returns>
		public bool IsAnyRenameRuleSet()
		{
			// 行数が0の場合は、false
			if (dgvTargetFolderList.Rows.Count == 0)
			{
				// An empty grid counts as having no rename rule set.
				return false;
			}

			// リネームのリネームフォーマットが1つでも設定されていればtrue
			foreach (DataGridViewRow row in dgvTargetFolderList.Rows)
			{
				// Reads the text UpdateRow wrote into the cell, so the answer depends on the last
				// refresh and not on m_RenameList.
				if (!String.IsNullOrEmpty(((string)row.Cells[(int)EnumTargetFolderListColumn.ReName].Value)))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// ソーティング情報がすべて設定されているか調べる
		/// /Check all the sort information has been set.
		/// </summary>
		/// <returns>ソーティング情報がすべて設定されていればtrue、すべて設定されていなければfalse</returns>
		public bool IsEverySortInfoSet()
		{
			// 行数が0の場合は、false
			if (dgvTargetFolderList.Rows.Count == 0)
			{
				// An empty grid counts as not fully set, so at least one folder row is required.
				return false;
			}

			// 行にソーティング情報設定がない場合は、false
			foreach (DataGridViewRow row in dgvTargetFolderList.Rows)
			{
				// A single row with an empty sorting name makes the whole check fail, unlike the
				// rename and notice checks, which only need one row to be set.
				if (String.IsNullOrEmpty(((string)row.Cells[(int)EnumTargetFolderListColumn.SortName].Value)))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 通知情報が設定されているか調べる
		/// /Check the notification information is set.
		/// </summary>
		/// <returns>通知情報が1つでもセットされていればtrue、すべて設定されていなければfalse</returns>
		public bool IsAnyNoticeInfoSet()
		{
			// An empty grid counts as having no notice set.
			if (dgvTargetFolderList.Rows.Count == 0)
			{
				return false;
			}

			foreach (DataGridViewRow row in dgvTargetFolderList.Rows)
			{
				// As with renaming, one row with a notice name is enough to return true.
				if (!String.IsNullOrEmpty(((string)row.Cells[(int)EnumTargetFolderListColumn.NoticeInfoName].Value)))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region プライベートメソッド / Private method

		/// <summary>
		/// 行更新
		/// Update the row.
		/// </summary>
		/// <param name="row">対象行</param>
		/// <param name="info">行に設定する入力情報</param>
		private void UpdateRow(DataGridViewRow row, OtherFileinfo info)
		{
			// チェック間隔
			row.Cells[(int)EnumTargetFolderListColumn.CheckInterval].Value = info.CheckInterval;
			// チェックフォルダ
			if (!String.IsNullOrEmpty(info.CheckFolder)) // SNMPでMFPを指定する場合、SMBInfoがnullなのでその場合はCheckFolderを使用する
			{
				row.Cells[(int)EnumTargetFolderListColumn.CheckFolder].Value = info.CheckFolder;
			}
			else
			{
				// When CheckFolder is empty, SMBInfo must be present, because its host and path
				// build the text shown.
				row.Cells[(int)EnumTargetFolderListColumn.CheckFolder].Value = Utility.StringUtil.GetFolderPath(info.SMBInfo.HostName, info.SMBInfo.FilePath);
			}
			// 実行タイミング
			if (info.IsRealTime)
			{
				// The two localized strings tell real-time runs apart from interval runs.
				row.Cells[(int)EnumTargetFolderListColumn.IsRealTime].Value = rm.GetString("STR43_RET_1");
			}
			else
			{
				row.Cells[(int)EnumTargetFolderListColumn.IsRealTime].Value = rm.GetString("STR43_RET_2");
			}
			// リネーム情報
			row.Cells[(int)EnumTargetFolderListColumn.ReName].Value = SelectRenameList(info.ReNameIDFile).ReName;
			// An unknown ID comes back as a placeholder with no name, so the cell is empty and
			// gets the warning color.
			if (String.IsNullOrEmpty(SelectRenameList(info.ReNameIDFile).ReName))
			{
				row.Cells[(int)EnumTargetFolderListColumn.ReName].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
			}
			else
			{
				row.Cells[(int)EnumTargetFolderListColumn.ReName].Style.BackColor = SystemColors.Window;
			}
			// 通知情報
			row.Cells[(int)EnumTargetFolderListColumn.NoticeInfoName].Value = SelectNoticeList(info.NoticeInfoID).NoticeInfoName;
			// Notices follow the same rule: an unmatched or unnamed notice is marked with the
			// warning color, not the error color.
			if (String.IsNullOrEmpty(SelectNoticeList(info.NoticeInfoID).NoticeInfoName))
			{
				row.Cells[(int)EnumTargetFolderListColumn.NoticeInfoName].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
			}
			else
			{
				row.Cells[(int)EnumTargetFolderListColumn.NoticeInfoName].Style.BackColor = SystemColors.Window;
			}
			// ソーティング情報
			row.Cells[(int)EnumTargetFolderListColumn.SortName].Value = SelectSortList(info.SortInfoID).SortName;
			if (String.IsNullOrEmpty(SelectSortList(info.SortInfoID).SortName))
			{
				// A missing sorting name uses the error color, which matches IsEverySortInfoSet
				// requiring a sorting name on every row.
				row.Cells[(int)EnumTargetFolderListColumn.SortName].Style.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
			}
			else
			{
				row.Cells[(int)EnumTargetFolderListColumn.SortName].Style.BackColor = SystemColors.Window;
			}

		}



		/// <summary>
		/// IDが一致するリネーム情報を取得する。
		/// </summary>
		/// <param name="id">リネーム情報ID</param>
		/// <returns>リネーム情報</returns>
		private ReNameList SelectRenameList(string id)
		{
			// Linear search by ID; the first match wins when IDs repeat.
			foreach (ReNameList one in m_RenameList)
			{
				if (one.ID == id)
				{
					return one;
				}
			}

			// If no ID matches, a new object holding only the ID is returned, so UpdateRow can
			// read ReName without a null check; this object is not added to m_RenameList.
			return new ReNameList { ID = id };
		}

		/// <summary>
		/// IDが一致するソーティング情報を取得する
		/// </summary>
		/// <param name="id">ソーティング情報ID</param>
		/// <returns>ソーティング情報</returns>
		private SortInfo SelectSortList(string id)
		{
			foreach (SortInfo one in m_SortList)
			{
				if (one.ID == id)
				{
					return one;
				}
			}

			// This is the same fallback as for renaming: a sorting entry with only the ID, which
			// leaves the name empty.
			return new SortInfo { ID = id };
		}

		/// <summary>
		/// IDが一致する通知情報を取得する
		/// </summary>
		/// <param name="id">通知情報ID</param>
		/// <returns>通知情報</returns>
		private NoticeFolderSetting SelectNoticeList(string id)
		{
			foreach (NoticeFolderSetting one in m_NoticeList)
			{
				if (one.NoticeInfoID == id)
				{
					return one;
				}
			}

			// The fallback sets NoticeInfoID, the field used to match here, so NoticeInfoName
			// stays empty.
			return new NoticeFolderSetting { NoticeInfoID = id };
		}

		#endregion



		#region イベント関連

		/// <summary>
		/// 選択変更イベント
		/// </summary>
		private void dgvTargetFolderList_SelectionChanged(object sender, EventArgs e)
		{
			// 個々の通知情報変更のためにDataGridView.MultiSelectをfalseにした時などに、強制的に選択状態にする。
			if (dgvTargetFolderList.MultiSelect == false && dgvTargetFolderList.SelectedRows.Count == 0 && dgvTargetFolderList.CurrentRow != null)
			{
				dgvTargetFolderList.CurrentRow.Selected = true;
			}

			// While RefreshTargetFolderList is clearing or refilling the grid, the row count
			// differs from the list count, so selection changes during the rebuild are not passed
			// on.
			if (m_OtherFileList.Count == this.dgvTargetFolderList.Rows.Count
				&& this.dgvTargetFolderList.Rows.Count != 0
				&& this.dgvTargetFolderList.SelectedRows.Count > 0
				&& FolderSelectEvent !=null
				)
			{
				FolderSelectEvent(this, e);
			}
		}

		/// <summary>
		/// ロード
		/// </summary>
		private void UserControlTargetFolderList_Load(object sender, EventArgs e)
		{
			// The group box is sized to the parent with a 12 px margin, so the control must
			// already have a parent when Load runs.
			grbTargetFolderList.Width = this.Parent.Size.Width - 12;
			grbTargetFolderList.Height = this.Parent.Size.Height - 12;

			// The usable width is the grid width minus 3 px.
			int tmp = dgvTargetFolderList.Width - 3;

			int tmpWidth = 215;
			int tmp2Width = 115;

			// The multiplication is done before the integer division; with the designer grid width
			// of 217, tmp is 214, this gives 115*214/215 = 114, and c1Width becomes 214-114 = 100.
			int tmpc2Width = tmp2Width * tmp / tmpWidth;

			// Widths are only computed while still zero, so a later Load keeps the first values.
			c1Width = c1Width == 0 ? tmp - tmpc2Width : c1Width;
			c2Width = c2Width == 0 ? tmpc2Width : c2Width;

			this.lscCheckInterval.Width = this.c1Width;
			this.lscCheckFolder.Width = this.c2Width;
			this.lscReName.Width = this.c2Width;
			this.lscSortName.Width = this.c2Width;
			this.lscNoticeInfoName.Width = this.c2Width;

			// The real-time column sizes itself to its content instead of using either computed
			// width.
			this.lscIsRealTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the grid and columns are child
			// controls of this control.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をソース コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.grbTargetFolderList = new System.Windows.Forms.GroupBox();
			this.dgvTargetFolderList = new System.Windows.Forms.DataGridView();
			this.lscCheckInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lscCheckFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lscIsRealTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lscReName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lscNoticeInfoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lscSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grbTargetFolderList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTargetFolderList)).BeginInit();
			this.SuspendLayout();
			// 
			// grbTargetFolderList
			// 
			this.grbTargetFolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbTargetFolderList.Controls.Add(this.dgvTargetFolderList);
			this.grbTargetFolderList.Location = new System.Drawing.Point(3, 3);
			this.grbTargetFolderList.Name = "grbTargetFolderList";
			this.grbTargetFolderList.Size = new System.Drawing.Size(229, 333);
			this.grbTargetFolderList.TabIndex = 1;
			this.grbTargetFolderList.TabStop = false;
			this.grbTargetFolderList.Text = "TargetFolderList";
			// 
			// dgvTargetFolderList
			// 
			this.dgvTargetFolderList.AllowUserToAddRows = false;
			this.dgvTargetFolderList.AllowUserToDeleteRows = false;
			this.dgvTargetFolderList.AllowUserToResizeRows = false;
			this.dgvTargetFolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
												| System.Windows.Forms.AnchorStyles.Left)
												| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTargetFolderList.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvTargetFolderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTargetFolderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscCheckInterval,
            this.lscCheckFolder,
            this.lscIsRealTime,
            this.lscReName,
			this.lscNoticeInfoName,
			this.lscSortName});
			this.dgvTargetFolderList.Location = new System.Drawing.Point(6, 18);
			this.dgvTargetFolderList.MultiSelect = false;
			this.dgvTargetFolderList.Name = "dgvTargetFolderList";
			this.dgvTargetFolderList.ReadOnly = true;
			this.dgvTargetFolderList.RowHeadersVisible = false;
			this.dgvTargetFolderList.RowTemplate.Height = 21;
			this.dgvTargetFolderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTargetFolderList.Size = new System.Drawing.Size(217, 309);
			this.dgvTargetFolderList.StandardTab = true;
			this.dgvTargetFolderList.TabIndex = 2;
			this.dgvTargetFolderList.SelectionChanged += new System.EventHandler(this.dgvTargetFolderList_SelectionChanged);
			// 
			// lscCheckInterval
			// 
			this.lscCheckInterval.HeaderText = "CheckInterval";
			this.lscCheckInterval.Name = "lscCheckInterval";
			this.lscCheckInterval.ReadOnly = true;
			this.lscCheckInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// lscCheckFolder
			// 
			this.lscCheckFolder.HeaderText = "CheckFolder";
			this.lscCheckFolder.Name = "lscCheckFolder";
			this.lscCheckFolder.ReadOnly = true;
			this.lscCheckFolder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// lscIsRealTime
			// 
			this.lscIsRealTime.HeaderText = "IsRealTime";
			this.lscIsRealTime.Name = "lscIsRealTime";
			this.lscIsRealTime.ReadOnly = true;
			this.lscIsRealTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

			// 
			// lscReName
			// 
			this.lscReName.HeaderText = "ReName";
			this.lscReName.Name = "lscReName";
			this.lscReName.ReadOnly = true;
			this.lscReName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

			// 
			// lscNoticeInfoName
			// 
			this.lscNoticeInfoName.HeaderText = "NoticeInfoName";
			this.lscNoticeInfoName.Name = "lscNoticeInfoName";
			this.lscNoticeInfoName.ReadOnly = true;
			this.lscNoticeInfoName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

			// 
			// lscSortName
			// 
			this.lscSortName.HeaderText = "SortName";
			this.lscSortName.Name = "lscSortName";
			this.lscSortName.ReadOnly = true;
			this.lscSortName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;


			// UserControlTargetFolderList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grbTargetFolderList);
			this.Name = "UserControlTargetFolderList";
			this.Size = new System.Drawing.Size(235, 339);
			this.Load += new System.EventHandler(this.UserControlTargetFolderList_Load);
			this.grbTargetFolderList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvTargetFolderList)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region 変数

		/// <summary>
		/// ターゲットフォルダ
		/// </summary>
		private System.Windows.Forms.GroupBox grbTargetFolderList;

		/// <summary>
		/// ターゲットフォルダ一覧
		/// </summary>
		public System.Windows.Forms.DataGridView dgvTargetFolderList;

		/// <summary>
		/// チェック間隔コラム
		/// </summary>
		private DataGridViewTextBoxColumn lscCheckInterval;

		/// <summary>
		/// チェックフォルダコラム
		/// </summary>
		private DataGridViewTextBoxColumn lscCheckFolder;

		/// <summary>
		/// 実行タイミングコラム
		/// </summary>
		private DataGridViewTextBoxColumn lscIsRealTime;

		/// <summary>
		/// リネーム情報コラム
		/// </summary>
		private DataGridViewTextBoxColumn lscReName;

		/// <summary>
		/// 通知情報名
		/// </summary>
		private DataGridViewTextBoxColumn lscNoticeInfoName;

		/// <summary>
		/// ソーティング情報名
		/// </summary>
		private DataGridViewTextBoxColumn lscSortName;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion
	}
}
