using SortManagerSetting.Common;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataControls.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SortManagerSetting.Control;

namespace SortManagerSetting.Log
{
    partial class frmLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //二次開放#474対応
        private const int LST_MAX_ITEMS = 100;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLog));
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbRange = new System.Windows.Forms.GroupBox();
            this.btnOutPut = new System.Windows.Forms.Button();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.btnDel = new System.Windows.Forms.Button();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lstLogList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblMsg3 = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblMsg4 = new System.Windows.Forms.Label();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.grbRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(125, 57);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(107, 24);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "次の100件表示(N)";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPre
            // 
            this.btnPre.Enabled = false;
            this.btnPre.Location = new System.Drawing.Point(12, 57);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(107, 24);
            this.btnPre.TabIndex = 1;
            this.btnPre.Text = "前の100件表示(P)";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(557, 410);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbRange
            // 
            this.grbRange.Controls.Add(this.btnOutPut);
            this.grbRange.Controls.Add(this.dateEnd);
            this.grbRange.Controls.Add(this.dateStart);
            this.grbRange.Controls.Add(this.btnDel);
            this.grbRange.Controls.Add(this.lblEndDate);
            this.grbRange.Controls.Add(this.btnSearch);
            this.grbRange.Controls.Add(this.lblStartDate);
            this.grbRange.Location = new System.Drawing.Point(12, 3);
            this.grbRange.Name = "grbRange";
            this.grbRange.Size = new System.Drawing.Size(623, 48);
            this.grbRange.TabIndex = 0;
            this.grbRange.TabStop = false;
            this.grbRange.Text = "ログ表示範囲";
            // 
            // btnOutPut
            // 
            this.btnOutPut.Location = new System.Drawing.Point(460, 17);
            this.btnOutPut.Name = "btnOutPut";
            this.btnOutPut.Size = new System.Drawing.Size(76, 23);
            this.btnOutPut.TabIndex = 4;
            this.btnOutPut.Text = "CSV出力(F)";
            this.btnOutPut.UseVisualStyleBackColor = true;
            this.btnOutPut.Click += new System.EventHandler(this.btnOutPut_Click);
            // 
            // dateEnd
            // 
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEnd.Location = new System.Drawing.Point(262, 21);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(105, 19);
            this.dateEnd.TabIndex = 2;
            // 
            // dateStart
            // 
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateStart.Location = new System.Drawing.Point(77, 21);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(105, 19);
            this.dateStart.TabIndex = 1;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(542, 17);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "ログ削除(D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEndDate.Location = new System.Drawing.Point(192, 24);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(71, 12);
            this.lblEndDate.TabIndex = 6;
            this.lblEndDate.Text = "検索終了日：";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(380, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "ログ検索(F)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartDate.Location = new System.Drawing.Point(6, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(71, 12);
            this.lblStartDate.TabIndex = 6;
            this.lblStartDate.Text = "検索開始日：";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lstLogList
            // 
            this.lstLogList.AllowUserToAddRows = false;
            this.lstLogList.AllowUserToDeleteRows = false;
            this.lstLogList.AllowUserToResizeRows = false;
            this.lstLogList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstLogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.lstLogList.Location = new System.Drawing.Point(12, 86);
            this.lstLogList.MultiSelect = false;
            this.lstLogList.Name = "lstLogList";
            this.lstLogList.ReadOnly = true;
            this.lstLogList.RowHeadersVisible = false;
            this.lstLogList.RowTemplate.Height = 21;
            this.lstLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstLogList.Size = new System.Drawing.Size(620, 318);
            this.lstLogList.TabIndex = 3;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column1.HeaderText = "日付";
            this.Column1.MinimumWidth = 100;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column2.HeaderText = "種別";
            this.Column2.MinimumWidth = 70;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column3.HeaderText = "監視フォルダ";
            this.Column3.MinimumWidth = 250;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.Width = 250;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column4.HeaderText = "仕分け先フォルダ";
            this.Column4.MinimumWidth = 250;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 250;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column5.HeaderText = "元ファイル名";
            this.Column5.MinimumWidth = 115;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 115;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column6.HeaderText = "仕分け後ファイル名";
            this.Column6.MinimumWidth = 165;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 165;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column7.HeaderText = "通知先";
            this.Column7.MinimumWidth = 208;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 208;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Column8.HeaderText = "処理結果";
            this.Column8.MinimumWidth = 100;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount.Location = new System.Drawing.Point(303, 61);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(66, 16);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "9999999999";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsg2
            // 
            this.lblMsg2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg2.Location = new System.Drawing.Point(367, 61);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(31, 16);
            this.lblMsg2.TabIndex = 10;
            this.lblMsg2.Text = "件中";
            this.lblMsg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFrom.Location = new System.Drawing.Point(396, 61);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(67, 16);
            this.lblFrom.TabIndex = 11;
            this.lblFrom.Text = "9999999999";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsg3
            // 
            this.lblMsg3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg3.Location = new System.Drawing.Point(461, 61);
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Size = new System.Drawing.Size(12, 16);
            this.lblMsg3.TabIndex = 12;
            this.lblMsg3.Text = "-";
            this.lblMsg3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEnd
            // 
            this.lblEnd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEnd.Location = new System.Drawing.Point(471, 61);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(67, 16);
            this.lblEnd.TabIndex = 13;
            this.lblEnd.Text = "9999999999";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMsg4
            // 
            this.lblMsg4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg4.Location = new System.Drawing.Point(536, 61);
            this.lblMsg4.Name = "lblMsg4";
            this.lblMsg4.Size = new System.Drawing.Size(31, 16);
            this.lblMsg4.TabIndex = 14;
            this.lblMsg4.Text = "件目";
            this.lblMsg4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMsg1
            // 
            this.lblMsg1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg1.Location = new System.Drawing.Point(238, 61);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(66, 16);
            this.lblMsg1.TabIndex = 15;
            this.lblMsg1.Text = "検索結果：";
            this.lblMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(644, 443);
            this.Controls.Add(this.lblMsg1);
            this.Controls.Add(this.lblMsg4);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblMsg3);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lstLogList);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPre);
            this.Controls.Add(this.grbRange);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仕分けログ一覧画面";
            this.Resize += new System.EventHandler(this.frmLog_Resize);
            this.Load += new System.EventHandler(this.frmLog_Load);
            this.grbRange.ResumeLayout(false);
            this.grbRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbRange;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView lstLogList;
        private System.Windows.Forms.Button btnOutPut;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblMsg2;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblMsg3;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblMsg4;
        private System.Windows.Forms.Label lblMsg1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;

        private string m_strFilePath = AppDomain.CurrentDomain.BaseDirectory + "SortLog/";
        private static System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;
        private string m_conStrTypeScan = rm.GetString(EnumMsgID.STR23_TYPE_1.ToString());
        private string m_conStrTypeOther = rm.GetString(EnumMsgID.STR23_TYPE_2.ToString());
        private string m_conStrTypeFax = rm.GetString(EnumMsgID.STR23_TYPE_3.ToString());
        private string m_conStrRenameError = rm.GetString(EnumMsgID.STR23_RET_1.ToString());
        private string m_conStrResultOK = rm.GetString(EnumMsgID.STR23_RET_2.ToString());
        private string m_conStrSortError = rm.GetString(EnumMsgID.STR23_RET_3.ToString());
        private string m_conStrError = rm.GetString(EnumMsgID.STR23_RET_4.ToString());
    }
}
