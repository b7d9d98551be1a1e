/*
 * A dialog that edits a caller's ReNameList in place: which folder layers to use, the sort order
 * and the delimiter. It builds a tree of NODE_NUM nodes, each the only child of the one before,
 * ticks the nodes whose layer number is in FolderLayerList, and sets the radio buttons and combo
 * box from the list. Every tick, radio or delimiter change rebuilds a read-only preview by walking
 * that chain through Nodes[0]. Register refuses to close until at least one node is ticked.
 * FormClosing writes tree, order and delimiter back only when DialogResult is OK, so Cancel leaves
 * the list as it was.
 */
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.ReName;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Common.Rename
{
    /// <summary>
    /// フォルダ階層指定画面クラス
    /// </summary>
    public class frmRenameFolder : Form
    {

        /// <summary>
        /// The caller's object, read in Initialize and overwritten in FormClosing; the caller sees
        /// the changes through the same reference.
        /// </summary>
        private ReNameList m_ReNameList;

        #region 定数

        /// <summary>
        /// 画面ＩＤ
        /// </summary>
        private const int SCREEN_ID = 36;

        /// <summary>
        /// フォルダ階層選択ノード番号
        /// </summary>
        private const int NODE_NUM = 9;

        #endregion

        #region リソース

        /// <summary>
        /// リソース
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// ﾒｯｾｰｼﾞＤＡ
        /// </summary>

        static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion コンポーネント

        #region コンストラクタ

        /// <summary>
        /// フォルダ階層指定コンストラクタ
        /// </summary>
        public frmRenameFolder(ReNameList info)
        {
            // InitializeComponent must come first because Initialize uses the controls, and
            // m_ReNameList must be set before Initialize reads it.
            InitializeComponent();
            m_ReNameList = info;
            Initialize();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 画面初期化
        /// </summary>
        private void Initialize()
        {

            this.Icon = global::SortManagerSetting.Properties.Resources.start;
            // InitializeComponent adds no images, so this one becomes index 0, the index the
            // tree's ImageIndex and SelectedImageIndex point at.
            this.imageList.Images.Add("44_NoticeNotSet.png", global::SortManagerSetting.Properties.Resources._44_NoticeNotSet);
            // 文言設定
            InitStrings();

            // 区切り文字コンボボックスを初期化する
            ControlUtil.InitComboBox(cmbDelimiter, SCREEN_ID, (int)FolderLayerDelimiter.Delimiter1, (int)FolderLayerDelimiter.NONE, (int)FolderLayerDelimiter.DelimiterLocalFolder);

            // フォルダ階層ツリー生成
            TreeNode folderNode = new TreeNode(rm.GetString("STR36_TRV_1"));
            // Builds the chain root STR36_TRV_1 → STR36_TRV_2 → … → STR36_TRV_9, nine nodes in
            // all, one per depth.
            this.SetNodes(folderNode, 1, NODE_NUM);
            this.trvRenameFolderSelect.Nodes.Add(folderNode);
            this.trvRenameFolderSelect.ExpandAll();

            // フォルダ階層ツリー初期化
            this.InitRenameFolderSelect(m_ReNameList.FolderLayerList, this.trvRenameFolderSelect.Nodes[0], (int)FolderLayerCondition.Layer0);

            // If the stored order matches neither value, neither radio is ticked: the preview then
            // ignores ticked nodes, and FormClosing keeps the old order.
            if (m_ReNameList.FolderLayerSortOrder == (int)FolderLayerSortOrder.Ascending)
            {
                rdbUp.Checked = true;
            }
            else
            if (m_ReNameList.FolderLayerSortOrder == (int)FolderLayerSortOrder.Descending)
            {
                rdbDown.Checked = true;
            }
            // Initialize never calls UpdateSampleString itself; the preview is filled by the
            // change events that these assignments and the tree ticks raise.
            cmbDelimiter.SelectedValue = m_ReNameList.FolderLayerDelimiter;
        }
        /// <summary>
        /// 文言設定
        /// </summary>
        private void InitStrings()
        {
            // Every key uses the STR36 prefix, matching SCREEN_ID.
            this.Text = rm.GetString("STR36_FRM_1");
            grbRenameFolderSelect.Text = rm.GetString("STR36_GRB_1");
            grbSortOrder.Text = rm.GetString("STR36_GRB_2");
            lblSampleString.Text = rm.GetString("STR36_LBL_1");
            lblRenameFolderSelect.Text = rm.GetString("STR36_LBL_2");
            this.lblDelimiter.Text = rm.GetString("STR36_LBL_3");
            btnRegister.Text = rm.GetString("STR36_BTN_1");
            btnCancel.Text = rm.GetString("STR36_BTN_2");
            rdbUp.Text = rm.GetString("STR36_RDB_1");
            rdbDown.Text = rm.GetString("STR36_RDB_2");
        }
        /// <summary>
        /// フォルダ階層ツリー生成
        /// </summary>
        private void SetNodes(TreeNode node, int currentNum, int createNum)
        {
            // Each call adds one child with key STR36_TRV_(currentNum+1) and descends into it;
            // createNum must not be below currentNum or the recursion never ends. Example:
            // SetNodes(root, 1, 3) adds TRV_2, then TRV_3, and stops.
            if (currentNum != createNum)
            {
                node.Nodes.Add(rm.GetString("STR36_TRV_" + (currentNum + 1)));
                this.SetNodes(node.Nodes[0], currentNum + 1, createNum);
            }
        }
        /// <summary>
        /// フォルダ階層ツリー初期化
        /// </summary>
        private void InitRenameFolderSelect(List<int> folderLayerList, TreeNode node, int current)
        {
            // The node at depth d stands for layer Layer0 + d. Nodes are only ticked here, never
            // cleared, and each tick raises AfterCheck.
            if (folderLayerList.Contains(current))
            {
                node.Checked = true;
            }
            if (node.Nodes.Count != 0)
            {
                this.InitRenameFolderSelect(folderLayerList, node.Nodes[0], current + 1);
            }
        }
        /// <summary>
        /// サンプル文字列更新
        /// </summary>
        private void UpdateSampleString()
        {
            // Guards the Nodes[0] access while the tree is still empty.
            if (this.trvRenameFolderSelect.Nodes.Count != 0)
            {
                this.txtSampleString.Text = this.CreateSampleString("", this.trvRenameFolderSelect.Nodes[0]);
            }
        }
        /// <summary>
        /// サンプル文字列生成
        /// </summary>
        private string CreateSampleString(string str, TreeNode node)
        {
            // 選択されている場合
            String delimiter = RenameUtil.GetFolderLayerDelimiterString((int)cmbDelimiter.SelectedValue);
            // Ticked node texts build up with a delimiter after each. Example with A and C ticked
            // and "_": Up gives "A_C_", Down gives "C_A_".
            if (node.Checked)
            {
                // With neither radio ticked, nothing is added, and the preview stays empty.
                if (rdbUp.Checked)
                {
                    // 上に向かって足し算
                    str = str + node.Text + delimiter;
                }
                else if (rdbDown.Checked)
                {
                    // 下に向かって足し算
                    str = node.Text + delimiter + str;
                }
            }
            // 次のノードを見る
            if (node.Nodes.Count != 0)
            {
                // The built-up string is passed down, so trimming happens only once, at the
                // deepest node.
                return this.CreateSampleString(str, node.Nodes[0]);
            }
            //区切り文字がない場合、末尾文字は取り除かない
            if (!string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(delimiter) && str.LastIndexOf(delimiter) >= 0)
            {
                //末尾の区切り文字を取り除く場合
                return str.Remove(str.LastIndexOf(delimiter));
            }
            else
            {
                //区切り文字が不要な場合
                return str;
            }
        }
        #endregion 初期化

        #region イベント
        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // CheckError returns true on error, so true means the dialog stays open.
            if (this.CheckError())
            {
                return;
            }
            // DialogResult must be OK before Close so that FormClosing writes the values back.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool CheckError()
        {
            // 背景色を戻す
            this.trvRenameFolderSelect.BackColor = Color.Empty;
            // 反映用リスト
            List<bool> checkedList = new List<bool>();
            // 値取得
            this.CheckTreeView(checkedList, this.trvRenameFolderSelect.Nodes[0]);
            // どこにもチェックが入っていないか
            bool isCheck = true;
            // リスト検索
            foreach (bool i in checkedList)
            {
                // isCheck stays true only if every entry is false; one ticked node is enough to
                // clear it.
                if (i)
                {
                    isCheck = false;
                }
            }
            if (isCheck)
            {
                //エラーﾒｯｾｰｼﾞ
                MessageControl.OutPutMessage(msg.GetMessage("36", 1));
                //フォーカス設定
                this.trvRenameFolderSelect.Focus();
                // 背景色設定
                this.trvRenameFolderSelect.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                // The tree keeps the error colour until the next Register press; the colour is
                // reset at the start of each check.
                return true;
            }
            return false;
        }
        /// <summary>
        /// ツリービューのチェック状況取得
        /// </summary>
        private void CheckTreeView(List<bool> checkedList, TreeNode node)
        {
            // Adds the states root first, in chain order, one entry per node.
            checkedList.Add(node.Checked);
            if (node.Nodes.Count != 0)
            {
                this.CheckTreeView(checkedList, node.Nodes[0]);
            }
        }
        /// <summary>
        /// ツリービューから取得したフォルダ階層を反映する
        /// </summary>
        private void SetFolderLayerList(List<int> folderLayerList, TreeNode node, int layer)
        {
            // 選択されている場合
            if (node.Checked)
            {
                // 追加
                folderLayerList.Add(layer);
            }
            // 次のノードを見る
            if (node.Nodes.Count != 0)
            {
                // Uses the same depth numbering as InitRenameFolderSelect, so values survive a
                // round trip. Example: first and third nodes ticked give Layer0 and Layer0 + 2.
                this.SetFolderLayerList(folderLayerList, node.Nodes[0], layer + 1);
            }
        }
        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Any result other than OK makes FormClosing skip the write-back.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// ソート番号(上)チェック
        /// </summary>
        private void rdbUp_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button gaining the tick and the one losing it, so a
            // switch rebuilds the preview twice with the same result.
            this.UpdateSampleString();
        }
        /// <summary>
        /// ソート番号(下)チェック
        /// </summary>
        private void rdbDown_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSampleString();
        }
        /// <summary>
        /// 区切り文字選択
        /// </summary>
        private void cmbDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // サンプル文字列更新
            this.UpdateSampleString();
        }
        /// <summary>
        /// フォルダ階層ツリー選択
        /// </summary>
        private void trvRenameFolderSelect_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // サンプル文字列更新
            this.UpdateSampleString();
        }
        /// <summary>
        /// 画面閉じた時
        /// </summary>
        private void frmRenameFolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 戻り値がOKの場合
            if (this.DialogResult == DialogResult.OK)
            {
                // リスト生成
                List<int> folderLayerList = new List<int>();
                // 反映する
                this.SetFolderLayerList(folderLayerList, this.trvRenameFolderSelect.Nodes[0], (int)FolderLayerCondition.Layer0);
                // Replaces the list object rather than changing the old one.
                m_ReNameList.FolderLayerList = folderLayerList;
                // If neither radio is ticked, FolderLayerSortOrder keeps its previous value.
                if (this.rdbUp.Checked)
                {
                    m_ReNameList.FolderLayerSortOrder = (int)FolderLayerSortOrder.Ascending;
                }
                else if (this.rdbDown.Checked)
                {
                    m_ReNameList.FolderLayerSortOrder = (int)FolderLayerSortOrder.Descending;
                }

                // The cast needs SelectedValue to hold a boxed int, as provided by the data that
                // InitComboBox sets up.
                m_ReNameList.FolderLayerDelimiter = (int)cmbDelimiter.SelectedValue;
            }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageList, so disposing it releases the images too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.grbRenameFolderSelect = new System.Windows.Forms.GroupBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.grbSortOrder = new System.Windows.Forms.GroupBox();
            this.rdbDown = new System.Windows.Forms.RadioButton();
            this.rdbUp = new System.Windows.Forms.RadioButton();
            this.trvRenameFolderSelect = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblRenameFolderSelect = new System.Windows.Forms.Label();
            this.txtSampleString = new System.Windows.Forms.TextBox();
            this.lblSampleString = new System.Windows.Forms.Label();
            this.grbRenameFolderSelect.SuspendLayout();
            this.grbSortOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(418, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(337, 240);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 6;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // grbRenameFolderSelect
            // 
            this.grbRenameFolderSelect.Controls.Add(this.lblDelimiter);
            this.grbRenameFolderSelect.Controls.Add(this.cmbDelimiter);
            this.grbRenameFolderSelect.Controls.Add(this.grbSortOrder);
            this.grbRenameFolderSelect.Controls.Add(this.trvRenameFolderSelect);
            this.grbRenameFolderSelect.Controls.Add(this.lblRenameFolderSelect);
            this.grbRenameFolderSelect.Controls.Add(this.txtSampleString);
            this.grbRenameFolderSelect.Controls.Add(this.lblSampleString);
            this.grbRenameFolderSelect.Location = new System.Drawing.Point(12, 12);
            this.grbRenameFolderSelect.Name = "grbRenameFolderSelect";
            this.grbRenameFolderSelect.Size = new System.Drawing.Size(482, 222);
            this.grbRenameFolderSelect.TabIndex = 1;
            this.grbRenameFolderSelect.TabStop = false;
            this.grbRenameFolderSelect.Text = "RenameFolderSelect";
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(283, 116);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(51, 12);
            this.lblDelimiter.TabIndex = 12;
            this.lblDelimiter.Text = "Delimiter";
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.Location = new System.Drawing.Point(356, 113);
            this.cmbDelimiter.Name = "cmbDelimiter";
            this.cmbDelimiter.Size = new System.Drawing.Size(120, 20);
            this.cmbDelimiter.TabIndex = 5;
            this.cmbDelimiter.SelectedIndexChanged += new System.EventHandler(this.cmbDelimiter_SelectedIndexChanged);
            // 
            // grbSortOrder
            // 
            this.grbSortOrder.Controls.Add(this.rdbDown);
            this.grbSortOrder.Controls.Add(this.rdbUp);
            this.grbSortOrder.Location = new System.Drawing.Point(283, 67);
            this.grbSortOrder.Name = "grbSortOrder";
            this.grbSortOrder.Size = new System.Drawing.Size(112, 40);
            this.grbSortOrder.TabIndex = 3;
            this.grbSortOrder.TabStop = false;
            this.grbSortOrder.Text = "SortOrder";
            // 
            // rdbDown
            // 
            this.rdbDown.AutoSize = true;
            this.rdbDown.Location = new System.Drawing.Point(59, 18);
            this.rdbDown.Name = "rdbDown";
            this.rdbDown.Size = new System.Drawing.Size(51, 16);
            this.rdbDown.TabIndex = 0;
            this.rdbDown.Text = "Down";
            this.rdbDown.UseVisualStyleBackColor = true;
            this.rdbDown.CheckedChanged += new System.EventHandler(this.rdbDown_CheckedChanged);
            // 
            // rdbUp
            // 
            this.rdbUp.AutoSize = true;
            this.rdbUp.Location = new System.Drawing.Point(6, 18);
            this.rdbUp.Name = "rdbUp";
            this.rdbUp.Size = new System.Drawing.Size(37, 16);
            this.rdbUp.TabIndex = 4;
            this.rdbUp.Text = "Up";
            this.rdbUp.UseVisualStyleBackColor = true;
            this.rdbUp.CheckedChanged += new System.EventHandler(this.rdbUp_CheckedChanged);
            // 
            // trvRenameFolderSelect
            // 
            this.trvRenameFolderSelect.CheckBoxes = true;
            this.trvRenameFolderSelect.ImageIndex = 0;
            this.trvRenameFolderSelect.ImageList = this.imageList;
            this.trvRenameFolderSelect.Location = new System.Drawing.Point(6, 67);
            this.trvRenameFolderSelect.Name = "trvRenameFolderSelect";
            this.trvRenameFolderSelect.SelectedImageIndex = 0;
            this.trvRenameFolderSelect.Size = new System.Drawing.Size(271, 149);
            this.trvRenameFolderSelect.TabIndex = 2;
            this.trvRenameFolderSelect.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvRenameFolderSelect_AfterCheck);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblRenameFolderSelect
            // 
            this.lblRenameFolderSelect.AutoSize = true;
            this.lblRenameFolderSelect.Location = new System.Drawing.Point(6, 52);
            this.lblRenameFolderSelect.Name = "lblRenameFolderSelect";
            this.lblRenameFolderSelect.Size = new System.Drawing.Size(110, 12);
            this.lblRenameFolderSelect.TabIndex = 2;
            this.lblRenameFolderSelect.Text = "RenameFolderSelect";
            // 
            // txtSampleString
            // 
            this.txtSampleString.Location = new System.Drawing.Point(6, 30);
            this.txtSampleString.Name = "txtSampleString";
            this.txtSampleString.ReadOnly = true;
            this.txtSampleString.Size = new System.Drawing.Size(470, 19);
            this.txtSampleString.TabIndex = 0;
            this.txtSampleString.TabStop = false;
            // 
            // lblSampleString
            // 
            this.lblSampleString.AutoSize = true;
            this.lblSampleString.Location = new System.Drawing.Point(6, 15);
            this.lblSampleString.Name = "lblSampleString";
            this.lblSampleString.Size = new System.Drawing.Size(72, 12);
            this.lblSampleString.TabIndex = 0;
            this.lblSampleString.Text = "SampleString";
            // 
            // frmRenameFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 275);
            this.Controls.Add(this.grbRenameFolderSelect);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmRenameFolder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRenameFolder_FormClosing);
            this.grbRenameFolderSelect.ResumeLayout(false);
            this.grbRenameFolderSelect.PerformLayout();
            this.grbSortOrder.ResumeLayout(false);
            this.grbSortOrder.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region 変数

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.GroupBox grbRenameFolderSelect;
        private System.Windows.Forms.Label lblSampleString;
        private System.Windows.Forms.TextBox txtSampleString;
        private System.Windows.Forms.Label lblRenameFolderSelect;
        private System.Windows.Forms.GroupBox grbSortOrder;
        private System.Windows.Forms.RadioButton rdbDown;
        private System.Windows.Forms.RadioButton rdbUp;
        /// <summary>
        /// A single chain with check boxes; every walk follows only Nodes[0].
        /// </summary>
        private System.Windows.Forms.TreeView trvRenameFolderSelect;
        private Label lblDelimiter;
        /// <summary>
        /// Its SelectedValue is cast to int both for the preview and in FormClosing.
        /// </summary>
        private ComboBox cmbDelimiter;
        private ImageList imageList;
        #endregion
    }
}
