/*
 * Builds a fixed-size dialog centred on the screen, with no control box, minimize or maximize
 * buttons, holding a progress bar, a message label and a cancel button. The bar and button start
 * hidden, and all three controls are public so the code that opens the dialog can show and update
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SortManagerSetting.Panel
{
    /// <summary>
    /// 進捗画面
    /// </summary>
    public class Progress : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts hidden, so it stays invisible until the caller sets Visible to true.
        /// </summary>
        public ProgressBar pgbProgress;
        public Label  lblMessage;
        public Button btnCancel;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Child controls are disposed by the base Form; components only holds designer-created
            // components, if there are any.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ生成のコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Progress));
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(28, 80);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(239, 23);
            this.pgbProgress.TabIndex = 4;
            this.pgbProgress.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(46, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(279, 40);
            this.lblMessage.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(148, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 117);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Progress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "進捗画面";
            this.ResumeLayout(false);

        }
        #endregion
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Progress()
        {
            InitializeComponent();
        }
    }
}
