/*
 * Shows a paged, filterable list of received-fax log records, fetched from a log service on the
 * local machine, and lets the user page through them, delete them or export them to CSV. The
 * constructor sets the resource strings, binds the grid and filter combos, and builds the remote
 * data access. Load and the search button both copy the filter controls into the shared
 * m_FaxLogCond and call LogFind. LogFind stores the result in m_PageResult, rebinds the grid and
 * calls BtnSetting. Paging and delete change only the Page field of that condition before calling
 * LogFind again, so every fetch uses the filters from the last load or search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;

using System.Windows.Forms;

using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.SortDataModels.Message;
using SortManagerSetting.Control;
using System.Resources;
using SortManagerSetting.Utility;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Forms.Log {
    /// <summary>
    /// 受信FAXログ一覧
    /// </summary>
    public partial class frmFaxLogView : System.Windows.Forms.Form {
        #region メンバー変数

        /// <summary>画面ID</summary>
        private const string SCREEN_ID = "4";
        /// <summary>表示件数</summary>
        private const int PAGE_NUM = 100;

        /// <summary>リソースデータアクセス</summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>メッセージデータアクセス</summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>内部制御データアクセス</summary>
        private NoticeDataAccess m_NoticeDataAccess = InternalDataControlSingleton.GetInstance().NoticeDataAccess;
        /// <summary>受信FAXログDataAccess</summary>
        private IFaxLogDataAccess m_FaxLogDataAccess;
        /// <summary>通知グループ情報一覧</summary>
        private List<NoticeGroupInfo> m_NoticeGroupInfoList;
        /// <summary>PageResult情報</summary>
        private PageResult m_PageResult;
        /// <summary>検索条件</summary>
        private FaxLogCondition m_FaxLogCond;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmFaxLogView() {
            // Builds the designer controls first, because InitString and ControlInit below write
            // into them.
            InitializeComponent();

            this.Icon = Properties.Resources.start;

            // Staying null until the first LogFind makes BtnSetting disable both paging buttons.
            m_PageResult = null;

            //文字列初期化
            this.InitString();

            //コントロール初期化
            ControlInit();

            // DataAccessオブジェクトの取得
            RemoteDataAccessFactory factory = RemoteDataAccessFactory.GetInstance();
            // The log service is always reached on localhost, at the port RegCommon returns. This
            // object serves every later Find and Delete call.
            RegCommon regCommon = new RegCommon();
            factory.Host = "localhost";
            factory.Port = regCommon.GetLogManagerPort();
            this.m_FaxLogDataAccess = factory.CreateFaxLogDataAccess();
        }
        #endregion

        #region 画面イベント制御
        /// <summary>
        /// [FromLoad] Loadイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントハンドラ</param>
        private void frmFaxLogView_Load(object sender, EventArgs e) {
            //初回の条件指定
            if (m_FaxLogCond == null) {
                // The condition object is created once and then reused, so later paging keeps the
                // filters that were set here.
                m_FaxLogCond = new FaxLogCondition();
            }
            // Fills the condition from the defaults that ControlInit left in the controls. Both
            // dates are today's date with the time dropped, so the first list covers today only.
            m_FaxLogCond.CountParPage = PAGE_NUM;
            m_FaxLogCond.ReceivedDataFrom = dtpFromDate.Value.Date;
            m_FaxLogCond.ReceivedDateTo = dtpToDate.Value.Date;
            // The blank first row of the status combo holds DBNull, and that becomes null, meaning
            // no status filter. Any other row holds a byte, so the cast matches the byte column
            // that ControlInit defines.
            if (cmbStatus.SelectedValue == System.DBNull.Value) {
                m_FaxLogCond.Status = null;
            } else {
                m_FaxLogCond.Status = (byte)cmbStatus.SelectedValue;
            }

            // Text that is empty or only whitespace means no filter. Otherwise the untrimmed text
            // is sent as it is.
            if (txtToFaxID.Text.Trim() == "") {
                m_FaxLogCond.ReceiverFaxId = null;
            } else {
                m_FaxLogCond.ReceiverFaxId = txtToFaxID.Text;
            }
            if (txtFromFaxNum.Text.Trim() == "") {
                m_FaxLogCond.SenderFaxId = null;
            } else {
                m_FaxLogCond.SenderFaxId = txtFromFaxNum.Text;
            }
            if (txtIPAddress.Text.Trim() == "") {
                m_FaxLogCond.ReceiverMfpIP = null;
            } else {
                m_FaxLogCond.ReceiverMfpIP = txtIPAddress.Text;
            }

            // SelectedValue is null when ControlInit got no group list and left the combo unbound.
            // It is DBNull when the blank row is selected. Both cases mean no group filter.
            if (cmbNoticeGrp.SelectedValue == null || cmbNoticeGrp.SelectedValue == System.DBNull.Value) {
                m_FaxLogCond.NoticeGroup = null;
            } else {
                m_FaxLogCond.NoticeGroup = cmbNoticeGrp.SelectedValue.ToString();
            }

            //ログ検索実行
            LogFind();

            // Sizes the columns to the first page's contents once. Later searches do not resize
            // them.
            this.dgvBoxLogList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        }

        /// <summary>
        /// [閉じる] クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e) {
            // 画面を閉じる
            this.DialogResult = DialogResult.OK;
            // Sets the dialog result to OK before closing, so a caller using ShowDialog receives
            // OK whichever way the list was left.
            this.Close();
        }

        /// <summary>
        /// [ログ検索] クリックイベント
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            // If the dates are invalid, IsSearchCondition has already shown the message, so
            // nothing else happens and the grid keeps its current page.
            if (IsSearchCondition()) {
                //初回の条件指定
                if (m_FaxLogCond == null) {
                    m_FaxLogCond = new FaxLogCondition();
                }
                m_FaxLogCond.CountParPage = PAGE_NUM;
                m_FaxLogCond.ReceivedDataFrom = dtpFromDate.Value.Date;
                m_FaxLogCond.ReceivedDateTo = dtpToDate.Value.Date;
                // A new search always starts again at the first page. The other fields are copied
                // exactly as in the Load handler.
                m_FaxLogCond.Page = 1;
                if (cmbStatus.SelectedValue == System.DBNull.Value) {
                    m_FaxLogCond.Status = null;
                } else {
                    m_FaxLogCond.Status = (byte)cmbStatus.SelectedValue;
                }
                if (txtToFaxID.Text.Trim() == "") {
                    m_FaxLogCond.ReceiverFaxId = null;
                } else {
                    m_FaxLogCond.ReceiverFaxId = txtToFaxID.Text;
                }
                if (txtFromFaxNum.Text.Trim() == "") {
                    m_FaxLogCond.SenderFaxId = null;
                } else {
                    m_FaxLogCond.SenderFaxId = txtFromFaxNum.Text;
                }
                if (txtIPAddress.Text.Trim() == "") {
                    m_FaxLogCond.ReceiverMfpIP = null;
                } else {
                    m_FaxLogCond.ReceiverMfpIP = txtIPAddress.Text;
                }
                if (cmbNoticeGrp.SelectedValue == null || cmbNoticeGrp.SelectedValue == System.DBNull.Value) {
                    m_FaxLogCond.NoticeGroup = null;
                } else {
                    m_FaxLogCond.NoticeGroup = cmbNoticeGrp.SelectedValue.ToString();
                }

                //ログ検索実行
                LogFind();
            }
        }

        /// <summary>
        /// [ログ削除] クリックイベント
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            // Runs only if the user answers Yes to the confirmation message.
            if (MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2)) == System.Windows.Forms.DialogResult.Yes) {
                // Gathers the log number of every row currently in the grid, which is the whole
                // displayed page of up to PAGE_NUM rows, not just the selected rows. The cast
                // requires the LogNo column to hold int values.
                List<int> delLogNoList = new List<int>();
                for (int i = 0; i < dgvBoxLogList.Rows.Count; i++) {
                    delLogNoList.Add((int)dgvBoxLogList.Rows[i].Cells[ClmLogNo.Name].Value);
                }

                // The delete goes to the log service together with this machine's name. A failure
                // is shown to the user and written to the application log, and is not rethrown.
                try {
                    //該当ログの削除
                    this.m_FaxLogDataAccess.Delete(System.Environment.MachineName, delLogNoList);

                } catch (Exception ex) {
                    APMessage apMsg = msg.GetMessage(SCREEN_ID, 6);

                    MessageControl.OutPutMessage(apMsg);
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, apMsg.Message + ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }

                //一覧を初回ページを再取得
                m_FaxLogCond.Page = 1;
                // Reloads page 1 whether the delete worked or not, so the grid shows what the
                // service now holds.
                LogFind();
            }
        }

        /// <summary>
        /// [＜前の100件表示] クリックイベント
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e) {
            //ページを-1し、前の100件を再取得
            m_FaxLogCond.Page--;
            // Page is not checked here. BtnSetting enables this button only when the result page
            // is greater than 1.
            LogFind();
        }

        /// <summary>
        /// [＞次の100件表示] クリックイベント
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e) {
            //ページを+1し、次の100件を再取得
            m_FaxLogCond.Page++;
            // BtnSetting enables this button only while Total is greater than Page × CountParPage,
            // so this cannot step past the last page.
            LogFind();
        }

        /// <summary>
        /// [CSV出力] クリックイベント
        /// </summary>
        private void btnCSVOutput_Click(object sender, EventArgs e) {
            // 保存ダイアログ表示
            SaveFileDialog dlgSave = new SaveFileDialog();
            // Each property is assigned twice, and the later assignment is the one the dialog
            // shows.
            dlgSave.Title = rm.GetString("STR200_DLG_1");
            dlgSave.Filter = rm.GetString("STR200_DLG_4");
            dlgSave.Title = rm.GetString("STR200_DLG_3");
            dlgSave.Filter = rm.GetString("STR200_DLG_4");
            if (dlgSave.ShowDialog() == DialogResult.OK) {
                // Exports only the rows on the current grid page, built by PrepareData. Any
                // exception is reported with a message and logged rather than rethrown.
                try {
                    //CSV出力
                    CSVUtil.WriteCSV(dlgSave.FileName, PrepareData());

                    //正常終了
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));

                } catch (Exception ex) {

                    //エラーメッセージ表示及びログ書込
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 4));
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
            }
            // The dialog is disposed on both the OK and cancel paths. An exception in the catch
            // block itself would skip this line.
            dlgSave.Dispose();
        }

        /// <summary>
        /// [ログ一覧] DataGridView_CellFormattingイベント
        /// 確認状態を文字列で表示
        /// </summary>
        private void dgvBoxLogList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Changes only the displayed text of status cells that hold a byte. Cell Value stays
            // the raw byte, which is why the CSV export writes numbers.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == ClmStatus.Name && e.Value is byte) {
                // These codes must match the ones ControlInit uses to build the status filter
                // combo.
                const byte MAIL_NONE_BODY = 1;
                const byte MAIL_BODY = 0;
                const byte FAX = 2;

                if ((byte)e.Value == MAIL_BODY) {
                    e.Value = rm.GetString("STR4_RET_1");
                } else if ((byte)e.Value == MAIL_NONE_BODY) {
                    e.Value = rm.GetString("STR4_RET_2");
                } else if ((byte)e.Value == FAX) {
                    e.Value = rm.GetString("STR4_RET_3");
                }
                // Marked as formatted even when the byte is not 0, 1 or 2. Such a value is then
                // shown as the plain number.
                e.FormattingApplied = true;
            }
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 文字列を初期化する
        /// </summary>
        private void InitString() {
            // 画面コントロールへの文言設定
            Text = rm.GetString("STR4_FRM_1");
            // Each visible caption is replaced by a localized resource string, so the designer
            // texts are only placeholders.
            this.lblFromDate.Text = rm.GetString("STR4_LBL_1");
            this.lblToDate.Text = rm.GetString("STR4_LBL_2");
            this.lblToFaxID.Text = rm.GetString("STR4_LBL_3");
            this.lblFromFaxNum.Text = rm.GetString("STR4_LBL_4");
            this.lblIPAddress.Text = rm.GetString("STR4_LBL_5");
            this.lblStatus.Text = rm.GetString("STR4_LBL_6");
            this.lblNoticeGrp.Text = rm.GetString("STR4_LBL_7");
            this.lblResultStr.Text = rm.GetString("STR4_LBL_8");
            this.lblFromNumStr.Text = rm.GetString("STR4_LBL_9");
            this.lblToNumStr.Text = rm.GetString("STR4_LBL_11");
            this.lblBer.Text = rm.GetString("STR4_LBL_10");

            this.grbLogSearchCondition.Text = rm.GetString("STR4_GRB_1");

            this.btnSearch.Text = rm.GetString("STR4_BTN_1");
            this.btnCSVOutput.Text = rm.GetString("STR4_BTN_2");
            this.btnDelete.Text = rm.GetString("STR4_BTN_3");
            this.btnPrev.Text = rm.GetString("STR4_BTN_4");
            this.btnNext.Text = rm.GetString("STR4_BTN_5");
            this.btnClose.Text = rm.GetString("STR4_BTN_6");

            // The range labels start empty until the first LogFind fills them.
            this.lblFromNum.Text = "";
            this.lblToNum.Text = "";

            this.dgvBoxLogList.Columns[ClmLogNo.Name].HeaderText = rm.GetString("STR4_LSC_1");
            this.dgvBoxLogList.Columns[ClmStatus.Name].HeaderText = rm.GetString("STR4_LSC_2");
            this.dgvBoxLogList.Columns[ClmChkName.Name].HeaderText = rm.GetString("STR4_LSC_3");
            this.dgvBoxLogList.Columns[ClmChkDate.Name].HeaderText = rm.GetString("STR4_LSC_4");
            this.dgvBoxLogList.Columns[ClmRcvDate.Name].HeaderText = rm.GetString("STR4_LSC_5");
            this.dgvBoxLogList.Columns[ClmFileName.Name].HeaderText = rm.GetString("STR4_LSC_6");
            this.dgvBoxLogList.Columns[ClmIPAddress.Name].HeaderText = rm.GetString("STR4_LSC_7");
            this.dgvBoxLogList.Columns[ClmFaxNum.Name].HeaderText = rm.GetString("STR4_LSC_8");
            this.dgvBoxLogList.Columns[ClmCompanyName.Name].HeaderText = rm.GetString("STR4_LSC_9");
            this.dgvBoxLogList.Columns[ClmSection.Name].HeaderText = rm.GetString("STR4_LSC_10");
            this.dgvBoxLogList.Columns[ClmEmployeeName.Name].HeaderText = rm.GetString("STR4_LSC_11");
            this.dgvBoxLogList.Columns[ClmRcvFaxID.Name].HeaderText = rm.GetString("STR4_LSC_12");
        }

        /// <summary>
        /// フォームのコントロールを初期化する
        /// </summary>
        private void ControlInit() {
            //ログ一覧
            FaxLogDataSet ds = new FaxLogDataSet();
            // Gets the table name from a typed FaxLog data set. LogFind later binds new data sets
            // to the grid, and this DataMember still picks out the same table in each of them.
            string tableName = ((DataTable)ds.FaxLog).TableName;
            // With auto-generation off, only the twelve designer columns are shown. Each one reads
            // the data-set column named on the lines below.
            dgvBoxLogList.AutoGenerateColumns = false;
            dgvBoxLogList.DataMember = tableName;
            dgvBoxLogList.DataSource = ds;
            this.dgvBoxLogList.Columns[ClmLogNo.Name].DataPropertyName
                = ds.FaxLog.LogNoColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmStatus.Name].DataPropertyName
                = ds.FaxLog.StatusColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmChkName.Name].DataPropertyName
                = ds.FaxLog.OpUserColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmChkDate.Name].DataPropertyName
                = ds.FaxLog.ConfirmDateColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmRcvDate.Name].DataPropertyName
                = ds.FaxLog.ReceivedDateColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmFileName.Name].DataPropertyName
                = ds.FaxLog.SortFilePathColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmIPAddress.Name].DataPropertyName
                = ds.FaxLog.ReceiverMfpIPColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmFaxNum.Name].DataPropertyName
                = ds.FaxLog.SenderFaxIdColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmCompanyName.Name].DataPropertyName
                = ds.FaxLog.SenderCompanyColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmSection.Name].DataPropertyName
                = ds.FaxLog.SenderSectionColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmEmployeeName.Name].DataPropertyName
                = ds.FaxLog.SenderNameColumn.ColumnName;
            this.dgvBoxLogList.Columns[ClmRcvFaxID.Name].DataPropertyName
                = ds.FaxLog.ReceiverFaxIdColumn.ColumnName;

            //確認状態
            DataTable cmbSrc1 = new DataTable();
            cmbSrc1.Columns.Add("Value", typeof(byte));
            cmbSrc1.Columns.Add("Text", typeof(string));

            // The first row, with a DBNull value and empty text, is the "any status" choice that
            // the search code turns into a null filter.
            DataRow dr = cmbSrc1.NewRow();
            dr["Value"] = System.DBNull.Value;
            dr["Text"] = "";
            cmbSrc1.Rows.Add(dr);
            const byte MAIL_NONE_BODY = 1;
            const byte MAIL_BODY = 0;
            const byte FAX = 2;

            dr = cmbSrc1.NewRow();
            dr["Value"] = MAIL_BODY;
            dr["Text"] = rm.GetString("STR4_RET_1");
            cmbSrc1.Rows.Add(dr);

            dr = cmbSrc1.NewRow();
            dr["Value"] = MAIL_NONE_BODY;
            dr["Text"] = rm.GetString("STR4_RET_2");
            cmbSrc1.Rows.Add(dr);

            dr = cmbSrc1.NewRow();
            dr["Value"] = FAX;
            dr["Text"] = rm.GetString("STR4_RET_3");
            cmbSrc1.Rows.Add(dr);

            cmbStatus.DataSource = cmbSrc1;
            cmbStatus.DisplayMember = "Text";
            cmbStatus.ValueMember = "Value";

            //通知グループ取得
            m_NoticeGroupInfoList = m_NoticeDataAccess.GetNoticeGroupList();
            //通知グループ情報
            if (m_NoticeGroupInfoList != null) {
                // The value and the text of each row are both the group name, so the search filter
                // sends the group name as a string.
                DataTable cmbSrc = new DataTable();
                cmbSrc.Columns.Add("Value", typeof(string));
                cmbSrc.Columns.Add("Text", typeof(string));

                DataRow dr1 = cmbSrc.NewRow();
                dr1["Value"] = System.DBNull.Value;
                dr1["Text"] = "";
                cmbSrc.Rows.Add(dr1);

                foreach (NoticeGroupInfo notiInfo in this.m_NoticeGroupInfoList) {
                    dr1 = cmbSrc.NewRow();
                    dr1["Value"] = notiInfo.GroupName;
                    dr1["Text"] = notiInfo.GroupName;
                    cmbSrc.Rows.Add(dr1);
                }

                cmbNoticeGrp.DataSource = cmbSrc;
                cmbNoticeGrp.DisplayMember = "Text";
                cmbNoticeGrp.ValueMember = "Value";
            }

            // Both pickers default to today, which gives the first load its one-day range.
            dtpFromDate.Value = DateTime.Now.Date;
            dtpToDate.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// ボタン操作を設定する
        /// </summary>
        private void BtnSetting() {
            // Export and delete are enabled only when the current page has rows.
            if (dgvBoxLogList.Rows.Count > 0) {
                btnCSVOutput.Enabled = true;
                btnDelete.Enabled = true;
            } else {
                btnCSVOutput.Enabled = false;
                btnDelete.Enabled = false;
            }

            if (m_PageResult != null) {
                // Example: Total 250, Page 3 and 100 per page gives 250 > 300, which is false, so
                // Next is disabled. On page 2, 250 > 200 is true, so Next is enabled.
                if (m_PageResult.Total > (m_PageResult.Page * m_FaxLogCond.CountParPage)) {
                    btnNext.Enabled = true;
                } else {
                    btnNext.Enabled = false;
                }

                if (m_PageResult.Page > 1) {
                    btnPrev.Enabled = true;
                } else {
                    btnPrev.Enabled = false;
                }

            } else {
                btnNext.Enabled = false;
                btnPrev.Enabled = false;

            }

        }

        /// <summary>
        /// 検索条件項目の内容をチェックする
        /// </summary>
        /// <returns>[true]検索条件OK [false]検索条件NG</returns>
        private bool IsSearchCondition() {
            // The only rule is that the start date is not after the end date. Equal dates are
            // allowed.
            bool bolRet = true;

            //開始日時
            dtpFromDate.BackColor = Color.Empty;
            //終了日時
            if (this.dtpFromDate.Value.Date > this.dtpToDate.Value.Date) {
                bolRet = false;
            }

            if (!bolRet) {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));

                // The first line of the method clears this highlight on every call, so a corrected
                // range loses the error colour.
                dtpFromDate.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;

                dtpFromDate.Focus();
            }

            return bolRet;
        }

        /// <summary>
        /// ログ検索処理
        /// </summary>
        private void LogFind() {

            // The progress dialog is shown while Find runs and is closed on both the success and
            // the failure path.
            ProgressDialog pd = new ProgressDialog();

            try {
                //プログレス表示
                pd.Show(this);
                pd.Title = rm.GetString("STR4_PRO_1");
                pd.Message = rm.GetString("STR4_PRO_2");

                //該当ログの取得
                m_PageResult = this.m_FaxLogDataAccess.Find(System.Environment.MachineName, m_FaxLogCond);

                //プログレスメッセージ終了
                pd.Close();

            } catch (Exception ex) {

                //プログレスメッセージ終了
                pd.Close();

                // A failed Find is reported and logged. Execution then carries on with an empty
                // result, so the labels, grid and buttons below still update.
                APMessage apMsg = msg.GetMessage(SCREEN_ID, 5);

                MessageControl.OutPutMessage(apMsg);
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, apMsg.Message + ex.StackTrace + "\r\n[メッセージ]" + ex.Message);

                //ログ取得失敗時は空
                this.m_PageResult = new PageResult();
                this.m_PageResult.DataSet = new FaxLogDataSet();
            }

            // Example: Total 250, Page 3, 100 per page and 50 rows gives From = 2×100+1 = 201 and
            // To = 200+50 = 250. When Total is 0, both labels show 0.
            lblTotalNum.Text = m_PageResult.Total.ToString();
            lblFromNum.Text = (m_PageResult.Total == 0 ? 0 : ((m_PageResult.Page - 1) * (m_PageResult.CountParPage) + 1)).ToString();
            lblToNum.Text = (m_PageResult.Total == 0 ? 0 : (((m_PageResult.Page - 1) * (m_PageResult.CountParPage)) + m_PageResult.DataSet.Tables[0].Rows.Count)).ToString();

            // Binding the new data set replaces the grid rows. The DataMember set in ControlInit
            // still picks out the FaxLog table.
            dgvBoxLogList.DataSource = this.m_PageResult.DataSet;

            // The buttons are refreshed from the rows just bound and from m_PageResult.
            this.BtnSetting();

            // Returns focus to this form after the progress dialog closes.
            this.Activate();

        }

        /// <summary>
        /// 出力するデータを作成する
        /// </summary>
        /// <returns></returns>
        private List<string[]> PrepareData() {
            List<string[]> preData = new List<string[]>();

            #region ヘッドデータ
            // The header order matches the Line indexes below. The received-fax-ID title comes
            // eighth, so it sits over Line[7].
            string[] Head = {
                                rm.GetString("STR4_LSC_1"), rm.GetString("STR4_LSC_2"), rm.GetString("STR4_LSC_3"), rm.GetString("STR4_LSC_4"), rm.GetString("STR4_LSC_5"),
                                rm.GetString("STR4_LSC_6"), rm.GetString("STR4_LSC_7"), rm.GetString("STR4_LSC_12"), rm.GetString("STR4_LSC_8"), rm.GetString("STR4_LSC_9"),
                                rm.GetString("STR4_LSC_10"), rm.GetString("STR4_LSC_11")
                            };
            preData.Add(Head);
            #endregion
            // Reads the grid rows, so only the current page is exported. Every value is wrapped in
            // double quotes, and null or DBNull cells become "".
            for (int i = 0; i < dgvBoxLogList.Rows.Count; i++) {
                // The array length is the grid's column count, which is twelve, matching indexes 0
                // to 11.
                string[] Line = new string[dgvBoxLogList.Columns.Count];

                Line[0] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmLogNo.Name].Value + "\"";
                // This is the raw status byte, not the text shown by the CellFormatting handler.
                Line[1] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmStatus.Name].Value + "\"";
                Line[2] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmChkName.Name].Value + "\"";
                Line[3] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmChkDate.Name].Value + "\"";
                Line[4] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmRcvDate.Name].Value + "\"";
                Line[5] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmFileName.Name].Value + "\"";
                Line[6] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmIPAddress.Name].Value + "\"";
                Line[7] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmRcvFaxID.Name].Value + "\"";
                Line[8] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmFaxNum.Name].Value + "\"";
                Line[9] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmCompanyName.Name].Value + "\"";
                Line[10] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmSection.Name].Value + "\"";
                Line[11] = "\"" + dgvBoxLogList.Rows[i].Cells[ClmEmployeeName.Name].Value + "\"";

                preData.Add(Line);
            }
            return preData;
        }

        #endregion
    }
}
