/*
 * A modal dialog that takes either a host name or an IP address for one popup entry, validates it,
 * and closes with DialogResult.OK only when the value passes. One constructor opens it empty in
 * host-name mode for a new entry; the other takes an existing host and picks the mode from whether
 * StringUtil.IsIPAddressFormat accepts it. Load and rdbHostName_CheckedChanged keep only the input
 * for the checked mode enabled. Register runs IsRgstHost or IsRgstIP, both of which call
 * IsHostUsed to reject a value already in the caller's list. The caller reads the accepted value
 * through GetHostName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting.Forms.Common.Notice {
	/// <summary>
	/// 機能名：ポップアップ機能設定画面
	/// 画面ID：40
	/// </summary>
	public class frmPopup : Form{
		private System.ComponentModel.IContainer components;

		/// <summary>PC設定グループボックス</summary>
		private GroupBox grbPCSetting;
		/// <summary>登録ボタン</summary>
		private Button btnRgst;
		/// <summary>キャンセルボタン</summary>
		private Button btnCancel;
		/// <summary>IPアドレスで登録チェックボックス</summary>
		private RadioButton rdbIPAddress;
		/// <summary>ホスト名で登録チェックボックス</summary>
		private RadioButton rdbHostName;
		/// <summary>ホスト名テキストボックス</summary>
		private TextBox txtHostName;
		/// <summary>IPアドレス指定用カスタムコントロール</summary>
		private UserControls.Custom.UserControlIPAddressTextBox userControlIPAddressTextBox1;

		/// <summary>多言語リソース定義情報</summary>
		private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
		/// <summary>多言語メッセージリソース定義情報</summary>
		private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
		/// <summary>ポップアップ登録一覧</summary>
		private List<string> m_PopupList;
		/// <summary>ホスト名</summary>
        private string m_Host;
        /// <summary>画面ID</summary>
        private const string SCREEN_ID = "40";

        /// <summary>
        /// コンストラクタ（新規登録用）
        /// </summary>
        /// <param name="PCList">既存ポップアップ番号リスト</param>
        public frmPopup(List<string> PCList) {
			InitializeComponent();

			Icon = SortManagerSetting.Properties.Resources.start;

            // Only the reference to the caller's list is stored, and IsHostUsed reads it solely to
            // look for duplicates.
            m_PopupList = PCList;
            // With an empty original host, IsHostUsed scans the list for every non-empty entry.
            m_Host = "";
			// Setting this raises rdbHostName_CheckedChanged, which enables the host-name box and
			// disables the IP control.
			rdbHostName.Checked = true;
			txtHostName.Text = "";
            userControlIPAddressTextBox1.IPAddress = "";
        }

        /// <summary>
        /// コンストラクタ（変更用）
        /// </summary>
        /// <param name="PCList">既存ポップアップ番号リスト</param>
        /// <param name="host">ホスト名</param>
        public frmPopup(List<string> PCList, string host) {
			InitializeComponent();

			Icon = SortManagerSetting.Properties.Resources.start;

            m_PopupList = PCList;
            // Kept so that IsHostUsed accepts the edited entry unchanged instead of treating its
            // own list record as a duplicate.
            m_Host = host;
			if (StringUtil.IsIPAddressFormat(host)) {
				rdbIPAddress.Checked = true;
				userControlIPAddressTextBox1.Focus();
				txtHostName.Text = "";
				userControlIPAddressTextBox1.IPAddress = host;
			} else {
				rdbHostName.Checked = true;
				txtHostName.Focus();
				txtHostName.Text = m_Host;
				userControlIPAddressTextBox1.IPAddress = "";
			}
        }

        #region イベント
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void frmPopup_Load(object sender, System.EventArgs e) {
			//多言語化対応
			this.Text = rm.GetString("STR40_FRM_1");

			userControlIPAddressTextBox1.InitString();

			rdbHostName.Text = rm.GetString("STR40_RDB_1");
			rdbIPAddress.Text = rm.GetString("STR40_RDB_2");

			btnRgst.Text = rm.GetString("STR40_BTN_1");
			btnCancel.Text = rm.GetString("STR40_BTN_2");

			// Matches rdbHostName_CheckedChanged, so the enabled input reflects the mode a
			// constructor chose.
			if (rdbHostName.Checked) {
				txtHostName.Enabled = true;
				userControlIPAddressTextBox1.Enabled = false;
			} else {
				txtHostName.Enabled = false;
				userControlIPAddressTextBox1.Enabled = true;
			}
		}

		/// <summary>
		/// 登録ボタンクリック
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void btnRgst_Click(object sender, System.EventArgs e) {
			// The dialog stays open on a failed check, leaving the message shown and the field
			// highlighted so the user can correct it.
			if (rdbHostName.Checked) {
				if (IsRgstHost()) {
					DialogResult = DialogResult.OK;
					Close();
				}
			} else {
				if (IsRgstIP()) {
					DialogResult = DialogResult.OK;
					Close();
				}
			}

		}

		/// <summary>
		/// キャンセルボタンクリック
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			// The designer also assigns DialogResult.Cancel to this button, so the result is
			// Cancel either way.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// ホスト名で登録チェックボックスチェック押下
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void rdbHostName_CheckedChanged(object sender, EventArgs e) {
            // Both highlights are cleared on every toggle so an earlier failure's color does not
            // stay on a field that is about to be disabled. Only this radio button is wired, but
            // the two share a container, so toggling either one fires this handler.
            userControlIPAddressTextBox1.TextBackColor = Color.Empty;
            txtHostName.BackColor = Color.Empty;
            if (rdbHostName.Checked) {
				txtHostName.Enabled = true;
				userControlIPAddressTextBox1.Enabled = false;
			} else {
				txtHostName.Enabled = false;
				userControlIPAddressTextBox1.Enabled = true;
			}
		}

        #endregion

        #region 独自メソッド

        /// <summary>
        /// ホスト名（登録チェックボックススチェック時のみ）登録判定
        /// </summary>
        /// <returns>登録可能判定</returns>
        private bool IsRgstHost() {
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
			enc.GetByteCount(txtHostName.Text);
			// Characters rejected in host names, including the space.
			char[] NGChar = { '`', '~', '!', '@', '#', '$', '^', '&', '*', '(', ')', '=', '+', '[', ']', '{', '}', '\\',
						'|', ';', ':', '\'', '"', '<', '>', '/', '?', ',',' '};
			bool result = true;

			txtHostName.BackColor = Color.Empty;
			try {
				// Checks run in order and stop at the first failure: empty text gives message 1, a
				// duplicate gives message 2, and a forbidden character gives message 3. For
				// example, "PC 01" is neither empty nor listed, so it fails on the space with
				// message 3.
				if (txtHostName.Text.Length == 0) {
					MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
					txtHostName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
					txtHostName.Focus();
					result = false;
				} else if (!IsHostUsed()) {
					MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
					txtHostName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
					txtHostName.Focus();
					result = false;
				} else if (txtHostName.Text.IndexOfAny(NGChar) >= 0) {
					MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));
					txtHostName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
					txtHostName.Focus();
					result = false;
				}
			} catch (Exception ex) {
				result = false;
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
					ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
			}
			return result;
		}

        /// <summary>
        /// IP（登録チェックボックススチェック時のみ）登録判定
        /// </summary>
        /// <returns>登録可能判定</returns>
        private bool IsRgstIP() {
			bool bText = true;
			// The control is handed message 4 for its own failure, and the duplicate check runs
			// only when the control's check passes.
			bText = userControlIPAddressTextBox1.CheckError(msg.GetMessage(SCREEN_ID, 4));
            if (bText) {
                if (!IsHostUsed()) {
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 5));
                    // A duplicate IP address only colors the control. Unlike the host-name path,
                    // focus is not moved.
                    userControlIPAddressTextBox1.TextBackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    bText = false;
                }
            }

            return bText;
		}

        /// <summary>
        /// ホスト名既存判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsHostUsed() {
            //ホスト名が既存でないか
            bool r = true;
            // If the value still equals the original host, the scan is skipped. The comparison is
            // ordinal and case-sensitive, so "pc01" is not treated as a duplicate of "PC01".
            if (m_Host != GetHostName()) {
                foreach (string s in m_PopupList) {
                    if (s == GetHostName()) {
                        // Despite the method's name, true means the value is free to use, and
                        // false means a matching list entry was found.
                        r = false;
                        break;
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// ホスト名取得
        /// </summary>
        /// <returns>ホスト名</returns>
        public string GetHostName() {
            string sHost = "";
            // The value comes from whichever mode is checked. It is an empty string when neither
            // radio button is checked.
            if (rdbHostName.Checked) {
                sHost = txtHostName.Text;
            } else if (rdbIPAddress.Checked) {
                sHost = userControlIPAddressTextBox1.IPAddress;
            }
            return sHost;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing){
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing){
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent(){
            this.grbPCSetting = new System.Windows.Forms.GroupBox();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.rdbIPAddress = new System.Windows.Forms.RadioButton();
            this.rdbHostName = new System.Windows.Forms.RadioButton();
            this.btnRgst = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.userControlIPAddressTextBox1 = new SortManagerSetting.UserControls.Custom.UserControlIPAddressTextBox();
            this.SuspendLayout();
            // 
            // grbPCSetting
            // 
            this.grbPCSetting.Location = new System.Drawing.Point(625, 2);
            this.grbPCSetting.Name = "grbPCSetting";
            this.grbPCSetting.Size = new System.Drawing.Size(101, 16);
            this.grbPCSetting.TabIndex = 1;
            this.grbPCSetting.TabStop = false;
            this.grbPCSetting.Text = "ポップアップ通知設定";
            this.grbPCSetting.Visible = false;
            // 
            // txtHostName
            // 
            this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHostName.Location = new System.Drawing.Point(121, 12);
            this.txtHostName.MaxLength = 15;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(196, 19);
            this.txtHostName.TabIndex = 3;
            // 
            // rdbIPAddress
            // 
            this.rdbIPAddress.AutoSize = true;
            this.rdbIPAddress.Location = new System.Drawing.Point(12, 38);
            this.rdbIPAddress.Name = "rdbIPAddress";
            this.rdbIPAddress.Size = new System.Drawing.Size(109, 16);
            this.rdbIPAddress.TabIndex = 2;
            this.rdbIPAddress.TabStop = true;
            this.rdbIPAddress.Text = "*IPアドレスで登録";
            this.rdbIPAddress.UseVisualStyleBackColor = true;
            // 
            // rdbHostName
            // 
            this.rdbHostName.AutoSize = true;
            this.rdbHostName.Location = new System.Drawing.Point(12, 13);
            this.rdbHostName.Name = "rdbHostName";
            this.rdbHostName.Size = new System.Drawing.Size(102, 16);
            this.rdbHostName.TabIndex = 1;
            this.rdbHostName.TabStop = true;
            this.rdbHostName.Text = "*ホスト名で登録";
            this.rdbHostName.UseVisualStyleBackColor = true;
            this.rdbHostName.CheckedChanged += new System.EventHandler(this.rdbHostName_CheckedChanged);
            // 
            // btnRgst
            // 
            this.btnRgst.Location = new System.Drawing.Point(162, 76);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 8;
            this.btnRgst.Text = "*登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(243, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // userControlIPAddressTextBox1
            // 
            this.userControlIPAddressTextBox1.Location = new System.Drawing.Point(121, 37);
            this.userControlIPAddressTextBox1.Name = "userControlIPAddressTextBox1";
            this.userControlIPAddressTextBox1.Size = new System.Drawing.Size(199, 22);
            this.userControlIPAddressTextBox1.TabIndex = 10;
            // 
            // frmPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 111);
            this.Controls.Add(this.userControlIPAddressTextBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRgst);
            this.Controls.Add(this.grbPCSetting);
            this.Controls.Add(this.rdbHostName);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.rdbIPAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*ポップアップ通知設定";
            this.Load += new System.EventHandler(this.frmPopup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

	}
}
