/*
 * Edits one sort-destination record (SortInfo) in a dialog: a name, a notice folder picked from a
 * list, and one of three destinations, which are a local folder, a network share or an FTP server.
 * The constructors fill the notice list and set default control states through InitDataSetting;
 * for an existing record InitSetting then copies its values into the controls. The host, path,
 * user and password text boxes are shared by the share and FTP modes, so the radio handlers stash
 * the box text into SMBInfo or FTPInfo when a mode is left and reload it when a mode is chosen.
 * Save runs CheckSortDetailSetting, writes the controls back into m_SortInfo and closes with OK,
 * after which the caller reads GetSortInfo. The connection test builds a UNC path or FTP URL from
 * the same boxes and probes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Common;
using SortManagerSetting.Control;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.CommonControl.Access;
using System.Resources;


namespace SortManagerSetting.Sort
{
    /// <summary>
    /// The two parameterised constructors set m_SortInfo, m_SortDataAcc and the notice list before
    /// any handler can run. The parameterless constructor builds only the controls. Every event
    /// handler below reads or writes m_SortInfo, so that field is the state the whole dialog
    /// shares.
    /// </summary>
    public class frmSortDetailSetting : Form
    {
        /// <summary>
        /// Resource manager shared by all instances and taken from the singleton once, when the
        /// type initialises. It supplies every caption set in frmSortDetailSetting_Load, the folder
        /// dialog's description and the label of the default notice entry.
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        //Facade
        #region Facade
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        #endregion

        #region Contant
        /// <summary>
        /// Notice ID given to the default entry that InitDataSetting puts at index 0 of both the
        /// combo and m_lstNoticeID. A saved record whose NoticeID equals it selects that entry
        /// again in InitSetting.
        /// </summary>
        private const string m_constStrID = "NOTICE_NON";
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose call; a call made
            // with false skips them.
            if (disposing)
            {
                // InitializeComponent here never creates a container, so components stays null and
                // this check is what keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form releases the child controls and the window handle, so this call runs
            // in both cases, outside the check.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSortDetailSetting));
            this.grbServerSettting = new System.Windows.Forms.GroupBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.chkPassive = new System.Windows.Forms.CheckBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.grbUser = new System.Windows.Forms.GroupBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.chkAnonymous = new System.Windows.Forms.CheckBox();
            this.txtSite = new System.Windows.Forms.TextBox();
            this.lblSite = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.btnLocalPass = new System.Windows.Forms.Button();
            this.txtLocalPass = new System.Windows.Forms.TextBox();
            this.lblLocal = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.rdbFTP = new System.Windows.Forms.RadioButton();
            this.rdbSmb = new System.Windows.Forms.RadioButton();
            this.grbProtocolSetting = new System.Windows.Forms.GroupBox();
            this.rdbLocal = new System.Windows.Forms.RadioButton();
            this.txtSortName = new System.Windows.Forms.TextBox();
            this.lblSortName = new System.Windows.Forms.Label();
            this.lblNoticeName = new System.Windows.Forms.Label();
            this.cmbNoticeName = new System.Windows.Forms.ComboBox();
            this.chbCooperation = new System.Windows.Forms.CheckBox();
            this.gBox_DBinder = new System.Windows.Forms.GroupBox();
            this.textBoxDBinderPath = new System.Windows.Forms.TextBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.textBoxDBinderUrl = new System.Windows.Forms.TextBox();
            this.labelUrl = new System.Windows.Forms.Label();
            this.grbServerSettting.SuspendLayout();
            this.grbUser.SuspendLayout();
            this.grbProtocolSetting.SuspendLayout();
            this.gBox_DBinder.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbServerSettting
            // 
            this.grbServerSettting.Controls.Add(this.lblPort);
            this.grbServerSettting.Controls.Add(this.chkPassive);
            this.grbServerSettting.Controls.Add(this.btnTest);
            this.grbServerSettting.Controls.Add(this.grbUser);
            this.grbServerSettting.Controls.Add(this.txtSite);
            this.grbServerSettting.Controls.Add(this.lblSite);
            this.grbServerSettting.Controls.Add(this.txtAddress);
            this.grbServerSettting.Controls.Add(this.lblAddress);
            this.grbServerSettting.Controls.Add(this.txtPortNo);
            this.grbServerSettting.Location = new System.Drawing.Point(20, 106);
            this.grbServerSettting.Name = "grbServerSettting";
            this.grbServerSettting.Size = new System.Drawing.Size(587, 230);
            this.grbServerSettting.TabIndex = 6;
            this.grbServerSettting.TabStop = false;
            this.grbServerSettting.Text = "ネットワークフォルダ/FTP設定";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(19, 70);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(63, 12);
            this.lblPort.TabIndex = 25;
            this.lblPort.Text = "ポート番号：";
            // 
            // chkPassive
            // 
            this.chkPassive.AutoSize = true;
            this.chkPassive.Enabled = false;
            this.chkPassive.Location = new System.Drawing.Point(21, 200);
            this.chkPassive.Name = "chkPassive";
            this.chkPassive.Size = new System.Drawing.Size(157, 16);
            this.chkPassive.TabIndex = 5;
            this.chkPassive.Text = "Passiveモードでアクセスする";
            this.chkPassive.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(491, 195);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 24);
            this.btnTest.TabIndex = 6;
            this.btnTest.Text = "接続テスト(T)";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grbUser
            // 
            this.grbUser.Controls.Add(this.txtPass);
            this.grbUser.Controls.Add(this.txtUser);
            this.grbUser.Controls.Add(this.lblPass);
            this.grbUser.Controls.Add(this.lblUser);
            this.grbUser.Controls.Add(this.chkAnonymous);
            this.grbUser.Location = new System.Drawing.Point(21, 92);
            this.grbUser.Name = "grbUser";
            this.grbUser.Size = new System.Drawing.Size(550, 97);
            this.grbUser.TabIndex = 4;
            this.grbUser.TabStop = false;
            this.grbUser.Text = "ユーザー設定";
            // 
            // txtPass
            // 
            this.txtPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPass.Location = new System.Drawing.Point(95, 63);
            this.txtPass.MaxLength = 256;
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(372, 19);
            this.txtPass.TabIndex = 3;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // txtUser
            // 
            this.txtUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtUser.Location = new System.Drawing.Point(95, 39);
            this.txtUser.MaxLength = 256;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(372, 19);
            this.txtUser.TabIndex = 2;
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPass.Location = new System.Drawing.Point(14, 66);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(58, 12);
            this.lblPass.TabIndex = 5;
            this.lblPass.Text = "パスワード：";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser.Location = new System.Drawing.Point(14, 42);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(63, 12);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "ユーザー名：";
            // 
            // chkAnonymous
            // 
            this.chkAnonymous.AutoSize = true;
            this.chkAnonymous.Enabled = false;
            this.chkAnonymous.Location = new System.Drawing.Point(16, 18);
            this.chkAnonymous.Name = "chkAnonymous";
            this.chkAnonymous.Size = new System.Drawing.Size(83, 16);
            this.chkAnonymous.TabIndex = 1;
            this.chkAnonymous.Text = "Anonymous";
            this.chkAnonymous.UseVisualStyleBackColor = true;
            this.chkAnonymous.CheckedChanged += new System.EventHandler(this.chkAnonymous_CheckedChanged);
            // 
            // txtSite
            // 
            this.txtSite.Location = new System.Drawing.Point(112, 42);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(459, 19);
            this.txtSite.TabIndex = 2;
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSite.Location = new System.Drawing.Point(19, 45);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(64, 12);
            this.lblSite.TabIndex = 7;
            this.lblSite.Text = "ファイルパス：";
            // 
            // txtAddress
            // 
            this.txtAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAddress.Location = new System.Drawing.Point(112, 18);
            this.txtAddress.MaxLength = 63;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(459, 19);
            this.txtAddress.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddress.Location = new System.Drawing.Point(19, 21);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(50, 12);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "ホスト名：";
            // 
            // txtPortNo
            // 
            this.txtPortNo.Enabled = false;
            this.txtPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPortNo.Location = new System.Drawing.Point(112, 67);
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(54, 19);
            this.txtPortNo.TabIndex = 3;
            this.txtPortNo.Text = "21";
            this.txtPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPortNo_KeyPress);
            // 
            // btnLocalPass
            // 
            this.btnLocalPass.Location = new System.Drawing.Point(532, 34);
            this.btnLocalPass.Name = "btnLocalPass";
            this.btnLocalPass.Size = new System.Drawing.Size(75, 24);
            this.btnLocalPass.TabIndex = 3;
            this.btnLocalPass.Text = "参照(B)";
            this.btnLocalPass.UseVisualStyleBackColor = true;
            this.btnLocalPass.Click += new System.EventHandler(this.btnLocalPass_Click);
            // 
            // txtLocalPass
            // 
            this.txtLocalPass.Location = new System.Drawing.Point(94, 37);
            this.txtLocalPass.Name = "txtLocalPass";
            this.txtLocalPass.ReadOnly = true;
            this.txtLocalPass.Size = new System.Drawing.Size(432, 19);
            this.txtLocalPass.TabIndex = 2;
            this.txtLocalPass.TabStop = false;
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLocal.Location = new System.Drawing.Point(18, 40);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(65, 12);
            this.lblLocal.TabIndex = 1;
            this.lblLocal.Text = "フォルダパス：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 421);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "登録(R)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rdbFTP
            // 
            this.rdbFTP.AutoSize = true;
            this.rdbFTP.Location = new System.Drawing.Point(6, 84);
            this.rdbFTP.Name = "rdbFTP";
            this.rdbFTP.Size = new System.Drawing.Size(96, 16);
            this.rdbFTP.TabIndex = 5;
            this.rdbFTP.Text = "FTPを利用する";
            this.rdbFTP.UseVisualStyleBackColor = true;
            this.rdbFTP.CheckedChanged += new System.EventHandler(this.rdbFTP_CheckedChanged);
            // 
            // rdbSmb
            // 
            this.rdbSmb.AutoSize = true;
            this.rdbSmb.Location = new System.Drawing.Point(6, 62);
            this.rdbSmb.Name = "rdbSmb";
            this.rdbSmb.Size = new System.Drawing.Size(162, 16);
            this.rdbSmb.TabIndex = 4;
            this.rdbSmb.Text = "ネットワークフォルダを利用する";
            this.rdbSmb.UseVisualStyleBackColor = true;
            this.rdbSmb.CheckedChanged += new System.EventHandler(this.rdbSmb_CheckedChanged);
            // 
            // grbProtocolSetting
            // 
            this.grbProtocolSetting.Controls.Add(this.rdbLocal);
            this.grbProtocolSetting.Controls.Add(this.grbServerSettting);
            this.grbProtocolSetting.Controls.Add(this.rdbFTP);
            this.grbProtocolSetting.Controls.Add(this.rdbSmb);
            this.grbProtocolSetting.Controls.Add(this.btnLocalPass);
            this.grbProtocolSetting.Controls.Add(this.txtLocalPass);
            this.grbProtocolSetting.Controls.Add(this.lblLocal);
            this.grbProtocolSetting.Location = new System.Drawing.Point(12, 57);
            this.grbProtocolSetting.Name = "grbProtocolSetting";
            this.grbProtocolSetting.Size = new System.Drawing.Size(620, 346);
            this.grbProtocolSetting.TabIndex = 2;
            this.grbProtocolSetting.TabStop = false;
            this.grbProtocolSetting.Text = "仕分け先設定";
            // 
            // rdbLocal
            // 
            this.rdbLocal.AutoSize = true;
            this.rdbLocal.Checked = true;
            this.rdbLocal.Location = new System.Drawing.Point(6, 18);
            this.rdbLocal.Name = "rdbLocal";
            this.rdbLocal.Size = new System.Drawing.Size(148, 16);
            this.rdbLocal.TabIndex = 1;
            this.rdbLocal.TabStop = true;
            this.rdbLocal.Text = "ローカルフォルダを利用する";
            this.rdbLocal.UseVisualStyleBackColor = true;
            this.rdbLocal.CheckedChanged += new System.EventHandler(this.rdbLocal_CheckedChanged);
            // 
            // txtSortName
            // 
            this.txtSortName.Location = new System.Drawing.Point(106, 6);
            this.txtSortName.MaxLength = 30;
            this.txtSortName.Name = "txtSortName";
            this.txtSortName.Size = new System.Drawing.Size(341, 19);
            this.txtSortName.TabIndex = 0;
            // 
            // lblSortName
            // 
            this.lblSortName.AutoSize = true;
            this.lblSortName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortName.Location = new System.Drawing.Point(12, 9);
            this.lblSortName.Name = "lblSortName";
            this.lblSortName.Size = new System.Drawing.Size(81, 12);
            this.lblSortName.TabIndex = 32;
            this.lblSortName.Text = "仕分け先名称：";
            // 
            // lblNoticeName
            // 
            this.lblNoticeName.AutoSize = true;
            this.lblNoticeName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeName.Location = new System.Drawing.Point(12, 34);
            this.lblNoticeName.Name = "lblNoticeName";
            this.lblNoticeName.Size = new System.Drawing.Size(71, 12);
            this.lblNoticeName.TabIndex = 34;
            this.lblNoticeName.Text = "通知先名称：";
            // 
            // cmbNoticeName
            // 
            this.cmbNoticeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoticeName.FormattingEnabled = true;
            this.cmbNoticeName.Location = new System.Drawing.Point(106, 31);
            this.cmbNoticeName.Name = "cmbNoticeName";
            this.cmbNoticeName.Size = new System.Drawing.Size(341, 20);
            this.cmbNoticeName.TabIndex = 1;
            // 
            // chbCooperation
            // 
            this.chbCooperation.AutoSize = true;
            this.chbCooperation.Location = new System.Drawing.Point(466, 8);
            this.chbCooperation.Name = "chbCooperation";
            this.chbCooperation.Size = new System.Drawing.Size(101, 16);
            this.chbCooperation.TabIndex = 35;
            this.chbCooperation.Text = "eD-Binder連携";
            this.chbCooperation.UseVisualStyleBackColor = true;
            this.chbCooperation.Visible = false;
            this.chbCooperation.CheckedChanged += new System.EventHandler(this.chbCooperation_CheckedChanged);
            // 
            // gBox_DBinder
            // 
            this.gBox_DBinder.Controls.Add(this.textBoxDBinderPath);
            this.gBox_DBinder.Controls.Add(this.labelPath);
            this.gBox_DBinder.Controls.Add(this.textBoxDBinderUrl);
            this.gBox_DBinder.Controls.Add(this.labelUrl);
            this.gBox_DBinder.Location = new System.Drawing.Point(12, 57);
            this.gBox_DBinder.Name = "gBox_DBinder";
            this.gBox_DBinder.Size = new System.Drawing.Size(618, 346);
            this.gBox_DBinder.TabIndex = 36;
            this.gBox_DBinder.TabStop = false;
            this.gBox_DBinder.Text = "eD-Binderへの仕分け先設定";
            // 
            // textBoxDBinderPath
            // 
            this.textBoxDBinderPath.Location = new System.Drawing.Point(141, 64);
            this.textBoxDBinderPath.Name = "textBoxDBinderPath";
            this.textBoxDBinderPath.Size = new System.Drawing.Size(459, 19);
            this.textBoxDBinderPath.TabIndex = 9;
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPath.Location = new System.Drawing.Point(16, 67);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(111, 12);
            this.labelPath.TabIndex = 11;
            this.labelPath.Text = "eD-Binderフォルダ名：";
            // 
            // textBoxDBinderUrl
            // 
            this.textBoxDBinderUrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxDBinderUrl.Location = new System.Drawing.Point(141, 32);
            this.textBoxDBinderUrl.MaxLength = 63;
            this.textBoxDBinderUrl.Name = "textBoxDBinderUrl";
            this.textBoxDBinderUrl.Size = new System.Drawing.Size(459, 19);
            this.textBoxDBinderUrl.TabIndex = 8;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelUrl.Location = new System.Drawing.Point(16, 37);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(122, 12);
            this.labelUrl.TabIndex = 10;
            this.labelUrl.Text = "eD-Binder接続先URL：";
            // 
            // frmSortDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 457);
            this.Controls.Add(this.gBox_DBinder);
            this.Controls.Add(this.chbCooperation);
            this.Controls.Add(this.cmbNoticeName);
            this.Controls.Add(this.lblNoticeName);
            this.Controls.Add(this.txtSortName);
            this.Controls.Add(this.lblSortName);
            this.Controls.Add(this.grbProtocolSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSortDetailSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仕分け先設定画面";
            this.Load += new System.EventHandler(this.frmSortDetailSetting_Load);
            this.grbServerSettting.ResumeLayout(false);
            this.grbServerSettting.PerformLayout();
            this.grbUser.ResumeLayout(false);
            this.grbUser.PerformLayout();
            this.grbProtocolSetting.ResumeLayout(false);
            this.grbProtocolSetting.PerformLayout();
            this.gBox_DBinder.ResumeLayout(false);
            this.gBox_DBinder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region FormInitialize
        /// <summary>
        /// Designer components container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// GroupBox grbServerSetting
        /// </summary>
        private System.Windows.Forms.GroupBox grbServerSettting;

        /// <summary>
        /// Button btnTest
        /// </summary>
        private System.Windows.Forms.Button btnTest;

        /// <summary>
        /// GroupBox grbUser
        /// </summary>
        private System.Windows.Forms.GroupBox grbUser;

        /// <summary>
        /// TextBox ユーザーパス
        /// </summary>
        private System.Windows.Forms.TextBox txtPass;

        /// <summary>
        /// TextBox ユーザー名
        /// </summary>
        private System.Windows.Forms.TextBox txtUser;

        /// <summary>
        /// Label ユーザーパス
        /// </summary>
        private System.Windows.Forms.Label lblPass;

        /// <summary>
        /// Label ユーザー名
        /// </summary>
        private System.Windows.Forms.Label lblUser;

        /// <summary>
        /// CheckBox Anonymous
        /// </summary>
        private System.Windows.Forms.CheckBox chkAnonymous;

        /// <summary>
        /// TextBox ファイルパス
        /// </summary>
        private System.Windows.Forms.TextBox txtSite;

        /// <summary>
        /// Label ファイルパス
        /// </summary>
        private System.Windows.Forms.Label lblSite;

        /// <summary>
        /// TextBox ホスト名
        /// </summary>
        private System.Windows.Forms.TextBox txtAddress;

        /// <summary>
        /// Label ホスト名
        /// </summary>
        private System.Windows.Forms.Label lblAddress;

        /// <summary>
        /// Button btnLocalPass
        /// </summary>
        private System.Windows.Forms.Button btnLocalPass;

        /// <summary>
        /// TextBox local path
        /// </summary>
        private System.Windows.Forms.TextBox txtLocalPass;

        /// <summary>
        /// TextBox port no
        /// </summary>
        private System.Windows.Forms.TextBox txtPortNo;

        /// <summary>
        /// Label local path
        /// </summary>
        private System.Windows.Forms.Label lblLocal;

        /// <summary>
        /// Button btnCancel
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Button btnSave
        /// </summary>
        private System.Windows.Forms.Button btnSave;

        /// <summary>
        /// RadioButton rdbFTP
        /// </summary>
        private System.Windows.Forms.RadioButton rdbFTP;

        /// <summary>
        /// RadioButton rdbSmb
        /// </summary>
        private System.Windows.Forms.RadioButton rdbSmb;

        /// <summary>
        /// CheckBox chkPassive
        /// </summary>
        private System.Windows.Forms.CheckBox chkPassive;

        /// <summary>
        /// GroupBox grbProtocolSetting
        /// </summary>
        private System.Windows.Forms.GroupBox grbProtocolSetting;

        /// <summary>
        /// TextBox txtSortName
        /// </summary>
        private System.Windows.Forms.TextBox txtSortName;

        /// <summary>
        /// Label lblSortName
        /// </summary>
        private System.Windows.Forms.Label lblSortName;

        /// <summary>
        /// RadioButton rdbLocal
        /// </summary>
        private System.Windows.Forms.RadioButton rdbLocal;

        /// <summary>
        /// Label lblNoticeName
        /// </summary>
        private System.Windows.Forms.Label lblNoticeName;

        /// <summary>
        /// ComboBox cmbNoticeName
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNoticeName;
        /// <summary>
        /// Label lblPort
        /// </summary>
        private System.Windows.Forms.Label lblPort;
        #endregion

        #region Variable
        /// <summary>
        /// SortInfo
        /// </summary>
        private SortInfo m_SortInfo;
        /// <summary>
        /// SortDataAccess
        /// </summary>
        private SortDataAccess m_SortDataAcc;
        /// <summary>
        /// NoticeDataAccess
        /// </summary>
        private NoticeDataAccess m_NoticeDataAcc;
        /// <summary>
        /// NoticeFolderList
        /// </summary>
        private List<NoticeFolderSetting> m_lstNoticeID;
        /// <summary>
        /// eD-Binder cooperation mode checkbox
        /// </summary>
        private System.Windows.Forms.CheckBox chbCooperation;
        /// <summary>
        /// eD-Binder configuration group box
        /// </summary>
        private System.Windows.Forms.GroupBox gBox_DBinder;
        /// <summary>
        /// eD-Binder folder path text box
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDBinderPath;
        /// <summary>
        /// eD-Binder folder path label
        /// </summary>
        private System.Windows.Forms.Label labelPath;
        /// <summary>
        /// eD-Binder url text box
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDBinderUrl;
        /// <summary>
        /// eD-Binder url label
        /// </summary>
        private System.Windows.Forms.Label labelUrl;

        #endregion

        #region Construct
        /// <summary>
        /// makeShiwake window construct
        /// </summary>
        public frmSortDetailSetting()
        {
            // Builds the controls only: m_SortInfo, m_SortDataAcc and the notice list stay null,
            // and the notice combo stays empty.
            InitializeComponent();
        }

        /// <summary>
        /// makeShiwake window construct
        /// </summary>
        public frmSortDetailSetting(SortDataAccess SortDataAccess)
        {

            // New-record path. It starts from a fresh SortInfo whose FTP side defaults to
            // anonymous, passive access, so the first switch to FTP mode shows both boxes ticked.
            bool isSuccess = true;
            m_SortInfo = new SortInfo();
            m_SortInfo.FTPInfo.IsAnonymous = true;
            m_SortInfo.FTPInfo.IsPassive = true;
            // The list must exist before InitDataSetting runs, because that method appends the
            // default entry and then every notice folder to it.
            m_lstNoticeID = new List<NoticeFolderSetting>();
            m_SortDataAcc = SortDataAccess;
            // InitializeComponent runs after the fields are set and before InitDataSetting, which
            // writes into the controls it creates.
            InitializeComponent();

            // No InitSetting call here, so the form keeps the defaults from InitDataSetting: local
            // mode, port 21, anonymous and passive ticked, and the default notice entry selected.
            isSuccess = InitDataSetting();

        }

        /// <summary>
        /// makeShiwake window construct
        /// </summary>
        public frmSortDetailSetting(SortDataAccess SortDataAccess, SortInfo objSortInfo)
        {
            bool isSuccess = false;
            // The record passed in is kept in m_SortInfo. Save and the radio handlers write into
            // it, and GetSortInfo returns it.
            m_SortInfo = objSortInfo;
            m_lstNoticeID = new List<NoticeFolderSetting>();
            m_SortDataAcc = SortDataAccess;
            InitializeComponent();
            // InitSetting must come after InitDataSetting. It picks the combo entry by position in
            // m_lstNoticeID, which InitDataSetting fills, and it overrides the local-mode defaults
            // that InitDataSetting sets.
            isSuccess = InitDataSetting();
            isSuccess = InitSetting();
        }
        #endregion

        #region init

        /// <summary>
        /// InitDataSetting
        /// </summary>
        /// <returns>bool type</returns>
        private bool InitDataSetting()
        {
            // Returns false when any step throws. The exception is logged, and the controls keep
            // whatever state had been reached.
            bool boolName = true;
            try
            {
                //Coop mode version 1.3.0.1
                chbCooperation.Visible = false;
                // gBox_DBinder has the same position and size as grbProtocolSetting and was added
                // to Controls first, which puts it in front of it. It has to be hidden for the
                // protocol settings to show.
                gBox_DBinder.Visible = false;
                m_NoticeDataAcc = InternalDataControlSingleton.GetInstance().NoticeDataAccess;
                
                // Default state is local mode: folder browse on and the server group off. The FTP
                // port is 21, and anonymous and passive are ticked. The user and password boxes
                // stay off until anonymous is cleared in FTP mode.
                rdbLocal.Checked = true;
                btnLocalPass.Enabled = true;
                grbServerSettting.Enabled = false;
                txtPortNo.Text = "21";
                chkAnonymous.Checked = true;
                txtUser.Enabled = false;
                txtPass.Enabled = false;
                chkPassive.Checked = true;

                // Entry 0 stands for the m_constStrID choice and is labelled from resources, so
                // the list and the combo always hold at least one item.
                NoticeFolderSetting objFolderDefault = new NoticeFolderSetting();
                objFolderDefault.NoticeInfoID = m_constStrID;
                objFolderDefault.NoticeInfoName = rm.GetString("STR13_NTC_1");

                m_lstNoticeID.Add(objFolderDefault);

                // Combo items and m_lstNoticeID are appended in the same order, so a combo index
                // is also a list index. btnSave_Click and InitSetting both rely on that.
                cmbNoticeName.Items.Add(objFolderDefault.NoticeInfoName);

                foreach (NoticeFolderSetting objFolder in m_NoticeDataAcc.GetNoticeFolderList())
                {
                    cmbNoticeName.Items.Add(objFolder.NoticeInfoName);
                    m_lstNoticeID.Add(objFolder);
                }

                // After the default entry this is always true, so entry 0 is selected. For an
                // edited record, InitSetting may move the selection afterwards.
                if (cmbNoticeName.Items.Count > 0)
                {
                    cmbNoticeName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                boolName = false;
                // The log line carries the stack trace, a line break, then the exception message
                // after a fixed label. Every catch in this form uses this same format.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
            }
            return boolName;
        }

        /// <summary>
        /// InitSetting
        /// </summary>
        /// <returns>bool type</returns>
        private bool InitSetting()
        {
            bool boolName = true;
            try
            {
                txtSortName.Text = m_SortInfo.SortName;

                // Linear search for the record's NoticeID; the first match wins. If nothing
                // matches, the selection stays at entry 0 from InitDataSetting. Example: with list
                // [default, A, B] and a NoticeID equal to B's ID, index 2 is selected.
                for (int i = 0; i < m_lstNoticeID.Count; i++)
                {
                    if (m_lstNoticeID[i].NoticeInfoID == m_SortInfo.NoticeID)
                    {
                        cmbNoticeName.SelectedIndex = i;
                        break;
                    }
                }
                //Coop mode version 1.3.0.1
                chbCooperation.Visible = false;
                gBox_DBinder.Visible = false;
                // Checking a radio raises its CheckedChanged, so for SMB and FTP the matching
                // handler has already set the control enabling and loaded the shared boxes from
                // SMBInfo or FTPInfo before the assignments below run.
                switch (m_SortInfo.ProtocolType)
                {
                    // Nothing to fill here, because txtLocalPass is set after the switch for every
                    // protocol.
                    case EnumCnvProtocol.LOCAL:
                        rdbLocal.Checked = true;

                        break;
                    case EnumCnvProtocol.SMB:
                        rdbSmb.Checked = true;

                        // Share mode allows a 255-character path and leaves the host box's input
                        // method free.
                        txtAddress.Text = m_SortInfo.SMBInfo.HostName;
                        txtSite.Text = m_SortInfo.SMBInfo.FilePath;
                        txtUser.Text = m_SortInfo.SMBInfo.UserName;
                        txtPass.Text = m_SortInfo.SMBInfo.Password;
                        txtAddress.ImeMode = ImeMode.NoControl;
                        txtSite.MaxLength = 255;
                        break;
                    case EnumCnvProtocol.FTP:
                        // This branch does not set txtUser or txtPass. They come from FTPInfo
                        // through rdbFTP_CheckedChanged, which the assignment above fires.
                        rdbFTP.Checked = true;

                        txtAddress.Text = m_SortInfo.FTPInfo.HostName;


                        txtSite.Text = m_SortInfo.FTPInfo.FilePath;
                        txtAddress.ImeMode = ImeMode.Disable;
                        // FTP mode limits the path to 96 characters and turns the input method off
                        // for the host box.
                        txtSite.MaxLength = 96;
                        break;
                }

                // These run for every protocol. Setting chkAnonymous raises
                // chkAnonymous_CheckedChanged only when the value actually changes, and that
                // handler then switches the user and password boxes.
                txtLocalPass.Text = m_SortInfo.LocalPath;
                txtPortNo.Text = m_SortInfo.FTPInfo.PortNo.ToString();
                chkAnonymous.Checked = m_SortInfo.FTPInfo.IsAnonymous;
                chkPassive.Checked = m_SortInfo.FTPInfo.IsPassive;
            }
            catch (Exception ex)
            {

                boolName = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);

            }
            return boolName;
        }
        #endregion

        #region public GetInfo
        /// <summary>
        /// 仕分け詳細設定情報
        /// </summary>
        /// <returns> SortInfo類型</returns>
        public SortInfo GetSortInfo()
        {
            // Returns m_SortInfo. Its values reflect the controls only after btnSave_Click has
            // run, although radio switches and the folder browser also write into it before that.
            return m_SortInfo;
        }
        #endregion

        #region event
        #region Button

        /// <summary>
        /// 「参照」ボタン
        /// ローカルフォルダパスを指定する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnLocalPass_Click(object sender, EventArgs e)
        {
            // The chosen folder goes both to the read-only box and directly into
            // m_SortInfo.LocalPath. A later return to local mode through rdbLocal_CheckedChanged
            // therefore shows it again.
            FolderBrowserDialog objFBD = new FolderBrowserDialog();

            objFBD.Description = rm.GetString("STR13_DES_1");
            // Browsing starts at the computer root so that every drive is reachable.
            objFBD.RootFolder = Environment.SpecialFolder.MyComputer;

            if (objFBD.ShowDialog() == DialogResult.OK)
            {
                txtLocalPass.Text = objFBD.SelectedPath;
                m_SortInfo.LocalPath = objFBD.SelectedPath;
            }

            // The dialog is disposed whether the user confirmed or cancelled.
            objFBD.Dispose();
        }

        /// <summary>
        /// 「接続テスト」ボタン
        /// ネットワークまたはFTPの接続確認を取る
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Any mode other than the share is tested as FTP. The button sits inside
                // grbServerSettting, which the local-mode handler disables, so local mode never
                // reaches this point.
                if (rdbSmb.Checked)
                {
                    //ネットワークへ接続
                    string strRemoteName = "";
                    // On a validation failure, CheckRemoteName has already shown the message and
                    // marked the field red, so the handler just returns.
                    if (!CheckRemoteName(ref strRemoteName, true))
                    {
                        return;
                    }

                    // The button is disabled while the blocking connection call runs on the UI
                    // thread, and re-enabled after the result is shown.
                    btnTest.Enabled = false;

                    String msgDetail;
                    // NetworkConnectTest receives the UNC path with the typed user and password.
                    // On failure, its detail text is appended to error message 2 of group 13
                    // before that message is shown.
                    if (InternalDataControlSingleton.GetInstance().NetworkConnectTest(strRemoteName,
                        txtUser.Text, txtPass.Text, out msgDetail))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 1,
                            EnumMsgTypeID.INF.ToString()));
                    }
                    else
                    {
                        APMessage apMsg = msg.GetMessage("13", 2,
                            EnumMsgTypeID.ERR.ToString());
                        apMsg.Message += msgDetail;
                        MessageControl.OutPutMessage(apMsg);
                    }
                    btnTest.Enabled = true;
                }
                else
                {
                    string strFtpPath = "";
                    if (!CheckRemoteName(ref strFtpPath, false))
                    {
                        return;
                    }
                    //FTPへ接続
                    FTPClient objFTPClient = null;
                    // Anonymous access uses the constructor without credentials; both constructors
                    // take the passive flag.
                    if (chkAnonymous.Checked)
                    {
                        objFTPClient = new FTPClient(chkPassive.Checked);
                    }
                    else
                    {
                        objFTPClient = new FTPClient(txtUser.Text, txtPass.Text, chkPassive.Checked);
                    }
                    btnTest.Enabled = false;
                    try
                    {
                        // Success means only that GetList returned a directory listing without
                        // throwing. The listing itself is discarded.
                        objFTPClient.GetList(strFtpPath, FTPClient.EnumGetListType.DIR);
                        MessageControl.OutPutMessage(msg.GetMessage("13", 1,
                            EnumMsgTypeID.INF.ToString()));
                    }
                    catch (Exception ex)
                    {
                        // On failure the user sees the generic message, and the exception details
                        // go only to the log.
                        MessageControl.OutPutMessage(msg.GetMessage("13", 2,
                            EnumMsgTypeID.ERR.ToString()));
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                    }
                    btnTest.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The outer catch logs anything not handled above, for example a port text that
                // int.Parse inside CheckRemoteName cannot read.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// ネットワーク/FTPのURLを発生する
        /// </summary>
        /// <param name="strRemoteName">出力パス</param>
        /// <param name="isSMB">ネットワークフォルダの場合True</param>
        /// <returns>Trueは正しい</returns>
        private bool CheckRemoteName(ref string strRemoteName, bool isSMB)
        {
            // Earlier red marks are cleared first, so only the field failing now is highlighted.
            txtAddress.BackColor = Color.Empty;
            txtSite.BackColor = Color.Empty;
            txtPortNo.BackColor = Color.Empty;

            // A host name is required in both modes; this returns before any URL is built.
            if (txtAddress.Text.Length <= 0)
            {
                MessageControl.OutPutMessage(msg.GetMessage("13", 6,
                    EnumMsgTypeID.ERR.ToString()));
                txtAddress.BackColor = Color.Red;
                txtAddress.Focus();
                return false;
            }
            // FTP needs a port from 1 to 65535 but no path, while the share needs a path but no
            // port. Example: '0' and '65536' both fail with message 9, and '21' passes.
            if (!isSMB)
            {
                if (txtPortNo.Text.Length <= 0)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 8,
                        EnumMsgTypeID.ERR.ToString()));
                    txtPortNo.BackColor = Color.Red;
                    txtPortNo.Focus();
                    return false;
                }
                // Typed input is at most 5 digits, so the parse cannot overflow. Text it cannot
                // read throws out to the catch in btnTest_Click.
                if (int.Parse(txtPortNo.Text) < 1 ||
                    int.Parse(txtPortNo.Text) > 65535)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 9,
                        EnumMsgTypeID.ERR.ToString()));
                    txtPortNo.BackColor = Color.Red;
                    txtPortNo.Focus();
                    return false;
                }
            }
            else
            {
                if (txtSite.Text.Length <= 0)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 7,
                        EnumMsgTypeID.ERR.ToString()));
                    txtSite.BackColor = Color.Red;
                    txtSite.Focus();
                    return false;
                }
            }

            string hostName = GetHostName();
            string filePath = GetFilePath();
            if (isSMB)
            {
                strRemoteName = @"\\" + hostName + @"\" + filePath;
            }
            else
            {
                strRemoteName = @"FTP://" + hostName + ":" + txtPortNo.Text.Trim() + "/" + filePath;
            }

            return true;
        }

        /// <summary>
        /// get host name
        /// </summary>
        /// <returns>string is result</returns>
        private string GetHostName()
        {
            // Trims spaces, then removes leading backslashes and trailing back or forward slashes
            // one character at a time. Leading forward slashes are kept. Example: '  \\srv\/ '
            // becomes '\\srv\/' and then 'srv'.
            string hostName = txtAddress.Text.Trim();
            // A host made only of backslashes shrinks to an empty string, and the loop then stops
            // because StartsWith returns false.
            while (hostName.StartsWith(@"\"))
            {
                hostName = hostName.Substring(1);
            }
            while (hostName.EndsWith(@"\") || hostName.EndsWith("/"))
            {
                hostName = hostName.Substring(0, hostName.Length - 1);
            }

            return hostName;
        }

        /// <summary>
        /// get file path
        /// </summary>
        /// <returns>string is result</returns>
        private string GetFilePath()
        {
            // An empty path returns at once. FTP allows this, and CheckRemoteName then ends the
            // URL with a bare slash.
            if (txtSite.Text.Length <= 0)
            {
                return "";
            }

            // Unlike the host, the path is not trimmed of spaces. Slashes of either kind are
            // stripped from both ends and inner separators are kept. Example: '/a/b/' becomes
            // 'a/b'.
            string filePath = txtSite.Text;
            while (filePath.StartsWith(@"\") || filePath.StartsWith("/"))
            {
                filePath = filePath.Substring(1);
            }
            while (filePath.EndsWith(@"\") || filePath.EndsWith("/"))
            {
                filePath = filePath.Substring(0, filePath.Length - 1);
            }

            return filePath;
        }

        /// <summary>
        /// 「登録」ボタン
        /// 入力項目を保存する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes, and the failing check has already
            // shown its own message.
            if (CheckSortDetailSetting())
            {
                try
                {
                    m_SortInfo.SortName = txtSortName.Text;

                    // After InitDataSetting the list always holds the default entry, and
                    // SelectedIndex maps straight to it because both were filled in the same
                    // order.
                    if (m_lstNoticeID.Count > 0)
                    {
                        m_SortInfo.NoticeID = m_lstNoticeID[cmbNoticeName.SelectedIndex].NoticeInfoID;
                    }

                    // Only the chosen protocol's part is written from the controls. The other
                    // parts keep whatever the radio handlers last stashed into them.
                    if (rdbLocal.Checked)
                    {
                        m_SortInfo.ProtocolType = EnumCnvProtocol.LOCAL;
                        m_SortInfo.LocalPath = txtLocalPass.Text;
                    }
                    else if (rdbSmb.Checked)
                    {
                        m_SortInfo.ProtocolType = EnumCnvProtocol.SMB;
                        // Host and path are stored in the form produced by GetHostName and
                        // GetFilePath, unlike the raw text that the uncheck branch of
                        // rdbSmb_CheckedChanged stashes.
                        m_SortInfo.SMBInfo.HostName = GetHostName();
                        m_SortInfo.SMBInfo.FilePath = GetFilePath();
                        m_SortInfo.SMBInfo.UserName = txtUser.Text;
                        m_SortInfo.SMBInfo.Password = txtPass.Text;
                    }
                    else if (rdbFTP.Checked)
                    {
                        m_SortInfo.ProtocolType = EnumCnvProtocol.FTP;
                        m_SortInfo.FTPInfo.HostName = GetHostName();
                        m_SortInfo.FTPInfo.FilePath = GetFilePath();
                        // CheckSortDetailSetting has already parsed and range-checked this text,
                        // so the stored port lies between 1 and 65535.
                        m_SortInfo.FTPInfo.PortNo = int.Parse(txtPortNo.Text);
                        m_SortInfo.FTPInfo.IsPassive = chkPassive.Checked;
                        m_SortInfo.FTPInfo.IsAnonymous = chkAnonymous.Checked;
                        // User name and password are stored even when anonymous is ticked; the
                        // IsAnonymous flag records the choice separately.
                        m_SortInfo.FTPInfo.UserName = txtUser.Text;
                        m_SortInfo.FTPInfo.Password = txtPass.Text;
                    }
                    // Setting DialogResult to OK tells the code that showed the dialog to read
                    // GetSortInfo. An exception before this point is logged and leaves the dialog
                    // open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }
            }
        }

        /// <summary>
        /// CheckSortDetailSetting
        /// </summary>
        /// <returns>bool type</returns>
        private bool CheckSortDetailSetting()
        {
            // All marks are reset, so a field corrected since the last attempt loses its red
            // background.
            txtSortName.BackColor = Color.Empty;
            txtAddress.BackColor = Color.Empty;
            txtSite.BackColor = Color.Empty;
            txtPortNo.BackColor = Color.Empty;
            txtUser.BackColor = Color.Empty;
            txtPass.BackColor = Color.Empty;

            try
            {
                // Checks run in a fixed order and stop at the first failure. Each failure shows
                // one message from group 13, turns the field red and focuses it.
                if (txtSortName.Text.Length <= 0)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 3,
                        EnumMsgTypeID.ERR.ToString()));
                    txtSortName.BackColor = Color.Red;
                    txtSortName.Focus();
                    return false;
                }
                // CheckSortInfoName is consulted only when the name differs from the record's
                // current SortName, so saving an existing record under its own name skips the
                // lookup. A false result is rejected with message 4.
                if ((m_SortInfo.SortName != txtSortName.Text)
                    && !m_SortDataAcc.CheckSortInfoName(txtSortName.Text))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 4,
                        EnumMsgTypeID.ERR.ToString()));
                    txtSortName.BackColor = Color.Red;
                    txtSortName.Focus();
                    return false;
                }
                // Local mode needs a folder. The folder box is read-only, so focus goes to the
                // browse button instead.
                if (rdbLocal.Checked && txtLocalPass.Text.Length <= 0)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 5,
                        EnumMsgTypeID.ERR.ToString()));
                    txtLocalPass.BackColor = Color.Red;
                    btnLocalPass.Focus();
                    return false;
                }
                // Both the share and FTP modes require a host name, checked on the raw box text.
                if (rdbSmb.Checked || rdbFTP.Checked)
                {
                    if (txtAddress.Text.Length <= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 6,
                            EnumMsgTypeID.ERR.ToString()));
                        txtAddress.BackColor = Color.Red;
                        txtAddress.Focus();
                        return false;
                    }
                }
                // The same port rules as in CheckRemoteName: the box must not be empty, and its
                // value must lie between 1 and 65535.
                if (rdbFTP.Checked)
                {

                    if (txtPortNo.Text.Length <= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 8,
                            EnumMsgTypeID.ERR.ToString()));
                        txtPortNo.BackColor = Color.Red;
                        txtPortNo.Focus();
                        return false;
                    }
                    if (int.Parse(txtPortNo.Text) < 1 ||
                        int.Parse(txtPortNo.Text) > 65535)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 9,
                            EnumMsgTypeID.ERR.ToString()));
                        txtPortNo.BackColor = Color.Red;
                        txtPortNo.Focus();
                        return false;
                    }

                }
                // Share mode requires a path and a user name. The password may be empty, but it is
                // rejected with message 10 when StrCommon.HaveEMChar returns true for it.
                if (rdbSmb.Checked)
                {
                    if (txtSite.Text.Length <= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 7,
                            EnumMsgTypeID.ERR.ToString()));
                        txtSite.BackColor = Color.Red;
                        txtSite.Focus();
                        return false;
                    }
                    if (txtUser.Text.Length <= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 11,
                            EnumMsgTypeID.ERR.ToString()));
                        txtUser.BackColor = Color.Red;
                        txtUser.Focus();
                        return false;
                    }
                    if (StrCommon.HaveEMChar(txtPass.Text))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 10,
                            EnumMsgTypeID.ERR.ToString()));
                        txtPass.BackColor = Color.Red;
                        txtPass.Focus();
                        return false;
                    }
                }
                // For FTP, the HaveEMChar test is applied to the host, and to the user and
                // password only when anonymous is cleared. The FTP path gets no test here.
                if (rdbFTP.Checked)
                {
                    if (StrCommon.HaveEMChar(txtAddress.Text))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("13", 10,
                            EnumMsgTypeID.ERR.ToString()));
                        txtAddress.BackColor = Color.Red;
                        txtAddress.Focus();
                        return false;
                    }
                    if (!chkAnonymous.Checked)
                    {
                        if (txtUser.Text.Length <= 0)
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("13", 11,
                                EnumMsgTypeID.ERR.ToString()));
                            txtUser.BackColor = Color.Red;
                            txtUser.Focus();
                            return false;
                        }
                        if (StrCommon.HaveEMChar(txtUser.Text))
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("13", 10,
                                EnumMsgTypeID.ERR.ToString()));
                            txtUser.BackColor = Color.Red;
                            txtUser.Focus();
                            return false;
                        }
                        if (StrCommon.HaveEMChar(txtPass.Text))
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("13", 10,
                                EnumMsgTypeID.ERR.ToString()));
                            txtPass.BackColor = Color.Red;
                            txtPass.Focus();
                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, such as a port text int.Parse cannot read or a failing name
                // lookup, is logged and counted as a failed check, so nothing is saved.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 「キャンセル」ボタン
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing the controls. Values that the radio handlers or the folder
            // browser already put into m_SortInfo stay there.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #region Radio

        /// <summary>
        /// ローカルフォルダを利用する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void rdbLocal_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs on both check and uncheck, but only the check case acts. Disabling
            // the server group also disables every control inside it, including grbUser and the
            // test button.
            if (rdbLocal.Checked)
            {
                btnLocalPass.Enabled = true;
                grbServerSettting.Enabled = false;
                try
                {
                    // The folder box is reloaded from the record, which btnLocalPass_Click keeps
                    // up to date.
                    txtLocalPass.Text = m_SortInfo.LocalPath;
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }
            }
        }

        /// <summary>
        /// ネットワークフォルダを利用する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void rdbSmb_CheckedChanged(object sender, EventArgs e)
        {
            // Share mode uses host, path, user and password, but no port, passive or anonymous
            // option. Those three are disabled, and the user boxes are turned on whatever the
            // anonymous tick says.
            if (rdbSmb.Checked)
            {
                btnLocalPass.Enabled = false;
                grbServerSettting.Enabled = true;
                txtPortNo.Enabled = false;
                chkPassive.Enabled = false;
                chkAnonymous.Enabled = false;
                txtUser.Enabled = true;
                txtPass.Enabled = true;
                // Path length and host input method differ per mode, so they are set again on
                // every switch, because the boxes are shared.
                txtSite.MaxLength = 255;
                txtAddress.ImeMode = ImeMode.NoControl;
                try
                {
                    // Loads the share values into the boxes shared with FTP. Values typed for FTP
                    // were stashed by the uncheck branch of rdbFTP_CheckedChanged.
                    txtAddress.Text = m_SortInfo.SMBInfo.HostName;
                    txtSite.Text = m_SortInfo.SMBInfo.FilePath;
                    txtUser.Text = m_SortInfo.SMBInfo.UserName;
                    txtPass.Text = m_SortInfo.SMBInfo.Password;
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }
            }
            else
            {
                // Uncheck branch: the raw box text is saved into SMBInfo, so returning to share
                // mode restores what was typed.
                try
                {

                    m_SortInfo.SMBInfo.FilePath = txtSite.Text;
                    m_SortInfo.SMBInfo.HostName = txtAddress.Text;
                    m_SortInfo.SMBInfo.Password = txtPass.Text;
                    m_SortInfo.SMBInfo.UserName = txtUser.Text;

                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }
            }
        }

        /// <summary>
        /// FTPを利用する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void rdbFTP_CheckedChanged(object sender, EventArgs e)
        {
            // FTP mode enables the port, passive and anonymous controls. The user and password
            // boxes follow the current anonymous tick.
            if (rdbFTP.Checked)
            {
                btnLocalPass.Enabled = false;
                grbServerSettting.Enabled = true;
                txtPortNo.Enabled = true;
                chkPassive.Enabled = true;
                chkAnonymous.Enabled = true;
                if (chkAnonymous.Checked)
                {
                    txtUser.Enabled = false;
                    txtPass.Enabled = false;
                }
                else
                {
                    txtUser.Enabled = true;
                    txtPass.Enabled = true;
                }
                txtSite.MaxLength = 96;
                txtAddress.ImeMode = ImeMode.Disable;
                try
                {
                    txtUser.Text = m_SortInfo.FTPInfo.UserName;
                    txtSite.Text = m_SortInfo.FTPInfo.FilePath;
                    txtPass.Text = m_SortInfo.FTPInfo.Password;
                    txtPortNo.Text = m_SortInfo.FTPInfo.PortNo.ToString();
                    txtAddress.Text = m_SortInfo.FTPInfo.HostName;
                    // Changing chkAnonymous here raises chkAnonymous_CheckedChanged, which
                    // re-applies the user-box enabling for the loaded flag.
                    if (m_SortInfo.FTPInfo.IsAnonymous)
                    {
                        chkAnonymous.Checked = true;
                    }
                    else
                    {
                        chkAnonymous.Checked = false;
                    }
                    if (m_SortInfo.FTPInfo.IsPassive)
                    {
                        chkPassive.Checked = true;
                    }
                    else
                    {
                        chkPassive.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }
            }
            else
            {
                try
                {
                    m_SortInfo.FTPInfo.FilePath = txtSite.Text;
                    m_SortInfo.FTPInfo.IsAnonymous = chkAnonymous.Checked;
                    m_SortInfo.FTPInfo.IsPassive = chkPassive.Checked;
                    m_SortInfo.FTPInfo.Password = txtPass.Text;
                    m_SortInfo.FTPInfo.UserName = txtUser.Text;
                    m_SortInfo.FTPInfo.HostName = txtAddress.Text;
                    // An empty port box is stored as 21. Otherwise the digits are parsed with no
                    // range check, so a value such as 99999 stays in FTPInfo until save validation
                    // looks at the box again.
                    if (txtPortNo.Text == string.Empty)
                    {
                        m_SortInfo.FTPInfo.PortNo = 21;
                    }
                    else
                    {
                        m_SortInfo.FTPInfo.PortNo = int.Parse(txtPortNo.Text);
                    }
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                }
            }
        }

        #endregion

        #region other control
        /// <summary>
        /// Anonymous
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkAnonymous_CheckedChanged(object sender, EventArgs e)
        {
            // Applies in any mode, but the box is enabled only in FTP mode; share mode turns the
            // user boxes on directly.
            if (chkAnonymous.Checked)
            {
                txtUser.Enabled = false;
                txtPass.Enabled = false;
            }
            else
            {
                txtUser.Enabled = true;
                txtPass.Enabled = true;
            }
        }

        /// <summary>
        /// ポート番号
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtPortNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits 0 to 9 and Backspace get through; any other typed character is marked
            // handled and is not inserted. Together with MaxLength 5, this limits typed ports to
            // between 0 and 99999.
            if ((e.KeyChar < '0' || e.KeyChar > '9')
                && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// OnloadEven
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void frmSortDetailSetting_Load(object sender, EventArgs e)
        {

            // The designer captions are replaced with resource strings at load time, after the
            // constructors have already filled the data.
            try
            {
                //タイトル文字列を設定する
                this.Text = rm.GetString("STR13_FRM_1");
                grbProtocolSetting.Text = rm.GetString("STR13_GRB_1");
                grbServerSettting.Text = rm.GetString("STR13_GRB_2");
                grbUser.Text = rm.GetString("STR13_GRB_3");
                lblSortName.Text = rm.GetString("STR13_LBL_1");
                lblNoticeName.Text = rm.GetString("STR13_LBL_2");
                lblLocal.Text = rm.GetString("STR13_LBL_3");
                lblAddress.Text = rm.GetString("STR13_LBL_4");
                lblSite.Text = rm.GetString("STR13_LBL_5");
                lblPort.Text = rm.GetString("STR13_LBL_6");
                lblUser.Text = rm.GetString("STR13_LBL_7");
                lblPass.Text = rm.GetString("STR13_LBL_8");
                rdbLocal.Text = rm.GetString("STR13_RDB_1");
                rdbSmb.Text = rm.GetString("STR13_RDB_2");
                rdbFTP.Text = rm.GetString("STR13_RDB_3");
                chkAnonymous.Text = rm.GetString("STR13_CHK_1");
                chkPassive.Text = rm.GetString("STR13_CHK_2");
                btnLocalPass.Text = rm.GetString("STR13_BTN_1");
                btnTest.Text = rm.GetString("STR13_BTN_2");
                btnSave.Text = rm.GetString("STR13_BTN_3");
                btnCancel.Text = rm.GetString("STR13_BTN_4");
                //サービス情報個所

                if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)EnumSortServiceStatus.SORTING)
                {
                    // Save is disabled while the singleton reports the service status as SORTING.
                    // The connection test and Cancel stay usable.
                    btnSave.Enabled = false;
                }

            }
            catch (Exception ex)
            {

                // A failure in a resource lookup is logged, and the form still opens with whatever
                // captions had been set so far.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// Coop mode checkbox clicked
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chbCooperation_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
    }
}
