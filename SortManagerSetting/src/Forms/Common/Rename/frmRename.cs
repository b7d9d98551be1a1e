/*
 * Edits one rename rule (ReNameList) and its save-folder relation (RenameRelation) in a modal
 * dialog. Either constructor fills the fields and then calls Initialize, which loads the controls,
 * and the event handlers then edit FileReNameList in place and rebuild the sample file name
 * through RenameUtil.CreateRenameSampleString, which calls back into GetInputDelimiter and
 * GetInputString. Register runs CheckError and closes with OK, and FormClosing then writes the
 * control values into m_ReNameList and m_RenameRelation. Cancel only swaps FileReNameList back to
 * the deep copy taken at construction. Callers read the outcome through GetRenameInfo,
 * GetRenameRelation and IsFolderRuleUpdate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.ReName;
using System.Resources;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using DRADEVIO.SortDataModels;


namespace SortManagerSetting.Forms.Common.Rename
{
    /// <summary>
    /// リネーム設定画面
    /// </summary>
    public partial class frmRename : Form
    {
        #region メンバ変数
        /// <summary>
        /// リネーム設定リストを表します
        /// </summary>
        private List<ReNameList> m_ReNameSettingList;

        /// <summary>
        /// リネーム設定情報を表します
        /// </summary>
        private ReNameList m_ReNameList;

        /// <summary>
        /// リネームとサンプル保存先関連情報を表します
        /// </summary>
        private RenameRelation m_RenameRelation;

        /// <summary>
        /// リネームとサンプル保存先関連リストを表します
        /// </summary>
        private List<RenameRelation> m_RenameRelationList;

        /// <summary>
        /// リネームタイプを表します。
        /// </summary>
        private EnumRenameType renameType;

        /// <summary>
        /// リネーム要素のリストを表します
        /// </summary>
        private List<RenameElement> m_RenameElementList;

        /// <summary>
        /// 変更用のリネーム要素のリストを表します
        /// </summary>
        private List<CombinationElement> m_OriginalCombinationElementList;

        /// <summary>
        /// サンプル保存先の変更がされているかを表します。
        /// </summary>
        private bool m_IsFolderRuleUpdate;

        /// <summary>
        /// サンプル保存先の作成上限値を表します。
        /// </summary>
        public const int MAX_MAKE_FOLDER = 5;

        /// <summary>
        /// Becomes true only as the last step of either constructor, so the date-format handler
        /// skips its sample rebuild while Initialize is still filling and selecting the combo
        /// boxes.
        /// </summary>
        private bool isInitialized = false;
        #endregion
        #region　プライベートフィアールド
        /// <summary>
        /// 画面ID
        /// </summary>
        private const int SCREEN_ID = 32;

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// メッセージ管理アクセスクラスのインスタンス
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        #endregion

        #region　プライベートメソッド
        /// <summary>
        /// リネーム設定情報を指定しない場合のコンストラクタ
        /// </summary>
        /// <param name="list">リネーム設定リスト</param>
        /// <param name="renameType">リネームタイプ[0：スキャン文書名リネーム / 1：FAX受信文書名リネーム / 2：プライベートファイル名リネーム / 3：共有ボックスファイル名リネーム / 5：共有ボックスフォルダ名リネーム / 4：プライベートボックスファイル名リネーム / 6：プライベートボックスフォルダ名リネーム]</param>
        public frmRename(List<ReNameList> list, List<RenameRelation> renameRelationList, EnumRenameType renameType)
        {
            // Must run first: every later step, Initialize above all, reads or writes the designer
            // controls.
            InitializeComponent();

            //リネーム要素リストの生成
            m_RenameElementList = RenameUtil.GetRenameElementList((int)renameType);

            //リネーム設定情報の生成
            m_ReNameList = new ReNameList();

            //リネームIDの生成
            m_ReNameList.ID = "REN_" + System.DateTime.Now.ToString("yyyyMMddHHmmss");

            //リネームタイプの設定
            m_ReNameList.ReNameType = (int)renameType;

            //リネーム対象[0：1～3ページ目、1：全ページ]
            m_ReNameList.ReNameTarget = 0;

            //リネーム任意文字列リストの生成
            m_ReNameList.AnyStringList = new List<String>();

            //リネーム用項目順リストの生成
            m_ReNameList.FileReNameList = CreateFileReNameList();

            //リネーム用項目リストの組み合わせの情報保持
            m_OriginalCombinationElementList = (List<CombinationElement>)InternalDataControlSingleton.GetInstance().DeepCopy(m_ReNameList.FileReNameList);


            //リネーム設定リストの保持
            m_ReNameSettingList = list;

            //リネームとサンプル保存先関連情報の生成
            m_RenameRelation = new RenameRelation();
            // The relation is keyed by the new rule's ID and gets two folder lists of
            // MAX_MAKE_FOLDER (5) empty strings each. IsRenameIDFolderListEmpty later reads one of
            // them.
            m_RenameRelation.ReNameFileID = m_ReNameList.ID;
            m_RenameRelation.MaxMakeFolder = MAX_MAKE_FOLDER;
            m_RenameRelation.RenameIDFolderList = new List<string>();
            for (int i = 0; i < MAX_MAKE_FOLDER; i++)
            {
                m_RenameRelation.RenameIDFolderList.Add("");
            }
            m_RenameRelation.RenameIDFolderList2 = new List<string>();
            for (int i = 0; i < MAX_MAKE_FOLDER; i++)
            {
                m_RenameRelation.RenameIDFolderList2.Add("");
            }

            //リネームサンプル保存先リスト保持
            m_RenameRelationList = renameRelationList;

            //リネームタイプの設定
            this.renameType = renameType;

            // 画面設定
            this.Initialize();
            isInitialized = true;

        }

        /// <summary>
        /// リネーム設定情報を指定した場合のコンストラクタ
        /// </summary>
        /// <param name="info">リネーム用設定情報</param>
        /// <param name="list">リネーム設定リスト</param>
        /// <param name="renameType">リネームタイプ[0：スキャン文書名リネーム / 1：FAX受信文書名リネーム / 2：プライベートファイル名リネーム / 3：共有ボックスファイル名リネーム / 5：共有ボックスフォルダ名リネーム / 4：プライベートボックスファイル名リネーム / 6：プライベートボックスフォルダ名リネーム]</param>
        public frmRename(ReNameList info, List<ReNameList> list, RenameRelation relation, List<RenameRelation> renameRelationList, EnumRenameType renameType)
        {
            InitializeComponent();

            //リネーム要素リストの生成
            m_RenameElementList = RenameUtil.GetRenameElementList((int)renameType);

            //リネーム設定情報の保持
            m_ReNameList = info;
            // A rule stored without an element list gets a fresh one in which nothing is checked,
            // numbered as for a new rule.
            if (m_ReNameList.FileReNameList == null)
            {
                m_ReNameList.FileReNameList = CreateFileReNameList();
            }

            //リネーム用項目リストの組み合わせの情報保持
            m_OriginalCombinationElementList = (List<CombinationElement>)InternalDataControlSingleton.GetInstance().DeepCopy(m_ReNameList.FileReNameList);


            //リネーム設定リストの保持
            m_ReNameSettingList = list;

            //リネームとサンプル保存先関連情報の保持
            m_RenameRelation = relation;
            // With no relation given, one is created for this rule's ID. Its folder lists are
            // filled in by the two checks below.
            if (m_RenameRelation == null)
            {
                m_RenameRelation = new RenameRelation();
                m_RenameRelation.ReNameFileID = m_ReNameList.ID;
                m_RenameRelation.MaxMakeFolder = MAX_MAKE_FOLDER;
            }
            // Only a null or empty list is replaced by five empty strings. A list of any other
            // length is kept as it is.
            if (m_RenameRelation.RenameIDFolderList == null || m_RenameRelation.RenameIDFolderList.Count == 0)
            {
                m_RenameRelation.RenameIDFolderList = new List<string>();
                for (int i = 0; i < MAX_MAKE_FOLDER; i++)
                {
                    m_RenameRelation.RenameIDFolderList.Add("");
                }
            }
            if (m_RenameRelation.RenameIDFolderList2 == null || m_RenameRelation.RenameIDFolderList2.Count == 0)
            {
                m_RenameRelation.RenameIDFolderList2 = new List<string>();
                for (int i = 0; i < MAX_MAKE_FOLDER; i++)
                {
                    m_RenameRelation.RenameIDFolderList2.Add("");
                }
            }

            //リネームサンプル保存先リスト保持
            m_RenameRelationList = renameRelationList;

            //リネームタイプの設定
            this.renameType = renameType;

            // 画面設定
            this.Initialize();
            isInitialized = true;
        }

        /// <summary>
        /// リネーム要素リストの生成
        /// </summary>
        /// <returns><see cref="CombinationElement" />リストへのインスタンス</returns>
        private List<CombinationElement> CreateFileReNameList()
        {
            // Keeps only the elements whose IsFileEnable is set, copies each one's No and gives it
            // a consecutive SortNo from 1, all unchecked. Example: elements No 0, 1, 2 where No 1
            // is not file-enabled give (No 0, SortNo 1) and (No 2, SortNo 2). The Up and Down
            // swaps rely on these consecutive SortNo values.
            List<CombinationElement> fileReNameList = new List<CombinationElement>();

            int sortNo = 1;
            foreach (RenameElement e in m_RenameElementList)
            {
                if (e.IsFileEnable)
                {
                    CombinationElement c = new CombinationElement();
                    c.No = e.No;
                    c.SortNo = sortNo;
                    c.IsChecked = false;
                    fileReNameList.Add(c);
                    sortNo++;
                }
            }
            return fileReNameList;
        }

        /// <summary>
        /// 画面の初期設定を行います。
        /// </summary>
        private void Initialize()
        {
            //アイコンを画面に指定する
            this.Icon = SortManagerSetting.Properties.Resources.start;

            // Captions come first. The three combo boxes are then filled before the SelectedValue
            // assignments below, so those assignments can find their items.
            InitStrings();
            ControlUtil.InitComboBox(this.cmbDateFormat, SCREEN_ID, 1, 0, 18);
            ControlUtil.InitComboBox(this.cmbFileNameDelimiter, SCREEN_ID, 19, 0, 5);
            ControlUtil.InitComboBox(this.cmbDuplicationDelimiter, SCREEN_ID, 24, 0, 6);

            this.InitDisplayByRenameType();

            // Runs before UpdateRenameItemList at the end of this method, so the checked list box
            // shows the element list as it stands after this call.
            RenameUtil.CheckFileRenameList(m_ReNameList.FileReNameList, renameType, EnumRenameTarget.Page_1_3);

            // From here on, every value assigned to a control fires that control's handler (sample
            // rebuild or CheckEnable) while the form is still being set up.
            this.txtRenameRuleName.Text = m_ReNameList.ReName;
            this.chkCreateFolderUnderRoot.Checked = m_RenameRelation.IsReNameFolder;
            this.cmbDateFormat.SelectedValue = m_ReNameList.DateFormat;
            this.cmbFileNameDelimiter.SelectedValue = m_ReNameList.FileNameDelimiter;
            this.txtFolderNameSample.Text = RenameUtil.CreateFolderNameSampleString(m_ReNameList);
            // Reads the first three entries whenever the list is not empty. FormClosing writes
            // exactly three entries into an empty list.
            if(m_ReNameList.AnyStringList.Count != 0)
            {
                this.txtAnyString1.Text = m_ReNameList.AnyStringList[0];
                this.txtAnyString2.Text = m_ReNameList.AnyStringList[1];
                this.txtAnyString3.Text = m_ReNameList.AnyStringList[2];
            }

            this.chkIsAvailable.Checked = m_ReNameList.BoxNoPaddingEnable;
            this.txtMaxNum.Text = m_ReNameList.BoxNoPaddingLength.ToString();
            // Any stored value other than FILE_TIME, including an unknown one, falls back to the
            // delimiter-and-number option.
            if(m_ReNameList.DuplicationSetting == (int)ReNameList.DuplicationSettingDef.FILE_DELIMITER_NUM)
            {
                this.rdbFileNameWithDelimiterAndNum.Checked = true;
                this.rdbFileNameWithTime.Checked = false;
            }
            else if (m_ReNameList.DuplicationSetting == (int)ReNameList.DuplicationSettingDef.FILE_TIME)
            {
                this.rdbFileNameWithDelimiterAndNum.Checked = false;
                this.rdbFileNameWithTime.Checked = true;
            }
            else
            {
                this.rdbFileNameWithDelimiterAndNum.Checked = true;
                this.rdbFileNameWithTime.Checked = false;
            }
            this.txtStartNum.Text = m_ReNameList.DuplicationStartNo.ToString();
            this.txtEndNum.Text = m_ReNameList.DuplicationEndNo.ToString();
            this.cmbDuplicationDelimiter.SelectedValue = m_ReNameList.DuplicationDelimiter;

            // Sorts FileReNameList in place and fills the list box. From here on, list box index i
            // and FileReNameList[i] refer to the same element.
            this.UpdateRenameItemList(m_ReNameList.FileReNameList);

            // Last, so the enabled state of every input matches the values loaded above.
            this.CheckEnable();
        }

        /// <summary>
        /// 文字列リソースの設定
        /// </summary>
        private void InitStrings()
        {
            //タイトル
            this.Text = rm.GetString("STR32_FRM_1");

            //外枠
            grbRenameRuleSetting.Text = rm.GetString("STR32_GRB_1");
            grbItemDetailSetting.Text = rm.GetString("STR32_GRB_2");
            grbFileNameDuplicationSetting.Text = rm.GetString("STR32_GRB_3");

            //ラベル
            lblRenameRuleName.Text = rm.GetString("STR32_LBL_1");
            lblFileRenameSample.Text = rm.GetString("STR32_LBL_2");
            lblRenameItemList.Text = rm.GetString("STR32_LBL_3");
            lblDateFormat.Text = rm.GetString("STR32_LBL_4");
            lblFileNameDelimiter.Text = rm.GetString("STR32_LBL_5");
            lblAnyString1.Text = rm.GetString("STR32_LBL_6");
            lblAnyString2.Text = rm.GetString("STR32_LBL_7");
            lblAnyString3.Text = rm.GetString("STR32_LBL_8");
            lblFolderNameSelect.Text = rm.GetString("STR32_LBL_9");
            lblInformation.Text = rm.GetString("STR32_LBL_10");
            lblStartNum.Text = rm.GetString("STR32_LBL_11");
            lblEndNum.Text = rm.GetString("STR32_LBL_12");
            lblDuplicationDelimiter.Text = rm.GetString("STR32_LBL_13");
            lblBox0Padding.Text = rm.GetString("STR32_LBL_14");
            lblMaxNum.Text = rm.GetString("STR32_LBL_15");

            //ボタン
            btnFolderRuleSetting.Text = rm.GetString("STR32_BTN_1");
            btnUp.Text = rm.GetString("STR32_BTN_2");
            btnDown.Text = rm.GetString("STR32_BTN_3");
            btnSet.Text = rm.GetString("STR32_BTN_4");
            btnRegister.Text = rm.GetString("STR32_BTN_5");
            btnCancel.Text = rm.GetString("STR32_BTN_6");
           

            //ラジオボタン
            rdbFileNameWithDelimiterAndNum.Text = rm.GetString("STR32_RDB_1");
            rdbFileNameWithTime.Text = rm.GetString("STR32_RDB_2");

            //チェックボックス
            chkCreateFolderUnderRoot.Text = rm.GetString("STR32_CHK_1");
            chkIsAvailable.Text = rm.GetString("STR32_CHK_2");
        }

        /// <summary>
        /// リネームタイプによって表示を変更する
        /// </summary>
        private void InitDisplayByRenameType()
        {
            // ScanRename shows the folder-name row and hides the box-number padding row. The two
            // box-file types do the reverse, and the private file and box folder types hide both.
            // Any other type keeps the visibility set in the designer.
            if (renameType == EnumRenameType.ScanRename)//リネームタイプがスキャン文書名リネームの場合
            {
                lblFolderNameSelect.Visible = true;
                btnSet.Visible = true;
                txtFolderNameSample.Visible = true;
                lblBox0Padding.Visible = false;
                chkIsAvailable.Visible = false;
                lblMaxNum.Visible = false;
                txtMaxNum.Visible = false;
            }
            else if (renameType == EnumRenameType.BoxFileRename)//リネームタイプが共有ボックスファイル名リネームの場合
            {
                lblFolderNameSelect.Visible = false;
                btnSet.Visible = false;
                txtFolderNameSample.Visible = false;
                lblBox0Padding.Visible = true;
                chkIsAvailable.Visible = true;
                lblMaxNum.Visible = true;
                txtMaxNum.Visible = true;
            }
            else if (renameType == EnumRenameType.PrivateRenmame)//リネームタイプがプライベートファイル名リネームの場合
            {
                lblFolderNameSelect.Visible = false;
                btnSet.Visible = false;
                txtFolderNameSample.Visible = false;
                lblBox0Padding.Visible = false;
                chkIsAvailable.Visible = false;
                lblMaxNum.Visible = false;
                txtMaxNum.Visible = false;
            }
            else if (renameType == EnumRenameType.BoxFolderRename)//リネームタイプが共有ボックスフォルダ名リネームの場合
            {
                lblFolderNameSelect.Visible = false;
                btnSet.Visible = false;
                txtFolderNameSample.Visible = false;
                lblBox0Padding.Visible = false;
                chkIsAvailable.Visible = false;
                lblMaxNum.Visible = false;
                txtMaxNum.Visible = false;
            }
            else if (renameType == EnumRenameType.PrivateBoxFileRename)//リネームタイプがプライベートボックスファイル名リネームの場合
            {
                lblFolderNameSelect.Visible = false;
                btnSet.Visible = false;
                txtFolderNameSample.Visible = false;
                lblBox0Padding.Visible = true;
                chkIsAvailable.Visible = true;
                lblMaxNum.Visible = true;
                txtMaxNum.Visible = true;
            }
        }

        /// <summary>
        /// リネーム設定情報を返します
        /// </summary>
        /// <returns>リネーム設定情報、キャンセルした場合は初期値のまま</returns>
        public ReNameList GetRenameInfo()
        {
            // Returns the same instance the form has been editing. After Cancel, its
            // FileReNameList is the snapshot taken at construction.
            return m_ReNameList;
        }

        /// <summary>
        /// リネームとサンプル保存先関連情報を返します
        /// </summary>
        /// <returns>リネームとサンプル保存先関連情報、キャンセルした場合は初期値のまま</returns>
        public RenameRelation GetRenameRelation()
        {
            // This can be a different object from the one passed in, because a confirmed
            // folder-rule dialog replaces it.
            return m_RenameRelation;
        }

        /// <summary>
        /// サンプル保存先の変更がされているかを返します。
        /// </summary>
        public bool IsFolderRuleUpdate()
        {
            return m_IsFolderRuleUpdate;
        }


        /// <summary>
        /// リネーム用項目リストの更新
        /// </summary>
        /// <param name="combinationElementList">リネーム用項目リスト</param>
        private void UpdateRenameItemList(List<CombinationElement> combinationElementList)
        {
            // Clearing and refilling keeps the box in step with the list after a reorder. Each
            // SetItemChecked raises ItemCheck, which writes the same IsChecked value back and
            // rebuilds the sample.
            clbRenameItemList.Items.Clear();
            // The in-place sort is what makes list position match display position. Without it,
            // the index-based handlers would edit the wrong element.
            combinationElementList.Sort(new RenameUtil.CombinationElementComparer());

            int j = 0;
            foreach (CombinationElement combinationElement in combinationElementList)
            {
                clbRenameItemList.Items.Add(RenameUtil.GetRenameElementNameByNo(combinationElement.No, m_RenameElementList));
                clbRenameItemList.SetItemChecked(j, combinationElement.IsChecked);
                j++;
            }
        }

        /// <summary>
        /// Callback handed to the sample builder. It gives the delimiter combo's SelectedIndex,
        /// which is itself -1 when nothing is selected, and -1 while the combo has no items.
        /// </summary>
        public int GetInputDelimiter()
        {
            if( (this.cmbFileNameDelimiter != null) 
                && (this.cmbFileNameDelimiter.Items.Count > 0))
                {
                    return cmbFileNameDelimiter.SelectedIndex;
                }
            
            return -1;
        }

        /// <summary>
        /// Callback handed to the sample builder: gives the sample text for element number no. The
        /// number is compared with the per-type element numbers from RenameUtil, and the first
        /// match wins.
        /// </summary>
        public string GetInputString(int no, ReNameList renameList)
        {
            if( no == RenameUtil.GetAnyString1Index(renameType))
            {
                return txtAnyString1.Text;
            }
            else if (no == RenameUtil.GetAnyString2Index(renameType))
            {
                return txtAnyString2.Text;
            }
            else if (no == RenameUtil.GetAnyString3Index(renameType))
            {
                return txtAnyString3.Text;
            }
            else if (no == RenameUtil.GetFileCreateDateIndex(renameType))
            {
                return this.cmbDateFormat.GetItemText(this.cmbDateFormat.Items[(int)this.cmbDateFormat.SelectedValue]);
            }
            else if(no == RenameUtil.GetBoxNumberIndex(renameType))//ボックス番号、ファイルを開いている共有ボックス番号、フォルダを開いている共有ボックス番号
            {
                // Without padding, the sample box number is always "1".
                if (!this.chkIsAvailable.Checked)// 0詰めを利用しない
                {
                    return '1'.ToString();
                }

                // Pads the sample box number 1 to the digit count typed in txtMaxNum; e.g. "3"
                // gives "001". An empty or unreadable box yields "1".
                int paddingLength;
                return int.TryParse(this.txtMaxNum.Text, out paddingLength) ? string.Format("{0:D" + paddingLength + "}", 1) : "1";// 0詰めを利用する
            }
            else if(no == RenameUtil.GetFolderNameIndex(renameType))
            {
                return this.txtFolderNameSample.Text;
            }
            else
            {
                // Any element without a dedicated input (a fixed item such as a user name) appears
                // in the sample under its own display name.
                return RenameUtil.GetRenameElementNameByNo(no, m_RenameElementList);
            }

        }

        /// <summary>
        /// チェックボックスによる項目の表示切替え
        /// </summary>
        private void CheckEnable()
        {
            // Each optional input is enabled only while its element is checked in FileReNameList.
            // A null lookup, when the current type has no such element, disables the input.
            List<CombinationElement> elementList = this.m_ReNameList.FileReNameList;

            CombinationElement digitsFileCreateDate = RenameUtil.GetCombinationElementByNo(elementList, RenameUtil.GetFileCreateDateIndex(renameType));
            if (digitsFileCreateDate != null && digitsFileCreateDate.IsChecked)
            { 
                cmbDateFormat.Enabled = true; 
            }
            else
            {
                cmbDateFormat.Enabled = false; 
            }

            CombinationElement digitsAnyimsString1 = RenameUtil.GetCombinationElementByNo(elementList, RenameUtil.GetAnyString1Index(renameType));
            if (digitsAnyimsString1 != null && digitsAnyimsString1.IsChecked)
            { 
                txtAnyString1.Enabled = true; 
            }
            else
            { 
                txtAnyString1.Enabled = false; 
            }

            CombinationElement digitsAnyimsString2 = RenameUtil.GetCombinationElementByNo(elementList, RenameUtil.GetAnyString2Index(renameType));
            if (digitsAnyimsString2 != null && digitsAnyimsString2.IsChecked)
            { 
                txtAnyString2.Enabled = true; 
            }
            else
            { 
                txtAnyString2.Enabled = false; 
            }

            CombinationElement digitsAnyimsString3 = RenameUtil.GetCombinationElementByNo(elementList, RenameUtil.GetAnyString3Index(renameType));
            if (digitsAnyimsString3 != null && digitsAnyimsString3.IsChecked)
            { 
                txtAnyString3.Enabled = true; 
            }
            else
            { 
                txtAnyString3.Enabled = false; 
            }

            //スキャンリネームの場合
            if(renameType == EnumRenameType.ScanRename)
            {
                CombinationElement digitsFolderName = RenameUtil.GetCombinationElementByNo(elementList, RenameUtil.GetFolderNameIndex(renameType));
                if (digitsFolderName != null && digitsFolderName.IsChecked)
                {
                    btnSet.Enabled = true; 
                }
                else
                { 
                    btnSet.Enabled = false; 
                }
            }

            // The padding checkbox follows the box-number element, and txtMaxNum needs both that
            // element and the padding checkbox to be checked.
            if (renameType == EnumRenameType.BoxFileRename || renameType == EnumRenameType.PrivateBoxFileRename)
            {
                CombinationElement digitsBoxNum = RenameUtil.GetCombinationElementByNo(elementList, RenameUtil.GetBoxNumberIndex(renameType));
                if (digitsBoxNum != null && digitsBoxNum.IsChecked)
                {
                    chkIsAvailable.Enabled = true;
                    if (chkIsAvailable.Checked)
                    {
                        txtMaxNum.Enabled = true;
                    }
                    else
                    {
                        txtMaxNum.Enabled = false;
                    }
                }
                else
                {
                    chkIsAvailable.Enabled = false; 
                    txtMaxNum.Enabled = false; 
                }
            }

            if (this.chkCreateFolderUnderRoot.Checked)
            { 
                this.btnFolderRuleSetting.Enabled = true; 
            }
            else
            { 
                this.btnFolderRuleSetting.Enabled = false; 
            }

            // When neither option is checked, as can happen for a moment while the radio buttons
            // switch, the duplication inputs keep their current state.
            if(rdbFileNameWithDelimiterAndNum.Checked)
            {
                txtStartNum.Enabled = true;
                txtEndNum.Enabled = true;
                cmbDuplicationDelimiter.Enabled = true;
            }
            else if(rdbFileNameWithTime.Checked)
            {
                txtStartNum.Enabled = false;
                txtEndNum.Enabled = false;
                cmbDuplicationDelimiter.Enabled = false;
            }
        }

        /// <summary>
        /// 「サンプル保存先リネームルール設定」ボタンのクリックイベント
        /// </summary>
        private void btnFolderRuleSetting_Click(object sender, EventArgs e)
        {
            // The folder-rule dialog gets the live rule, relation and lists. Nothing here changes
            // unless it returns OK.
            frmFolderRule f = new frmFolderRule(m_ReNameList, m_ReNameSettingList, m_RenameRelation, m_RenameRelationList, renameType);

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.afterFolderRuleSetting(f.GetInfo());

                // Once set, the flag stays true for the life of this form, even if a later
                // folder-rule dialog reports no update.
                if (f.IsFolderRuleUpdate())
                {
                    this.m_IsFolderRuleUpdate = true;
                }
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            f.Dispose();
        }

        /// <summary>
        /// 「サンプル保存先リネームルール」画面からの結果取込
        /// </summary>
        private void afterFolderRuleSetting(RenameRelation resultInfo)
        {
            m_RenameRelation = resultInfo;
        }

        /// <summary>
        /// Upボタンのクリックイベント
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Nothing to do for the top item or when nothing is selected (-1).
            int index = this.clbRenameItemList.SelectedIndex;
            if (index <= 0)
            {
                return;
            }

            // Swaps SortNo with the item above. Example: index 2 with SortNo 3 and index 1 with
            // SortNo 2 become 2 and 3, and the re-sort in UpdateRenameItemList moves the item up
            // one place.
            this.m_ReNameList.FileReNameList[index].SortNo -= 1;
            this.m_ReNameList.FileReNameList[index - 1].SortNo += 1;

            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));

            this.UpdateRenameItemList(m_ReNameList.FileReNameList);
            // The refill clears the selection, so it is set again on the moved item and repeated
            // clicks keep moving the same item.
            this.clbRenameItemList.SelectedIndex = index - 1;

        }

        /// <summary>
        /// Downボタンのクリックイベント
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int index = this.clbRenameItemList.SelectedIndex;
            // Stops at the last item or when nothing is selected.
            if (index == this.clbRenameItemList.Items.Count - 1 || index < 0)
            {
                return;
            }

            // Mirror of Up: swaps SortNo with the item below, and the re-sort moves the item down
            // one place.
            this.m_ReNameList.FileReNameList[index].SortNo += 1;
            this.m_ReNameList.FileReNameList[index + 1].SortNo -= 1;

            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));

            this.UpdateRenameItemList(this.m_ReNameList.FileReNameList);
            this.clbRenameItemList.SelectedIndex = index + 1;

        }


        /// <summary>
        /// フォルダ名選択のセットボタン押下イベント
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The folder-name dialog gets the live rule. After OK, both sample boxes are rebuilt
            // from m_ReNameList.
            frmRenameFolder f = new frmRenameFolder(m_ReNameList);

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.txtFolderNameSample.Text = RenameUtil.CreateFolderNameSampleString(m_ReNameList);
                this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));
            }
            f.Dispose();

        }

        /// <summary>
        /// 登録ボタンのクリックイベント
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {

            // CheckError shows its own message and highlights the field, so a failure just leaves
            // the dialog open.
            if (this.CheckError())
            {
                return;
            }

            //ユーザー名、補足情報チェック
            List<CombinationElement> reNameList = this.m_ReNameList.FileReNameList;
            CombinationElement digitsBoxUserName = RenameUtil.GetCombinationElementByNo( reNameList, RenameUtil.GetBoxUserNameIndex(renameType) );
            CombinationElement digitsBoxSectionName = RenameUtil.GetCombinationElementByNo(reNameList, RenameUtil.GetBoxSectionNameIndex(renameType));

            // A checked user-name or section-name element only shows a notice. Registration goes
            // on either way.
            if ((digitsBoxUserName != null && digitsBoxUserName.IsChecked)
                || (digitsBoxSectionName != null && digitsBoxSectionName.IsChecked))
            {
                MessageControl.OutPutMessage(msg.GetMessage("32", 12));
            }

            // Closing with OK triggers frmRename_FormClosing, which copies the control values into
            // the rule.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// 登録ボタン押下時のエラーチェック
        /// </summary>
        /// <returns>エラーがある場合:true / エラーがない場合:false</returns>
        private Boolean CheckError()
        {            
            // Colors are reset first, so only the field of the current first failure stays
            // highlighted. The checks stop at the first failure.
            this.txtRenameRuleName.BackColor = System.Drawing.Color.Empty;
            this.clbRenameItemList.BackColor = System.Drawing.Color.Empty;
            this.txtAnyString1.BackColor = System.Drawing.Color.Empty;
            this.txtAnyString2.BackColor = System.Drawing.Color.Empty;
            this.txtAnyString3.BackColor = System.Drawing.Color.Empty;
            this.txtMaxNum.BackColor = System.Drawing.Color.Empty;
            this.txtStartNum.BackColor = System.Drawing.Color.Empty;
            this.txtEndNum.BackColor = System.Drawing.Color.Empty;

            //リネームルール名未入力
            if (string.IsNullOrEmpty(this.txtRenameRuleName.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("32", 1));
                this.txtRenameRuleName.Focus();
                this.txtRenameRuleName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;

            }

            //同じリネーム名称のチェック
            foreach (var item in m_ReNameSettingList)
            {
                // A name clash counts only within rules of the same type with ReNameTarget 0, and
                // the comparison is exact and case-sensitive on the untrimmed text. Meeting the
                // rule being edited (same ID) ends the search.
                if (item.ReNameTarget == 0 && item.ReNameType == (int)this.renameType && this.txtRenameRuleName.Text == item.ReName)
                {
                    if (this.m_ReNameList.ID == item.ID)
                    {
                        break;
                    }
                    else
                    {
                        //同じリネームタイプで、リネーム対象が"1～3ページ目"の場合、リネーム名称が等しいものがある場合
                        MessageControl.OutPutMessage(msg.GetMessage("32", 2));
                        this.txtRenameRuleName.Focus();
                        this.txtRenameRuleName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }

                }
            }


            if (this.chkCreateFolderUnderRoot.Checked)
            {
                // With folder creation on, a relation must exist and give at least one folder,
                // either ReNameIDFolder or a non-empty entry in the list chosen by
                // IsRenameIDFolderListEmpty.
                if(m_RenameRelation == null
                    || (string.IsNullOrEmpty(m_RenameRelation.ReNameIDFolder)) && IsRenameIDFolderListEmpty())
                {
                    MessageControl.OutPutMessage(msg.GetMessage("32", 3));
                    return true;
                }                
            }

            // At least one element must be checked, or the file name would be empty.
            bool isSelected = false;
            foreach (CombinationElement e in this.m_ReNameList.FileReNameList)
            {
                if (e.IsChecked)
                {
                    isSelected = true;
                    break;
                }
            }
            if (!isSelected)
            {
                MessageControl.OutPutMessage(msg.GetMessage("32", 4));
                this.clbRenameItemList.Focus();
                this.clbRenameItemList.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }


            // 使用不可記号のチェック
            Char[] unusableSymbols = new Char[] { '"', '<', '>', '|', ':', '*', '?', '\\', '/' };

            // FindString finds the list box row by the element's display name. The text is checked
            // only when its element is checked and the text is not empty.
            int anyString1Index = this.clbRenameItemList.FindString(RenameUtil.GetRenameElementNameByNo(RenameUtil.GetAnyString1Index(renameType), this.m_RenameElementList));
            if (this.clbRenameItemList.GetItemChecked(anyString1Index))
            {
                if (!string.IsNullOrEmpty(this.txtAnyString1.Text))
                {
                    // Besides the listed characters, the two-character sequence "#(" is also
                    // refused.
                    if (this.txtAnyString1.Text.IndexOfAny(unusableSymbols) >= 0 || this.txtAnyString1.Text.IndexOf("#(") >= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("32", 5));
                        this.txtAnyString1.Focus();
                        this.txtAnyString1.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }
            int anyString2Index = this.clbRenameItemList.FindString(RenameUtil.GetRenameElementNameByNo(RenameUtil.GetAnyString2Index(renameType), this.m_RenameElementList));
            if (this.clbRenameItemList.GetItemChecked(anyString2Index))
            {
                if (!string.IsNullOrEmpty(this.txtAnyString2.Text))
                {
                    if (this.txtAnyString2.Text.IndexOfAny(unusableSymbols) >= 0 || this.txtAnyString2.Text.IndexOf("#(") >= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("32", 5));
                        this.txtAnyString2.Focus();
                        this.txtAnyString2.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }
            int anyString3Index = this.clbRenameItemList.FindString(RenameUtil.GetRenameElementNameByNo(RenameUtil.GetAnyString3Index(renameType), this.m_RenameElementList));
            if (this.clbRenameItemList.GetItemChecked(anyString3Index))
            {
                if (!string.IsNullOrEmpty(this.txtAnyString3.Text))
                {
                    if (this.txtAnyString3.Text.IndexOfAny(unusableSymbols) >= 0 || this.txtAnyString3.Text.IndexOf("#(") >= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("32", 5));
                        this.txtAnyString3.Focus();
                        this.txtAnyString3.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }

            // Only these two types show the padding inputs.
            if (this.renameType == EnumRenameType.BoxFileRename || this.renameType == EnumRenameType.PrivateBoxFileRename)//リネームタイプが「共有ボックスファイル名設定」「プライベートボックスファイル名設定」の場合
            {
                // Other types have no box number element, whose missing name FindString refuses.
                int boxNum = this.clbRenameItemList.FindString(RenameUtil.GetRenameElementNameByNo(RenameUtil.GetBoxNumberIndex(renameType), this.m_RenameElementList));
                // The digit count must parse to at least 1. With MaxLength 1 and MaxValue 9 in the
                // designer, that allows 1 to 9.
                if (this.clbRenameItemList.GetItemChecked(boxNum) && this.chkIsAvailable.Checked)
                {
                    if (string.IsNullOrEmpty(this.txtMaxNum.Text.Trim()))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("32", 7));
                        this.txtMaxNum.Focus();
                        this.txtMaxNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                    int checkNumber;
                    if (!int.TryParse(this.txtMaxNum.Text, out checkNumber) || checkNumber < 1)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("32", 10));
                        this.txtMaxNum.Focus();
                        this.txtMaxNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }

            // Start and end matter only for the delimiter-and-number option. Example: start 10 and
            // end 5 fails here with message 11, and both boxes are highlighted.
            if(rdbFileNameWithDelimiterAndNum.Checked)
            {
                if (string.IsNullOrEmpty(this.txtStartNum.Text.Trim()))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("32", 8));
                    this.txtStartNum.Focus();
                    this.txtStartNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
                if (string.IsNullOrEmpty(this.txtEndNum.Text.Trim()))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("32", 9));
                    this.txtEndNum.Focus();
                    this.txtEndNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }

                //上限値＜下限値の場合
                if (int.Parse(this.txtStartNum.Text) > int.Parse(this.txtEndNum.Text))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("32", 11));
                    this.txtStartNum.Focus();
                    this.txtStartNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtEndNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// サンプル保存先リストがすべて空か返します。
        /// </summary>
        private bool IsRenameIDFolderListEmpty()
        {
            // For ScanRename with ScanSortDisplay equal to 2, the first folder list is checked.
            // Every other case checks the second list.
            List<string> nameList;
            if (renameType == EnumRenameType.ScanRename &&
                InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                nameList = m_RenameRelation.RenameIDFolderList;
            }
            else
            {
                nameList = m_RenameRelation.RenameIDFolderList2;
            }

            // True when every entry is null or empty, and also when the list has no entries.
            foreach (string s in nameList)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// キャンセルボタンのクリックイベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel makes frmRename_FormClosing restore only the element list. The rule's
            // other fields were never written.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// ファイル名と時刻のラジオボタンのスイッチ切替を処理
        /// </summary>
        private void rdbFileNameWithDelimiterAndNum_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers only refresh enablement. The choice is stored when the form
            // closes with OK.
            CheckEnable();
        }

        private void rdbFileNameWithTime_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnable();
        }

        /// <summary>
        /// チェックリストボックスのアイテムのチェック状態が変わった時のイベント
        /// </summary>
        private void clbRenameItemList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the box updates its check state, so e.NewValue is the new
            // state. The write comes first because CheckEnable and the sample builder both read
            // IsChecked, and e.Index matches FileReNameList because that list is kept sorted.
            this.m_ReNameList.FileReNameList[e.Index].IsChecked = e.NewValue == CheckState.Checked;

            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));

            this.CheckEnable();
        }

        /// <summary>
        /// ルートフォルダの下にフォルダを作成するのチェックボックス状態が変わった時のイベント
        /// </summary>
        private void chkCreateFolderUnderRoot_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckEnable();
        }

        /// <summary>
        /// 0詰めの利用/非利用を選択する状態が変わった時のイベント
        /// </summary>
        private void chkIsAvailable_CheckedChanged(object sender, EventArgs e)
        {
            // The sample box number depends on this checkbox through GetInputString, and
            // CheckEnable turns txtMaxNum on or off.
            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));

            this.CheckEnable();
        }

        /// <summary>
        /// 日付のフォーマットの値が変わった時のイベント
        /// </summary>
        private void cmbDateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped until the constructor finishes. Later changes rebuild the sample with the
            // new date format.
            if (isInitialized)
            {
                this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));
            }
            
        }

        /// <summary>
        /// ファイル番号区切り文字のコンボボックスの選択状態が変わった時のイベント
        /// </summary>
        private void cmbFileNameDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));
        }

        /// <summary>
        /// 任意文字列①のテキストボックスの文字列が変わった時のイベント
        /// </summary>
        private void txtAnyString1_TextChanged(object sender, EventArgs e)
        {
            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));

        }

        /// <summary>
        /// 任意文字列②のテキストボックスの文字列が変わった時のイベント
        /// </summary>
        private void txtAnyString2_TextChanged(object sender, EventArgs e)
        {
            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));
        }

        /// <summary>
        /// 任意文字列③のテキストボックスの文字列が変わった時のイベント
        /// </summary>
        private void txtAnyString3_TextChanged(object sender, EventArgs e)
        {
            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));
        }

        /// <summary>
        /// ボックス番号.最大桁のテキストボックスの文字列が変わった時のイベント
        /// </summary>
        private void txtMaxNum_TextChanged(object sender, EventArgs e)
        {
            this.txtFileRenameSample.Text = RenameUtil.CreateRenameSampleString(this.m_ReNameList, new RenameUtil.GetInputDelimiter(this.GetInputDelimiter), new RenameUtil.GetInputString(this.GetInputString));
        }

        /// <summary>
        /// リネーム設定画面の終了時の処理
        /// </summary>
        private void frmRename_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Only an OK close writes the controls back. The rule name is stored untrimmed, and
            // any other result changes nothing except Cancel's restore below.
            if(DialogResult == DialogResult.OK)
            {
                // リネーム設定情報の生成
                this.m_ReNameList.ReName = this.txtRenameRuleName.Text;

                // An empty list gets exactly three entries. Otherwise only the first three entries
                // are overwritten.
                if (m_ReNameList.AnyStringList.Count == 0)
                {
                    m_ReNameList.AnyStringList.Add(txtAnyString1.Text);
                    m_ReNameList.AnyStringList.Add(txtAnyString2.Text);
                    m_ReNameList.AnyStringList.Add(txtAnyString3.Text);
                }
                else
                {
                    m_ReNameList.AnyStringList[0] = txtAnyString1.Text;
                    m_ReNameList.AnyStringList[1] = txtAnyString2.Text;
                    m_ReNameList.AnyStringList[2] = txtAnyString3.Text;
                }

                this.m_ReNameList.DateFormat = (int)this.cmbDateFormat.SelectedValue;
                this.m_ReNameList.FileNameDelimiter = (int)this.cmbFileNameDelimiter.SelectedValue;

                this.m_ReNameList.BoxNoPaddingEnable = this.chkIsAvailable.Checked;
                int paddingLength;
                // A blank or unparsable digit box stores 9, the largest value the box accepts.
                this.m_ReNameList.BoxNoPaddingLength = int.TryParse(this.txtMaxNum.Text, out paddingLength) ? paddingLength : 9;

                if (rdbFileNameWithDelimiterAndNum.Checked)
                {
                    this.m_ReNameList.DuplicationSetting = (int)ReNameList.DuplicationSettingDef.FILE_DELIMITER_NUM;
                }
                else if (rdbFileNameWithTime.Checked)
                {
                    this.m_ReNameList.DuplicationSetting = (int)ReNameList.DuplicationSettingDef.FILE_TIME;
                }   
                // Blank boxes fall back to 0 and 9999, the limits of the numeric boxes in the
                // designer.
                this.m_ReNameList.DuplicationStartNo = string.IsNullOrEmpty(this.txtStartNum.Text) ? 0 : int.Parse(this.txtStartNum.Text);
                this.m_ReNameList.DuplicationEndNo = string.IsNullOrEmpty(this.txtEndNum.Text) ? 9999 : int.Parse(this.txtEndNum.Text);
                this.m_ReNameList.DuplicationDelimiter = (int)this.cmbDuplicationDelimiter.SelectedValue;

               // リネームとサンプル保存先関連情報
                this.m_RenameRelation.IsReNameFolder = this.chkCreateFolderUnderRoot.Checked;
            }
            else if (DialogResult == DialogResult.Cancel)
            {
                // Replacing the list with the deep copy undoes reorders and check changes, so the
                // caller's rule keeps its elements as they were.
                m_ReNameList.FileReNameList = m_OriginalCombinationElementList;
            }
        }
        #endregion
    }
}
