/*
 * Searches box log records through a remote data access object aimed at the local host, and shows
 * them in a grid one page of 100 rows at a time. From that page the user can export the rows to
 * CSV or delete them. Every search, delete and page move runs the same sequence: Search(page)
 * replaces m_PageResult, UpdateSearchResult rebinds the grid and the counters, and
 * CheckButtonEnable sets the buttons from Total, Page and CountParPage. Only Load and the Search
 * button copy the input controls into m_BoxLogCondition, so paging reuses the filters of the last
 * search. The constructor sets the factory's host and port before Initialize, so later data access
 * goes to the local log manager port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using SortManagerSetting.Control;
using SortManagerSetting.UserControls.Custom;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.LogManager.DataAccess;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Forms.Log
{
    /// <summary>
    /// BOX 印刷チェック一覧
    /// </summary>
    /// <history>
    /// Ver.1.0.0  20110826
    /// </history>
    public class frmBoxLogView : Form
    {
        #region フィールド
        /// <summary>
        /// Rows per page. Initialize copies it into the condition's CountParPage before the first
        /// search, and UpdateSearchResult and CheckButtonEnable read the value back from the page
        /// result.
        /// </summary>
        private const int COUNT_PER_PAGE = 100;

        /// <summary>
        /// Shared resource manager, read once from the singleton; it supplies every caption, column
        /// header, CSV header, dialog filter and progress text on this screen.
        /// </summary>
        private static ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Message source; GetMessage("3", n) picks this screen's error, confirmation and
        /// completion texts.
        /// </summary>
        private static MessageDataAccess msg = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Search condition kept across searches; Search overwrites only Page, so Prev/Next keep
        /// the filters of the last search even if the inputs were edited since.
        /// </summary>
        private BoxLogCondition m_BoxLogCondition = new BoxLogCondition();
        /// <summary>
        /// Result of the last search, shared by the paging buttons, the counters and the delete. It
        /// starts empty so the fields can be read before the first search, and Search replaces it
        /// on every call, including failures.
        /// </summary>
        private PageResult m_PageResult = new PageResult();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// BOX 印刷チェック一覧 クラスのインスタンスを生成する
        /// </summary>
        public frmBoxLogView()
        {
            // Must run before Initialize, which references the grid, columns, labels and dialog
            // created here.
            this.InitializeComponent();
            // データアクセスはLocalhostを指定する（リモートにすると動作が正しくない）
            RemoteDataAccessFactory daFactory = RemoteDataAccessFactory.GetInstance();
            // Supplies the log manager port read below.
            RegCommon regDataAccess = new RegCommon();
            daFactory.Host = "localhost";
            // Host and port are set on the factory instance before any CreateBoxLogDataAccess call
            // in this form, so Search and Delete connect to this endpoint.
            daFactory.Port = regDataAccess.GetLogManagerPort();
            // Runs after the factory setup, and before Load, which triggers the first search.
            this.Initialize();
        }
        #endregion

        #region イベント


        /// <summary>
        /// ウィンドウ読込み
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void frmBoxLogView_Load(object sender, EventArgs e)
        {

            // スピードモード、クォリティーモードはログなし

            //検索条件設定
            m_BoxLogCondition.FileDateFrom = !string.IsNullOrEmpty(this.dtpFileDateFrom.Text) ? this.dtpFileDateFrom.Value.Date : (DateTime?)null;
            // A date stays null only when the picker's Text is empty; .Date drops the time of day
            // so the range works on whole days.
            m_BoxLogCondition.FileDateTo = !string.IsNullOrEmpty(this.dtpFileDateTo.Text) ? this.dtpFileDateTo.Value.Date : (DateTime?)null;
            // Load fills the condition without calling CheckError, so reversed ranges are not
            // checked on the first search; int.Parse throws if the text is not an integer.
            m_BoxLogCondition.BoxNoFrom = !string.IsNullOrEmpty(this.txtBoxNoFrom.Text) ? int.Parse(this.txtBoxNoFrom.Text) : (int?)null;
            // BoxNoTo falls back to BoxNoFrom, so From "5" with an empty To searches 5..5, while
            // From empty and To "7" gives null..7.
            m_BoxLogCondition.BoxNoTo = !string.IsNullOrEmpty(this.txtBoxNoTo.Text) ? int.Parse(this.txtBoxNoTo.Text) : !string.IsNullOrEmpty(this.txtBoxNoFrom.Text) ? int.Parse(this.txtBoxNoFrom.Text) : (int?)null;
            m_BoxLogCondition.MfpIPAddress = string.IsNullOrEmpty(this.txtMfpIPAddress.Text) ? null : this.txtMfpIPAddress.Text;
            m_BoxLogCondition.FileName = string.IsNullOrEmpty(this.txtFileName.Text) ? null : this.txtFileName.Text;
            m_BoxLogCondition.SaveFileName = string.IsNullOrEmpty(this.txtSaveFileName.Text) ? null : this.txtSaveFileName.Text;
            // The empty first combo item maps to null, meaning no result filter; otherwise the
            // selected item's text is sent.
            m_BoxLogCondition.Result = string.IsNullOrEmpty(this.cmbResult.Text) ? null : this.cmbResult.SelectedItem.ToString();
            // Set on every search, independent of any input control.
            m_BoxLogCondition.NotResult = "Retry";

            //検索
            this.Search(1);

            //一覧画面更新
            this.UpdateSearchResult();

            //ボタン使用可否制御
            this.CheckButtonEnable();

            //列幅調整
            int listWidth = this.dgvBoxLogList.Width - 3;
            // Scales the design widths, which sum to 738, to the grid's width minus 3. With a
            // 741-wide grid, listWidth is 738 and each column keeps its design width; with 441,
            // listWidth is 438 and LogNo gets 50*438/738 = 29 after integer division. This runs
            // only on Load, not on resize.
            this.lscLogNo.Width = 50 * listWidth / 738;
            this.lscStatus.Width = 50 * listWidth / 738;
            this.lscResult.Width = 80 * listWidth / 738;
            this.lscBoxNo.Width = 60 * listWidth / 738;
            this.lscFileName.Width = 100 * listWidth / 738;
            this.lscMfpIPAddress.Width = 100 * listWidth / 738;
            this.lscSaveFileName.Width = 100 * listWidth / 738;
            this.lscFileDate.Width = 100 * listWidth / 738;
            this.lscFileSize.Width = 98 * listWidth / 738;

        }

        /// <summary>
        /// ウィンドウクローズ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、FormClosingEventArgs オブジェクト</param>
        private void frmBoxLogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (this.DialogResult)
            {
                case DialogResult.OK:
                    //保持ﾃﾞｰﾀ更新はなし
                    break;
                case DialogResult.None:
                default:
                    //保持しない
                    break;
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ダイアログ結果適用
            this.DialogResult = DialogResult.OK;
            // ウィンドウをクローズ
            this.Close();
        }

        /// <summary>
        /// 検索ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //入力チェック
            if (this.CheckError()) return;

            //検索条件設定
            m_BoxLogCondition.FileDateFrom = !string.IsNullOrEmpty(this.dtpFileDateFrom.Text) ? this.dtpFileDateFrom.Value.Date : (DateTime?)null;
            // Same mapping as in Load, but reached only after CheckError has passed.
            m_BoxLogCondition.FileDateTo = !string.IsNullOrEmpty(this.dtpFileDateTo.Text) ? this.dtpFileDateTo.Value.Date : (DateTime?)null;
            m_BoxLogCondition.BoxNoFrom = !string.IsNullOrEmpty(this.txtBoxNoFrom.Text) ? int.Parse(this.txtBoxNoFrom.Text) : (int?)null;
            // Same fallback as in Load: an empty To takes the From value.
            m_BoxLogCondition.BoxNoTo = !string.IsNullOrEmpty(this.txtBoxNoTo.Text) ? int.Parse(this.txtBoxNoTo.Text) : !string.IsNullOrEmpty(this.txtBoxNoFrom.Text) ? int.Parse(this.txtBoxNoFrom.Text) : (int?)null;
            m_BoxLogCondition.MfpIPAddress = string.IsNullOrEmpty(this.txtMfpIPAddress.Text) ? null : this.txtMfpIPAddress.Text;
            m_BoxLogCondition.FileName = string.IsNullOrEmpty(this.txtFileName.Text) ? null : this.txtFileName.Text;
            m_BoxLogCondition.SaveFileName = string.IsNullOrEmpty(this.txtSaveFileName.Text) ? null : this.txtSaveFileName.Text;
            m_BoxLogCondition.Result = string.IsNullOrEmpty(this.cmbResult.Text) ? null : this.cmbResult.SelectedItem.ToString();
            m_BoxLogCondition.NotResult = "Retry";

            //検索
            this.Search(1);

            //一覧画面更新
            this.UpdateSearchResult();

            //ボタン使用可否制御
            this.CheckButtonEnable();
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns>trueエラーあり/falseエラーなし</returns>
        private bool CheckError()
        {
            // Clears any background colour on the box number fields before the checks run.
            this.txtBoxNoFrom.BackColor = Color.Empty;
            this.txtBoxNoTo.BackColor = Color.Empty;

            // The date order is checked only when both pickers have text; equal dates pass.
            if (!string.IsNullOrEmpty(this.dtpFileDateFrom.Text) && !string.IsNullOrEmpty(this.dtpFileDateTo.Text))
            {
                if (this.dtpFileDateFrom.Value.Date > this.dtpFileDateTo.Value.Date)
                {
                    // Returning true makes the caller stop before it touches the condition or
                    // searches.
                    MessageControl.OutPutMessage(msg.GetMessage("3", 1));
                    return true;
                }
            }

            // The && short-circuit parses both numbers only when both fields are filled; a From
            // greater than To, such as 9 and 3, fails with message 2.
            if (!string.IsNullOrEmpty(this.txtBoxNoFrom.Text) && !string.IsNullOrEmpty(this.txtBoxNoTo.Text)
                && int.Parse(this.txtBoxNoFrom.Text) > int.Parse(this.txtBoxNoTo.Text))
            {
                MessageControl.OutPutMessage(msg.GetMessage("3", 2));
                return true;
            }
            // No error, so the caller goes on to fill the condition and search.
            return false;
        }

        /// <summary>
        /// CSV出力ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void btnCSVOutput_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the save dialog returns OK.
            DialogResult result = csvOutputDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filename = csvOutputDialog.FileName;
                // Code page 932, the Windows Japanese (Shift_JIS) code page, is used for the
                // header and every row.
                Encoding enc = Encoding.GetEncoding(932);
                // Deleting first matters because every write below appends; without it, an
                // existing file would keep its old content ahead of the new header.
                try
                {
                    //ファイル存在チェック
                    if (File.Exists(filename))
                    {
                        //ファイル削除
                        File.Delete(filename);
                    }
                }
                catch
                {
                    // A failed delete shows message 4 and returns before anything is written.
                    MessageControl.OutPutMessage(msg.GetMessage("3", 4));
                    return;
                }

                //ヘッダー部
                string outText = string.Format(
                    "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",\"{7}\",\"{8}\"\r\n",
                    rm.GetString("STR3_LSC_1"),
                    rm.GetString("STR3_LSC_2"),
                    rm.GetString("STR3_LSC_3"),
                    rm.GetString("STR3_LSC_4"),
                    rm.GetString("STR3_LSC_5"),
                    rm.GetString("STR3_LSC_6"),
                    rm.GetString("STR3_LSC_7"),
                    rm.GetString("STR3_LSC_8"),
                    rm.GetString("STR3_LSC_9"));
                // AppendAllText opens and closes the file on each call, so the header and each row
                // are separate writes; exceptions from these writes are not caught here.
                File.AppendAllText(filename, outText, enc);

                //本体
                foreach (DataGridViewRow row in this.dgvBoxLogList.Rows)
                {
                    // Writes each grid row, which is only the current page, quoting every value in
                    // the same column order as the header; cell values are formatted by
                    // string.Format.
                    outText = string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",\"{7}\",\"{8}\"\r\n",
                        row.Cells[lscLogNo.Name].Value,
                        row.Cells[lscStatus.Name].Value,
                        row.Cells[lscResult.Name].Value,
                        row.Cells[lscBoxNo.Name].Value,
                        row.Cells[lscFileName.Name].Value,
                        row.Cells[lscMfpIPAddress.Name].Value,
                        row.Cells[lscSaveFileName.Name].Value,
                        row.Cells[lscFileDate.Name].Value,
                        row.Cells[lscFileSize.Name].Value);
                    File.AppendAllText(filename, outText, enc);
                }
                // Shown once, after the last row has been appended.
                MessageControl.OutPutMessage(msg.GetMessage("3", 5));
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The delete runs only when the confirmation message returns Yes.
            if (MessageControl.OutPutMessage(msg.GetMessage("3", 3)) == DialogResult.Yes)
            {
                IBoxLogDataAccess boxLogAcceess = RemoteDataAccessFactory.GetInstance().CreateBoxLogDataAccess();

                //削除対象の抽出
                DataSet ds = m_PageResult.DataSet;
                // Collects the LogNo of every row in the grid, that is the whole current page; the
                // (int) cast needs each cell to hold a boxed int.
                List<int> deleteLogNo = new List<int>();
                foreach (DataGridViewRow row in this.dgvBoxLogList.Rows)
                {
                    deleteLogNo.Add((int)row.Cells[lscLogNo.Name].Value);
                }

                // Failures are shown and logged with the stack trace and are not rethrown, so the
                // reload below runs in both cases.
                try
                {
                    //削除
                    boxLogAcceess.Delete(Environment.MachineName, deleteLogNo);
                }
                catch (Exception ex)
                {
                    // メッセージ初期化
                    APMessage message = msg.GetMessage("3", 7);
                    //メッセージ出力
                    MessageControl.OutPutMessage(message);
                    // Writes the message text, the stack trace and the exception message to the
                    // application log as an error.
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, 
                        message.Message + "\r\n" + ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }

                //再読み込み
                this.Search(1);

                //一覧画面更新
                this.UpdateSearchResult();

                //ボタン使用可否制御
                this.CheckButtonEnable();
            }
        }

        /// <summary>
        /// 前へボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            //前ページを表示
            this.Search(m_PageResult.Page - 1);

            //一覧画面更新
            this.UpdateSearchResult();

            //ボタン使用可否制御
            this.CheckButtonEnable();
        }

        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生オブジェクトの情報を含んでいる、EventArgs オブジェクト</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //次ページを表示
            this.Search(m_PageResult.Page + 1);

            //一覧画面更新
            this.UpdateSearchResult();

            //ボタン使用可否制御
            this.CheckButtonEnable();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 画面を初期化
        /// </summary>
        private void Initialize()
        {
            //ウィンドウアイコン
            this.Icon = global::SortManagerSetting.Properties.Resources.start; 
            
            // Also fills cmbResult's items, so it must run only once per form, or the items would
            // be added twice.
            this.InitStrings();

            //一覧画面初期化
            BoxLogDataSet ds = new BoxLogDataSet();
            // Only the designer columns are shown; the columns are not generated from the table.
            this.dgvBoxLogList.AutoGenerateColumns = false;
            // Binds an empty typed dataset so the grid has a source before the first search.
            this.dgvBoxLogList.DataSource = ds;
            this.dgvBoxLogList.DataMember = ds.BoxLog.TableName;

            // Each designer column is mapped by name to its typed table column. UpdateSearchResult
            // later binds the BoxLog table directly and relies on these DataPropertyName values.
            this.dgvBoxLogList.Columns[this.lscLogNo.Name].DataPropertyName = ds.BoxLog.LogNoColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscStatus.Name].DataPropertyName = ds.BoxLog.StatusColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscResult.Name].DataPropertyName = ds.BoxLog.ResultColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscBoxNo.Name].DataPropertyName = ds.BoxLog.BoxNoColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscFileName.Name].DataPropertyName = ds.BoxLog.FileNameColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscMfpIPAddress.Name].DataPropertyName = ds.BoxLog.MfpIPAddressColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscSaveFileName.Name].DataPropertyName = ds.BoxLog.SaveFilenameColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscFileDate.Name].DataPropertyName = ds.BoxLog.FileDateColumn.ColumnName;
            this.dgvBoxLogList.Columns[this.lscFileSize.Name].DataPropertyName = ds.BoxLog.FileSizeColumn.ColumnName;

            //1ページあたりの表示件数
            this.m_BoxLogCondition.CountParPage = COUNT_PER_PAGE;
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings and builds the result
        /// choices. The CSV export reuses the STR3_LSC keys, so the file header matches the column
        /// headers.
        /// </summary>
        private void InitStrings()
        {
            this.Text = rm.GetString("STR3_FRM_1");

            this.grbLogSearchCondition.Text = rm.GetString("STR3_GRB_1");
            this.lblFileDate.Text = rm.GetString("STR3_LBL_1");
            this.lblTo1.Text = rm.GetString("STR3_LBL_2");
            this.lblBoxNo.Text = rm.GetString("STR3_LBL_3");
            this.lblTo2.Text = rm.GetString("STR3_LBL_4");
            this.lblMfpIPAddress.Text = rm.GetString("STR3_LBL_5");
            this.lblFileName.Text = rm.GetString("STR3_LBL_6");
            this.lblSaveFileName.Text = rm.GetString("STR3_LBL_7");
            this.lblResult.Text = rm.GetString("STR3_LBL_8");
            this.lblResult1.Text = rm.GetString("STR3_LBL_9");
            this.lblResult2.Text = rm.GetString("STR3_LBL_10");
            this.lblResult3.Text = rm.GetString("STR3_LBL_11");
            this.lblResult4.Text = rm.GetString("STR3_LBL_12");
            this.btnSearch.Text = rm.GetString("STR3_BTN_1");
            this.btnCSVOutput.Text = rm.GetString("STR3_BTN_2");
            this.btnDelete.Text = rm.GetString("STR3_BTN_3");
            this.btnPrev.Text = rm.GetString("STR3_BTN_4");
            this.btnNext.Text = rm.GetString("STR3_BTN_5");
            this.btnClose.Text = rm.GetString("STR3_BTN_6");
            // The empty first item lets the user leave the result filter unset.
            this.cmbResult.Items.Add("");
            this.cmbResult.Items.Add(rm.GetString("STR3_CMB_1"));
            this.cmbResult.Items.Add(rm.GetString("STR3_CMB_2"));
            this.lscLogNo.HeaderText = rm.GetString("STR3_LSC_1");
            this.lscStatus.HeaderText = rm.GetString("STR3_LSC_2");
            this.lscResult.HeaderText = rm.GetString("STR3_LSC_3");
            this.lscBoxNo.HeaderText = rm.GetString("STR3_LSC_4");
            this.lscFileName.HeaderText = rm.GetString("STR3_LSC_5");
            this.lscMfpIPAddress.HeaderText = rm.GetString("STR3_LSC_6");
            this.lscSaveFileName.HeaderText = rm.GetString("STR3_LSC_7");
            this.lscFileDate.HeaderText = rm.GetString("STR3_LSC_8");
            this.lscFileSize.HeaderText = rm.GetString("STR3_LSC_9");

            // Title and file-type filter for the CSV save dialog.
            this.csvOutputDialog.Title = rm.GetString("STR200_DLG_3");
            this.csvOutputDialog.Filter = rm.GetString("STR200_DLG_4");

        }


        /// <summary>
        /// ボタンの使用可否制御
        /// </summary>
        private void CheckButtonEnable()
        {
            // With no result, every action button is disabled.
            if (this.m_PageResult != null)
            {
                // A zero total disables export, delete and both page buttons.
                if (this.m_PageResult.Total != 0)
                {
                    this.btnCSVOutput.Enabled = true;
                    this.btnDelete.Enabled = true;
                    //検索結果件数 > 指定ぺージ数 * 1ページあたり表示行数 なら次へ可能
                    if (this.m_PageResult.Total > this.m_PageResult.Page * this.m_PageResult.CountParPage)
                    {
                        // Next is enabled while Total is greater than Page × CountParPage. For
                        // example, with 250 rows and 100 per page, page 2 gives 250 > 200 and Next
                        // is enabled, while page 3 gives 250 > 300 and it is disabled.
                        this.btnNext.Enabled = true;
                    }
                    else
                    {
                        this.btnNext.Enabled = false;
                    }
                    //指定ページ番号が1より大きいなら前へ可能
                    if (this.m_PageResult.Page > 1)
                    {
                        // Prev is enabled only above page 1, so btnPrev_Click cannot request page
                        // 0 through the enabled button.
                        this.btnPrev.Enabled = true;
                    }
                    else
                    {
                        this.btnPrev.Enabled = false;
                    }
                }
                else
                {
                    // Empty result: nothing to export, delete or page through.
                    this.btnCSVOutput.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnPrev.Enabled = false;
                    this.btnNext.Enabled = false;
                }
            }
            else
            {
                // Same disabled state as for an empty result.
                this.btnCSVOutput.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnPrev.Enabled = false;
                this.btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="page">検索ページ</param>
        private void Search(int page)
        {
            //検索ページ
            m_BoxLogCondition.Page = page;

            // The progress dialog is shown modelessly, owned by this form, before the remote call;
            // its texts are set after Show.
            ProgressDialog pg = new ProgressDialog();
            pg.Show(this);
            pg.Title = rm.GetString("STR3_PRO_1");
            pg.Message = rm.GetString("STR3_PRO_2");

            try
            {
                //Box印刷チェック 検索
                IBoxLogDataAccess boxLogAccess = RemoteDataAccessFactory.GetInstance().CreateBoxLogDataAccess();
                // Sends the machine name and the shared condition; the returned page replaces
                // m_PageResult.
                m_PageResult = boxLogAccess.Find(Environment.MachineName,m_BoxLogCondition);

                // Closed on success here, and again in the catch block, so the dialog does not
                // stay open after either path.
                pg.Close();
            }
            catch (Exception ex)
            {
                // Closes the progress dialog before the error message box is shown.
                pg.Close();
                // メッセージ初期化
                APMessage message = msg.GetMessage("3", 6);
                //メッセージ出力
                MessageControl.OutPutMessage(message);
                // Logs the message, stack trace and exception text as an error, as the delete
                // handler does.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, 
                    message.Message + "\r\n" + ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                
                // The fallback holds an empty BoxLogDataSet, so UpdateSearchResult's cast and its
                // Tables[0] lookup still find a table.
                m_PageResult = new PageResult();
                m_PageResult.DataSet = new BoxLogDataSet();
            }
        }

        /// <summary>
        /// 検索結果の一覧更新
        /// </summary>
        private void UpdateSearchResult()
        {
            //一覧画面更新
            this.dgvBoxLogList.DataSource = ((BoxLogDataSet)m_PageResult.DataSet).BoxLog;

            //総件数、表示 From ～ To 件数表示
            this.lblTotalNum.Text = m_PageResult.Total.ToString();
            // The first shown row number is (Page − 1) × CountParPage + 1; page 3 at 100 per page
            // shows 201. A zero total shows 0.
            this.lblFromNum.Text = (m_PageResult.Total == 0 ? 0 : ((m_PageResult.Page - 1) * m_PageResult.CountParPage) + 1).ToString();
            // The last shown row number is the page offset plus the rows actually returned; page 3
            // with 50 rows shows 250, not 300.
            this.lblToNum.Text = (m_PageResult.Total == 0 ? 0 : ((m_PageResult.Page - 1) * m_PageResult.CountParPage) + m_PageResult.DataSet.Tables[0].Rows.Count).ToString();
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Designer component container, disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form always gets its own Dispose call.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the event handlers. The texts set here are
        /// placeholders that InitStrings overwrites, and the grid column widths here are the design
        /// widths that Load rescales against 738.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbLogSearchCondition = new System.Windows.Forms.GroupBox();
            this.txtBoxNoTo = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtBoxNoFrom = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.dtpFileDateTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFileDateFrom = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnCSVOutput = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblSaveFileName = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblMfpIPAddress = new System.Windows.Forms.Label();
            this.lblTo2 = new System.Windows.Forms.Label();
            this.lblBoxNo = new System.Windows.Forms.Label();
            this.lblTo1 = new System.Windows.Forms.Label();
            this.lblFileDate = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmbResult = new System.Windows.Forms.ComboBox();
            this.txtMfpIPAddress = new System.Windows.Forms.TextBox();
            this.txtSaveFileName = new System.Windows.Forms.TextBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblResult1 = new System.Windows.Forms.Label();
            this.lblTotalNum = new System.Windows.Forms.Label();
            this.lblResult2 = new System.Windows.Forms.Label();
            this.lblFromNum = new System.Windows.Forms.Label();
            this.lblResult3 = new System.Windows.Forms.Label();
            this.lblToNum = new System.Windows.Forms.Label();
            this.lblResult4 = new System.Windows.Forms.Label();
            this.dgvBoxLogList = new System.Windows.Forms.DataGridView();
            this.lscLogNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscBoxNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscMfpIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscSaveFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscFileDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.csvOutputDialog = new System.Windows.Forms.SaveFileDialog();
            this.grbLogSearchCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBoxLogList)).BeginInit();
            this.SuspendLayout();
            // 
            // grbLogSearchCondition
            // 
            this.grbLogSearchCondition.Controls.Add(this.txtBoxNoTo);
            this.grbLogSearchCondition.Controls.Add(this.txtBoxNoFrom);
            this.grbLogSearchCondition.Controls.Add(this.dtpFileDateTo);
            this.grbLogSearchCondition.Controls.Add(this.dtpFileDateFrom);
            this.grbLogSearchCondition.Controls.Add(this.btnSearch);
            this.grbLogSearchCondition.Controls.Add(this.btnCSVOutput);
            this.grbLogSearchCondition.Controls.Add(this.btnDelete);
            this.grbLogSearchCondition.Controls.Add(this.lblResult);
            this.grbLogSearchCondition.Controls.Add(this.lblSaveFileName);
            this.grbLogSearchCondition.Controls.Add(this.lblFileName);
            this.grbLogSearchCondition.Controls.Add(this.lblMfpIPAddress);
            this.grbLogSearchCondition.Controls.Add(this.lblTo2);
            this.grbLogSearchCondition.Controls.Add(this.lblBoxNo);
            this.grbLogSearchCondition.Controls.Add(this.lblTo1);
            this.grbLogSearchCondition.Controls.Add(this.lblFileDate);
            this.grbLogSearchCondition.Controls.Add(this.txtFileName);
            this.grbLogSearchCondition.Controls.Add(this.cmbResult);
            this.grbLogSearchCondition.Controls.Add(this.txtMfpIPAddress);
            this.grbLogSearchCondition.Controls.Add(this.txtSaveFileName);
            this.grbLogSearchCondition.Location = new System.Drawing.Point(12, 12);
            this.grbLogSearchCondition.Name = "grbLogSearchCondition";
            this.grbLogSearchCondition.Size = new System.Drawing.Size(741, 120);
            this.grbLogSearchCondition.TabIndex = 1;
            this.grbLogSearchCondition.TabStop = false;
            this.grbLogSearchCondition.Text = "LogSearchCondition";
            // 
            // txtBoxNoTo
            // 
            this.txtBoxNoTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxNoTo.Location = new System.Drawing.Point(210, 43);
            this.txtBoxNoTo.MaxValue = null;
            this.txtBoxNoTo.MinValue = null;
            this.txtBoxNoTo.Name = "txtBoxNoTo";
            this.txtBoxNoTo.Size = new System.Drawing.Size(100, 19);
            this.txtBoxNoTo.TabIndex = 5;
            this.txtBoxNoTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBoxNoFrom
            // 
            this.txtBoxNoFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxNoFrom.Location = new System.Drawing.Point(81, 43);
            this.txtBoxNoFrom.MaxValue = null;
            this.txtBoxNoFrom.MinValue = null;
            this.txtBoxNoFrom.Name = "txtBoxNoFrom";
            this.txtBoxNoFrom.Size = new System.Drawing.Size(100, 19);
            this.txtBoxNoFrom.TabIndex = 4;
            this.txtBoxNoFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dtpFileDateTo
            // 
            this.dtpFileDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFileDateTo.Location = new System.Drawing.Point(210, 18);
            this.dtpFileDateTo.Name = "dtpFileDateTo";
            this.dtpFileDateTo.Size = new System.Drawing.Size(100, 19);
            this.dtpFileDateTo.TabIndex = 3;
            // 
            // dtpFileDateFrom
            // 
            this.dtpFileDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFileDateFrom.Location = new System.Drawing.Point(81, 18);
            this.dtpFileDateFrom.Name = "dtpFileDateFrom";
            this.dtpFileDateFrom.Size = new System.Drawing.Size(100, 19);
            this.dtpFileDateFrom.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(497, 91);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnCSVOutput
            // 
            this.btnCSVOutput.Location = new System.Drawing.Point(578, 91);
            this.btnCSVOutput.Name = "btnCSVOutput";
            this.btnCSVOutput.Size = new System.Drawing.Size(76, 23);
            this.btnCSVOutput.TabIndex = 11;
            this.btnCSVOutput.Text = "CSVOutput";
            this.btnCSVOutput.UseVisualStyleBackColor = true;
            this.btnCSVOutput.Click += new System.EventHandler(this.btnCSVOutput_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(660, 91);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(376, 46);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(38, 12);
            this.lblResult.TabIndex = 0;
            this.lblResult.Text = "Result";
            // 
            // lblSaveFileName
            // 
            this.lblSaveFileName.AutoSize = true;
            this.lblSaveFileName.Location = new System.Drawing.Point(376, 21);
            this.lblSaveFileName.Name = "lblSaveFileName";
            this.lblSaveFileName.Size = new System.Drawing.Size(78, 12);
            this.lblSaveFileName.TabIndex = 0;
            this.lblSaveFileName.Text = "SaveFileName";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(6, 96);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(53, 12);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "FileName";
            // 
            // lblMfpIPAddress
            // 
            this.lblMfpIPAddress.AutoSize = true;
            this.lblMfpIPAddress.Location = new System.Drawing.Point(6, 71);
            this.lblMfpIPAddress.Name = "lblMfpIPAddress";
            this.lblMfpIPAddress.Size = new System.Drawing.Size(76, 12);
            this.lblMfpIPAddress.TabIndex = 0;
            this.lblMfpIPAddress.Text = "MfpIPAddress";
            // 
            // lblTo2
            // 
            this.lblTo2.AutoSize = true;
            this.lblTo2.Location = new System.Drawing.Point(187, 46);
            this.lblTo2.Name = "lblTo2";
            this.lblTo2.Size = new System.Drawing.Size(24, 12);
            this.lblTo2.TabIndex = 0;
            this.lblTo2.Text = "To2";
            // 
            // lblBoxNo
            // 
            this.lblBoxNo.AutoSize = true;
            this.lblBoxNo.Location = new System.Drawing.Point(6, 46);
            this.lblBoxNo.Name = "lblBoxNo";
            this.lblBoxNo.Size = new System.Drawing.Size(39, 12);
            this.lblBoxNo.TabIndex = 0;
            this.lblBoxNo.Text = "BoxNo";
            // 
            // lblTo1
            // 
            this.lblTo1.AutoSize = true;
            this.lblTo1.Location = new System.Drawing.Point(187, 21);
            this.lblTo1.Name = "lblTo1";
            this.lblTo1.Size = new System.Drawing.Size(24, 12);
            this.lblTo1.TabIndex = 0;
            this.lblTo1.Text = "To1";
            // 
            // lblFileDate
            // 
            this.lblFileDate.AutoSize = true;
            this.lblFileDate.Location = new System.Drawing.Point(6, 21);
            this.lblFileDate.Name = "lblFileDate";
            this.lblFileDate.Size = new System.Drawing.Size(48, 12);
            this.lblFileDate.TabIndex = 0;
            this.lblFileDate.Text = "FileDate";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(81, 93);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(229, 19);
            this.txtFileName.TabIndex = 7;
            // 
            // cmbResult
            // 
            this.cmbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResult.FormattingEnabled = true;
            this.cmbResult.Location = new System.Drawing.Point(463, 43);
            this.cmbResult.Name = "cmbResult";
            this.cmbResult.Size = new System.Drawing.Size(100, 20);
            this.cmbResult.TabIndex = 9;
            // 
            // txtMfpIPAddress
            // 
            this.txtMfpIPAddress.Location = new System.Drawing.Point(81, 68);
            this.txtMfpIPAddress.Name = "txtMfpIPAddress";
            this.txtMfpIPAddress.Size = new System.Drawing.Size(100, 19);
            this.txtMfpIPAddress.TabIndex = 6;
            // 
            // txtSaveFileName
            // 
            this.txtSaveFileName.Location = new System.Drawing.Point(463, 18);
            this.txtSaveFileName.Name = "txtSaveFileName";
            this.txtSaveFileName.Size = new System.Drawing.Size(229, 19);
            this.txtSaveFileName.TabIndex = 8;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(12, 139);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(105, 23);
            this.btnPrev.TabIndex = 13;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(123, 139);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(105, 23);
            this.btnNext.TabIndex = 14;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblResult1
            // 
            this.lblResult1.AutoSize = true;
            this.lblResult1.Location = new System.Drawing.Point(234, 144);
            this.lblResult1.Name = "lblResult1";
            this.lblResult1.Size = new System.Drawing.Size(44, 12);
            this.lblResult1.TabIndex = 0;
            this.lblResult1.Text = "Result1";
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.AutoSize = true;
            this.lblTotalNum.Location = new System.Drawing.Point(299, 144);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(54, 12);
            this.lblTotalNum.TabIndex = 0;
            this.lblTotalNum.Text = "TotalNum";
            // 
            // lblResult2
            // 
            this.lblResult2.AutoSize = true;
            this.lblResult2.Location = new System.Drawing.Point(370, 144);
            this.lblResult2.Name = "lblResult2";
            this.lblResult2.Size = new System.Drawing.Size(44, 12);
            this.lblResult2.TabIndex = 0;
            this.lblResult2.Text = "Result2";
            // 
            // lblFromNum
            // 
            this.lblFromNum.AutoSize = true;
            this.lblFromNum.Location = new System.Drawing.Point(405, 144);
            this.lblFromNum.Name = "lblFromNum";
            this.lblFromNum.Size = new System.Drawing.Size(54, 12);
            this.lblFromNum.TabIndex = 0;
            this.lblFromNum.Text = "FromNum";
            // 
            // lblResult3
            // 
            this.lblResult3.AutoSize = true;
            this.lblResult3.Location = new System.Drawing.Point(476, 144);
            this.lblResult3.Name = "lblResult3";
            this.lblResult3.Size = new System.Drawing.Size(44, 12);
            this.lblResult3.TabIndex = 0;
            this.lblResult3.Text = "Result3";
            // 
            // lblToNum
            // 
            this.lblToNum.AutoSize = true;
            this.lblToNum.Location = new System.Drawing.Point(493, 144);
            this.lblToNum.Name = "lblToNum";
            this.lblToNum.Size = new System.Drawing.Size(41, 12);
            this.lblToNum.TabIndex = 0;
            this.lblToNum.Text = "ToNum";
            // 
            // lblResult4
            // 
            this.lblResult4.AutoSize = true;
            this.lblResult4.Location = new System.Drawing.Point(564, 144);
            this.lblResult4.Name = "lblResult4";
            this.lblResult4.Size = new System.Drawing.Size(44, 12);
            this.lblResult4.TabIndex = 0;
            this.lblResult4.Text = "Result4";
            // 
            // dgvBoxLogList
            // 
            this.dgvBoxLogList.AllowUserToAddRows = false;
            this.dgvBoxLogList.AllowUserToDeleteRows = false;
            this.dgvBoxLogList.AllowUserToResizeRows = false;
            this.dgvBoxLogList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBoxLogList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvBoxLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBoxLogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscLogNo,
            this.lscStatus,
            this.lscResult,
            this.lscBoxNo,
            this.lscFileName,
            this.lscMfpIPAddress,
            this.lscSaveFileName,
            this.lscFileDate,
            this.lscFileSize});
            this.dgvBoxLogList.Location = new System.Drawing.Point(12, 168);
            this.dgvBoxLogList.Name = "dgvBoxLogList";
            this.dgvBoxLogList.ReadOnly = true;
            this.dgvBoxLogList.RowHeadersVisible = false;
            this.dgvBoxLogList.RowTemplate.Height = 21;
            this.dgvBoxLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBoxLogList.Size = new System.Drawing.Size(741, 301);
            this.dgvBoxLogList.StandardTab = true;
            this.dgvBoxLogList.TabIndex = 15;
            // 
            // lscLogNo
            // 
            this.lscLogNo.HeaderText = "LogNo";
            this.lscLogNo.Name = "lscLogNo";
            this.lscLogNo.ReadOnly = true;
            this.lscLogNo.Width = 50;
            // 
            // lscStatus
            // 
            this.lscStatus.HeaderText = "Status";
            this.lscStatus.Name = "lscStatus";
            this.lscStatus.ReadOnly = true;
            this.lscStatus.Width = 50;
            // 
            // lscResult
            // 
            this.lscResult.HeaderText = "Result";
            this.lscResult.Name = "lscResult";
            this.lscResult.ReadOnly = true;
            this.lscResult.Width = 80;
            // 
            // lscBoxNo
            // 
            this.lscBoxNo.HeaderText = "BoxNo";
            this.lscBoxNo.Name = "lscBoxNo";
            this.lscBoxNo.ReadOnly = true;
            this.lscBoxNo.Width = 60;
            // 
            // lscFileName
            // 
            this.lscFileName.HeaderText = "FileName";
            this.lscFileName.Name = "lscFileName";
            this.lscFileName.ReadOnly = true;
            // 
            // lscMfpIPAddress
            // 
            this.lscMfpIPAddress.HeaderText = "MfpIPAddress";
            this.lscMfpIPAddress.Name = "lscMfpIPAddress";
            this.lscMfpIPAddress.ReadOnly = true;
            // 
            // lscSaveFileName
            // 
            this.lscSaveFileName.HeaderText = "SaveFileName";
            this.lscSaveFileName.Name = "lscSaveFileName";
            this.lscSaveFileName.ReadOnly = true;
            // 
            // lscFileDate
            // 
            this.lscFileDate.HeaderText = "FileDate";
            this.lscFileDate.Name = "lscFileDate";
            this.lscFileDate.ReadOnly = true;
            // 
            // lscFileSize
            // 
            this.lscFileSize.HeaderText = "FileSize";
            this.lscFileSize.Name = "lscFileSize";
            this.lscFileSize.ReadOnly = true;
            this.lscFileSize.Width = 98;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(678, 475);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBoxLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 510);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvBoxLogList);
            this.Controls.Add(this.lblResult4);
            this.Controls.Add(this.lblToNum);
            this.Controls.Add(this.lblResult3);
            this.Controls.Add(this.lblFromNum);
            this.Controls.Add(this.lblResult2);
            this.Controls.Add(this.lblTotalNum);
            this.Controls.Add(this.lblResult1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.grbLogSearchCondition);
            this.MinimumSize = new System.Drawing.Size(429, 241);
            this.Name = "frmBoxLogView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBoxLogView";
            this.Load += new System.EventHandler(this.frmBoxLogView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBoxLogView_FormClosing);
            this.grbLogSearchCondition.ResumeLayout(false);
            this.grbLogSearchCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBoxLogList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grbLogSearchCondition;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.ComboBox cmbResult;
        private System.Windows.Forms.TextBox txtMfpIPAddress;
        private System.Windows.Forms.TextBox txtSaveFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblMfpIPAddress;
        private System.Windows.Forms.Label lblTo2;
        private System.Windows.Forms.Label lblBoxNo;
        private System.Windows.Forms.Label lblTo1;
        private System.Windows.Forms.Label lblFileDate;
        private System.Windows.Forms.Label lblSaveFileName;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnCSVOutput;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblResult1;
        private System.Windows.Forms.Label lblTotalNum;
        private System.Windows.Forms.Label lblResult2;
        private System.Windows.Forms.Label lblFromNum;
        private System.Windows.Forms.Label lblResult3;
        private System.Windows.Forms.Label lblToNum;
        private System.Windows.Forms.Label lblResult4;
        /// <summary>
        /// Holds only the current page, so the CSV export and the delete work on exactly the rows
        /// shown.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBoxLogList;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DateTimePicker dtpFileDateFrom;
        private System.Windows.Forms.DateTimePicker dtpFileDateTo;
        /// <summary>
        /// Numeric text boxes with no Min or Max value, read as integers by Load, btnSearch_Click
        /// and CheckError.
        /// </summary>
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtBoxNoTo;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtBoxNoFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscLogNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscBoxNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscMfpIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscSaveFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscFileDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscFileSize;
        /// <summary>
        /// Its title and filter are set in InitStrings, and btnCSVOutput_Click writes to the file
        /// name it returns.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog csvOutputDialog;
        #endregion
    }
}
