using System;
using DRADEVIO.CommonControl.Utilities;

namespace SortManagerSetting.FTP
{
    /// <summary>
    /// FTPサーバー設定画面
    /// </summary>
    public partial class frmFTPSetting : System.Windows.Forms.Form
    {


        #region Windows フォーム デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>

        //Form は、Disposeを上書きして、コンポーネント一覧をクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  コンポーネント一覧
        /// </summary>
        /// <remarks>コンポーネント一覧を実装します</remarks>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFTPSetting));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSortLocal = new System.Windows.Forms.Button();
            this.txtSortLocal = new System.Windows.Forms.TextBox();
            this.txtSortPortNo = new System.Windows.Forms.TextBox();
            this.lblSortLocal = new System.Windows.Forms.Label();
            this.lblSortPortNo = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkProx = new System.Windows.Forms.CheckBox();
            this.grbSortUser = new System.Windows.Forms.GroupBox();
            this.txtSortPass = new System.Windows.Forms.TextBox();
            this.txtSortUser = new System.Windows.Forms.TextBox();
            this.lblSortPass = new System.Windows.Forms.Label();
            this.lblSortUser = new System.Windows.Forms.Label();
            this.chkSortAnonymous = new System.Windows.Forms.CheckBox();
            this.grbSortUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point( 552, 167 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 80, 24 );
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnSortLocal
            // 
            this.btnSortLocal.Location = new System.Drawing.Point( 552, 28 );
            this.btnSortLocal.Name = "btnSortLocal";
            this.btnSortLocal.Size = new System.Drawing.Size( 80, 24 );
            this.btnSortLocal.TabIndex = 2;
            this.btnSortLocal.Text = "参照...(&B)";
            this.btnSortLocal.UseVisualStyleBackColor = true;
            this.btnSortLocal.Click += new EventHandler(this.btnSortLocal_Click);
            // 
            // txtSortLocal
            // 
            this.txtSortLocal.Location = new System.Drawing.Point( 109, 31 );
            this.txtSortLocal.Name = "txtSortLocal";
            this.txtSortLocal.ReadOnly = true;
            this.txtSortLocal.Size = new System.Drawing.Size( 437, 19 );
            this.txtSortLocal.TabIndex = 1;
            this.txtSortLocal.TabStop = false;
            // 
            // txtSortPortNo
            // 
            this.txtSortPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSortPortNo.Location = new System.Drawing.Point( 109, 6 );
            this.txtSortPortNo.MaxLength = 5;
            this.txtSortPortNo.Name = "txtSortPortNo";
            this.txtSortPortNo.Size = new System.Drawing.Size( 54, 19 );
            this.txtSortPortNo.TabIndex = 0;
            this.txtSortPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSortPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtSortPortNo_KeyPress );
            // 
            // lblSortLocal
            // 
            this.lblSortLocal.AutoSize = true;
            this.lblSortLocal.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.lblSortLocal.Location = new System.Drawing.Point( 12, 36 );
            this.lblSortLocal.Name = "lblSortLocal";
            this.lblSortLocal.Size = new System.Drawing.Size( 74, 12 );
            this.lblSortLocal.TabIndex = 1;
            this.lblSortLocal.Text = "ルートフォルダ：";
            // 
            // lblSortPortNo
            // 
            this.lblSortPortNo.AutoSize = true;
            this.lblSortPortNo.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.lblSortPortNo.Location = new System.Drawing.Point( 12, 9 );
            this.lblSortPortNo.Name = "lblSortPortNo";
            this.lblSortPortNo.Size = new System.Drawing.Size( 63, 12 );
            this.lblSortPortNo.TabIndex = 0;
            this.lblSortPortNo.Text = "ポート番号：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point( 466, 167 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 80, 24 );
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // chkProx
            // 
            this.chkProx.AutoSize = true;
            this.chkProx.Location = new System.Drawing.Point( 14, 167 );
            this.chkProx.Name = "chkProx";
            this.chkProx.Size = new System.Drawing.Size( 278, 16 );
            this.chkProx.TabIndex = 4;
            this.chkProx.Text = "プロキシサーバーを経由してFTPサーバーにアクセスする";
            this.chkProx.UseVisualStyleBackColor = true;
            // 
            // grbSortUser
            // 
            this.grbSortUser.Controls.Add( this.txtSortPass );
            this.grbSortUser.Controls.Add( this.txtSortUser );
            this.grbSortUser.Controls.Add( this.lblSortPass );
            this.grbSortUser.Controls.Add( this.lblSortUser );
            this.grbSortUser.Controls.Add( this.chkSortAnonymous );
            this.grbSortUser.Location = new System.Drawing.Point( 14, 58 );
            this.grbSortUser.Name = "grbSortUser";
            this.grbSortUser.Size = new System.Drawing.Size( 618, 97 );
            this.grbSortUser.TabIndex = 3;
            this.grbSortUser.TabStop = false;
            this.grbSortUser.Text = "ユーザー設定";
            // 
            // txtSortPass
            // 
            this.txtSortPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSortPass.Location = new System.Drawing.Point( 95, 64 );
            this.txtSortPass.MaxLength = 31;
            this.txtSortPass.UseSystemPasswordChar = true;
            this.txtSortPass.Name = "txtSortPass";
            this.txtSortPass.Size = new System.Drawing.Size( 297, 19 );
            this.txtSortPass.TabIndex = 3;
            // 
            // txtSortUser
            // 
            this.txtSortUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSortUser.Location = new System.Drawing.Point( 95, 40 );
            this.txtSortUser.MaxLength = 47;
            this.txtSortUser.Name = "txtSortUser";
            this.txtSortUser.Size = new System.Drawing.Size( 297, 19 );
            this.txtSortUser.TabIndex = 2;
            // 
            // lblSortPass
            // 
            this.lblSortPass.AutoSize = true;
            this.lblSortPass.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.lblSortPass.Location = new System.Drawing.Point( 14, 67 );
            this.lblSortPass.Name = "lblSortPass";
            this.lblSortPass.Size = new System.Drawing.Size( 58, 12 );
            this.lblSortPass.TabIndex = 5;
            this.lblSortPass.Text = "パスワード：";
            // 
            // lblSortUser
            // 
            this.lblSortUser.AutoSize = true;
            this.lblSortUser.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
            this.lblSortUser.Location = new System.Drawing.Point( 14, 43 );
            this.lblSortUser.Name = "lblSortUser";
            this.lblSortUser.Size = new System.Drawing.Size( 63, 12 );
            this.lblSortUser.TabIndex = 4;
            this.lblSortUser.Text = "ユーザー名：";
            // 
            // chkSortAnonymous
            // 
            this.chkSortAnonymous.AutoSize = true;
            this.chkSortAnonymous.Location = new System.Drawing.Point( 16, 18 );
            this.chkSortAnonymous.Name = "chkSortAnonymous";
            this.chkSortAnonymous.Size = new System.Drawing.Size( 83, 16 );
            this.chkSortAnonymous.TabIndex = 1;
            this.chkSortAnonymous.Text = "Anonymous";
            this.chkSortAnonymous.UseVisualStyleBackColor = true;
            this.chkSortAnonymous.CheckedChanged += new System.EventHandler( this.chkAnonymous_CheckedChanged );
            // 
            // frmFTPSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 644, 201 );
            this.Controls.Add( this.chkProx );
            this.Controls.Add( this.grbSortUser );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnSortLocal );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.txtSortLocal );
            this.Controls.Add( this.lblSortPortNo );
            this.Controls.Add( this.lblSortLocal );
            this.Controls.Add( this.txtSortPortNo );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFTPSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FTPサーバー設定画面";
            this.Load += new System.EventHandler( this.frmFTPSetting_Load );
            this.grbSortUser.ResumeLayout( false );
            this.grbSortUser.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

    }
}
