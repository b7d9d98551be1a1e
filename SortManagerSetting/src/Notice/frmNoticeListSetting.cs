/*
 * A dialog for creating or editing one notice folder setting: a name, a message title, and the
 * notice groups it targets. Both constructors load the notice setting through the data access
 * object and add one grid row per notice group, checked only when editing and the group's ID is in
 * the setting's GroupIDList. Save runs CheckNoticeFolderSetting first; only if that passes are the
 * text fields and checked rows written into m_NoticeFolderSetting and the form closed with OK.
 * Callers read the edited setting with GetNoticeFolderSetting after the dialog closes.
 */
using System;
using System.Windows.Forms;
using SortManagerSetting.Control;
using SortManagerSetting.Common;
using DRADEVIO.SortDataModels.Notice;
using System.Resources;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting.Notice
{
    public class frmNoticeListSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// The setting being edited: a new instance in create mode, the caller's instance in edit
        /// mode. It is written only when validation succeeds.
        /// </summary>
        private NoticeFolderSetting m_NoticeFolderSetting;
        /// <summary>
        /// Fetched once at construction. It supplies the group rows, the name-to-ID mapping on save
        /// and the existing settings for the duplicate-name check.
        /// </summary>
        private NoticeSetting m_NoticeSetting;
        private NoticeDataAccess m_NoticeDataAccess;
        /// <summary>
        /// Both statics come from the singleton when this class is first used and are shared by
        /// every instance of the form.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMessageTitle;
        public System.Windows.Forms.TextBox txtMessageTitle;
        private System.Windows.Forms.Label lblNoticeGroup;
        public System.Windows.Forms.TextBox txtNoticeName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.DataGridView lstNoticeList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;

        // <summary>
        /// コンストラクタ（新規登録）
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        public frmNoticeListSetting(NoticeDataAccess tmpNotice)
        {
            InitializeComponent();

            m_NoticeDataAccess = tmpNotice;
            m_NoticeSetting = m_NoticeDataAccess.GetNoticeSettingInfo();
            m_NoticeFolderSetting = new NoticeFolderSetting();

            // Create mode: every row starts unchecked, in NoticeGroupList order. Cells go checkbox
            // then name, matching the column order set in InitializeComponent.
            foreach (NoticeGroupInfo info in m_NoticeSetting.NoticeGroupList)
            {
                this.lstNoticeList.Rows.Add(new object[] { false, info.GroupName});
            }
        }

        // <summary>
        /// コンストラクタ（プロファイル編集）
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        public frmNoticeListSetting(NoticeDataAccess tmpNoticeSetting, NoticeFolderSetting NFSetting)
        {
            InitializeComponent();

            m_NoticeDataAccess = tmpNoticeSetting;
            m_NoticeSetting = m_NoticeDataAccess.GetNoticeSettingInfo();
            m_NoticeFolderSetting = NFSetting;

            txtNoticeName.Text = m_NoticeFolderSetting.NoticeInfoName;
            txtMessageTitle.Text = m_NoticeFolderSetting.MessageTitle;

            bool IsMatched;

            // Each group is checked against every stored ID with CompareTo. A stored ID with no
            // matching group gets no row, so it is dropped when Save rebuilds GroupIDList.
            foreach (NoticeGroupInfo info in m_NoticeSetting.NoticeGroupList)
            {
                IsMatched = false;
                foreach (string id in m_NoticeFolderSetting.GroupIDList)
                {
                    if (id.CompareTo(info.GroupID) == 0)
                    {
                        IsMatched = true;
                        break;
                    }
                }

                if (IsMatched)
                {
                    this.lstNoticeList.Rows.Add(new object[] { true, info.GroupName });
                }
                else
                {
                    this.lstNoticeList.Rows.Add(new object[] { false, info.GroupName });
                }
            }
        }

        /// <summary>
        /// 保存ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // On a failed check nothing is written and the form stays open.
                if (CheckNoticeFolderSetting())
                {
                    m_NoticeFolderSetting.NoticeInfoName = txtNoticeName.Text;
                    m_NoticeFolderSetting.MessageTitle = txtMessageTitle.Text;
                    // The list is cleared and rebuilt from the grid, so the saved IDs are exactly
                    // those of the checked rows that map to a group.
                    m_NoticeFolderSetting.GroupIDList.Clear();

                    for (int i = 0; i < lstNoticeList.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.lstNoticeList.Rows[i].Cells["IsCheck"];
                        if ((bool)chk.FormattedValue)
                        {
                            // Checked rows map back to IDs by group name, and the first group with
                            // that name wins. Two groups both named "X" with IDs 1 and 2, both
                            // checked, add ID 1 twice.
                            string name = (string)this.lstNoticeList.Rows[i].Cells["GroupName"].Value;
                            foreach (NoticeGroupInfo info in m_NoticeSetting.NoticeGroupList)
                            {
                                if (info.GroupName.CompareTo(name) == 0)
                                {
                                    m_NoticeFolderSetting.GroupIDList.Add(info.GroupID);
                                    break;
                                }
                            }
                        }
                    }

                    // DialogResult is set before Close so the caller sees OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the form stays open without a result. Fields already
                // assigned above keep their new values.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 画面パラメータのチェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckNoticeFolderSetting()
        {
            // Clears red highlights left by an earlier failed attempt before checking again.
            txtNoticeName.BackColor = System.Drawing.Color.Empty;
            txtMessageTitle.BackColor = System.Drawing.Color.Empty;
            
            try
            {
                // 設定パラメータの必須チェック
                if (txtNoticeName.Text == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage("7", 1, EnumMsgTypeID.ERR.ToString()));
                    txtNoticeName.BackColor = System.Drawing.Color.Red;
                    txtNoticeName.Focus();
                    return false;
                }

                if (txtMessageTitle.Text == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage("7", 2, EnumMsgTypeID.ERR.ToString()));
                    txtMessageTitle.BackColor = System.Drawing.Color.Red;
                    txtMessageTitle.Focus();
                    return false;
                }

                // 同一名称のチェック
                if (m_NoticeFolderSetting.NoticeInfoName != txtNoticeName.Text.ToString() && !CheckNoticeFolderName(txtNoticeName.Text.ToString()))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("7", 3, EnumMsgTypeID.ERR.ToString()));
                    txtNoticeName.BackColor = System.Drawing.Color.Red;
                    txtNoticeName.Focus();
                    return false;
                }

                // At least one group must be checked to pass.
                bool IsChecked = false;
                for (int i = 0; i < lstNoticeList.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.lstNoticeList.Rows[i].Cells["IsCheck"];
                    if ((bool)chk.FormattedValue)
                    {
                        IsChecked = true;
                        break;
                    }
                }
                if (!IsChecked)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("7", 4, EnumMsgTypeID.ERR.ToString()));
                    lstNoticeList.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and the method then falls through to return true.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// プロファイル名の重複チェック
        /// プロファイル情報を管理クラスから検索する。
        /// </summary>
        /// <param name="name">プロファイル名</param>
        /// <returns>true：プロファイル情報が見つからなかった。false：プロファイル情報が見つかった</returns>
        private bool CheckNoticeFolderName(string name)
        {
            // Returns true when no existing setting has this name. The == comparison is exact and
            // case-sensitive.
            bool ret = true;
            foreach (NoticeFolderSetting info in m_NoticeSetting.NoticeList)
            {
                if (info.NoticeInfoName == name)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// パラメータのプロパティ情報を返却します
        /// </summary>
        /// <returns>パラメータのプロパティ情報</returns>
        public NoticeFolderSetting GetNoticeFolderSetting()
        {
            // Returns the same object the form edited, not a copy made by this method.
            return m_NoticeFolderSetting;

        }

        /// <summary>
        /// Lets only the digits 0 to 9 and backspace (0x08) through. Setting Handled on any other
        /// key stops it, so typing 'a' enters nothing.
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            //半角数字と、バックスペースのみ入力. それ以外は処理しない
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.KeyChar != 0x08)
                { e.Handled = true; }
            }
        }

        /// <summary>
        /// 本フォームのロード時起動イベント
        /// 各リソース情報から文言を取得し、設定しています
        /// </summary>
        /// <param name="sender">
        /// 呼び出し元オブジェクト
        /// </param>
        /// <param name="e">
        /// イベントデータ（保持なし）
        /// </param>
        /// <returns>
        /// なし
        /// </returns>
        private void frmNoticeListSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Resource strings replace the designer's default texts for the title, labels,
                // column headers and buttons.
                this.Text = rm.GetString("STR7_FRM_1");
                this.lblName.Text = rm.GetString("STR7_LBL_1");
                this.lblMessageTitle.Text = rm.GetString("STR7_LBL_2");
                this.lblNoticeGroup.Text = rm.GetString("STR7_LBL_3");
                this.lstNoticeList.Columns[0].HeaderText = rm.GetString("STR7_LSC_1");
                this.lstNoticeList.Columns[1].HeaderText = rm.GetString("STR7_LSC_2"); 
                this.btnSave.Text = rm.GetString("STR7_BTN_1");
                this.btnCancel.Text = rm.GetString("STR7_BTN_2");
                // When the singleton's SortManagerService equals 2, Save is disabled and the form
                // can only be cancelled.
                if (2 == InternalDataControlSingleton.GetInstance().SortManagerService)
                {
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column names "IsCheck" and "GroupName" are the keys Save and validation read cells
        /// by. AllowUserToAddRows is false, so every grid row is a group row. The name is limited
        /// to 30 characters and the title to 20.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoticeListSetting));
            this.txtMessageTitle = new System.Windows.Forms.TextBox();
            this.lblNoticeGroup = new System.Windows.Forms.Label();
            this.lblMessageTitle = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNoticeName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lstNoticeList = new System.Windows.Forms.DataGridView();
            this.IsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lstNoticeList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessageTitle
            // 
            this.txtMessageTitle.Location = new System.Drawing.Point(125, 31);
            this.txtMessageTitle.MaxLength = 20;
            this.txtMessageTitle.Name = "txtMessageTitle";
            this.txtMessageTitle.Size = new System.Drawing.Size(323, 19);
            this.txtMessageTitle.TabIndex = 1;
            // 
            // lblNoticeGroup
            // 
            this.lblNoticeGroup.AutoSize = true;
            this.lblNoticeGroup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeGroup.Location = new System.Drawing.Point(12, 64);
            this.lblNoticeGroup.Name = "lblNoticeGroup";
            this.lblNoticeGroup.Size = new System.Drawing.Size(97, 12);
            this.lblNoticeGroup.TabIndex = 9;
            this.lblNoticeGroup.Text = "通知グループ一覧：";
            // 
            // lblMessageTitle
            // 
            this.lblMessageTitle.AutoSize = true;
            this.lblMessageTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessageTitle.Location = new System.Drawing.Point(12, 34);
            this.lblMessageTitle.Name = "lblMessageTitle";
            this.lblMessageTitle.Size = new System.Drawing.Size(91, 12);
            this.lblMessageTitle.TabIndex = 9;
            this.lblMessageTitle.Text = "メッセージタイトル：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(467, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "登録(R)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(553, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNoticeName
            // 
            this.txtNoticeName.Location = new System.Drawing.Point(125, 6);
            this.txtNoticeName.MaxLength = 30;
            this.txtNoticeName.Name = "txtNoticeName";
            this.txtNoticeName.Size = new System.Drawing.Size(323, 19);
            this.txtNoticeName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(107, 12);
            this.lblName.TabIndex = 20;
            this.lblName.Text = "新着通知設定名称：";
            // 
            // lstNoticeList
            // 
            this.lstNoticeList.AllowUserToAddRows = false;
            this.lstNoticeList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstNoticeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstNoticeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsCheck,
            this.GroupName});
            this.lstNoticeList.Location = new System.Drawing.Point(12, 79);
            this.lstNoticeList.Name = "lstNoticeList";
            this.lstNoticeList.RowHeadersVisible = false;
            this.lstNoticeList.RowTemplate.Height = 21;
            this.lstNoticeList.Size = new System.Drawing.Size(620, 317);
            this.lstNoticeList.TabIndex = 2;
            // 
            // IsCheck
            // 
            this.IsCheck.HeaderText = "通知";
            this.IsCheck.Name = "IsCheck";
            this.IsCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsCheck.Width = 55;
            // 
            // GroupName
            // 
            this.GroupName.HeaderText = "通知グループ名";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.Width = 550;
            // 
            // frmNoticeListSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 439);
            this.Controls.Add(this.lstNoticeList);
            this.Controls.Add(this.txtNoticeName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtMessageTitle);
            this.Controls.Add(this.lblNoticeGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMessageTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeListSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新着通知設定画面";
            this.Load += new System.EventHandler(this.frmNoticeListSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstNoticeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
