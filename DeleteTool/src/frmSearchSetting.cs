/*
 * Shows a dialog for editing the SNMP search settings and a list of IP address ranges to ping,
 * working on the settings object held by InternalDataControlSingleton. On load the controls are
 * filled from that object. While the user adds or removes ranges, the list exists only as display
 * strings in lsbPingList. A new range must pass three checks in order: the start octets, the end
 * octets, then start-before-end ordering and overlap with ranges already listed. OK copies the
 * controls back into the settings object, rebuilds its PingList by parsing the list strings, and
 * saves through a new InternalDataControl; Cancel closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEVIO.ApSetup.DataModels;

namespace DeleteTool
{
    /// <summary>
    /// 検索設定画面
    /// </summary>    
    public class frmSearchSetting : System.Windows.Forms.Form
    {
        #region ユーザー コード
        
        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSetting));
            this.grbSearchSetting = new System.Windows.Forms.GroupBox();
            this.grbPingRange = new System.Windows.Forms.GroupBox();
            this.btnPingDelete = new System.Windows.Forms.Button();
            this.btnPingAdd = new System.Windows.Forms.Button();
            this.lblPingList = new System.Windows.Forms.Label();
            this.lsbPingList = new System.Windows.Forms.ListBox();
            this.lblStartAddress = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblFinishAddress = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblEndAddress3 = new System.Windows.Forms.Label();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.lblEndAddress2 = new System.Windows.Forms.Label();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.lblEndAddress1 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtEndAddress4 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtEndAddress3 = new System.Windows.Forms.TextBox();
            this.lblAddress3 = new System.Windows.Forms.Label();
            this.txtEndAddress2 = new System.Windows.Forms.TextBox();
            this.txtEndAddress1 = new System.Windows.Forms.TextBox();
            this.ｇrbSNMPSetting = new System.Windows.Forms.GroupBox();
            this.rdbVersion1 = new System.Windows.Forms.RadioButton();
            this.rdbVersion3 = new System.Windows.Forms.RadioButton();
            this.lblCommunity = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblConTextName = new System.Windows.Forms.Label();
            this.txtCommunity = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtConTextName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbSearchSetting.SuspendLayout();
            this.grbPingRange.SuspendLayout();
            this.ｇrbSNMPSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSearchSetting
            // 
            this.grbSearchSetting.Controls.Add(this.grbPingRange);
            this.grbSearchSetting.Controls.Add(this.ｇrbSNMPSetting);
            this.grbSearchSetting.Location = new System.Drawing.Point(23, 12);
            this.grbSearchSetting.Name = "grbSearchSetting";
            this.grbSearchSetting.Size = new System.Drawing.Size(481, 415);
            this.grbSearchSetting.TabIndex = 0;
            this.grbSearchSetting.TabStop = false;
            this.grbSearchSetting.Text = "検索設定";
            // 
            // grbPingRange
            // 
            this.grbPingRange.Controls.Add(this.btnPingDelete);
            this.grbPingRange.Controls.Add(this.btnPingAdd);
            this.grbPingRange.Controls.Add(this.lblPingList);
            this.grbPingRange.Controls.Add(this.lsbPingList);
            this.grbPingRange.Controls.Add(this.lblStartAddress);
            this.grbPingRange.Controls.Add(this.txtAddress1);
            this.grbPingRange.Controls.Add(this.lblFinishAddress);
            this.grbPingRange.Controls.Add(this.txtAddress2);
            this.grbPingRange.Controls.Add(this.lblEndAddress3);
            this.grbPingRange.Controls.Add(this.txtAddress3);
            this.grbPingRange.Controls.Add(this.lblEndAddress2);
            this.grbPingRange.Controls.Add(this.txtAddress4);
            this.grbPingRange.Controls.Add(this.lblEndAddress1);
            this.grbPingRange.Controls.Add(this.lblAddress1);
            this.grbPingRange.Controls.Add(this.txtEndAddress4);
            this.grbPingRange.Controls.Add(this.lblAddress2);
            this.grbPingRange.Controls.Add(this.txtEndAddress3);
            this.grbPingRange.Controls.Add(this.lblAddress3);
            this.grbPingRange.Controls.Add(this.txtEndAddress2);
            this.grbPingRange.Controls.Add(this.txtEndAddress1);
            this.grbPingRange.Location = new System.Drawing.Point(25, 191);
            this.grbPingRange.Name = "grbPingRange";
            this.grbPingRange.Size = new System.Drawing.Size(427, 207);
            this.grbPingRange.TabIndex = 2;
            this.grbPingRange.TabStop = false;
            this.grbPingRange.Text = "SNMP PING範囲設定 ";
            // 
            // btnPingDelete
            // 
            this.btnPingDelete.Location = new System.Drawing.Point(319, 131);
            this.btnPingDelete.Name = "btnPingDelete";
            this.btnPingDelete.Size = new System.Drawing.Size(85, 25);
            this.btnPingDelete.TabIndex = 10;
            this.btnPingDelete.Text = "削除(&D)";
            this.btnPingDelete.UseVisualStyleBackColor = true;
            this.btnPingDelete.Click += new System.EventHandler(this.btnPingDelete_Click);
            // 
            // btnPingAdd
            // 
            this.btnPingAdd.Location = new System.Drawing.Point(319, 102);
            this.btnPingAdd.Name = "btnPingAdd";
            this.btnPingAdd.Size = new System.Drawing.Size(85, 25);
            this.btnPingAdd.TabIndex = 9;
            this.btnPingAdd.Text = "追加(&A)";
            this.btnPingAdd.UseVisualStyleBackColor = true;
            this.btnPingAdd.Click += new System.EventHandler(this.btnPingAdd_Click);
            // 
            // lblPingList
            // 
            this.lblPingList.AutoSize = true;
            this.lblPingList.Location = new System.Drawing.Point(30, 87);
            this.lblPingList.Name = "lblPingList";
            this.lblPingList.Size = new System.Drawing.Size(85, 12);
            this.lblPingList.TabIndex = 27;
            this.lblPingList.Text = "PING範囲リスト：";
            // 
            // lsbPingList
            // 
            this.lsbPingList.FormattingEnabled = true;
            this.lsbPingList.ItemHeight = 12;
            this.lsbPingList.Location = new System.Drawing.Point(32, 102);
            this.lsbPingList.Name = "lsbPingList";
            this.lsbPingList.Size = new System.Drawing.Size(281, 88);
            this.lsbPingList.TabIndex = 8;
            // 
            // lblStartAddress
            // 
            this.lblStartAddress.AutoSize = true;
            this.lblStartAddress.Location = new System.Drawing.Point(30, 25);
            this.lblStartAddress.Name = "lblStartAddress";
            this.lblStartAddress.Size = new System.Drawing.Size(71, 12);
            this.lblStartAddress.TabIndex = 17;
            this.lblStartAddress.Text = "開始アドレス：";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(117, 22);
            this.txtAddress1.MaxLength = 3;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtAddress1.TabIndex = 0;
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress1_KeyPress);
            // 
            // lblFinishAddress
            // 
            this.lblFinishAddress.AutoSize = true;
            this.lblFinishAddress.Location = new System.Drawing.Point(30, 56);
            this.lblFinishAddress.Name = "lblFinishAddress";
            this.lblFinishAddress.Size = new System.Drawing.Size(71, 12);
            this.lblFinishAddress.TabIndex = 25;
            this.lblFinishAddress.Text = "終了アドレス：";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(168, 22);
            this.txtAddress2.MaxLength = 3;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtAddress2.TabIndex = 1;
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress2_KeyPress);
            // 
            // lblEndAddress3
            // 
            this.lblEndAddress3.AutoSize = true;
            this.lblEndAddress3.Location = new System.Drawing.Point(263, 56);
            this.lblEndAddress3.Name = "lblEndAddress3";
            this.lblEndAddress3.Size = new System.Drawing.Size(9, 12);
            this.lblEndAddress3.TabIndex = 24;
            this.lblEndAddress3.Text = "_";
            this.lblEndAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(222, 22);
            this.txtAddress3.MaxLength = 3;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtAddress3.TabIndex = 2;
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress3_KeyPress);
            // 
            // lblEndAddress2
            // 
            this.lblEndAddress2.AutoSize = true;
            this.lblEndAddress2.Location = new System.Drawing.Point(210, 56);
            this.lblEndAddress2.Name = "lblEndAddress2";
            this.lblEndAddress2.Size = new System.Drawing.Size(9, 12);
            this.lblEndAddress2.TabIndex = 23;
            this.lblEndAddress2.Text = "_";
            this.lblEndAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAddress4
            // 
            this.txtAddress4.Location = new System.Drawing.Point(276, 22);
            this.txtAddress4.MaxLength = 3;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtAddress4.TabIndex = 3;
            this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress4_KeyPress);
            // 
            // lblEndAddress1
            // 
            this.lblEndAddress1.AutoSize = true;
            this.lblEndAddress1.Location = new System.Drawing.Point(156, 56);
            this.lblEndAddress1.Name = "lblEndAddress1";
            this.lblEndAddress1.Size = new System.Drawing.Size(9, 12);
            this.lblEndAddress1.TabIndex = 22;
            this.lblEndAddress1.Text = "_";
            this.lblEndAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(156, 25);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(9, 12);
            this.lblAddress1.TabIndex = 14;
            this.lblAddress1.Text = "_";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtEndAddress4
            // 
            this.txtEndAddress4.Location = new System.Drawing.Point(276, 53);
            this.txtEndAddress4.MaxLength = 3;
            this.txtEndAddress4.Name = "txtEndAddress4";
            this.txtEndAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress4.TabIndex = 7;
            this.txtEndAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress4_KeyPress);
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(210, 25);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(9, 12);
            this.lblAddress2.TabIndex = 15;
            this.lblAddress2.Text = "_";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtEndAddress3
            // 
            this.txtEndAddress3.Location = new System.Drawing.Point(222, 53);
            this.txtEndAddress3.MaxLength = 3;
            this.txtEndAddress3.Name = "txtEndAddress3";
            this.txtEndAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress3.TabIndex = 6;
            this.txtEndAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress3_KeyPress);
            // 
            // lblAddress3
            // 
            this.lblAddress3.AutoSize = true;
            this.lblAddress3.Location = new System.Drawing.Point(263, 25);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(9, 12);
            this.lblAddress3.TabIndex = 16;
            this.lblAddress3.Text = "_";
            this.lblAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtEndAddress2
            // 
            this.txtEndAddress2.Location = new System.Drawing.Point(168, 53);
            this.txtEndAddress2.MaxLength = 3;
            this.txtEndAddress2.Name = "txtEndAddress2";
            this.txtEndAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress2.TabIndex = 5;
            this.txtEndAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress2_KeyPress);
            // 
            // txtEndAddress1
            // 
            this.txtEndAddress1.Location = new System.Drawing.Point(117, 53);
            this.txtEndAddress1.MaxLength = 3;
            this.txtEndAddress1.Name = "txtEndAddress1";
            this.txtEndAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress1.TabIndex = 4;
            this.txtEndAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress1_KeyPress);
            // 
            // ｇrbSNMPSetting
            // 
            this.ｇrbSNMPSetting.Controls.Add(this.rdbVersion1);
            this.ｇrbSNMPSetting.Controls.Add(this.rdbVersion3);
            this.ｇrbSNMPSetting.Controls.Add(this.lblCommunity);
            this.ｇrbSNMPSetting.Controls.Add(this.lblUserName);
            this.ｇrbSNMPSetting.Controls.Add(this.lblConTextName);
            this.ｇrbSNMPSetting.Controls.Add(this.txtCommunity);
            this.ｇrbSNMPSetting.Controls.Add(this.txtUserName);
            this.ｇrbSNMPSetting.Controls.Add(this.txtConTextName);
            this.ｇrbSNMPSetting.Location = new System.Drawing.Point(25, 18);
            this.ｇrbSNMPSetting.Name = "ｇrbSNMPSetting";
            this.ｇrbSNMPSetting.Size = new System.Drawing.Size(427, 160);
            this.ｇrbSNMPSetting.TabIndex = 1;
            this.ｇrbSNMPSetting.TabStop = false;
            this.ｇrbSNMPSetting.Text = "SNMP設定";
            // 
            // rdbVersion1
            // 
            this.rdbVersion1.AutoSize = true;
            this.rdbVersion1.Checked = true;
            this.rdbVersion1.Location = new System.Drawing.Point(14, 25);
            this.rdbVersion1.Name = "rdbVersion1";
            this.rdbVersion1.Size = new System.Drawing.Size(74, 16);
            this.rdbVersion1.TabIndex = 1;
            this.rdbVersion1.TabStop = true;
            this.rdbVersion1.Text = "バージョン1";
            this.rdbVersion1.UseVisualStyleBackColor = true;
            this.rdbVersion1.CheckedChanged += new System.EventHandler(this.rdbVersion1_CheckedChanged);
            // 
            // rdbVersion3
            // 
            this.rdbVersion3.AutoSize = true;
            this.rdbVersion3.Location = new System.Drawing.Point(14, 76);
            this.rdbVersion3.Name = "rdbVersion3";
            this.rdbVersion3.Size = new System.Drawing.Size(74, 16);
            this.rdbVersion3.TabIndex = 3;
            this.rdbVersion3.Text = "バージョン3";
            this.rdbVersion3.UseVisualStyleBackColor = true;
            // 
            // lblCommunity
            // 
            this.lblCommunity.AutoSize = true;
            this.lblCommunity.Location = new System.Drawing.Point(30, 48);
            this.lblCommunity.Name = "lblCommunity";
            this.lblCommunity.Size = new System.Drawing.Size(81, 12);
            this.lblCommunity.TabIndex = 3;
            this.lblCommunity.Text = "コミュニティー名：";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(30, 103);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "ユーザ名：";
            // 
            // lblConTextName
            // 
            this.lblConTextName.AutoSize = true;
            this.lblConTextName.Location = new System.Drawing.Point(30, 132);
            this.lblConTextName.Name = "lblConTextName";
            this.lblConTextName.Size = new System.Drawing.Size(76, 12);
            this.lblConTextName.TabIndex = 5;
            this.lblConTextName.Text = "コンテキスト名：";
            // 
            // txtCommunity
            // 
            this.txtCommunity.Location = new System.Drawing.Point(122, 45);
            this.txtCommunity.MaxLength = 16;
            this.txtCommunity.Name = "txtCommunity";
            this.txtCommunity.Size = new System.Drawing.Size(228, 19);
            this.txtCommunity.TabIndex = 2;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(122, 100);
            this.txtUserName.MaxLength = 16;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(228, 19);
            this.txtUserName.TabIndex = 4;
            // 
            // txtConTextName
            // 
            this.txtConTextName.Location = new System.Drawing.Point(122, 129);
            this.txtConTextName.MaxLength = 16;
            this.txtConTextName.Name = "txtConTextName";
            this.txtConTextName.Size = new System.Drawing.Size(228, 19);
            this.txtConTextName.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(419, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(328, 443);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSearchSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 482);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbSearchSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索設定";
            this.Load += new System.EventHandler(this.frmSearchSetting_Load);
            this.grbSearchSetting.ResumeLayout(false);
            this.grbPingRange.ResumeLayout(false);
            this.grbPingRange.PerformLayout();
            this.ｇrbSNMPSetting.ResumeLayout(false);
            this.ｇrbSNMPSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 初期化

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbSearchSetting;
        private System.Windows.Forms.GroupBox grbPingRange;
        private System.Windows.Forms.Button btnPingDelete;
        private System.Windows.Forms.Button btnPingAdd;
        private System.Windows.Forms.Label lblPingList;
        /// <summary>
        /// Holds each range as the text "start ～ end". CheckEnterIPAddress and DataSave both parse
        /// this exact format back, so InitDataSetting and btnPingAdd_Click must keep building it
        /// the same way.
        /// </summary>
        private System.Windows.Forms.ListBox lsbPingList;
        private System.Windows.Forms.Label lblStartAddress;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblFinishAddress;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblEndAddress3;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.Label lblEndAddress2;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.Label lblEndAddress1;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtEndAddress4;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtEndAddress3;
        private System.Windows.Forms.Label lblAddress3;
        private System.Windows.Forms.TextBox txtEndAddress2;
        private System.Windows.Forms.TextBox txtEndAddress1;
        private System.Windows.Forms.GroupBox ｇrbSNMPSetting;
        private System.Windows.Forms.RadioButton rdbVersion1;
        private System.Windows.Forms.RadioButton rdbVersion3;
        private System.Windows.Forms.Label lblCommunity;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblConTextName;
        private System.Windows.Forms.TextBox txtCommunity;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtConTextName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 変数定義

        /// <summary>
        /// 検索設定情報
        /// </summary>
        private MFPSearchSetting m_SearchSetting = null;

        #endregion

        #region 処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSearchSetting()
        {
            //
            // Win フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads, filling the controls from the stored settings before the user
        /// can edit them.
        /// </summary>
        private void frmSearchSetting_Load(object sender, EventArgs e)
        {
            bool bFlg = true;

            bFlg = this.InitDataSetting();
        }

        /// <summary>
        /// 設定データ初期化
        /// </summary>
        private bool InitDataSetting()
        {
            bool bFlg = true;

            int i = 0;
            string strRange = "";

            // Any exception while reading the settings or filling the controls is caught and
            // becomes a false return. Controls set before the failure keep the values they were
            // given.
            try
            {
                //検索設定情報取得 
                m_SearchSetting = DeleteTool.Control.InternalDataControlSingleton.GetInstance().MFPSearchSetting;
                
                //SNMP設定
                if (m_SearchSetting.IsVerison1 == true)
                {
                    // These enabled states match rdbVersion1_CheckedChanged: version 1 uses only
                    // the community name, and version 3 uses only the user and context names.
                    rdbVersion1.Checked = true;
                    lblCommunity.Enabled = true;
                    txtCommunity.Enabled = true;
                    rdbVersion3.Checked = false;
                    lblUserName.Enabled = false;
                    txtUserName.Enabled = false;
                    lblConTextName.Enabled = false;
                    txtConTextName.Enabled = false;
                }
                else
                {
                    rdbVersion1.Checked = false;
                    lblCommunity.Enabled = false;
                    txtCommunity.Enabled = false;
                    rdbVersion3.Checked = true;
                    lblUserName.Enabled = true;
                    txtUserName.Enabled = true;
                    lblConTextName.Enabled = true;
                    txtConTextName.Enabled = true;
                }
                //コミュニティー名
                txtCommunity.Text = m_SearchSetting.Community;

                //ユーザー名
                txtUserName.Text = m_SearchSetting.UserName;

                //コンテキスト名
                txtConTextName.Text = m_SearchSetting.ContextName;

                //SNMP PING範囲設定
                for (i = 0; i < m_SearchSetting.PingList.Count; i++)
                {
                    strRange = m_SearchSetting.PingList[i].StartIP + " ～ " + m_SearchSetting.PingList[i].EndIP;
                    lsbPingList.Items.Add(strRange);
                }

                //入力規制
                this.txtAddress1.ImeMode = ImeMode.Disable;
                // IME input is turned off for all eight octet boxes; the KeyPress handlers
                // separately limit typed keys to digits and backspace.
                this.txtAddress2.ImeMode = ImeMode.Disable;
                this.txtAddress3.ImeMode = ImeMode.Disable;
                this.txtAddress4.ImeMode = ImeMode.Disable;
                this.txtEndAddress1.ImeMode = ImeMode.Disable;
                this.txtEndAddress2.ImeMode = ImeMode.Disable;
                this.txtEndAddress3.ImeMode = ImeMode.Disable;
                this.txtEndAddress4.ImeMode = ImeMode.Disable;
            }
            catch
            {
                bFlg = false;
            }

            return bFlg;
        }

        #endregion

        #region ボタンイベント

        /// <summary>
        /// 「OK」ボタン押下時の処理
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Saves before closing. DataSave writes into the shared settings object and then calls
            // SearchSettingSave.
            this.DataSave();

            this.Close();
        }

        /// <summary>
        /// 「キャンセル」ボタン押押下時の処理
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without calling DataSave, so ranges added or removed here and edited SNMP
            // fields are not copied into m_SearchSetting.
            this.Close();
        }

        /// <summary>
        /// 開始IPアドレスチェック
        /// </summary>
        private bool CheckSTIPAddress()
        {
            // All four boxes are tested first so that every empty one turns red at once, not just
            // the first. The range check below runs only when none is empty, because
            // Convert.ToInt16 cannot parse an empty string.
            if (txtAddress1.Text == "" || 
                txtAddress2.Text == "" || 
                txtAddress3.Text == "" || 
                txtAddress4.Text == "")
            {
                if (txtAddress1.Text == "")
                {
                    txtAddress1.BackColor = Color.Red;
                }
                if (txtAddress2.Text == "")
                {
                    txtAddress2.BackColor = Color.Red;
                }
                if (txtAddress3.Text == "")
                {
                    txtAddress3.BackColor = Color.Red;
                }
                if (txtAddress4.Text == "")
                {
                    txtAddress4.BackColor = Color.Red;
                }

                MessageBox.Show("IPアドレスが正しくありません。");
                return false;
            }
            else
            {
                // With MaxLength 3 a typed value stays within 999 and fits Int16. Anything above
                // 255, such as 300, marks its box red. A value such as 012 parses as 12 and
                // passes.
                if (Convert.ToInt16(txtAddress1.Text) > 255 ||
                    Convert.ToInt16(txtAddress2.Text) > 255 ||
                    Convert.ToInt16(txtAddress3.Text) > 255 ||
                    Convert.ToInt16(txtAddress4.Text) > 255)
                {
                    if (Convert.ToInt16(txtAddress1.Text) > 255)
                    {
                        txtAddress1.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtAddress2.Text) > 255)
                    {
                        txtAddress2.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtAddress3.Text) > 255)
                    {
                        txtAddress3.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtAddress4.Text) > 255)
                    {
                        txtAddress4.BackColor = Color.Red;
                    }

                    MessageBox.Show("IPアドレスが正しくありません。");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 終了IPアドレスチェック
        /// </summary>
        private bool CheckEndIPAddress()
        {
            // Uses the same two-stage check as CheckSTIPAddress (empty fields first, then values
            // over 255), applied to the end address boxes.
            if (txtEndAddress1.Text == "" ||
                txtEndAddress2.Text == "" ||
                txtEndAddress3.Text == "" ||
                txtEndAddress4.Text == "")
            {
                if (txtEndAddress1.Text == "")
                {
                    txtEndAddress1.BackColor = Color.Red;
                }
                if (txtEndAddress2.Text == "")
                {
                    txtEndAddress2.BackColor = Color.Red;
                }
                if (txtEndAddress3.Text == "")
                {
                    txtEndAddress3.BackColor = Color.Red;
                }
                if (txtEndAddress4.Text == "")
                {
                    txtEndAddress4.BackColor = Color.Red;
                }

                MessageBox.Show("IPアドレスが正しくありません。");
                return false;
            }
            else
            {
                if (Convert.ToInt16(txtEndAddress1.Text) > 255 ||
                    Convert.ToInt16(txtEndAddress2.Text) > 255 ||
                    Convert.ToInt16(txtEndAddress3.Text) > 255 ||
                    Convert.ToInt16(txtEndAddress4.Text) > 255)
                {
                    if (Convert.ToInt16(txtEndAddress1.Text) > 255)
                    {
                        txtEndAddress1.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtEndAddress2.Text) > 255)
                    {
                        txtEndAddress2.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtEndAddress3.Text) > 255)
                    {
                        txtEndAddress3.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtEndAddress4.Text) > 255)
                    {
                        txtEndAddress4.BackColor = Color.Red;
                    }

                    MessageBox.Show("IPアドレスが正しくありません。");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 入力IPアドレスチェック
        /// </summary>
        private bool CheckEnterIPAddress()
        {
            int i = 0;
            int iSplit = 0;

            string strtmpSAddress = txtAddress1.Text.PadLeft(3, '0') + txtAddress2.Text.PadLeft(3, '0')
                                    + txtAddress3.Text.PadLeft(3, '0') + txtAddress4.Text.PadLeft(3, '0');
            string strtmpEAddress = txtEndAddress1.Text.PadLeft(3, '0') + txtEndAddress2.Text.PadLeft(3, '0')
                                    + txtEndAddress3.Text.PadLeft(3, '0') + txtEndAddress4.Text.PadLeft(3, '0');

            // StrSAddrTmp and StrSAddrTmp2 hold the new range's start and end. StrEAddrTmp and
            // StrEAddrTmp2 receive the start and end of each listed range inside the loop.
            long StrSAddrTmp = Convert.ToInt64(strtmpSAddress);
            long StrEAddrTmp = 0;

            long StrSAddrTmp2 = Convert.ToInt64(strtmpEAddress);
            long StrEAddrTmp2 = 0;
            
            string [] strSplit;

            //設定されたIPアドレスの開始IPが、終了IPより大きい場合
            if (StrSAddrTmp > StrSAddrTmp2)
            {
                // A start equal to the end passes and gives a single-address range; only a start
                // above the end is refused.
                MessageBox.Show("開始アドレスに終了アドレスよりも小さい値が設定されています。");
                return false;
            }

            for (i = 0; i < lsbPingList.Items.Count; i++)
            {
                // IndexOf finds the space before "～". The start is the text before that space, and
                // the end begins three characters later, past " ～ ".
                iSplit = lsbPingList.Items[i].ToString().IndexOf(" ");

                strtmpSAddress = lsbPingList.Items[i].ToString().Substring(0,iSplit);
                strtmpEAddress = lsbPingList.Items[i].ToString().Substring(iSplit + 3);

                // Listed octets are stored without padding, so each is padded again here to build
                // the same 12-digit form as the new range.
                strSplit = strtmpSAddress.Split('.');

                strtmpSAddress = "";

                foreach (string str in strSplit)
                {
                    strtmpSAddress = strtmpSAddress + str.PadLeft(3, '0');
                }

                strSplit = strtmpEAddress.Split('.');

                strtmpEAddress = "";

                foreach (string str in strSplit)
                {
                    strtmpEAddress = strtmpEAddress + str.PadLeft(3, '0');
                }

                StrEAddrTmp = Convert.ToInt64(strtmpSAddress);
                StrEAddrTmp2 = Convert.ToInt64(strtmpEAddress);
                                
                if (StrEAddrTmp <= StrSAddrTmp && StrSAddrTmp <= StrEAddrTmp2)
                {
                    MessageBox.Show("設定されたアドレスの一部が既に登録されています。");
                    return false;
                }

                if (StrEAddrTmp <= StrSAddrTmp2 && StrSAddrTmp2 <= StrEAddrTmp2)
                {
                    MessageBox.Show("設定されたアドレスの一部が既に登録されています。");
                    return false;
                }

                if (StrSAddrTmp <= StrEAddrTmp && StrEAddrTmp <= StrSAddrTmp2)
                {
                    MessageBox.Show("設定されたアドレスの一部が既に登録されています。");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 開始IPアドレス
        /// </summary>
        private void txtAddress1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters 48 to 57 are '0' to '9', and 8 is backspace. Any other key is marked
            // handled so the box does not receive it. The seven handlers below repeat this for the
            // other octet boxes.
            if((e.KeyChar < 48 || e.KeyChar > 57)  && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 開始IPアドレス
        /// </summary>
        private void txtAddress2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 開始IPアドレス
        /// </summary>
        private void txtAddress3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 開始IPアドレス
        /// </summary>
        private void txtAddress4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 終了IPアドレス
        /// </summary>
        private void txtEndAddress1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 終了IPアドレス
        /// </summary>
        private void txtEndAddress2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 終了IPアドレス
        /// </summary>
        private void txtEndAddress3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 終了IPアドレス
        /// </summary>
        private void txtEndAddress4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 「追加」ボタン押下時の処理
        /// </summary>
        private void btnPingAdd_Click(object sender, EventArgs e)
        {
            bool bFlg = true;

            // Colours are reset first so that only the fields failing this attempt stay red.
            this.txtAddress1.BackColor = Color.White;
            this.txtAddress2.BackColor = Color.White;
            this.txtAddress3.BackColor = Color.White;
            this.txtAddress4.BackColor = Color.White;
            this.txtEndAddress1.BackColor = Color.White;
            this.txtEndAddress2.BackColor = Color.White;
            this.txtEndAddress3.BackColor = Color.White;
            this.txtEndAddress4.BackColor = Color.White;

            //開始IPアドレスの入力クチェック
            bFlg = this.CheckSTIPAddress();
            // The checks stop at the first failure. CheckEnterIPAddress, which converts the octet
            // text to numbers, runs only after both octet checks have passed.
            if (bFlg == false)
            {
                return;
            }

            //終了IPアドレスの入力クチェック
            bFlg = this.CheckEndIPAddress();
            if (bFlg == false)
            {
                return;
            }

            //チェック対象範囲の入力チェック
            bFlg = CheckEnterIPAddress();
            if (bFlg == false)
            {
                return;
            }

            lsbPingList.Items.Add(txtAddress1.Text + "." + txtAddress2.Text + "." + txtAddress3.Text + "." + txtAddress4.Text
                + " ～ " + txtEndAddress1.Text + "." + txtEndAddress2.Text + "." + txtEndAddress3.Text + "." + txtEndAddress4.Text);
        }

        /// <summary>
        /// 「削除」ボタン押下時の処理 
        /// </summary>
        private void btnPingDelete_Click(object sender, EventArgs e)
        {
            // The selection moves up one before removal, and then the item just below it, the one
            // originally selected, is removed. With item 2 selected, the selection becomes 1, item
            // 2 goes, and item 1 stays selected. With item 0 selected, the selection becomes -1,
            // item 0 goes, and the new first item is selected if any remain.
            if (lsbPingList.SelectedIndex >= 0)
            {
                lsbPingList.SelectedIndex = lsbPingList.SelectedIndex - 1;

                lsbPingList.Items.RemoveAt(lsbPingList.SelectedIndex + 1);

                if (lsbPingList.Items.Count > 0 && lsbPingList.SelectedIndex < 0)
                {
                    lsbPingList.SelectedIndex = 0;
                }
            }
        }

        #endregion

        #region データ処理

        /// <summary>
        /// データの保存
        /// </summary>
        private void DataSave()
        {
            int i = 0,iSplit = 0;
            string strStartIP = "", strEndIP = "";
            PingInfo pingtarget;
            DeleteTool.Control.InternalDataControl WKC = null;

            //SNMP設定
            if (rdbVersion1.Checked == true)
            {
                // Only the fields for the chosen version are copied. The other version's fields
                // keep the values the settings object already had.
                m_SearchSetting.IsVerison1 = true;
                
                //コミュニティー名
                m_SearchSetting.Community = this.txtCommunity.Text;
            }
            else
            {
                m_SearchSetting.IsVerison1 = false;
                
                //ユーザー名
                m_SearchSetting.UserName = this.txtUserName.Text;

                //コンテキスト名
                m_SearchSetting.ContextName = this.txtConTextName.Text;
            }

            //SNMP PING範囲設定
            this.m_SearchSetting.PingList.Clear();
            // PingList was cleared just before, so the list box order becomes the saved order and
            // removed entries disappear from the settings.
            for (i = 0; i < this.lsbPingList.Items.Count; i++)
            {
                // Uses the same split as CheckEnterIPAddress: the start is the text before the
                // first space, and the end is the text after " ～ ". Both keep the unpadded octets
                // as shown in the list.
                iSplit = lsbPingList.Items[i].ToString().IndexOf(" ");
                strStartIP = lsbPingList.Items[i].ToString().Substring(0, iSplit);
                strEndIP = lsbPingList.Items[i].ToString().Substring(iSplit + 3);

                pingtarget = new PingInfo();
                pingtarget.StartIP = strStartIP;
                pingtarget.EndIP = strEndIP;

                this.m_SearchSetting.PingList.Add(pingtarget);
            }

            // m_SearchSetting is the object obtained from the singleton in InitDataSetting and was
            // changed in place above. It is attached to a new InternalDataControl, whose
            // SearchSettingSave performs the save.
            WKC = new DeleteTool.Control.InternalDataControl();
            WKC.MFPSearchSetting = m_SearchSetting;

            WKC.SearchSettingSave();
        }

        /// <summary>
        /// Version1：選択に変更する場合
        /// </summary>
        private void rdbVersion1_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdbVersion1 has this handler. It runs both when that button becomes checked and
            // when choosing rdbVersion3 clears it, so both branches are reached and the enabled
            // fields follow whichever version is selected.
            if (rdbVersion1.Checked == true)
            {
                rdbVersion1.Checked = true;
                lblCommunity.Enabled = true;
                txtCommunity.Enabled = true;
                rdbVersion3.Checked = false;
                lblUserName.Enabled = false;
                txtUserName.Enabled = false;
                lblConTextName.Enabled = false;
                txtConTextName.Enabled = false;
            }
            else
            {
                rdbVersion1.Checked = false;
                lblCommunity.Enabled = false;
                txtCommunity.Enabled = false;
                rdbVersion3.Checked = true;
                lblUserName.Enabled = true;
                txtUserName.Enabled = true;
                lblConTextName.Enabled = true;
                txtConTextName.Enabled = true;
            }
        }

        #endregion
    }
}
