/*
 * Shows a dialog for editing two per-group limits: how many popup destinations and how many mail
 * destinations a notice group may register. The constructor reads the current limits and their
 * ceilings from the shared application setting, caps the numeric text boxes at those ceilings, and
 * disables saving in the search service mode. On save, btnSave_Click checks the license, then
 * IsSaveData checks that both fields are filled and at least 1, then IsOverChk warns about loaded
 * groups that already exceed the new limits. The values are written and persisted only after all
 * three pass, and DialogResult is OK only in that case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Notice;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using DRADEVIO.SortManagerApSetup.DataModels;

namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    /// <summary>
    /// 通知グループ設定
    /// </summary>
    public class frmNoticeLimit : Form
    {
        /// <summary>
        /// リソースマネージャー
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// メッセージ取得用
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 設定を管理するデータクラス。
        /// </summary>
        private SetupApplicationSetting m_SetupApplicationSetting = InternalDataControlSingleton.GetInstance().ApplicationSetting;

        /// <summary>
        /// 上限値設定用(ポップアップ)
        /// </summary>
        private int MAX_MAX_POP_ITEMS;

        /// <summary>
        /// 上限値設定用(メール通知)
        /// </summary>
        private int MAX_MAX_MAIL_ITEMS;

        /// <summary>
        /// Loaded once, when the form is constructed, so IsOverChk compares the entered limits
        /// against the groups as they were when the dialog opened.
        /// </summary>
        private List<NoticeGroupInfo> m_NoticeGroupList = InternalDataControlSingleton.GetInstance().NoticeDataAccess.GetNoticeGroupList();

        /// <summary>
        /// Key passed with a message number to msg.GetMessage: numbers 1 and 2 are for blank
        /// fields, 3 is the over-limit question, and 4 and 5 are for values below 1.
        /// </summary>
        private const string SCREEN_ID = "12";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmNoticeLimit()
        {
            // Must run first, because InitString, btnSave and the MaxValue assignments below all
            // use controls created here.
            this.InitializeComponent();

            this.Icon = global::SortManagerSetting.Properties.Resources.start;

            // Starts as Cancel, so closing the dialog any way other than a completed save reports
            // Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.InitString();

            // In the search service mode the limits are shown but cannot be saved.
            if (SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortManagerService == (int)ConstDefinitions.SERVICE.SEARCH)
            {
                this.btnSave.Enabled = false;
            }

            //上限値の設定
            this.MAX_MAX_POP_ITEMS = this.m_SetupApplicationSetting.SetupCommonSetting.MaxMaxPopupItems;
            this.MAX_MAX_MAIL_ITEMS = this.m_SetupApplicationSetting.SetupCommonSetting.MaxMaxMailItems;
            // Replaces the null MaxValue set in InitializeComponent with the ceilings read from
            // the common setting.
            this.txtMaxPopItems.MaxValue = MAX_MAX_POP_ITEMS;
            this.txtMaxMailItems.MaxValue = MAX_MAX_MAIL_ITEMS;
        
            this.txtMaxPopItems.Text = this.m_SetupApplicationSetting.SetupCommonSetting.MaxPopupItems.ToString();
            this.txtMaxMailItems.Text = this.m_SetupApplicationSetting.SetupCommonSetting.MaxMailItems.ToString();
        }

        /// <summary>
        /// 保存ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The dialog must be shown with a frmMain as its Owner, because the owner is cast to
            // that type here.
            if (!((SortManagerSetting.Forms.Main.frmMain)this.Owner).IsLicenseAttested())
            {
                return;
            }
           
            bool NoSaveClose = false;

            // Short-circuit evaluation means IsOverChk and its question dialog run only after both
            // fields have passed the input checks.
            if (this.IsSaveData() && this.IsOverChk(out NoSaveClose))
            {
                // The user answered No to the over-limit question, so the dialog closes as
                // Cancelled and nothing is written.
                if (NoSaveClose)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                    return;
                }
                //保存ボタンが押下されたら更新の操作を行う
                m_SetupApplicationSetting.SetupCommonSetting.MaxPopupItems =int.Parse( this.txtMaxPopItems.Text);
                m_SetupApplicationSetting.SetupCommonSetting.MaxMailItems = int.Parse(this.txtMaxMailItems.Text);
              
                SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().ApplicationSettingSave(m_SetupApplicationSetting);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 文字列の初期化処理
        /// </summary>
        private void InitString()
        {
            this.Text = rm.GetString("STR12_FRM_1");
            this.grbNoticeGrpSetting.Text = rm.GetString("STR12_GRB_1");
            this.lblMaxPopItems.Text = rm.GetString("STR12_LBL_1");
            this.lblMaxMailItems.Text = rm.GetString("STR12_LBL_2");
            this.btnSave.Text = rm.GetString("STR12_BTN_1");
            this.btnCancel.Text = rm.GetString("STR12_BTN_2");
        }

        /// <summary>
        /// 必須入力Checkを行う
        /// </summary>
        /// <returns></returns>
        private bool IsSaveData()
        {
            // Clears any error highlight left by an earlier failed attempt before the fields are
            // checked again.
            this.txtMaxPopItems.BackColor = System.Drawing.Color.Empty;
            this.txtMaxMailItems.BackColor = System.Drawing.Color.Empty;

            // The checks run in order and stop at the first failure, so at most one message is
            // shown and only one field is highlighted and focused.
            if (this.txtMaxPopItems.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                this.txtMaxPopItems.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtMaxPopItems.Focus();
                return false;
            }
            if (this.txtMaxMailItems.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                this.txtMaxMailItems.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtMaxMailItems.Focus();
                return false;
            } 
        
            // Only the lower bound of 1 is checked here. The message is formatted with the ceiling
            // so that it can show the allowed range.
            if (int.Parse(this.txtMaxPopItems.Text) < 1)
            {
                 APMessage message = msg.GetMessage(SCREEN_ID, 4);
                 message.Message = string.Format(message.Message, MAX_MAX_POP_ITEMS.ToString()); 
                MessageControl.OutPutMessage(message);
                this.txtMaxPopItems.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtMaxPopItems.Focus();
                return false;
            }
            if (int.Parse(this.txtMaxMailItems.Text) < 1)
            {
                APMessage message = msg.GetMessage(SCREEN_ID, 5);
                message.Message = string.Format(message.Message, MAX_MAX_MAIL_ITEMS.ToString()); 
                MessageControl.OutPutMessage(message);
                this.txtMaxMailItems.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtMaxMailItems.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the save may go ahead. IsNoSaveClose is true when the user chose to
        /// close without saving.
        /// </summary>
        private bool IsOverChk(out bool IsNoSaveClose)
        {
            string PopGroupNames = "";
            string MailGroupNames = "";
             
            string Message = "";


            // A group is listed only when its count is strictly greater than the entered limit.
            // For a limit of 5, a group with 5 popup entries passes and a group with 6 is listed.
            foreach (NoticeGroupInfo item in this.m_NoticeGroupList)
            {           
                if (item.PopupList.Count > int.Parse(this.txtMaxPopItems.Text))
                {
                    // Each name is prefixed with ", ", and Substring(2) later strips the leading
                    // separator: groups A and B give ", A, B", which becomes "A, B".
                    PopGroupNames = PopGroupNames + ", " + item.GroupName; 
                }

                if (item.NoticeMailList.Count > int.Parse(this.txtMaxMailItems.Text))
                {
                    MailGroupNames = MailGroupNames + ", " + item.GroupName; 
                }
            }
            if(PopGroupNames!="")
            {
                // Each non-empty list becomes its own line, so the question can name popup and
                // mail overruns together.
                Message= string.Format(rm.GetString("STR12_DLG_1"),PopGroupNames.Substring(2,PopGroupNames.Length-2));
                Message += "\r\n";
            }

            if (MailGroupNames != "")
            {
                Message += string.Format(rm.GetString("STR12_DLG_2"), MailGroupNames.Substring(2, MailGroupNames.Length - 2));
                Message += "\r\n";
            }

            if (Message != "")
            {
                // The combined lines are inserted into message 3, and the button the user presses
                // decides the outcome.
                APMessage apMessage = msg.GetMessage(SCREEN_ID, 3);

                apMessage.Message = string.Format(apMessage.Message, Message);

                DialogResult result = MessageControl.OutPutMessage(apMessage);
                // Yes saves anyway, No closes without saving, and Cancel returns false so the
                // dialog stays open for editing.
                if (result == DialogResult.Yes)
                {
                    IsNoSaveClose = false; 
                    return true;
                }
                else if (result == DialogResult.No)
                {
                    IsNoSaveClose = true;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    IsNoSaveClose = false;
                    return false;
                }
            }
            // Reached when no group exceeds either limit, and also for any dialog result other
            // than Yes, No or Cancel; both cases let the save proceed.
            IsNoSaveClose = false;
            return true;
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when it exists and then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbNoticeGrpSetting = new System.Windows.Forms.GroupBox();
            this.txtMaxMailItems = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtMaxPopItems = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblMaxMailItems = new System.Windows.Forms.Label();
            this.lblMaxPopItems = new System.Windows.Forms.Label();
            this.grbNoticeGrpSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(205, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(124, 86);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "*保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbNoticeGrpSetting
            // 
            this.grbNoticeGrpSetting.Controls.Add(this.txtMaxMailItems);
            this.grbNoticeGrpSetting.Controls.Add(this.txtMaxPopItems);
            this.grbNoticeGrpSetting.Controls.Add(this.lblMaxMailItems);
            this.grbNoticeGrpSetting.Controls.Add(this.lblMaxPopItems);
            this.grbNoticeGrpSetting.Location = new System.Drawing.Point(12, 12);
            this.grbNoticeGrpSetting.Name = "grbNoticeGrpSetting";
            this.grbNoticeGrpSetting.Size = new System.Drawing.Size(269, 68);
            this.grbNoticeGrpSetting.TabIndex = 3;
            this.grbNoticeGrpSetting.TabStop = false;
            this.grbNoticeGrpSetting.Text = "*通知グループの設定";
            // 
            // txtMaxMailItems
            // 
            this.txtMaxMailItems.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMaxMailItems.Location = new System.Drawing.Point(203, 43);
            this.txtMaxMailItems.MaxValue = null;
            this.txtMaxMailItems.MinValue = null;
            this.txtMaxMailItems.Name = "txtMaxMailItems";
            this.txtMaxMailItems.Size = new System.Drawing.Size(60, 19);
            this.txtMaxMailItems.TabIndex = 1;
            this.txtMaxMailItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMaxPopItems
            // 
            this.txtMaxPopItems.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMaxPopItems.Location = new System.Drawing.Point(203, 18);
            this.txtMaxPopItems.MaxValue = null;
            this.txtMaxPopItems.MinValue = null;
            this.txtMaxPopItems.Name = "txtMaxPopItems";
            this.txtMaxPopItems.Size = new System.Drawing.Size(60, 19);
            this.txtMaxPopItems.TabIndex = 0;
            this.txtMaxPopItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxMailItems
            // 
            this.lblMaxMailItems.AutoSize = true;
            this.lblMaxMailItems.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblMaxMailItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxMailItems.Location = new System.Drawing.Point(6, 46);
            this.lblMaxMailItems.Name = "lblMaxMailItems";
            this.lblMaxMailItems.Size = new System.Drawing.Size(141, 12);
            this.lblMaxMailItems.TabIndex = 0;
            this.lblMaxMailItems.Text = "*メール通知先登録上限数：";
            // 
            // lblMaxPopItems
            // 
            this.lblMaxPopItems.AutoSize = true;
            this.lblMaxPopItems.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblMaxPopItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxPopItems.Location = new System.Drawing.Point(6, 21);
            this.lblMaxPopItems.Name = "lblMaxPopItems";
            this.lblMaxPopItems.Size = new System.Drawing.Size(164, 12);
            this.lblMaxPopItems.TabIndex = 0;
            this.lblMaxPopItems.Text = "*ポップアップ通知先登録上限数：";
            // 
            // frmNoticeLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 121);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbNoticeGrpSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeLimit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*上限数設定";
            this.grbNoticeGrpSetting.ResumeLayout(false);
            this.grbNoticeGrpSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 通知グループ設定 キャンセルボタン
        /// </summary>
        private Button btnCancel;
        private IContainer components;
        /// <summary>
        /// 通知グループ設定 保存ボタン
        /// </summary>
        private Button btnSave;
        /// <summary>
        /// 通知グループ設定 グループ
        /// </summary>
        private GroupBox grbNoticeGrpSetting;
        /// <summary>
        /// メール通知先登録上限数
        /// </summary>
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtMaxMailItems;
        /// <summary>
        /// ポップアップ通知先登録上限数
        /// </summary>
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtMaxPopItems;
        /// <summary>
        /// メール通知先登録上限数 ラベル
        /// </summary>
        private Label lblMaxMailItems;
        /// <summary>
        /// ポップアップ通知先登録上限数 ラベル
        /// </summary>
        private Label lblMaxPopItems;

        #endregion
    }
}
