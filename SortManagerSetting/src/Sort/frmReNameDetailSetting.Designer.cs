using System;

using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using SortManagerSetting.Control;

namespace SortManagerSetting.Sort
{
    partial class frmReNameDetailSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReNameDetailSetting));
            this.grbFileNameSetting = new System.Windows.Forms.GroupBox();
            this.cmbReNameTarget = new System.Windows.Forms.ComboBox();
            this.lblReNameTarget = new System.Windows.Forms.Label();
            this.cmbReNameType = new System.Windows.Forms.ComboBox();
            this.lblReNameType = new System.Windows.Forms.Label();
            this.grbReNameSetting = new System.Windows.Forms.GroupBox();
            this.lblStrTitile = new System.Windows.Forms.Label();
            this.lblStrMsg = new System.Windows.Forms.Label();
            this.txtAnyString3 = new System.Windows.Forms.TextBox();
            this.txtAnyString2 = new System.Windows.Forms.TextBox();
            this.lblAnyString3 = new System.Windows.Forms.Label();
            this.lblAnyString2 = new System.Windows.Forms.Label();
            this.cmbScanDate = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblLstTitle = new System.Windows.Forms.Label();
            this.chklsb = new System.Windows.Forms.CheckedListBox();
            this.lblLstMsg = new System.Windows.Forms.Label();
            this.txtAnyString1 = new System.Windows.Forms.TextBox();
            this.lblAnyString1 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.lblMargeList = new System.Windows.Forms.Label();
            this.lblReNameSample = new System.Windows.Forms.Label();
            this.txtRenameSample = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtReNameName = new System.Windows.Forms.TextBox();
            this.lblReNameName = new System.Windows.Forms.Label();
            this.grbFileSetting = new System.Windows.Forms.GroupBox();
            this.lblFileMsg = new System.Windows.Forms.Label();
            this.rdbFileDate = new System.Windows.Forms.RadioButton();
            this.rdbFileNumber = new System.Windows.Forms.RadioButton();
            this.btnX = new System.Windows.Forms.Button();
            this.grbFileNameSetting.SuspendLayout();
            this.grbReNameSetting.SuspendLayout();
            this.grbFileSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFileNameSetting
            // 
            this.grbFileNameSetting.Controls.Add(this.cmbReNameTarget);
            this.grbFileNameSetting.Controls.Add(this.lblReNameTarget);
            this.grbFileNameSetting.Controls.Add(this.cmbReNameType);
            this.grbFileNameSetting.Controls.Add(this.lblReNameType);
            this.grbFileNameSetting.Controls.Add(this.grbReNameSetting);
            this.grbFileNameSetting.Controls.Add(this.lblReNameSample);
            this.grbFileNameSetting.Controls.Add(this.txtRenameSample);
            this.grbFileNameSetting.Location = new System.Drawing.Point(14, 35);
            this.grbFileNameSetting.Name = "grbFileNameSetting";
            this.grbFileNameSetting.Size = new System.Drawing.Size(618, 400);
            this.grbFileNameSetting.TabIndex = 1;
            this.grbFileNameSetting.TabStop = false;
            this.grbFileNameSetting.Text = "リネームルール設定";
            // 
            // cmbReNameTarget
            // 
            this.cmbReNameTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReNameTarget.FormattingEnabled = true;
            this.cmbReNameTarget.Location = new System.Drawing.Point(376, 20);
            this.cmbReNameTarget.Name = "cmbReNameTarget";
            this.cmbReNameTarget.Size = new System.Drawing.Size(156, 20);
            this.cmbReNameTarget.TabIndex = 2;
            this.cmbReNameTarget.SelectedIndexChanged += new System.EventHandler(this.cmbReNameTarget_SelectedIndexChanged);
            // 
            // lblReNameTarget
            // 
            this.lblReNameTarget.AutoSize = true;
            this.lblReNameTarget.Location = new System.Drawing.Point(298, 23);
            this.lblReNameTarget.Name = "lblReNameTarget";
            this.lblReNameTarget.Size = new System.Drawing.Size(72, 12);
            this.lblReNameTarget.TabIndex = 16;
            this.lblReNameTarget.Text = "リネーム対象：";
            // 
            // cmbReNameType
            // 
            this.cmbReNameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReNameType.FormattingEnabled = true;
            this.cmbReNameType.Location = new System.Drawing.Point(92, 20);
            this.cmbReNameType.Name = "cmbReNameType";
            this.cmbReNameType.Size = new System.Drawing.Size(156, 20);
            this.cmbReNameType.TabIndex = 1;
            this.cmbReNameType.SelectedIndexChanged += new System.EventHandler(this.cmbReNameType_SelectedIndexChanged);
            // 
            // lblReNameType
            // 
            this.lblReNameType.AutoSize = true;
            this.lblReNameType.Location = new System.Drawing.Point(12, 23);
            this.lblReNameType.Name = "lblReNameType";
            this.lblReNameType.Size = new System.Drawing.Size(74, 12);
            this.lblReNameType.TabIndex = 14;
            this.lblReNameType.Text = "リネームタイプ：";
            // 
            // grbReNameSetting
            // 
            this.grbReNameSetting.Controls.Add(this.lblStrTitile);
            this.grbReNameSetting.Controls.Add(this.lblStrMsg);
            this.grbReNameSetting.Controls.Add(this.txtAnyString3);
            this.grbReNameSetting.Controls.Add(this.txtAnyString2);
            this.grbReNameSetting.Controls.Add(this.lblAnyString3);
            this.grbReNameSetting.Controls.Add(this.lblAnyString2);
            this.grbReNameSetting.Controls.Add(this.cmbScanDate);
            this.grbReNameSetting.Controls.Add(this.lblDate);
            this.grbReNameSetting.Controls.Add(this.lblLstTitle);
            this.grbReNameSetting.Controls.Add(this.chklsb);
            this.grbReNameSetting.Controls.Add(this.lblLstMsg);
            this.grbReNameSetting.Controls.Add(this.txtAnyString1);
            this.grbReNameSetting.Controls.Add(this.lblAnyString1);
            this.grbReNameSetting.Controls.Add(this.btnDown);
            this.grbReNameSetting.Controls.Add(this.btnUp);
            this.grbReNameSetting.Controls.Add(this.cmbDelimiter);
            this.grbReNameSetting.Controls.Add(this.lblDelimiter);
            this.grbReNameSetting.Controls.Add(this.lblMargeList);
            this.grbReNameSetting.Location = new System.Drawing.Point(14, 46);
            this.grbReNameSetting.Name = "grbReNameSetting";
            this.grbReNameSetting.Size = new System.Drawing.Size(590, 300);
            this.grbReNameSetting.TabIndex = 3;
            this.grbReNameSetting.TabStop = false;
            this.grbReNameSetting.Text = "組み合わせ設定";
            // 
            // lblStrTitile
            // 
            this.lblStrTitile.AutoSize = false;
            this.lblStrTitile.BackColor = System.Drawing.SystemColors.Control;
            this.lblStrTitile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStrTitile.ForeColor = System.Drawing.Color.Blue;
            this.lblStrTitile.Location = new System.Drawing.Point(286, 98);
            this.lblStrTitile.Name = "lblStrTitile";
            this.lblStrTitile.Size = new System.Drawing.Size(161, 17);
            this.lblStrTitile.TabIndex = 39;
            this.lblStrTitile.Text = "●任意の文字列について...";
            // 
            // lblStrMsg
            // 
            this.lblStrMsg.AutoSize = false;
            this.lblStrMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lblStrMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblStrMsg.Location = new System.Drawing.Point(298, 115);
            this.lblStrMsg.Name = "lblStrMsg";
            this.lblStrMsg.Size = new System.Drawing.Size(205, 40);
            this.lblStrMsg.TabIndex = 38;
            this.lblStrMsg.Text = "以下の文字は使用できません。\r\n   \" < > | : * ? \\ /   \r\n   # (      ← (シャープ+左丸括弧)\r\n";
            // 
            // txtAnyString3
            // 
            this.txtAnyString3.Location = new System.Drawing.Point(122, 273);
            this.txtAnyString3.MaxLength = 61;
            this.txtAnyString3.Name = "txtAnyString3";
            this.txtAnyString3.Size = new System.Drawing.Size(462, 19);
            this.txtAnyString3.TabIndex = 8;
            this.txtAnyString3.TextChanged += new System.EventHandler(this.txtAnyString3_TextChanged);
            // 
            // txtAnyString2
            // 
            this.txtAnyString2.Location = new System.Drawing.Point(122, 248);
            this.txtAnyString2.MaxLength = 61;
            this.txtAnyString2.Name = "txtAnyString2";
            this.txtAnyString2.Size = new System.Drawing.Size(462, 19);
            this.txtAnyString2.TabIndex = 7;
            this.txtAnyString2.TextChanged += new System.EventHandler(this.txtAnyString2_TextChanged);
            // 
            // lblAnyString3
            // 
            this.lblAnyString3.AutoSize = true;
            this.lblAnyString3.Location = new System.Drawing.Point(6, 276);
            this.lblAnyString3.Name = "lblAnyString3";
            this.lblAnyString3.Size = new System.Drawing.Size(89, 12);
            this.lblAnyString3.TabIndex = 35;
            this.lblAnyString3.Text = "任意の文字列３：";
            // 
            // lblAnyString2
            // 
            this.lblAnyString2.AutoSize = true;
            this.lblAnyString2.Location = new System.Drawing.Point(6, 251);
            this.lblAnyString2.Name = "lblAnyString2";
            this.lblAnyString2.Size = new System.Drawing.Size(89, 12);
            this.lblAnyString2.TabIndex = 34;
            this.lblAnyString2.Text = "任意の文字列２：";
            // 
            // cmbScanDate
            // 
            this.cmbScanDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScanDate.FormattingEnabled = true;
            this.cmbScanDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbScanDate.Location = new System.Drawing.Point(122, 197);
            this.cmbScanDate.Name = "cmbScanDate";
            this.cmbScanDate.Size = new System.Drawing.Size(144, 20);
            this.cmbScanDate.TabIndex = 5;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(5, 200);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(119, 12);
            this.lblDate.TabIndex = 31;
            this.lblDate.Text = "スキャン実行日付書式：";
            // 
            // lblLstTitle
            // 
            this.lblLstTitle.AutoSize = false;
            this.lblLstTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblLstTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLstTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblLstTitle.Location = new System.Drawing.Point(284, 29);
            this.lblLstTitle.Name = "lblLstTitle";
            this.lblLstTitle.Size = new System.Drawing.Size(234, 17);
            this.lblLstTitle.TabIndex = 30;
            this.lblLstTitle.Text = "●リネームアイテムリストについて...";
            // 
            // chklsb
            // 
            this.chklsb.FormattingEnabled = true;
            this.chklsb.Location = new System.Drawing.Point(8, 30);
            this.chklsb.Name = "chklsb";
            this.chklsb.Size = new System.Drawing.Size(226, 130);
            this.chklsb.TabIndex = 1;
            this.chklsb.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklsb_ItemCheck);
            // 
            // lblLstMsg
            // 
            this.lblLstMsg.AutoSize = false;
            this.lblLstMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lblLstMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblLstMsg.Location = new System.Drawing.Point(298, 46);
            this.lblLstMsg.Name = "lblLstMsg";
            this.lblLstMsg.Size = new System.Drawing.Size(270, 51);
            this.lblLstMsg.TabIndex = 28;
            this.lblLstMsg.Text = "・チェックが付いている項目でリネーム処理を行います。\r\n・リストの上から順に使用します。\r\n・リスト順番は▲▼ボタンで変更できます。\r\n";
            // 
            // txtAnyString1
            // 
            this.txtAnyString1.Location = new System.Drawing.Point(122, 223);
            this.txtAnyString1.MaxLength = 61;
            this.txtAnyString1.Name = "txtAnyString1";
            this.txtAnyString1.Size = new System.Drawing.Size(462, 19);
            this.txtAnyString1.TabIndex = 6;
            this.txtAnyString1.TextChanged += new System.EventHandler(this.txtAnyString1_TextChanged);
            // 
            // lblAnyString1
            // 
            this.lblAnyString1.AutoSize = true;
            this.lblAnyString1.Location = new System.Drawing.Point(6, 226);
            this.lblAnyString1.Name = "lblAnyString1";
            this.lblAnyString1.Size = new System.Drawing.Size(89, 12);
            this.lblAnyString1.TabIndex = 8;
            this.lblAnyString1.Text = "任意の文字列１：";
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(240, 98);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(26, 60);
            this.btnDown.TabIndex = 3;
            this.btnDown.Text = "▼";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(240, 32);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(26, 60);
            this.btnUp.TabIndex = 2;
            this.btnUp.Text = "▲";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbDelimiter.Location = new System.Drawing.Point(122, 171);
            this.cmbDelimiter.Name = "cmbDelimiter";
            this.cmbDelimiter.Size = new System.Drawing.Size(144, 20);
            this.cmbDelimiter.TabIndex = 4;
            this.cmbDelimiter.SelectedIndexChanged += new System.EventHandler(this.cmbDelimiter_SelectedIndexChanged);
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(6, 174);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(67, 12);
            this.lblDelimiter.TabIndex = 23;
            this.lblDelimiter.Text = "区切り文字：";
            // 
            // lblMargeList
            // 
            this.lblMargeList.AutoSize = true;
            this.lblMargeList.Location = new System.Drawing.Point(6, 15);
            this.lblMargeList.Name = "lblMargeList";
            this.lblMargeList.Size = new System.Drawing.Size(109, 12);
            this.lblMargeList.TabIndex = 22;
            this.lblMargeList.Text = "リネームアイテムリスト：";
            // 
            // lblReNameSample
            // 
            this.lblReNameSample.AutoSize = true;
            this.lblReNameSample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblReNameSample.Location = new System.Drawing.Point(12, 360);
            this.lblReNameSample.Name = "lblReNameSample";
            this.lblReNameSample.Size = new System.Drawing.Size(168, 12);
            this.lblReNameSample.TabIndex = 26;
            this.lblReNameSample.Text = "リネーム実行後のサンプル文字列：";
            // 
            // txtRenameSample
            // 
            this.txtRenameSample.ForeColor = System.Drawing.Color.Blue;
            this.txtRenameSample.Location = new System.Drawing.Point(14, 375);
            this.txtRenameSample.Name = "txtRenameSample";
            this.txtRenameSample.ReadOnly = true;
            this.txtRenameSample.Size = new System.Drawing.Size(590, 19);
            this.txtRenameSample.TabIndex = 4;
            this.txtRenameSample.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 530);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "登録(R)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtReNameName
            // 
            this.txtReNameName.Location = new System.Drawing.Point(120, 10);
            this.txtReNameName.MaxLength = 30;
            this.txtReNameName.Name = "txtReNameName";
            this.txtReNameName.Size = new System.Drawing.Size(276, 19);
            this.txtReNameName.TabIndex = 0;
            // 
            // lblReNameName
            // 
            this.lblReNameName.AutoSize = true;
            this.lblReNameName.Location = new System.Drawing.Point(12, 13);
            this.lblReNameName.Name = "lblReNameName";
            this.lblReNameName.Size = new System.Drawing.Size(102, 12);
            this.lblReNameName.TabIndex = 11;
            this.lblReNameName.Text = "リネームルール名称：";
            // 
            // grbFileSetting
            // 
            this.grbFileSetting.Controls.Add(this.lblFileMsg);
            this.grbFileSetting.Controls.Add(this.rdbFileDate);
            this.grbFileSetting.Controls.Add(this.rdbFileNumber);
            this.grbFileSetting.Location = new System.Drawing.Point(14, 441);
            this.grbFileSetting.Name = "grbFileSetting";
            this.grbFileSetting.Size = new System.Drawing.Size(618, 83);
            this.grbFileSetting.TabIndex = 2;
            this.grbFileSetting.TabStop = false;
            this.grbFileSetting.Text = "ファイル名重複時の対処方法";
            // 
            // lblFileMsg
            // 
            this.lblFileMsg.AutoSize = false;
            this.lblFileMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lblFileMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblFileMsg.Location = new System.Drawing.Point(12, 15);
            this.lblFileMsg.Name = "lblFileMsg";
            this.lblFileMsg.Size = new System.Drawing.Size(488, 18);
            this.lblFileMsg.TabIndex = 39;
            this.lblFileMsg.Text = "●仕分け先フォルダに同名のファイルが存在した場合の対処方法を選んでください";
            // 
            // rdbFileDate
            // 
            this.rdbFileDate.AutoSize = true;
            this.rdbFileDate.Location = new System.Drawing.Point(14, 58);
            this.rdbFileDate.Name = "rdbFileDate";
            this.rdbFileDate.Size = new System.Drawing.Size(342, 16);
            this.rdbFileDate.TabIndex = 2;
            this.rdbFileDate.Text = "ファイル名 + HHMMSS(時分秒) + ファイル拡張子でリネームを行う。";
            this.rdbFileDate.UseVisualStyleBackColor = true;
            // 
            // rdbFileNumber
            // 
            this.rdbFileNumber.AutoSize = true;
            this.rdbFileNumber.Location = new System.Drawing.Point(14, 36);
            this.rdbFileNumber.Name = "rdbFileNumber";
            this.rdbFileNumber.Size = new System.Drawing.Size(413, 16);
            this.rdbFileNumber.TabIndex = 1;
            this.rdbFileNumber.Text = "ファイル名 + \";\"(セミコロン) + 連番(3桁の番号) + ファイル拡張子でリネームを行う。";
            this.rdbFileNumber.UseVisualStyleBackColor = true;
            // 
            // btnX
            // 
            this.btnX.Location = new System.Drawing.Point(552, 530);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(80, 26);
            this.btnX.TabIndex = 4;
            this.btnX.Text = "キャンセル(C)";
            this.btnX.UseVisualStyleBackColor = true;
            this.btnX.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmReNameDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 565);
            this.Controls.Add(this.btnX);
            this.Controls.Add(this.grbFileSetting);
            this.Controls.Add(this.txtReNameName);
            this.Controls.Add(this.lblReNameName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbFileNameSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReNameDetailSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "リネームルール設定画面";
            this.Load += new System.EventHandler(this.frmReNameDetailSetting_Load);
            this.grbFileNameSetting.ResumeLayout(false);
            this.grbFileNameSetting.PerformLayout();
            this.grbReNameSetting.ResumeLayout(false);
            this.grbReNameSetting.PerformLayout();
            this.grbFileSetting.ResumeLayout(false);
            this.grbFileSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grbFileNameSetting;
        private System.Windows.Forms.GroupBox grbReNameSetting;
        private System.Windows.Forms.TextBox txtAnyString1;

        private System.Windows.Forms.Label lblAnyString1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMargeList;
        private System.Windows.Forms.ComboBox cmbDelimiter;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.TextBox txtReNameName;
        private System.Windows.Forms.Label lblReNameName;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.TextBox txtRenameSample;
        private System.Windows.Forms.Label lblReNameSample;

        private System.Windows.Forms.ComboBox cmbReNameType;
        private System.Windows.Forms.Label lblReNameType;
        private System.Windows.Forms.Label lblLstMsg;
        private System.Windows.Forms.CheckedListBox chklsb;
        private System.Windows.Forms.GroupBox grbFileSetting;
        private System.Windows.Forms.RadioButton rdbFileDate;
        private System.Windows.Forms.RadioButton rdbFileNumber;
        private System.Windows.Forms.Label lblLstTitle;
        private System.Windows.Forms.ComboBox cmbReNameTarget;
        private System.Windows.Forms.Label lblReNameTarget;
        private TextBox txtAnyString3;
        private TextBox txtAnyString2;
        private Label lblAnyString3;
        private Label lblAnyString2;
        private ComboBox cmbScanDate;
        private Label lblDate;
        private Label lblStrTitile;
        private Label lblStrMsg;
        private Label lblFileMsg;
        private Button btnX;

    }
}
