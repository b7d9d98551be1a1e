/*
 * Keeps the application's sorting and renaming settings in memory as seven model objects and moves
 * them to and from XML files under the application base directory. Initialize, or
 * InitializeForTemporaryFolder, which first tries a temporary copy, reads each file through a
 * private Load method. A section that fails is filled with defaults or with the object already in
 * memory, and that is written back; the returned flag reports whether every section loaded. After
 * that, callers read and change the settings through the Get, Select, Check, Insert, Update and
 * Delete methods, which touch memory only, and persist them with the matching Save method.
 * Passwords in the sort and other-sort lists go through PasswordCriptAccess on save and load, and
 * old single rename-folder IDs are moved into lists as files are read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.ReName;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// Holds one object per settings file (rename, scan sort, sort, other sort, box, FAX TSI, FAX
    /// transfer) and is the single place that reads and writes them. The file name for each is
    /// fixed; only the folder varies, either EnumFolderName.Setting or
    /// EnumFolderName.TemporarySetting under the base directory. Nothing is saved implicitly:
    /// Update, Insert and Delete change the in-memory objects, and the caller must call the
    /// relevant Save method to make the change reach disk.
    /// </summary>
    public class SortDataAccess
    {
        #region 定数定義

        /// <summary> カテゴリの最大段数 </summary>
		private const int CATEGORY_MAX_LAYER = 9;

        /// <summary> カテゴリの最小段数 </summary>
        private const int CATEGORY_MIN_LAYER = 1;

        #endregion

        #region メンバ変数

		/// <summary>リネームの情報を保存します</summary>
 		private SortDataModels.ReName.ReNameSetting m_ReNameSetting;

        /// <summary>スキャンの仕分けの情報を保存します</summary>
		private SortDataModels.Sort.ScanSortSetting m_ScanSortSetting;

        /// <summary>仕分けの情報を保存します</summary>
        private SortDataModels.Sort.SortSetting m_SortSetting;

        /// <summary>その他の情報を保存します</summary>
        private SortDataModels.Sort.OtherSortSetting m_OtherSortSetting;

        /// <summary>B仕分けの情報を保存します</summary>
        private SortDataModels.Sort.BoxSortSetting m_BoxSortSetting;

        /// <summary>FAX TSIの情報を保存します</summary>
        private SortDataModels.Sort.FAXTSISortSetting m_FAXTSISortSetting;

        /// <summary>FAX転送の情報を保存します</summary>
        private SortDataModels.Sort.FAXTransferSortSetting m_FAXTransferSortSetting;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>SortDataAccess</summary>
        public SortDataAccess()
        {
            // Every field gets a fresh model object so the getters and the Check methods return
            // values even before Initialize runs. The lists inside these objects may still be null
            // at this point, which is why the Check*Function methods test for null before
            // counting.
            m_ReNameSetting = new SortDataModels.ReName.ReNameSetting();

            m_ScanSortSetting = new SortDataModels.Sort.ScanSortSetting();

            m_SortSetting = new SortDataModels.Sort.SortSetting();

            m_OtherSortSetting = new SortDataModels.Sort.OtherSortSetting();
            m_BoxSortSetting = new SortDataModels.Sort.BoxSortSetting();
            m_FAXTSISortSetting = new SortDataModels.Sort.FAXTSISortSetting();
            m_FAXTransferSortSetting = new SortDataModels.Sort.FAXTransferSortSetting();
        }

        /// <summary>デストラクタ</summary>
        /// <remarks>Dispose() で開放しきれないものはデストラクタ</remarks>
        ~SortDataAccess()
        {
            // The finalizer only forwards to Dispose, so an override of the virtual Dispose in a
            // derived class also runs during finalization.
            Dispose();
        }

        /// <summary>Dispose</summary>
        /// <summary>インスタンスが破棄される際に管理リソースを適切に解放する。</summary>
        /// <remarks>アプリ側はSingleton(破棄しない)ため、渡された参照先は解放できません。</remarks>
        public virtual void Dispose()
        {
            ///現在特になし
        }

        #endregion

        #region プロパティ

        /// <summary> リネームの情報を保存します </summary>
        public SortDataModels.ReName.ReNameSetting ReNameSetting
        {
            // Each setter below swaps the whole settings object. A later Save writes whatever
            // object is held at that moment, and a later Initialize replaces it again with the
            // object read from disk.
            get { return m_ReNameSetting; }
            set { m_ReNameSetting = value; }
        }

        /// <summary> スキャンの仕分けの情報を保存します </summary>
        public SortDataModels.Sort.ScanSortSetting ScanSortSetting
        {
            get { return m_ScanSortSetting; }
            set { m_ScanSortSetting = value; }
        }

        /// <summary> 仕分けの情報を保存します </summary>
        public SortDataModels.Sort.SortSetting SortSetting
        {
            get { return m_SortSetting; }
            set { m_SortSetting = value; }
        }

        /// <summary> その他の情報を保存します </summary>
        public SortDataModels.Sort.OtherSortSetting OtherSortSetting
        {
            get { return m_OtherSortSetting; }
            set { m_OtherSortSetting = value; }
        }

        /// <summary> B仕分けの情報を格納します </summary>
        public SortDataModels.Sort.BoxSortSetting BoxSortSetting
        {
            get { return m_BoxSortSetting; }
            set { m_BoxSortSetting = value; }
        }

        /// <summary> FAX TSIの情報を格納します </summary>
        public SortDataModels.Sort.FAXTSISortSetting FAXTSISortSetting
        {
            get { return m_FAXTSISortSetting; }
            set { m_FAXTSISortSetting = value; }
        }

        /// <summary> FAX転送の情報を格納します </summary>
        public SortDataModels.Sort.FAXTransferSortSetting FAXTransferSortSetting
        {
            get { return m_FAXTransferSortSetting; }
            set { m_FAXTransferSortSetting = value; }
        }

        #endregion

        #region リソース取得      Public変数 / Properties  / Funcsion データ取得 / Funcsion 他 / Funcsionのstringをボタンキーで取得

        #region Public変数 / Properties

        /// <summary>各初期設定情報を取得する。</summary>
       public bool Initialize()
       {
           // isLoad starts true and is cleared by any section that fails. Each section has its own
           // try, so a failure in one never stops the sections after it from loading.
           bool isLoad = true;

           
           //初期化 - START -
           try
           {
                //リネーム初期化
                ReNameSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ReNameSetting.xml");
           }
           catch
           {
                // Any failure here, whether a missing file, bad XML or a failed conversion,
                // rebuilds the rename settings from scratch: an empty rename list plus the fixed
                // scan, other, box and FAX element lists, which are then saved.
                isLoad = false;

                //読み込みに失敗したら、設定ファイルの新規作成
                m_ReNameSetting.ReNameSettingList = new List<ReNameList>();

                //リネーム要素 スキャン
                m_ReNameSetting.ScanRenameElementList = new List<RenameElement>();

                // The default scan elements get No values 0 to 6 in the same order as their list
                // positions. SelectScanRenameElement(int) and SelectSortedFileRenameElement index
                // the list by position, so these two numberings must stay equal.
                RenameElement addScan1 = new RenameElement();
                addScan1.No = 0;
                addScan1.Name = "任意の文字列1";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 1;
                addScan1.Name = "任意の文字列2";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 2;
                addScan1.Name = "任意の文字列3";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 3;
                addScan1.Name = "スキャン実行日付";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 4;
                addScan1.Name = "スキャン実行時間(HHMMSS)";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 5;
                addScan1.Name = "使用用途ボタン名";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 6;
                addScan1.Name = "複合機ユニークナンバー";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);

                // The other-sort defaults follow the same pattern: No 0 to 5, equal to the list
                // position, which SelectOtherRenameElement(int) relies on.
                m_ReNameSetting.OtherRenameElementList = new List<RenameElement>();

                //リネーム要素 その他
                RenameElement addOther1 = new RenameElement();
                addOther1.No = 0;
                addOther1.Name = "任意の文字列1";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 1;
                addOther1.Name = "任意の文字列2";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 2;
                addOther1.Name = "任意の文字列3";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 3;
                addOther1.Name = "ファイル更新日付";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 4;
                addOther1.Name = "ファイル更新時間(HHMMSS)";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 5;
                addOther1.Name = "ファイル名称";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                // Every default element may be used in file and folder names (the rename screens list only those).
                m_ReNameSetting.ScanRenameElementList.ForEach(e => e.IsFileEnable = e.IsFolderEnable = true);
                m_ReNameSetting.OtherRenameElementList.ForEach(e => e.IsFileEnable = e.IsFolderEnable = true);
                // Fills the box, FAX TSI and FAX transfer element lists before the save below, so
                // the rebuilt file contains all the element lists and not only the scan and other
                // lists.
                CreateBoxRenameElementList();
                // The save result is ignored here; isLoad is already false, and a failed write
                // only means the defaults are rebuilt again on the next start.
                RenameDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ReNameSetting.xml");

            }

           //スキャン仕分け初期化
           try
           {
                ScanSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ScanSortSetting.xml");
                // Keeps MaxSortLayerFolder within 1 to 9. For example, a stored 0 or 10 becomes 9,
                // while a stored 4 is left as it is.
                if ((m_ScanSortSetting.MaxSortLayerFolder < CATEGORY_MIN_LAYER) ||
                    (m_ScanSortSetting.MaxSortLayerFolder > CATEGORY_MAX_LAYER))
                {
                    // カテゴリー段数が不正な時は仕様書に記載している９段をセットする
                    m_ScanSortSetting.MaxSortLayerFolder = CATEGORY_MAX_LAYER;
                }
            }
           catch 
           {
               // ScanSortSettingLoad assigns m_ScanSortSetting only after Deserialize returns, so
               // on failure the field still holds the object from before the call (the
               // constructor's object on the first call). That object is written out as the new
               // file, and the layer range check above is not applied to it.
               isLoad = false;

               //新規ファイルの作成
               SortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ScanSortSetting.xml");
           }

           //仕分け初期化
            try
            {
                // SortSettingLoad also converts the stored passwords back with RegGetStrCrypto, so
                // after this call the in-memory passwords are in the form that SortDataSave
                // expects to convert again.
                SortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/SortSetting.xml");
            }
            catch
            {
                // On failure the current m_SortSetting is written through SortDataSave, which
                // applies the same password conversion as a normal save.
                isLoad = false;

                //新規ファイルの作成
                SortDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/SortSetting.xml");
            }

            //その他仕分け初期化
           try
           {
               // OtherSortSettingLoad converts SMB passwords and moves any old single
               // ReNameIDFolder value into ReNameIDFolderList.
               OtherSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/OtherSortSetting.xml");
           }
           catch
           {
               isLoad = false;

               //新規ファイルの作成
               OtherFileDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/OtherSortSetting.xml");
           }

            //B仕分け初期化
            try
            {
                // The box file name is spelled BOXSortSetting.xml here, in the temporary-folder
                // path and in BoxSortSettingDataSave; on a file system that is case sensitive all
                // of them must match.
                BoxSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/BOXSortSetting.xml");
            }
            catch
            {
                isLoad = false;

                //新規ファイルの作成
                BoxSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/BOXSortSetting.xml");
            }

            //FAX TSI仕分け初期化
            try
            {
                // Same load-or-recreate pattern as the sections above, for the FAX TSI settings.
                FAXTSISortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTSISortSetting.xml");
            }
            catch
            {
                isLoad = false;

                //新規ファイルの作成
                FAXTSISortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTSISortSetting.xml");
            }

            //FAX転送仕分け初期化
            try
            {
                // Same load-or-recreate pattern, for the FAX transfer settings; this is the last
                // section, and its outcome also feeds into isLoad.
                FAXTransferSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTransferSortSetting.xml");
            }
            catch
            {
                isLoad = false;

                //新規ファイルの作成
                FAXTransferSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTransferSortSetting.xml");
            }

            //初期化 - END -


           return isLoad;
       }

        /// <summary>各初期設定情報を取得する(一時フォルダ用)。</summary>
        public bool InitializeForTemporaryFolder()
        {
            // Each section first tries the temporary folder copy and falls back to the normal
            // setting file. If both fail, defaults are written to the normal folder only, and the
            // result is false.
            bool isLoad = true;
            // isLoad is reused per section to record whether the temporary copy was read;
            // isAllLoad is the overall result and is cleared only when a section ends in its outer
            // catch.
            bool isAllLoad = true;
            //初期化 - START -
            try
            {
                // Reset for this section: false means the normal setting file still has to be
                // read.
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/ReNameSetting.xml"))
                {
                    try
                    {
                        // Set before the load so the inner catch can clear it again when the
                        // temporary file exists but cannot be read or converted.
                        isLoad = true;
                        //リネーム初期化
                        ReNameSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/ReNameSetting.xml");

                    }
                    catch
                    {
                        isLoad = false;
                    }
                }

                // Reached when the temporary file is missing or failed. An exception from this
                // normal-folder load goes to the outer catch and rebuilds the defaults.
                if (isLoad == false)
                {
                    //リネーム初期化
                    ReNameSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ReNameSetting.xml");
                }


            }
            catch
            {
                //失敗したら読み込みに失敗したら、設定ファイルの新規作成

                isAllLoad = false;

                // The defaults built here match those in Initialize; a change to the default
                // element lists has to be made in both places.
                m_ReNameSetting.ReNameSettingList = new List<ReNameList>();

                //リネーム要素 スキャン
                m_ReNameSetting.ScanRenameElementList = new List<RenameElement>();

                RenameElement addScan1 = new RenameElement();
                addScan1.No = 0;
                addScan1.Name = "任意の文字列1";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 1;
                addScan1.Name = "任意の文字列2";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 2;
                addScan1.Name = "任意の文字列3";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 3;
                addScan1.Name = "スキャン実行日付";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 4;
                addScan1.Name = "スキャン実行時間(HHMMSS)";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 5;
                addScan1.Name = "使用用途ボタン名";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);
                addScan1 = new RenameElement();
                addScan1.No = 6;
                addScan1.Name = "複合機ユニークナンバー";
                m_ReNameSetting.ScanRenameElementList.Add(addScan1);

                m_ReNameSetting.OtherRenameElementList = new List<RenameElement>();

                //リネーム要素 その他
                RenameElement addOther1 = new RenameElement();
                addOther1.No = 0;
                addOther1.Name = "任意の文字列1";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 1;
                addOther1.Name = "任意の文字列2";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 2;
                addOther1.Name = "任意の文字列3";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 3;
                addOther1.Name = "ファイル更新日付";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 4;
                addOther1.Name = "ファイル更新時間(HHMMSS)";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                addOther1 = new RenameElement();
                addOther1.No = 5;
                addOther1.Name = "ファイル名称";
                m_ReNameSetting.OtherRenameElementList.Add(addOther1);
                m_ReNameSetting.ScanRenameElementList.ForEach(e => e.IsFileEnable = e.IsFolderEnable = true);
                m_ReNameSetting.OtherRenameElementList.ForEach(e => e.IsFileEnable = e.IsFolderEnable = true);
                // As in Initialize, the box and FAX element lists are generated before the rebuilt
                // settings are saved.
                CreateBoxRenameElementList();
                RenameDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ReNameSetting.xml");

            }

            //スキャン仕分け初期化
            try
            {
                // Each following section starts the same way: clear isLoad, try the temporary copy
                // if present, and otherwise read the normal file.
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/ScanSortSetting.xml"))
                {
                    try
                    {
                        isLoad = true;
                        //スキャン仕分け初期化
                        ScanSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/ScanSortSetting.xml");
                    }
                    catch
                    {
                        isLoad = false;
                    }
                }

                if (isLoad == false)
                {
                    ScanSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ScanSortSetting.xml");
                }

                // The layer range check runs on whichever file was loaded, temporary or normal,
                // with the same 1 to 9 rule and the same fallback to 9.
                if ((m_ScanSortSetting.MaxSortLayerFolder < CATEGORY_MIN_LAYER) ||
                    (m_ScanSortSetting.MaxSortLayerFolder > CATEGORY_MAX_LAYER))
                {
                    // カテゴリー段数が不正な時は仕様書に記載している９段をセットする
                    m_ScanSortSetting.MaxSortLayerFolder = CATEGORY_MAX_LAYER;
                }
            }
            catch
            {
                // As in Initialize, the object still in m_ScanSortSetting is written to the normal
                // folder, without the layer check.
                isAllLoad = false;

                //失敗したら新規ファイルの作成
                SortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ScanSortSetting.xml");
            }



            //仕分け初期化
            try
            {
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/SortSetting.xml"))
                {

                    try
                    {
                        isLoad = true;
                        //仕分け初期化
                        SortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/SortSetting.xml");
                    }
                    catch
                    {
                        isLoad = false;
                    }
                }

                if (isLoad == false)
                {
                    // An exception from this normal-folder load goes to the outer catch, which
                    // writes the current m_SortSetting through SortDataSave.
                    SortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/SortSetting.xml");
                }

            }
            catch
            {
                isAllLoad = false;

                //失敗したら新規ファイルの作成
                SortDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/SortSetting.xml");
            }


            //その他仕分け初期化
            try
            {
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/OtherSortSetting.xml"))
                {

                    try
                    {
                        isLoad = true;
                        //その他仕分け初期化
                        OtherSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/OtherSortSetting.xml");
                    }
                    catch
                    {
                        isLoad = false;
                    }
                }

                if (isLoad == false)
                {
                    // Fallback read of the normal other-sort file; its failure clears isAllLoad
                    // and rewrites that file.
                    OtherSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/OtherSortSetting.xml");
                }

            }
            catch
            {
                isAllLoad = false;

                //失敗したら新規ファイルの作成
                OtherFileDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/OtherSortSetting.xml");
            }


            //B仕分け初期化
            try
            {
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/BOXSortSetting.xml"))
                {
                    try
                    {
                        isLoad = true;
                        //B仕分け初期化
                        BoxSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/BOXSortSetting.xml");

                    }
                    catch
                    {
                        isLoad = false;
                    }
                }

                if (isLoad == false)
                {
                    //B仕分け初期化
                    BoxSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/BOXSortSetting.xml");
                }


            }
            catch
            {
                isAllLoad = false;

                //失敗したら新規ファイルの作成
                BoxSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/BOXSortSetting.xml");
            }


            //FAX TSI仕分け初期化
            try
            {
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/FAXTSISortSetting.xml"))
                {
                    try
                    {
                        isLoad = true;
                        //FAX TSI仕分け初期化
                        FAXTSISortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/FAXTSISortSetting.xml");

                    }
                    catch
                    {
                        isLoad = false;

                    }
                }

                if (isLoad == false)
                {
                    //FAX TSI仕分け初期化
                    FAXTSISortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTSISortSetting.xml");
                }


            }
            catch
            {
                isAllLoad = false;

                //失敗したら新規ファイルの作成
                FAXTSISortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTSISortSetting.xml");
            }


            //FAX転送仕分け初期化
            try
            {
                isLoad = false;

                //一時フォルダから設定ファイルが取得出来る？
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/FAXTransferSortSetting.xml"))
                {
                    try
                    {
                        isLoad = true;
                        //FAX転送仕分け初期化
                        FAXTransferSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/FAXTransferSortSetting.xml");

                    }
                    catch
                    {
                        isLoad = false;

                    }
                }

                if (isLoad == false)
                {
                    //FAX転送仕分け初期化
                    FAXTransferSortSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTransferSortSetting.xml");
                }


            }
            catch
            {
                isAllLoad = false;

                //失敗したら新規ファイルの作成
                FAXTransferSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTransferSortSetting.xml");
            }


            //初期化 - END -


            return isAllLoad;
        }

        #endregion


        #region Funcsion データ取得

        /// <summary>
        /// リネームの情報を格納します
        /// </summary>
        /// <returns></returns>
		public SortDataModels.ReName.ReNameSetting GetReNameSetting()
		{
			return m_ReNameSetting;
		}

        /// <summary>
        /// スキャンの仕分けの情報を格納します
        /// </summary>
        /// <returns></returns>
        public SortDataModels.Sort.ScanSortSetting GetScanSortSetting()
        {
            return m_ScanSortSetting;
        }

        /// <summary> 学習設定を取得する </summary>
        public bool GetIsStudyFunction()
        {
            return m_ScanSortSetting.IsStudyFunction;
        }

        /// <summary>
        /// rename情報の取得
        /// </summary>
        /// <param name="renameTypeName">必要な名称</param>
        /// <param name="type">必要なタイプ
        ///  ---あくまで参照用なのでCheckFolderTypeを使用
        /// </param>
        /// <returns></returns>
        public SortDataModels.ReName.ReNameList GetRenameData(string renameTypeName, EnumCheckFolderType type)
        {
            // Convert.ToInt32 on an enum value yields its underlying number, which is what
            // ReNameType stores.
            int Type = Convert.ToInt32(type);

            // Returns the first entry whose ReNameType and ID both match. An entry with the right
            // ID but a different type is skipped, so the same ID can exist once per type.
            foreach (SortDataModels.ReName.ReNameList list in m_ReNameSetting.ReNameSettingList)
            {
                //タイプが一致しているか
                if (list.ReNameType == Type)
                {
                    //指定した名称とリネーム情報のnameが一致するか
                    if (list.ID == renameTypeName)
                    {
                        return list;
                    }
                }
            }

            // No entry with both the type and the ID: callers get null, not an empty ReNameList as
            // SelectRenameInfo returns.
            return null;
        }

        /// <summary>
        /// スキャンの仕分け情報のIDを取得します
        /// </summary>
        /// <returns></returns>
        public string GetScanSortInfoId()
        {
            throw new System.InvalidOperationException("仕分け先の持ち方変更に伴う修正が必要");
        }

        /// <summary>
        /// スキャンの仕分け情報のIDを取得します
        /// </summary>
        /// <returns></returns>
        public string GetScanSortInfoId(string DeviceId)
        {
            // Linear search by device. DeviceId must not be null, because Equals is called on it,
            // while a null DeviceID stored in an entry simply does not match.
            foreach (ScanSortInfo scanSortInfo in m_ScanSortSetting.ScanSortList)
            {
                if (DeviceId.Equals(scanSortInfo.DeviceID))
                {
                    return scanSortInfo.SortInfoID;
                }
            }
            // An empty string means no scan sort entry exists for this device.
            return "";
        }

        /// <summary>
        /// カテゴリー参照に表示したときに何us型(親・子の段位階層When
        /// listの型を取得する)
        /// </summary>
        /// <returns></returns>
        public string GetJobTicketButtonType()
        {
			int type;

			// Maps the stored list type to a display depth returned as a string. For example,
			// JobTicketListType 0 gives "3", 1 gives "2", 2 gives "1", and any other value, such
			// as 5, also gives "2".
			switch (m_ScanSortSetting.JobTicketListType)
            {
                case 0:
					type = 3;		// 親・子の段位階層表示

                    break;

                case 1:
					type = 2;		// 親の1段下、2段下のボタン

                    break;

                case 2:
					type = 1;		// 親の1段下のボタンのみ

                    break;

                default:
					type = 2;
                    
                    break;
            }

            return type.ToString();
        }

        /// <summary>
        /// カテゴリー選択で表示処理の変更値を出す（表示段位の取得）
        /// </summary>
        /// <returns></returns>
        public string GetCategoryButtonType()
        {
			int type;

			// Same mapping as GetJobTicketButtonType but driven by CategoryListType, so the two
			// screens can be set independently.
			switch (m_ScanSortSetting.CategoryListType)
			{
				case 0:
					type = 3;       // 親・子の段位階層表示

					break;

				case 1:
					type = 2;       // 親の1段下、2段下のボタン

					break;

				case 2:
					type = 1;       // 親の1段下のボタンのみ

					break;

				default:
					type = 2;

					break;
			}

            return type.ToString(); 
        }

        /// <summary>
        /// 仕分け情報IDから、保存先の全体ルートパスを返却する
        /// </summary>
        /// <returns></returns>
        public string GetRootPath(string sortInfoId)
        {
            string retRootPath = "";
            string hostName = "";
            string filePath = "";
            // The protocol decides how the root path is built. An unknown ID gives -1, which
            // matches no case, so the result is an empty string.
            int protocolType = GetProtocolType(sortInfoId);
            switch (protocolType)
            {
				case (int)SortInfo.ProtocolTypeDefine.LOCAL:
					retRootPath = GetLocalInfo(sortInfoId);
                    break;

				case (int)SortInfo.ProtocolTypeDefine.SMB:
					// Each Get*Info call scans SortList again; for an ID found by GetProtocolType
					// these calls find the same entry.
					hostName = GetSMBInfo(sortInfoId).HostName;
                    filePath = GetSMBInfo(sortInfoId).FilePath;

                    // UNC form: with host H and path P the result is \\H\P.
                    retRootPath = @"\\" + hostName + @"\" + filePath;
                    break;

				case (int)SortInfo.ProtocolTypeDefine.FTP:
					hostName = GetFTPInfo(sortInfoId).HostName;
                    filePath = GetFTPInfo(sortInfoId).FilePath;

                    int portNo = GetFTPInfo(sortInfoId).PortNo;

                    // FTP form without a scheme: with host H, port 21 and path P the result is
                    // H:21/P.
                    retRootPath = hostName + ":" + portNo + "/" + filePath;
                    break;
            }

            return retRootPath;
        }

        /// <summary>
        /// 仕分け情報IDから、IP送信方法(SMB or FTP)を返却する
        /// </summary>
        /// <param name="sortInfoId">仕分け情報ID</param>
        /// <returns>IP送信方法(SMB or FTP)</returns>
        public int GetProtocolType(string sortInfoId)
        {
            // i tracks the position of selectData, so SortList[i] is the same entry as selectData;
            // the first matching ID wins.
            int i = 0;
            foreach (SortInfo selectData in SortSetting.SortList)
            {
                if (selectData.ID == sortInfoId)
                {
                    return SortSetting.SortList[i].ProtocolType;
                }
                i = i + 1;
            }
            // -1 means no sort entry has this ID; GetRootPath relies on it matching no protocol
            // case.
            return -1;
        }

        /// <summary>
        /// 仕分け情報IDから、ローカルパスを取得する
        /// </summary>
        /// <returns></returns>
        public string GetLocalInfo(string sortInfoId)
        {
            // First entry with the ID; null when none matches.
            int i = 0;
            foreach (SortInfo selectData in SortSetting.SortList)
            {
                if (selectData.ID == sortInfoId)
                {
                    return SortSetting.SortList[i].LocalPath;
                }
                i = i + 1;
            }
            return null;
        }

        /// <summary>
        /// 仕分け情報IDから、SMB情報を取得する
        /// </summary>
        /// <returns></returns>
        public SMBInfo GetSMBInfo(string sortInfoId)
        {
            // First entry with the ID; null when none matches, in which case GetRootPath would
            // fail on the HostName access.
            int i = 0;
            foreach (SortInfo selectData in SortSetting.SortList)
            {
                if (selectData.ID == sortInfoId)
                {
                    return SortSetting.SortList[i].SMBInfo;
                }
                i = i + 1;
            }
            return null;
        }

        /// <summary>
        /// 仕分け情報IDから、FTP情報を取得する
        /// </summary>
        /// <returns></returns>
        public FTPInfo GetFTPInfo(string sortInfoId)
        {
            // First entry with the ID; null when none matches.
            int i = 0;
            foreach (SortInfo selectData in SortSetting.SortList)
            {
                if (selectData.ID == sortInfoId)
                {
                    return SortSetting.SortList[i].FTPInfo;
                }
                i = i + 1;
            }
            return null;
        }

        #endregion

        #region Funcsion 他

        #region リネーム情報

		/// <summary>
		/// ファイルリネーム組み合わせリストを取得する
        /// </summary>
        public List<CombinationElement> SelectFileReNameList(string id)
        {
            // The empty list is the result when no rename entry has this ID, so callers can
            // iterate without a null check.
            List<CombinationElement> folderList = new List<CombinationElement>();

			foreach (SortDataModels.ReName.ReNameList data in m_ReNameSetting.ReNameSettingList)
			{
				if (data.ID == id)
				{
					// The loop stops at the first matching ID; later entries with the same ID are
					// not seen.
					folderList = data.FileReNameList;
					
                    break;
				}
			}

			return folderList;
		}

		/// <summary>
		/// スキャンリネーム情報を取得する
		/// </summary>
		public List<RenameElement> SelectScanRenameElement()
		{
			return m_ReNameSetting.ScanRenameElementList;
		}

		/// <summary>
		/// スキャンリネームフォルダ情報を取得する
		/// </summary>
		public List<RenameElement> SelectScanRenameElementFolder()
		{
			// Builds a new list holding only the scan elements allowed in folder names, in their
			// stored order.
			List<RenameElement> folderList = new List<RenameElement>();

			foreach (SortDataModels.ReName.RenameElement data in m_ReNameSetting.ScanRenameElementList)
			{
				if (data.IsFolderEnable)
				{
					folderList.Add(data);
				}
			}

			return folderList;
		}

        /// <summary>
        /// スキャンリネーム要素情報をを取得する
        /// </summary>
        public RenameElement SelectScanRenameElement(int no)
        {
			// Indexes by list position, not by the element's No field. The two agree for the
			// default lists built in Initialize; an out-of-range value throws
			// ArgumentOutOfRangeException.
			return m_ReNameSetting.ScanRenameElementList[no];
        }

        /// <summary>
        /// その他リネーム要素情報をを取得する
        /// </summary>
        public RenameElement SelectOtherRenameElement(int no)
        {
            // Position-based like SelectScanRenameElement(int); see SelectOtherRenameElementName
            // for a lookup by No.
            return m_ReNameSetting.OtherRenameElementList[no];
        }


        /// <summary>
        /// 登録されたファイルリネーム情報リスト格納変数の情報を取得する
        /// </summary>
		public List<RenameElement> SelectSortedFileRenameElement(List<CombinationElement> comList)
        {
			List<RenameElement> newRenameList = new List<RenameElement>();
			// count bounds the sort numbers tried: SortNo values 1 to count are placed, anything
			// outside that range is dropped.
			int count = comList.Count;
			RenameElement rename;

			// Orders the combination by SortNo. For example, entries (No 5, SortNo 2) and (No 0,
			// SortNo 1) give [element 0, element 5]. Two entries sharing a SortNo are both added,
			// in their list order.
			for (int sortNo = 1; count+1 > sortNo; sortNo ++)
			{
				foreach (CombinationElement com in comList)
				{
					if (sortNo == com.SortNo)
					{
						// Always takes the element from the scan list, by position, even when the
						// combination belongs to another sort type.
						rename = SelectScanRenameElement(com.No);

						newRenameList.Add(rename);
					}
				}
			}

			return newRenameList;
        }

        /// <summary>
        /// ファイルリネームの名称を取得する
        /// </summary>
        public string SelectScanRenameElementName( int No)
        {
            string ret = "";

            // Search by the No field rather than by position; an empty string means no element has
            // that number.
            for (int i = 0; i < m_ReNameSetting.ScanRenameElementList.Count; i++)
            {
                if (m_ReNameSetting.ScanRenameElementList[i].No == No)
                {
                    ret = m_ReNameSetting.ScanRenameElementList[i].Name;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// ファイルリネームの名称を取得する
        /// </summary>
        public int SelectScanRenameElementNo(string name)
        {
			int i;
            int ret = 0;

            // Reverse lookup by display name. When no name matches the result stays 0, the same
            // value the default list gives its first element.
            for (i = 0; i < m_ReNameSetting.ScanRenameElementList.Count; i++)
            {
                if (m_ReNameSetting.ScanRenameElementList[i].Name == name)
                {
                    ret = m_ReNameSetting.ScanRenameElementList[i].No;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// その他リネーム情報を取得する
        /// </summary>
        public List<RenameElement> SelectOtherRenameElement()
        {
            return m_ReNameSetting.OtherRenameElementList;
        }

        /// <summary>
        /// ファイルリネームの名称を取得する
        /// </summary>
        public string SelectOtherRenameElementName(int No)
        {
            string ret = "";

            // Same search as SelectScanRenameElementName, over the other-sort element list.
            for (int i = 0; i < m_ReNameSetting.OtherRenameElementList.Count; i++)
            {
                if (m_ReNameSetting.OtherRenameElementList[i].No == No)
                {
                    ret = m_ReNameSetting.OtherRenameElementList[i].Name;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// ファイルリネームの名称を取得する
        /// </summary>
        public int SelectOtherRenameElementNo(string name)
        {
			int i;
            int ret = 0;

            // Same reverse lookup over the other-sort list, with 0 returned when no name matches.
            for (i = 0; i < m_ReNameSetting.OtherRenameElementList.Count; i++)
            {
                if (m_ReNameSetting.OtherRenameElementList[i].Name == name)
                {
                    ret = m_ReNameSetting.OtherRenameElementList[i].No;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// リネームキーより、リネーム情報を取得する
        /// </summary>
        public ReNameList SelectRenameInfo(string renameID)
        {
            // Starts from a new ReNameList so the result is never null; an unknown ID yields that
            // empty object.
            ReNameList rename = new ReNameList();

            foreach (ReNameList info in m_ReNameSetting.ReNameSettingList)
            {
                if (info.ID == renameID)
                {
                    rename = info;
                    break;
                }
            }
            return rename;
        }
        #endregion

        /// <summary>
        /// リネームキーより、リネーム名称を取得する
        /// </summary>
        public string SelectRenameName(string renameID)
        {
            string name = "";

            // There is no break, so when several entries share the ID the last one's ReName is
            // returned; an empty string means no match.
            foreach (ReNameList info in m_ReNameSetting.ReNameSettingList)
            {
                if (info.ID == renameID)
                {
                    name = info.ReName;
                }
            }
            return name;
        }

        /// <summary>
        /// リネーム情報を取得する
        /// </summary>
        public List<ReNameList> SelectRenameList()
        {
            return m_ReNameSetting.ReNameSettingList;
        }

        /// <summary>
        /// サーチキーにより、リネーム名称より引くエクセルパス
        /// </summary>
        public ReNameList SelectSpecReNameInfo(string strName)
        {
            // Looks up by display name (ReName), not by ID; the first match is returned, or null.
            foreach (ReNameList list in m_ReNameSetting.ReNameSettingList)
            {
                if (list.ReName == strName)
                {
                    return list;
                }
            }

            return null;
        }

        /// <summary>
        /// 各フォルダ情報の設定段位を取得
        /// </summary>
        /// <returns></returns>
        public int SelectMaxSortLayerFolder()
        {
            // After Initialize this is within 1 to 9 when the scan file loaded; it is not checked
            // again when the setting object is replaced.
            return m_ScanSortSetting.MaxSortLayerFolder;
        }

        /// <summary>
        /// 履歴隠し設定情報の取得
        /// </summary>
        public bool CheckIsDisplayHideFolder()
        {
            return m_ScanSortSetting.IsDisplayHideFolder;
        }

        /// <summary>
        /// 設定リスト格納用構造体の取得
        /// </summary>
        public void UpdateScanSortSetting(ScanSortSetting obj)
        {
            // Same effect as the ScanSortSetting setter; the new object is not saved until
            // SortSettingDataSave is called.
            m_ScanSortSetting = obj;
        }
        /// <summary>
        /// リネーム機能有効/無効設定の取得
        /// </summary>
        public bool CheckRenameFunction()
        {
            throw new System.InvalidOperationException("リネーム機能有効/無効の持ち方変更に伴う修正が必要");
        }

        /// <summary>
        /// リネーム情報の名称の取得
        /// </summary>
        public bool CheckRenameName(string name)
        {
            // Returns true when no rename entry uses this name, that is, when the name is still
            // free.
            bool isNewData = true;

            foreach (SortDataModels.ReName.ReNameList list in m_ReNameSetting.ReNameSettingList)
            {
                if (list.ReName == name)
                {
                    isNewData = false;
                    break;
                }
            }
            return isNewData;
        }

        /// <summary>
        /// リネームフォルダの取得
        /// </summary>
        public string SelectScanCheckFolder()
        {
            return m_ScanSortSetting.ScanCheckFolder;
        }

        /// <summary>
        /// 監視先フォルダリストの取得
        /// </summary>
        public List<string> SelectCheckFolder()
        {
            // Collects every watched folder in list order; duplicates, if stored, appear more than
            // once.
            List<string> checkFolderList = new List<string>();

            foreach (OtherFileinfo checkInfo in m_OtherSortSetting.OtherFileList)
            {
                checkFolderList.Add(checkInfo.CheckFolder);
            }

            return checkFolderList;
        }

        /// <summary>
        /// 監視先フォルダリスト(リアルタイム)の取得
        /// </summary>
        public List<string> SelectCheckRTFolder()
        {
            List<string> checkFolderList = new List<string>();

            // Only entries flagged IsRealTime are included, in list order.
            foreach (OtherFileinfo checkInfo in m_OtherSortSetting.OtherFileList)
            {
                if (checkInfo.IsRealTime)
                {
					checkFolderList.Add(checkInfo.CheckFolder);
				}
			}

			return checkFolderList;
		}

        /// <summary>
        /// 指定の監視先フォルダ情報の取得
        /// </summary>
        public OtherFileinfo SelectOtherFileinfo(string path)
        {
            // Returns a new empty OtherFileinfo when no entry watches this path, so the result is
            // never null.
            OtherFileinfo otherFileInfo = new OtherFileinfo();

            foreach (OtherFileinfo checkInfo in m_OtherSortSetting.OtherFileList)
            {
                if (checkInfo.CheckFolder == path)
                {
                    otherFileInfo = checkInfo;
                    break;
                }
            }

            return otherFileInfo;
        }

        /// <summary>
        /// Gives the stored list of watched-folder entries itself, as held in m_OtherSortSetting.
        /// </summary>
        public List<OtherFileinfo> SelectOtherFileListinfo()
        {
            return m_OtherSortSetting.OtherFileList;
        }

        /// <summary>
        /// 監視先有効/無効情報の取得
        /// </summary>
        /// <returns></returns>
        public bool GetIsOtherSortFunction()
        {
            return m_OtherSortSetting.IsOtherSortFunction;
        }

        /// <summary>
        /// 監視先情報の名称の取得
        /// </summary>
        public bool CheckCheckFolderName(string name)
        {
            // Returns true when no watched-folder entry uses this path yet.
            bool isNewData = true;

            foreach (OtherFileinfo checkInfo in m_OtherSortSetting.OtherFileList)
            {
                if (checkInfo.CheckFolder == name)
                {
                    isNewData = false;
                    break;
                }
            }
            return isNewData;
        }

        /// <summary>
        /// リネーム情報と各フォルダ設定情報の保存
        /// </summary>
        public bool RenameDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                // Serializes the whole rename settings object, including the box and FAX element
                // lists.
                XmlSerializer serialize = new XmlSerializer(typeof(ReNameSetting));

                // FileMode.Create creates the file or truncates an existing one, so the file
                // content is rewritten from the start on each save.
                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    serialize.Serialize(fs, m_ReNameSetting);
                }
            }
            catch
            {
                // Any I/O or serialization failure is reported only through the false result.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// リネーム情報と各フォルダ設定情報の保存
        /// </summary>
        public bool RenameDataSave()
        {
            // Saves to the normal settings folder that Initialize reads.
            return RenameDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ReNameSetting.xml");
        }
        /// <summary>
        /// リネーム情報と各フォルダ設定情報の保存(一時フォルダ用)
        /// </summary>
        public bool RenameDataSaveForTemporaryFolder()
        {
            // Saves to the temporary folder that InitializeForTemporaryFolder checks first.
            return RenameDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/ReNameSetting.xml");
        }
        /// <summary>
        /// スキャン仕分け有効/無効設定情報の取得
        /// </summary>
        public bool CheckScanSortFuncion()
        {
            return m_ScanSortSetting.IsScanFunction;
        }

        /// <summary>
        /// その他仕分け有効/無効設定情報の取得
        /// </summary>
        public bool CheckOtherSortFuncion()
        {
            return m_OtherSortSetting.IsOtherSortFunction;
        }

        /// <summary>
        /// スキャン仕分け情報のリストが 1以上 => true
        /// </summary>
        public bool CheckSortScanFunction()
        {
            //まだ初期化が済んでいない場合は0を返しておく
            if (m_ScanSortSetting.ScanSortList == null)
            {
                return false;
            }

            // A list that is present but empty also counts as not configured.
            if (m_ScanSortSetting.ScanSortList.Count <= 0)
            {
                return false;
            }


            return true;
        }

        /// <summary>フォルダ仕分け機能の動作(委譲するだけなので詳しくはCheckSortScanFunctionを参照)
        /// フォルダ仕分け情報のリストが 1以上 => true
        /// </summary>
        public bool CheckFolderFunction()
        {
            //まだ初期化が済んでいない場合は0を返しておく
            if (m_OtherSortSetting.OtherFileList == null)
            {
                return false;
            }

            // Same null-or-empty rule as CheckSortScanFunction, applied to the watched-folder
            // list.
            if (m_OtherSortSetting.OtherFileList.Count <= 0)
            {
                return false;
            }


            return true;
        }

        /// <summary>Box仕分け機能の動作(委譲するだけなので詳しくはCheckSortScanFunctionを参照)
        /// Box仕分け情報のリストが 1以上 => true
        /// </summary>
        public bool CheckBoxScanFunction()
        {
            //まだ初期化が済んでいない場合は0を返しておく
            if (m_BoxSortSetting.BoxSortList == null)
            {
                return false;
            }

            // Same null-or-empty rule, applied to the box sort list.
            if (m_BoxSortSetting.BoxSortList.Count <= 0)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// True only when the FAX transfer list exists and has at least one entry.
        /// </summary>
        public bool CheckFAXTransferFunction()
        {

            //まだ初期化が済んでいない場合は0を返しておく
            if (m_FAXTransferSortSetting.FAXTransferSortList == null)
            {
                return false;
            }

            if (m_FAXTransferSortSetting.FAXTransferSortList.Count <= 0)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Despite the name, this checks the FAX TSI list, with the same null-or-empty rule.
        /// </summary>
        public bool CheckBoxTransferTSIFunction()
        {

            //まだ初期化が済んでいない場合は0を返しておく
            if (m_FAXTSISortSetting.FAXTSISortList == null)
            {
                return false;
            }

            if (m_FAXTSISortSetting.FAXTSISortList.Count <= 0)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// リネーム情報の更新
        /// </summary>
        public void UpdateReNameFunction(bool isReNameFunction)
        {
            throw new System.InvalidOperationException("リネーム機能有効/無効の持ち方変更に伴う修正が必要");
        }

        /// <summary>
        /// スキャン仕分け情報の更新
        /// </summary>
        public void UpdateScanSortFuncion(bool isScanSortFuncion)
        {
            // Changes the flag in memory only; SortSettingDataSave writes it.
            m_ScanSortSetting.IsScanFunction = isScanSortFuncion;
        }

        /// <summary>
        /// その他仕分け情報の更新
        /// </summary>
        public void UpdateOtherSortFuncion(bool isOtherSortFuncion)
        {
            // Changes the flag in memory only; OtherFileDataSave writes it.
            m_OtherSortSetting.IsOtherSortFunction = isOtherSortFuncion;
        }

        /// <summary>
        /// ファイルリネーム情報更新
        /// </summary>
        public void UpdateRenameFuncion(bool isRenameFuncion)
        {
			throw new System.InvalidOperationException("リネーム機能有効/無効の持ち方変更に伴う修正が必要");
        }

        /// <summary>
        /// リネーム設定の更新
        /// </summary>
        public void UpdateReNameSetting(ReNameList obj)
        {
            // Replaces the first entry with the same ID and keeps its position. When no ID matches
            // nothing happens; use InsertReNameSetting to add.
            for (int i = 0; i < m_ReNameSetting.ReNameSettingList.Count; i++)
            {
                ReNameList rename = m_ReNameSetting.ReNameSettingList[i];

                if (obj.ID == rename.ID)
                {
                    m_ReNameSetting.ReNameSettingList[i] = obj;
                    return;
                }
            }
        }

        /// <summary>
        /// 仕分け情報の更新
        /// </summary>
        public void UpdateSortInfo(SortInfo obj)
        {
            // Replaces the first sort entry with the same ID, in place; an unknown ID leaves the
            // list unchanged.
            for (int i = 0; i < m_SortSetting.SortList.Count; i++)
            {
                SortInfo sort = m_SortSetting.SortList[i];

                if (obj.ID == sort.ID)
                {
                    m_SortSetting.SortList[i] = obj;
                    return;
                }
            }
        }

        /// <summary>
        /// その他仕分け情報の更新
        /// </summary>
        public void UpdateOtherFileInfo(OtherFileinfo obj)
        {
            // Entries are matched by CheckFolder, so a watched folder's path cannot be changed
            // through this method; an unknown path changes nothing.
            for (int i = 0; i < m_OtherSortSetting.OtherFileList.Count; i++)
            {
                OtherFileinfo other = m_OtherSortSetting.OtherFileList[i];

                if (obj.CheckFolder == other.CheckFolder)
                {
                    m_OtherSortSetting.OtherFileList[i] = obj;
                    return;
                }
            }
        }

        /// <summary>
        /// FAX転送仕分け情報の更新
        /// </summary>
        public void UpdateFAXTransferSortList(List<FAXTransferSortInfo> faxTransferSortList)
        {
            // Replaces the whole FAX transfer list in memory; FAXTransferSortSettingDataSave
            // writes it.
            m_FAXTransferSortSetting.FAXTransferSortList = faxTransferSortList;
        }

        /// <summary>
        /// 仕分け情報の保存
        /// </summary>
        public bool SortDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                XmlSerializer serialize = new XmlSerializer(typeof(SortSetting));

                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    // The plain passwords are kept so the in-memory objects can be put back after
                    // the converted values have been written to the file.
                    List<string> ftpPasswordList = new List<string>();
                    List<string> smbPasswordList = new List<string>();
                    string crptpass;
                    try
                    {
                        foreach (SortInfo sortInfo in (m_SortSetting.SortList))
                        {
                            crptpass = sortInfo.FTPInfo.Password;
                            ftpPasswordList.Add(crptpass);
                            // The entry is changed in place so the serializer writes the
                            // RegSetStrCrypto form; SortSettingLoad applies RegGetStrCrypto to
                            // turn it back.
                            sortInfo.FTPInfo.Password = PasswordCriptAccess.RegSetStrCrypto(crptpass);
                        }
                        // The SMB passwords are collected in a second pass over the same list. Both
                        // lists therefore share one index order, which the restore loops below rely
                        // on.
                        foreach (SortInfo sortInfo in (m_SortSetting.SortList))
                        {
                            crptpass = sortInfo.SMBInfo.Password;
                            smbPasswordList.Add(crptpass);
                            sortInfo.SMBInfo.Password = PasswordCriptAccess.RegSetStrCrypto(crptpass);
                        }

                        // Serialization happens while the objects still carry the converted
                        // passwords.
                        serialize.Serialize(fs, m_SortSetting);
                    }
                    finally
                    {
                        // Runs even when conversion or serialization throws, restoring every
                        // password collected so far; entries not yet reached were never changed.
                        // The exception then reaches the outer catch and the result is false.
                        for (int i = 0; i < ftpPasswordList.Count; i++)
                        {
                            m_SortSetting.SortList[i].FTPInfo.Password = ftpPasswordList[i];
                        }
                        for (int i = 0; i < smbPasswordList.Count; i++)
                        {
                            m_SortSetting.SortList[i].SMBInfo.Password = smbPasswordList[i];
                        }
                    }
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 仕分け情報の保存
        /// </summary>
        public bool SortDataSave()
        {
            return SortDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/SortSetting.xml");
        }

        /// <summary>
        /// 仕分け情報の保存(一時フォルダ用)
        /// </summary>
        public bool SortDataSaveForTemporaryFolder()
        {
            return SortDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/SortSetting.xml");
        }

        /// <summary>
        /// その他仕分け情報の保存
        /// </summary>
        public bool OtherFileDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                XmlSerializer serialize = new XmlSerializer(typeof(OtherSortSetting));

                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    // Same save-convert-restore scheme as SortDataSave, but only the SMB password
                    // of each watched folder is converted.
                    List<string> Password = new List<string>();
                    try
                    {
                        foreach (OtherFileinfo copyInfo in (m_OtherSortSetting.OtherFileList))
                        {
                            string crptpass = copyInfo.SMBInfo.Password;
                            Password.Add(crptpass);
                            // Entries are changed in place for the serializer;
                            // OtherSortSettingLoad converts the value back with RegGetStrCrypto.
                            copyInfo.SMBInfo.Password = PasswordCriptAccess.RegSetStrCrypto(crptpass);
                        }
                        serialize.Serialize(fs, m_OtherSortSetting);
                    }
                    finally
                    {
                        // Restores by position; the list is not changed between collecting and
                        // restoring, so index i refers to the same entry.
                        for (int i = 0; i < Password.Count; i++)
                        {
                            m_OtherSortSetting.OtherFileList[i].SMBInfo.Password = Password[i];
                        }
                    }
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// その他仕分け情報の保存
        /// </summary>
        public bool OtherFileDataSave()
        {
            return OtherFileDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/OtherSortSetting.xml");
        }

        /// <summary>
        /// その他仕分け情報の保存(一時フォルダ用)
        /// </summary>
        public bool OtherFileDataSaveForTemporaryFolder()
        {
            return OtherFileDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/OtherSortSetting.xml");
        }

        /// <summary>
        /// スキャン仕分け設定情報の保存
        /// </summary>
        public bool SortSettingDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                // The scan settings hold no passwords, so the object is serialized directly.
                XmlSerializer serialize = new XmlSerializer(typeof(ScanSortSetting));

                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    serialize.Serialize(fs, m_ScanSortSetting);
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// スキャン仕分け設定情報の保存
        /// </summary>
        public bool SortSettingDataSave()
        {
            return SortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ScanSortSetting.xml");
        }

        /// <summary>
        /// スキャン仕分け設定情報の保存(一時フォルダ用)
        /// </summary>
        public bool SortSettingDataSaveForTemporaryFolder()
        {
            return SortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/ScanSortSetting.xml");
        }

        /// <summary>
        /// B仕分け情報の保存
        /// </summary>
        public bool BoxSortSettingDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                // Box settings are serialized directly, with no password conversion.
                XmlSerializer serialize = new XmlSerializer(typeof(BoxSortSetting));

                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    serialize.Serialize(fs, m_BoxSortSetting);
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// B仕分け情報の保存
        /// </summary>
        public bool BoxSortSettingDataSave()
        {
            return BoxSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/BOXSortSetting.xml");
        }

        /// <summary>
        /// B仕分け情報の保存(一時フォルダ用)
        /// </summary>
        public bool BoxSortSettingDataSaveForTemporaryFolder()
        {
            return BoxSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/BOXSortSetting.xml");
        }

        /// <summary>
        /// FAX TSI情報の保存
        /// </summary>
        public bool FAXTSISortSettingDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                // FAX TSI settings are serialized directly, with no password conversion.
                XmlSerializer serialize = new XmlSerializer(typeof(FAXTSISortSetting));

                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    serialize.Serialize(fs, m_FAXTSISortSetting);
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// FAX TSI情報の保存
        /// </summary>
        public bool FAXTSISortSettingDataSave()
        {
            return FAXTSISortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTSISortSetting.xml");
        }

        /// <summary>
        /// FAX TSI情報の保存(一時フォルダ用)
        /// </summary>
        public bool FAXTSISortSettingDataSaveForTemporaryFolder()
        {
            return FAXTSISortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/FAXTSISortSetting.xml");
        }

        /// <summary>
        /// FAX転送情報の保存
        /// </summary>
        public bool FAXTransferSortSettingDataSave(string filePath)
        {
            bool bRet = true;

            //XMLに出力する
            try
            {
                // FAX transfer settings are serialized directly, with no password conversion.
                XmlSerializer serialize = new XmlSerializer(typeof(FAXTransferSortSetting));

                using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    serialize.Serialize(fs, m_FAXTransferSortSetting);
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// FAX転送情報の保存
        /// </summary>
        public bool FAXTransferSortSettingDataSave()
        {
            return FAXTransferSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/FAXTransferSortSetting.xml");
        }

        /// <summary>
        /// FAX転送情報の保存(一時フォルダ用)
        /// </summary>
        public bool FAXTransferSortSettingDataSaveForTemporaryFolder()
        {
            return FAXTransferSortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporarySetting + "/FAXTransferSortSetting.xml");
        }

        /// <summary>
        /// リネーム情報の登録
        /// </summary>
        public bool InsertReNameSetting(ReNameList objReName)
        {
            bool bRet = true;

            try
            {
                // Appends without a duplicate check; CheckRenameName can be called first to test
                // the name. A null list makes Add throw, which gives false.
                m_ReNameSetting.ReNameSettingList.Add(objReName);
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 仕分け情報の登録
        /// </summary>
        public bool InsertSortInfo(SortInfo objSort)
        {
            bool bRet = true;

            try
            {
                // Appends without a duplicate check; CheckSortInfoName tests the name first if
                // that is needed.
                m_SortSetting.SortList.Add(objSort);
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }
        /// <summary>
        /// Appends a watched-folder entry without checking for an existing path;
        /// CheckCheckFolderName tests that. A failure to add gives false.
        /// </summary>
        public bool InsertOtherFileInfo(OtherFileinfo objOther)
        {
            bool bRet = true;

            try
            {
                m_OtherSortSetting.OtherFileList.Add(objOther);
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// ファイルリネーム情報を初期化
        /// </summary>
        public bool DeleteFileReNameList(string id)
        {
            // False means no entry has this ID; true means the first matching entry's file rename
            // combination was emptied, while the entry itself stays.
            bool bRet = false;

			int count = 0;

			foreach (SortDataModels.ReName.ReNameList data in m_ReNameSetting.ReNameSettingList)
			{
				if (data.ID == id)
				{
					// count runs in step with the foreach, so it indexes the same entry as data.
					m_ReNameSetting.ReNameSettingList[count].FileReNameList.Clear();

                    bRet = true;
                    
					break;
				}

				count ++;
			}

            return bRet;
        }

        /// <summary>
        /// リネーム設定を削除する
        /// </summary>
        public bool DeleteReNameSetting(string strName)
        {
            bool bRet = true;

            try
            {
                // Removes the first entry whose ReName matches. The result is true also when
                // nothing matched; false comes only from an exception.
                for (int i = 0; i < m_ReNameSetting.ReNameSettingList.Count; i++)
                {
                    ReNameList list = m_ReNameSetting.ReNameSettingList[i];

                    if (strName == list.ReName)
                    {
                        m_ReNameSetting.ReNameSettingList.RemoveAt(i);
                        // Leaving right after RemoveAt avoids continuing with indexes that shifted
                        // down by one.
                        break;
                    }

                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 仕分けリストを削除する
        /// </summary>
        public bool DeleteSortInfo(string strName)
        {
            bool bRet = true;

            try
            {
                // Matches by SortName, not ID; the first match is removed, and true is returned
                // whether or not anything was removed.
                for (int i = 0; i < m_SortSetting.SortList.Count; i++)
                {
                    SortInfo sort = m_SortSetting.SortList[i];

                    if (strName == sort.SortName)
                    {
                        m_SortSetting.SortList.RemoveAt(i);
                        break;
                    }

                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// その他仕分けリストを削除する
        /// </summary>
        public bool DeleteOtherFileInfo(string strName)
        {
            bool bRet = true;

            try
            {
                // Matches by watched-folder path; only the first match is removed, and the result
                // is true unless an exception occurs.
                for (int i = 0; i < m_OtherSortSetting.OtherFileList.Count; i++)
                {
                    OtherFileinfo other = m_OtherSortSetting.OtherFileList[i];

                    if (strName == other.CheckFolder)
                    {
                        m_OtherSortSetting.OtherFileList.RemoveAt(i);
                        break;
                    }

                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 仕分けキーにより、仕分け情報を取得する
        /// </summary>
        public SortInfo SelectSortInfo(string sortID)
        {
            // A new SortInfo is the result when no ID matches, so callers never get null.
            SortInfo sort = new SortInfo();

            foreach (SortInfo info in m_SortSetting.SortList)
            {
                if (info.ID == sortID)
                {
                    // There is no break, so with duplicate IDs the last matching entry is
                    // returned.
                    sort = info;
                }
            }

            return sort;
        }

        /// <summary>
        /// サーチキーにより、仕分け名称より引く仕分け情報を取得する
        /// </summary>
        public SortInfo SelectSpecSortInfo(string SortName)
        {
            // Lookup by display name; like SelectSortInfo it returns the last match, or a new
            // SortInfo when none matches.
            SortInfo sort = new SortInfo();

            foreach (SortInfo info in m_SortSetting.SortList)
            {
                if (info.SortName == SortName)
                {
                    sort = info;
                }
            }

            return sort;
        }

        /// <summary>
        /// 仕分けキーにより、仕分け名称を取得する
        /// </summary>
        public string SelectSortInfoName(string sortID)
        {
            // Last matching entry wins; an empty string means the ID is unknown.
            string name = "";

            foreach (SortInfo info in m_SortSetting.SortList)
            {
                if (info.ID == sortID)
                {
                    name = info.SortName;
                }
            }

            return name;
        }

        /// <summary>
        /// 仕分け情報のリストを取得する
        /// </summary>
        public List<SortInfo> SelectSortInfoList()
        {
            return m_SortSetting.SortList;
        }

        /// <summary>
        /// 仕分け情報の名称の取得
        /// </summary>
        public bool CheckSortInfoName(string name)
        {
            // Returns true when no sort entry uses this name yet.
            bool isNewData = true;

            foreach (SortInfo info in m_SortSetting.SortList)
            {
                if (info.SortName == name)
                {
                    isNewData = false;
                    break;
                }
            }
            return isNewData;
        }

        #endregion

        #region Funcsion 設定ファイル読み込み(privateのみ)

        /// <summary>
        /// リネーム要素 ボックス・FAX-TSI・FAX転送。番号は仕分けサービス(028)の EnumRenameElementNo で、
        /// ボックスは0-10、FAX-TSIは送信者の11-14まで、FAX転送は受信者の15-18まで。
        /// </summary>
        private void CreateBoxRenameElementList()
        {
            // The order of names fixes each element's No: position n in this array becomes No n.
            // Inserting a name shifts the numbers of all names after it in every list built below.
            string[] names = { "任意の文字列1", "任意の文字列2", "任意の文字列3", "日付", "時刻(HHMMSS)", "ボックス番号", "複合機名", "IPアドレス",
                "ファイル名称", "ボックスユーザ名称", "ボックス部署名称", "送信者ID", "送信者会社名", "送信者部署名", "送信者担当者名",
                "受信者ID", "受信者備考", "受信者部署名", "受信者担当者名" };
            // Builds count new elements from the start of the array, all allowed in file and
            // folder names; count may not exceed the array's 19 names.
            Func<int, List<RenameElement>> elements = count =>
            {
                List<RenameElement> list = new List<RenameElement>();
                for (int no = 0; no < count; no++)
                {
                    list.Add(new RenameElement { No = no, Name = names[no], IsFileEnable = true, IsFolderEnable = true });
                }
                return list;
            };
            // The box list gets names 0 to 10, FAX TSI 0 to 14 and FAX transfer 0 to 18, so each
            // longer list repeats the shorter one and adds its own items, as separate objects.
            m_ReNameSetting.BoxRenameEelementList = elements(11);
            m_ReNameSetting.FAXTSIRenameEelementList = elements(15);
            m_ReNameSetting.FAXTransferRenameEelementList = elements(19);
        }

        /// <summary>
        /// ReNameSettingを読み込む
        /// </summary>
        private void ReNameSettingLoad(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                // Throwing on a missing file lets the Initialize methods treat absence like any
                // other load failure.
                throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // ファイルの属性をNormalに設定
            File.SetAttributes(filePath, FileAttributes.Normal);

			// XMLを読み込む
			XmlDocument doc = new XmlDocument();

			// With no resolver, external resources referenced by the document are not fetched
			// during parsing.
			doc.XmlResolver = null;
			doc.PreserveWhitespace = true;
			string str = string.Empty;
			// The whole file is read as UTF-8 text and parsed from the string, so the file is
			// closed before deserialization starts.
			using (StreamReader reader = new StreamReader(filePath, System.Text.Encoding.GetEncoding("UTF-8")))
			{
				str = reader.ReadToEnd();
			}
			doc.LoadXml(str);

			// The serializer reads from the already parsed document, starting at its root element.
			XmlNodeReader nodeReader = new XmlNodeReader(doc.DocumentElement);

			//辞書オブジェクト、デシリアライズ
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReNameSetting));
			// The field is replaced before the conversion below runs, so an exception in that loop
			// leaves the new object in place for the catch in Initialize to rebuild.
			m_ReNameSetting = (ReNameSetting)xmlSerializer.Deserialize(nodeReader);

            #region 旧仕様だった場合、変換処理を行う
            // Moves an old single folder ID into RenameIDFolderList2. For example, ReNameIDFolder
            // "A" with an empty list becomes list ["A"] and an empty field; when the list already
            // has items, the old value is dropped. A second load finds the field empty and changes
            // nothing.
            foreach (var relation in m_ReNameSetting.RenameRelationList)
            {
                if (!string.IsNullOrEmpty(relation.ReNameIDFolder))
                {
                    if (relation.RenameIDFolderList2.Count == 0)
                    {
                        relation.RenameIDFolderList2.Add(relation.ReNameIDFolder);
                    }
                    relation.ReNameIDFolder = string.Empty;
                }
            }
            #endregion
        }

        /// <summary>
        /// ScanSortSettingを読み込む
        /// </summary>
        private void ScanSortSettingLoad(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                // Same missing-file rule as the other Load methods.
                throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // ファイルの属性をNormalに設定
            File.SetAttributes(filePath, FileAttributes.Normal);

            //辞書オブジェクト、デシリアライズ
            XmlSerializer xs = new XmlSerializer(typeof(ScanSortSetting));
            // Opened read-only and closed by using before the result is used.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                m_ScanSortSetting = (ScanSortSetting)xs.Deserialize(fs);
            }
        }

        /// <summary>
        /// SortSettingを読み込む
        /// </summary>
        private void SortSettingLoad(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // ファイルの属性をNormalに設定
            File.SetAttributes(filePath, FileAttributes.Normal);

            //辞書オブジェクト、デシリアライズ
            XmlSerializer xs = new XmlSerializer(typeof(SortSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                m_SortSetting = (SortSetting)xs.Deserialize(fs);
                // Passwords are stored in the file in the RegSetStrCrypto form; each FTP and SMB
                // password is converted back here so memory holds the form that SortDataSave
                // converts again.
                int count = m_SortSetting.SortList.Count;              
                for (int i=0;i<count;i++)
                {
                    m_SortSetting.SortList[i].FTPInfo.Password = PasswordCriptAccess.RegGetStrCrypto(m_SortSetting.SortList[i].FTPInfo.Password);
                    m_SortSetting.SortList[i].SMBInfo.Password = PasswordCriptAccess.RegGetStrCrypto(m_SortSetting.SortList[i].SMBInfo.Password);
                }
            }
        }

        /// <summary>
        /// OtherSortSettingを読み込む
        /// </summary>
        private void OtherSortSettingLoad(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // ファイルの属性をNormalに設定
            File.SetAttributes(filePath, FileAttributes.Normal);

            //辞書オブジェクト、デシリアライズ
            XmlSerializer xs = new XmlSerializer(typeof(OtherSortSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                m_OtherSortSetting = (OtherSortSetting)xs.Deserialize(fs);
                for (int i = 0; i < m_OtherSortSetting.OtherFileList.Count; i++)
                {
                    // The SMB password is converted back first, then the old folder ID is moved,
                    // once per entry.
                    m_OtherSortSetting.OtherFileList[i].SMBInfo.Password = PasswordCriptAccess.RegGetStrCrypto(m_OtherSortSetting.OtherFileList[i].SMBInfo.Password);

                    // Same folder-ID conversion as in ReNameSettingLoad: a non-empty old value
                    // goes into ReNameIDFolderList only when that list is empty, and the old field
                    // is then cleared.
                    if (!string.IsNullOrEmpty(m_OtherSortSetting.OtherFileList[i].ReNameIDFolder))
                    {
                        if (m_OtherSortSetting.OtherFileList[i].ReNameIDFolderList.Count == 0)
                        {
                            m_OtherSortSetting.OtherFileList[i].ReNameIDFolderList.Add(m_OtherSortSetting.OtherFileList[i].ReNameIDFolder);
                        }
                        m_OtherSortSetting.OtherFileList[i].ReNameIDFolder = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// BoxSortSettingを読み込む
        /// </summary>
        private void BoxSortSettingLoad(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // ファイルの属性をNormalに設定
            File.SetAttributes(filePath, FileAttributes.Normal);

            //辞書オブジェクト、デシリアライズ
            XmlSerializer xs = new XmlSerializer(typeof(BoxSortSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                m_BoxSortSetting = (BoxSortSetting)xs.Deserialize(fs);

                #region 旧仕様から新仕様へ変換処理
                // Box entries hold no passwords, so only the old folder-ID conversion is done.
                for (int i = 0; i < m_BoxSortSetting.BoxSortList.Count; i++)
                {
                    if (!string.IsNullOrEmpty(m_BoxSortSetting.BoxSortList[i].ReNameIDFolder))
                    {
                        if (m_BoxSortSetting.BoxSortList[i].ReNameIDFolderList.Count == 0)
                        {
                            m_BoxSortSetting.BoxSortList[i].ReNameIDFolderList.Add(m_BoxSortSetting.BoxSortList[i].ReNameIDFolder);
                        }
                        m_BoxSortSetting.BoxSortList[i].ReNameIDFolder = string.Empty; 
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// FAXTSISortSettingを読み込む
        /// </summary>
        private void FAXTSISortSettingLoad(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // ファイルの属性をNormalに設定
            File.SetAttributes(filePath, FileAttributes.Normal);

            //辞書オブジェクト、デシリアライズ
            XmlSerializer xs = new XmlSerializer(typeof(FAXTSISortSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                m_FAXTSISortSetting = (FAXTSISortSetting)xs.Deserialize(fs);

                #region 旧仕様から新仕様へ変換処理
                // Same folder-ID conversion for the FAX TSI entries; after it every entry's
                // ReNameIDFolder is empty.
                for (int i = 0; i < m_FAXTSISortSetting.FAXTSISortList.Count; i++)
                {
                    if (!string.IsNullOrEmpty(m_FAXTSISortSetting.FAXTSISortList[i].ReNameIDFolder))
                    {
                        if (m_FAXTSISortSetting.FAXTSISortList[i].ReNameIDFolderList.Count == 0)
                        {
                            m_FAXTSISortSetting.FAXTSISortList[i].ReNameIDFolderList.Add(m_FAXTSISortSetting.FAXTSISortList[i].ReNameIDFolder);
                        }
                        m_FAXTSISortSetting.FAXTSISortList[i].ReNameIDFolder = string.Empty;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// FAXTransferSortSettingを読み込む
        /// </summary>
        private void FAXTransferSortSettingLoad(string filePath)
        {
			// ファイル存在チェック
			if (!File.Exists(filePath))
			{
				throw new System.ApplicationException(string.Format("{0}がありません。", filePath));
			}

			// ファイルの属性をNormalに設定
			File.SetAttributes(filePath, FileAttributes.Normal);

			//辞書オブジェクト、デシリアライズ
			XmlSerializer xs = new XmlSerializer(typeof(FAXTransferSortSetting));
			using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				m_FAXTransferSortSetting = (FAXTransferSortSetting)xs.Deserialize(fs);

                #region 旧仕様から新仕様へ変換処理
                // Same folder-ID conversion for the FAX transfer entries.
                for (int i = 0; i < m_FAXTransferSortSetting.FAXTransferSortList.Count; i++)
                {
                    if (!string.IsNullOrEmpty(m_FAXTransferSortSetting.FAXTransferSortList[i].ReNameIDFolder))
                    {
                        if (m_FAXTransferSortSetting.FAXTransferSortList[i].ReNameIDFolderList.Count == 0)
                        {
                            m_FAXTransferSortSetting.FAXTransferSortList[i].ReNameIDFolderList.Add(m_FAXTransferSortSetting.FAXTransferSortList[i].ReNameIDFolder);
                        }
                        m_FAXTransferSortSetting.FAXTransferSortList[i].ReNameIDFolder = string.Empty;
                    }
                }
                #endregion
            }
        }

        #endregion
        #endregion

    }
}
