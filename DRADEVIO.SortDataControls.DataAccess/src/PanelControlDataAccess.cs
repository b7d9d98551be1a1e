/*
 * Holds a PanelSetting graph of devices, per-account registrations, scan buttons and search
 * settings in memory, with lookup, insert, update and delete methods over it and XML files as the
 * store. Initialize or XmlReLoad load it through PanelSettingLoad, which decrypts admin passwords
 * and normalises some fields. Every other method then works on the live lists in m_PanelSetting,
 * so an edit through one method is seen by the rest and by callers holding returned lists. Buttons
 * are defined once in UseButtonList and named from each registration's own UseButtonList, so
 * renames and deletes walk both. PanelDataSave writes the graph back with passwords encrypted, and
 * Clone makes a deep copy.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// コントロール設定XMLデータアクセスクラス(Ver2.X用)
    /// </summary>
    public class PanelControlDataAccess : ICloneable
    {
        #region メンバ変数

        /// <summary>
        /// コントロール設定XMLデータ
        /// </summary>
        private PanelSetting m_PanelSetting;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PanelControlDataAccess()
        {
            // Starts with a fresh PanelSetting so the property and Clone have an object before any
            // load. The lists inside it are only as populated as PanelSetting's own constructor
            // makes them, so call Initialize before the list-walking methods.
            this.m_PanelSetting = new PanelSetting();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PanelControlDataAccess() 
        {
            // Runs on the finalizer thread and only forwards to the virtual Dispose, which does
            // nothing here. Any cleanup must come from a derived class override, and that override
            // must cope with being called during finalization.
            Dispose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// コントロール設定XMLデータ
        /// </summary>
        public PanelSetting PanelSetting
        {
            get { return this.m_PanelSetting; }
            // Replacing the object swaps the model that every other method works on. A null value
            // makes those methods throw NullReferenceException; the ones that catch exceptions
            // report false instead, or an empty list in the case of SelectMFPButton.
            set { this.m_PanelSetting = value; }
        }

        #endregion

        #region GetMFPList

        /// <summary>
        /// 機器情報一覧を取得
        /// </summary>
        /// <returns>MFPListをそのまま返す</returns>
        public List<MFPInfo> GetMFPList()
        {
            // Returns the live list, not a copy, so adding or removing entries through it changes
            // this instance directly. It is the same list SelectMFPList returns.
            return this.m_PanelSetting.MFPList;
        }

        #endregion

        #region Initialize

        /// <summary>
        /// データを初期化
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool Initialize()
        {
            bool state = true;

            // On success m_PanelSetting is replaced by the deserialized file contents. On any
            // failure, such as the file not existing or the XML not parsing, the catch below
            // leaves the instance usable with empty lists and reports false, so callers can
            // continue with an empty configuration.
            try
            {
                // コントロール設定XMLのパス
                this.PanelSettingLoad(AppDomain.CurrentDomain.BaseDirectory + "/" + EnumFolderName.Normal + "/PanelSetting.xml");
            }
            catch
            {
                state = false;

                // The reset applies to whichever object m_PanelSetting holds when the exception
                // arrives. That is the previous object if the file was absent or would not parse,
                // or the newly deserialized one if a later normalisation step in PanelSettingLoad
                // threw, in which case its devices and buttons are discarded too. Other
                // PanelSetting members are left as they are.
                this.m_PanelSetting.MFPList = new List<MFPInfo>();
                this.m_PanelSetting.SearchSetting = new SearchSetting();
                this.m_PanelSetting.UseButtonList = new List<UseButton>();
            }

            return state;
        }

        /// <summary>
        /// データを初期化
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool Initialize(string filePath)
        {
            bool state = true;

            // Same as Initialize() but for a caller-chosen path, for example a PanelSetting.xml
            // written by PanelDataSaveForTemporaryFolder. Failure handling is the same empty-list
            // reset, and ResettingCheckFolder is not run on this path.
            try
            {
                // コントロール設定XMLのパス
                this.PanelSettingLoad(filePath);
            }
            catch
            {
                state = false;

                this.m_PanelSetting.MFPList = new List<MFPInfo>();
                this.m_PanelSetting.SearchSetting = new SearchSetting();
                this.m_PanelSetting.UseButtonList = new List<UseButton>();
            }

            return state;
        }

        #endregion

        #region XmlReLoad

        /// <summary>
        /// XML再読み込み
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool XmlReLoad()
        {
            bool state = true;

            // Unlike Initialize, a failure here resets nothing. If the file does not exist or will
            // not parse, the previously loaded data stays. If a step after deserialization throws,
            // the new, partly normalised data stays and ResettingCheckFolder is skipped.
            try
            {
                // コントロール設定XMLのパス
                this.PanelSettingLoad(AppDomain.CurrentDomain.BaseDirectory + "/" + EnumFolderName.Normal + "/PanelSetting.xml");
                // Must run after the load, because the load replaces m_PanelSetting with the file
                // contents, whose empty CheckFolder values this step then fills in. This is the
                // only load path in the class that calls it.
                this.ResettingCheckFolder();
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region Clone

        /// <summary>
        /// コピーを作成する
        /// </summary>
        /// <returns>コピーを作成。参照型も含む</returns>
        public object Clone()
        {
            // Makes a deep copy by a binary round trip: the whole PanelSetting graph is serialized
            // into memory and read back, so the copy shares no list or object with this instance.
            // Every type reachable from PanelSetting must be marked serializable, otherwise
            // Serialize throws, and that exception is not caught here. The copy holds the
            // passwords in their decrypted in-memory form.
            PanelControlDataAccess copy = new PanelControlDataAccess();
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, this.m_PanelSetting);
                // Rewinds the stream so Deserialize reads from the first byte written rather than
                // from the end.
                ms.Position = 0;
                copy.m_PanelSetting = (PanelSetting)bf.Deserialize(ms);
            }
            return copy;
        }
        #endregion

        #region SelectUseButton

        /// <summary>
        /// [select]使用ﾎﾞﾀﾝ一覧を取得
        /// </summary>
        /// <returns>指定した使用ﾎﾞﾀﾝ一覧</returns>
        public List<UseButton> SelectUseButton()
        {
            // 使用ボタン情報リストを返す
            return this.m_PanelSetting.UseButtonList;
        }
        /// <summary>
        /// [select]使用ﾎﾞﾀﾝ情報を取得
        /// </summary>
        /// <param name="scanBtnName">取得したい使用ﾎﾞﾀﾝの使用ﾎﾞﾀﾝ名</param>
        /// <returns>指定した使用ﾎﾞﾀﾝ情報</returns>
        public UseButton SelectUseButtonInfo(string scanBtnName)
        {
            // When no button has the given name, the result is a new default UseButton, never
            // null; GetUseButton is the variant that returns null. Names are compared with ==,
            // which is ordinal and case-sensitive, and the first match wins. A found button is the
            // stored object itself.
            UseButton objBtnInfo = new UseButton();

            foreach (UseButton obj in this.m_PanelSetting.UseButtonList)
            {
                if (obj.ScanBtnName == scanBtnName)
                {
                    objBtnInfo = obj;
                    break;
                }
            }

            return objBtnInfo;
        }

        /// <summary>
        /// 使用できる登録ボタン名か調べる
        /// </summary>
        /// <param name="scanBtnName">使用ボタン名</param>
        /// <returns>true:使用できる使用ボタン名 / false:既に登録しているボタン名</returns>
        public bool CheckUseButton(string scanBtnName)
        {
            // Answers whether a name is still free: true when no defined button carries it, false
            // on the first exact, case-sensitive match. An empty UseButtonList gives true; a null
            // one throws NullReferenceException.
            bool flg = true;

            foreach (UseButton objBtnInfo in this.m_PanelSetting.UseButtonList)
            {
                // 使用ボタンリストから検索するボタン名と同じ物があるか調べる
                if (objBtnInfo.ScanBtnName == scanBtnName)
                {
                    // 登録済みのボタン名と一致した場合はfalseを返す
                    flg = false;
                    break;
                }
            }

            return flg;
        }

        #endregion

        #region SelectSearchSetting

        /// <summary>
        /// [select]検索設定情報を取得
        /// </summary>
        /// <returns>検索設定情報</returns>
        public SearchSetting SelectSearchSetting()
        {
            // 検索設定情報を返す
            return this.m_PanelSetting.SearchSetting;
        }

        #endregion

        /// <summary>
        /// [select]機器一覧を取得
        /// </summary>
        /// <returns>機器情報全てを返す</returns>
        /// <remarks>
        /// 機器情報全てを返します
        /// </remarks>
        public List<MFPInfo> SelectMFPList()
        {
            // 機器情報リストを返す
            return this.m_PanelSetting.MFPList;
        }
        /// <summary>
        /// [select]機器情報を取得
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <returns>機器名に該当する機器情報を返す</returns>
        public MFPInfo SelectMFPInfo(string mfpName)
        {
            // Returns the first device whose MFPName equals mfpName as the live object, so changes
            // to it show up in MFPList. When nothing matches, it returns a new empty MFPInfo
            // rather than null.
            MFPInfo objMFPInfo = new MFPInfo();

            // 機器一覧
            foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
            {
                if (objMFP.MFPName == mfpName)
                {
                    objMFPInfo = objMFP;
                    break;
                }
            }

            return objMFPInfo;
        }

        /// <summary>
        /// 登録済みの機材情報か調べる
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>true:登録されていないIPアドレス / false:既に登録していあIPアドレス</returns>
        public bool CheckMFPInfo(string ipAddress)
        {
            // Checks uniqueness by IP address only, as an exact string comparison, so values that
            // differ only in spacing or leading zeros count as different. Returns true when no
            // device has it. InsertMFPInfo does not call this, so the duplicate test is a separate
            // call.
            bool flg = true;

            // 機器一覧
            foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
            {
                if (objMFPInfo.IPAddress == ipAddress)
                {
                    // 登録されている場合はfalseを返し、無ければtrueを返す
                    flg = false;
                    break;
                }
            }

            return flg;
        }

        /// <summary>
        /// ソート・スキャンファイリング機能
        /// </summary>
        /// <returns></returns>
        public bool CheckSortScanFunction()
        {
            // Returns true as soon as any registration of any device has at least one button
            // assigned. Devices without a RegistrationList and registrations without a
            // UseButtonList are skipped rather than failing. Returns false for a null or empty
            // MFPList, or when no assignment exists.
            try
            {
                // 機器情報リストがnull
                if (this.m_PanelSetting.MFPList == null)
                {
                    return false;
                }

                foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
                {
                    if (objMFP.RegistrationList == null)
                    {
                        continue;
                    }
                    foreach (RegistrationInfo objReg in objMFP.RegistrationList)
                    {
                        // アカウントへの割り当てリストがnull
                        if (objReg.UseButtonList != null)
                        {
                            if (objReg.UseButtonList.Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
            catch
            {
                // Rethrows with the original stack, so exceptions reach the caller exactly as they
                // would with no try block.
                throw;
            }
        }

        /// <summary>
        /// カラー非対応機器の使用ボタン割り当て確認
        /// </summary>
        /// <returns>配列も値 0＝カラー非対応機器名、1＝割り当てているTIFF・PDFボタン名、空ならば割り当ててない</returns>
        public string[] CheckMFPColorType_UseButton()
        {
            // Both slots start null and are only ever filled together, so a null first element
            // means no device with ColorType 0 has such a button assigned.
            string[] resultList = new string[2];
            List<string> ckeckList = new List<string>();
            List<UseButton> objBtnInfo = this.m_PanelSetting.UseButtonList;

            // 使用ボタン情報の中でTIFFとPDFのファイルタイプを探す
            foreach (UseButton useBtn in objBtnInfo)
            {
                // Collects the names of buttons with FileType 2 or 3 first, so the device scan
                // below only has to test names. For example, buttons Scan1 (type 3) and Scan2
                // (type 1) give a check list of just Scan1.
                if ((useBtn.FileType == 3) || (useBtn.FileType == 2))
                {
                    // リストに追加
                    ckeckList.Add(useBtn.ScanBtnName);
                }
            }

            // 機器一覧
            foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
            {
                // カラー非対応機器か判定
                if (objMFP.ColorType == 0)
                {
                    // アカウント登録情報を取得
                    foreach (RegistrationInfo regInfo in objMFP.RegistrationList)
                    {
                        foreach (string button in ckeckList)
                        {
                            // Goes by device order first, then registration order, then check-list
                            // order, and stops at the first hit; a ColorType 0 device whose
                            // registration lists Scan1 returns {device name, "Scan1"}. A null
                            // RegistrationList or UseButtonList on a ColorType 0 device throws out
                            // of this method.
                            if(regInfo.UseButtonList.Contains(button))
                            {
                                resultList[0] = objMFP.MFPName;
                                resultList[1] = button;

                                // 結果を返す
                                return resultList;
                            }
                        }
                    }
                }
            }

            return resultList;
        }

        #region CheckStudyFunction

        /// <summary>
        /// [確認]指定した機器の学習機能
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <returns>true:学習機能がある/false:学習機能がない</returns>
        public bool CheckStudyFunction(string mfpName)
        {
            // Returns false both when the device is absent and when its IsStudyFunction is false.
            // Only the first device with the given name is consulted.
            bool IsStudyFunction = false;

            // 機器情報一覧
            foreach (MFPInfo MFPInfo in this.m_PanelSetting.MFPList)
            {
                // 入力された機器名と一致
                if (MFPInfo.MFPName == mfpName)
                {
                    //学習機能
                    IsStudyFunction = MFPInfo.IsStudyFunction; 
                    break;
                }
            }

            //機器情報が存在しなかった場合はfalseを返す
            return IsStudyFunction;
        }

        #endregion

        /// <summary>
        /// [select]機器情報を取得
        /// </summary>
        /// <param name="macAddress">MACアドレス</param>
        /// <returns>MACアドレスに該当する機器情報を返す</returns>
        public MFPInfo SelectMFPInfoMac(string macAddress)
        {
            MFPInfo mfpInfo = new MFPInfo();

            // 機器一覧
            foreach (MFPInfo obj in this.m_PanelSetting.MFPList)
            {
                // String.Compare with ignoreCase true makes this lookup case-insensitive, so
                // "AA-BB" matches "aa-bb". SelectMFPRegistrationInfo below compares MAC addresses
                // with ==, which is case-sensitive.
                if (String.Compare(obj.MACAddress, macAddress, true) == 0)
                {
                    mfpInfo = obj;
                    break;
                }
            }

            return mfpInfo;
        }

        /// <summary>
        /// 機器情報から登録情報を取得する
        /// </summary>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="apID">APID</param>
        /// <returns>機器情報に登録された登録情報</returns>
        public RegistrationInfo SelectMFPRegistrationInfo(string macAddress, string apID)
        {
            RegistrationInfo objRemote = new RegistrationInfo();

            // The outer loop has no break, so every device with this MAC is searched, and a
            // matching APID in a later device replaces an earlier result. The inner break only
            // stops at the first matching registration within one device. With no match, the
            // result is a new empty RegistrationInfo.
            foreach (MFPInfo MFPInfo in this.m_PanelSetting.MFPList)
            {
                // MACアドレスが一致する
                if (MFPInfo.MACAddress == macAddress)
                {
                    foreach (RegistrationInfo regInfo in MFPInfo.RegistrationList)
                    {
                        // APIDが一致する
                        if (regInfo.APID == apID)
                        {
                            objRemote = regInfo;
                            break;
                        }
                    }
                }
            }

            return objRemote;
        }

        #region SelectMFPButton

        /// <summary>
        /// [select]機器一覧を取得
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <param name="apID">アカウント名</param>
        /// <returns>機器一覧を返す</returns>
        public List<string> SelectMFPButton(string mfpName, string apID)
        {
            List<string> buttonList = new List<string>();

            try
            {
                foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
                {
                    // 機器仕様リストから機器名が一致するものを検索
                    if (objMFP.MFPName == mfpName)
                    {
                        // アカウントと割り当て情報リストを参照、一致するものを検索してボタン一覧を取得する
                        foreach (RegistrationInfo objRegInfo in objMFP.RegistrationList)
                        {
                            if (objRegInfo.APID == apID)
                            {
                                // Returns the registration's own list, so adding to it or removing
                                // from it edits the stored assignment. The outer loop keeps going,
                                // so if two devices share mfpName, the later match wins.
                                buttonList = objRegInfo.UseButtonList;

                                // 見つかった場合は抜ける
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception is swallowed, and the method returns whatever buttonList held at
                // that moment: the empty list, or a list found before the failure.
                ;
            }

            return buttonList;
        }

        #endregion

        #region GetMFPInfo

        /// <summary>
        /// AP-NO-ノードから機器の情報を取得
        /// </summary>
        /// <param name="apNo">AP-NO</param>
        /// <param name="node">ノード</param>
        /// <returns>機材情報</returns>
        public MFPInfo GetMFPInfo(string apNo, string node)
        {
            // 機器情報を取得
            foreach (MFPInfo mfpInfo in this.m_PanelSetting.MFPList)
            {
                // apNo is converted to int for every registration compared. A non-numeric apNo
                // therefore throws FormatException out of this method once at least one
                // registration exists, and a null apNo converts to 0. Because the match is
                // numeric, "05" finds APNo 5. node is compared with the registration's MACAddress,
                // not the device's Node. Returns the first device that has such a registration, or
                // null.
                foreach (RegistrationInfo regInfo in mfpInfo.RegistrationList)
                {
                    // 入力されたAP-NO・ノードから機器情報を取得
                    if ((regInfo.APNo == Convert.ToInt32(apNo)) && (regInfo.MACAddress == node))
                    {
                        return mfpInfo;
                    }
                }
            }

            return null;
        }
        #endregion

        #region GetRegistrationInfo

        /// <summary>
        /// AP-NO-ノードから機器の登録情報を取得
        /// </summary>
        /// <param name="apNo">AP-NO</param>
        /// <param name="node">ノード</param>
        /// <returns>登録情報</returns>
        public RegistrationInfo GetRegistrationInfo(string apNo, string node)
        {
            // 機器情報を取得
            foreach (MFPInfo mfpInfo in this.m_PanelSetting.MFPList)
            {
                // Uses the same search and apNo conversion rules as GetMFPInfo, but returns the
                // matching registration itself, or null.
                foreach (RegistrationInfo regInfo in mfpInfo.RegistrationList)
                {
                    // 入力されたAP-NO・ノードから機器情報を取得
                    if ((regInfo.APNo == Convert.ToInt32(apNo)) && (regInfo.MACAddress == node))
                    {
                        return regInfo;
                    }
                }
            }

            return null;
        }
        #endregion

        #region GetUseButton

        /// <summary>
        /// ボタン名から使用ボタン情報取得
        /// </summary>
        /// <param name="btnName">ボタン名</param>
        /// <returns></returns>
        public UseButton GetUseButton(string btnName)
        {
            foreach (UseButton useBtn in this.m_PanelSetting.UseButtonList)
            {
                // 入力されたボタン名から使用ボタン情報を取得
                if (useBtn.ScanBtnName == btnName)
                {
                    return useBtn;
                }
            }

            return null;
        }
        #endregion

        #region GetStudyUseButtonList

        /// <summary>
        /// アカウント・ノードから学習使用ボタン情報リストを取得
        /// </summary>
        /// <param name="no">アカウント</param>
        /// <param name="node">ノード</param>
        /// <returns>学習使用ボタン情報リスト</returns>
        public List<StudyData> GetStudyUseButtonList(string no, string node)
        {
            foreach (MFPInfo mfpInfo in this.m_PanelSetting.MFPList)
            {
                // Here APNo is turned into a string and compared with no as text. So, unlike
                // GetMFPInfo, "05" does not match APNo 5, and a non-numeric value simply finds
                // nothing. Returns the registration's live UseButtonStudyDataList, or null when no
                // registration matches.
                foreach (RegistrationInfo regInfo in mfpInfo.RegistrationList)
                {
                    // 入力されたアカウント・ノードから学習使用ボタン情報リストを取得
                    if ((Convert.ToString(regInfo.APNo) == no) && (regInfo.MACAddress == node))
                    {
                        return regInfo.UseButtonStudyDataList;
                    }
                }
            }

            return null;
        }
        #endregion

        #region UpdateUseButton

        /// <summary>
        /// [Update]使用ボタン情報を更新
        /// </summary>
        /// <param name="objUseButton">使用ボタン情報</param>
        /// <param name="oldBtnName">変更前の使用ボタンの使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        /// <returns>成功/失敗</returns>
        public bool UpdateUseButton(UseButton objUseButton, string oldBtnName, string apID)
        {
            // Two passes keep the definition list and the per-registration name references in
            // step. The first pass copies the new settings, including a possibly new name, onto
            // every defined button named oldBtnName. The second pass renames oldBtnName to the new
            // name in the registrations of apID only, so registrations under other accounts keep
            // the old name.
            bool state = true;
            int mfp = 0;
            int remote = 0;
            int btn = 0;
            
            try
            {
                // 使用ボタンリスト参照してボタン名を比較
                foreach (UseButton objBtnInfo in this.m_PanelSetting.UseButtonList)
                {
                    // 変更前のボタン名
                    if (objBtnInfo.ScanBtnName == oldBtnName)
                    {
                        // Updates the existing object field by field rather than replacing it, so
                        // references held elsewhere to this UseButton see the new values. There is
                        // no break, so duplicate definitions with the old name are all updated.
                        // btn tracks the foreach position for the indexer.
                        this.m_PanelSetting.UseButtonList[btn].Color = objUseButton.Color;
                        this.m_PanelSetting.UseButtonList[btn].FileType = objUseButton.FileType;
                        this.m_PanelSetting.UseButtonList[btn].IsReNameFolder = objUseButton.IsReNameFolder;
                        this.m_PanelSetting.UseButtonList[btn].MaxMakeFoler = objUseButton.MaxMakeFoler;
                        this.m_PanelSetting.UseButtonList[btn].SortInfoID = objUseButton.SortInfoID;
                        this.m_PanelSetting.UseButtonList[btn].NoticeInfoID = objUseButton.NoticeInfoID;
                        this.m_PanelSetting.UseButtonList[btn].ReNameIDFile = objUseButton.ReNameIDFile;
                        this.m_PanelSetting.UseButtonList[btn].ReNameIDFolder = objUseButton.ReNameIDFolder;
                        this.m_PanelSetting.UseButtonList[btn].Resolution = objUseButton.Resolution;
                        this.m_PanelSetting.UseButtonList[btn].ScanBtnName = objUseButton.ScanBtnName;
                        this.m_PanelSetting.UseButtonList[btn].RenameIDFolderList = objUseButton.RenameIDFolderList;
                        this.m_PanelSetting.UseButtonList[btn].ReNameIDFolderList2 = objUseButton.ReNameIDFolderList2;
                   }

                    btn++;
                }

                btn = 0;

                // 機器情報リストを参照して使用ボタンを変更
                foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
                {
                    foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                    {
                        // 入力されたアカウント名と機器情報リストの登録情報リストの登録情報名が一致した場合のみ
                        if (regInfo.APID == apID)
                        {
                            foreach (string btnInfo in regInfo.UseButtonList)
                            {
                                // 一致する使用ボタン名がある場合は更新する
                                if (btnInfo == oldBtnName)
                                {
                                    // mfp, remote and btn mirror the three foreach positions so
                                    // the indexer can write into the list being walked. Only the
                                    // first occurrence of oldBtnName in each matching registration
                                    // is replaced; for example, [A, Old, C] becomes [A, New, C].
                                    this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList[btn] = objUseButton.ScanBtnName;

                                    // Leaving the inner loop right after the write means the
                                    // enumerator is not advanced over the list that was just
                                    // changed.
                                    break;
                                }

                                btn++;
                            }
                        }

                        remote++;
                        // btn is reset for each registration and remote for each device, so each
                        // index starts from 0 for the next list.
                        btn = 0;
                    }

                    mfp++;
                    remote = 0;
                }

            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region UpdateSearchSetting

        /// <summary>
        /// [Update]使用検索設定情報を更新
        /// </summary>
        /// <param name="objPingInfo">ping情報</param>
        /// <returns>成功/失敗</returns>
        public bool UpdateSearchSetting(bool isVersion1, string community, string userName, string contextName, List<PingInfo> objPingInfo)
        {
            // state turns false when any statement in the try block throws. The four SearchSetting
            // fields written before that point keep their new values, because the catch undoes
            // nothing.
            bool state = true;

            try
            {
                // 検索設定情報を更新
                this.m_PanelSetting.SearchSetting.Community = community;
                this.m_PanelSetting.SearchSetting.ContextName = contextName;
                this.m_PanelSetting.SearchSetting.IsVersion1 = isVersion1;
                this.m_PanelSetting.SearchSetting.UserName = userName;

                throw new InvalidOperationException("ＭＦＰ検索の設定変更に伴う修正が必要");
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region UpdateMFPUseButtonNo

        /// <summary>
        /// [update]機器情報リストに登録された使用ボタンの表示順を変更
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <param name="useBtnName">使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        public void UpdateMFPUseButtonNoUp(string mfpName, string useBtnName, string apID)
        {
            // Moves useBtnName one place up within the first matching device and account.
            // oldUseBtn remembers the name just passed, and on a match the two are swapped; for
            // example, [A, B, C] with C becomes [A, C, B]. If the name is not in the list, or no
            // device or account matches, nothing changes.
            int mfp = 0;
            int remote = 0;
            int btn = 0;
            string oldUseBtn = "";

            foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
            {
                // 機器名が一致
                if (objMFPInfo.MFPName == mfpName)
                {
                    foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                    {
                        // 入力されたアカウント名と一致
                        if (regInfo.APID == apID)
                        {
                            foreach (string btnInfo in regInfo.UseButtonList)
                            {
                                // 使用ボタン名が一致した場合は更新して抜ける
                                if (btnInfo == useBtnName)
                                {
                                    // The two writes swap the matched name with its predecessor,
                                    // and the break right after keeps the loop from continuing
                                    // over the changed list.
                                    this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList[btn - 1] = btnInfo;
                                    this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList[btn] = oldUseBtn;

                                    break;
                                }

                                oldUseBtn = btnInfo;
                                btn++;
                            }

                            // Stops after the first registration with apID, whether or not the
                            // name was found in it.
                            break;
                        }

                        remote++;
                    }

                    break;
                }

                mfp++;
            }
        }

        /// <summary>
        /// [update]機器情報リストに登録された使用ボタンの表示順を変更
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <param name="useBtnName">使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        public void UpdateMFPUseButtonNoDown(string mfpName, string useBtnName, string apID)
        {
            // Moves useBtnName one place down: flg is set when the name is met, and the next entry
            // is then swapped with it. For example, [A, B, C] with A becomes [B, A, C]. When the
            // name is last or absent, no swap happens and the list is unchanged.
            bool flg = false;
            int mfp = 0;
            int remote = 0;
            int btn = 0;
            string oldUseBtn = "";

            foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
            {
                // 機器名が一致
                if (objMFPInfo.MFPName == mfpName)
                {
                    foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                    {
                        // 入力されたアカウント名と一致
                        if (regInfo.APID == apID)
                        {
                            foreach (string btnInfo in regInfo.UseButtonList)
                            {
                                // 使用ボタン名が一致
                                if (btnInfo == useBtnName)
                                {
                                    oldUseBtn = btnInfo;
                                    flg = true;
                                }
                                else if (flg)
                                {
                                    // btn is the position of the entry after the match, so btn - 1
                                    // is the matched slot. The following name moves up into that
                                    // slot, and the matched name, held in oldUseBtn, moves down.
                                    this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList[btn - 1] = btnInfo;
                                    this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList[btn] = oldUseBtn;

                                    break;
                                }

                                btn++;
                            }

                            break;
                        }

                        remote++;
                    }

                    break;
                }

                mfp++;
            }
        }

        #endregion

        #region UpdateMFPInfo

        /// <summary>
        /// [Update]機器情報を更新
        /// </summary>
        /// <param name="baseMFPName">更新前の機器名</param>
        /// <returns>成功/失敗</returns>
        public bool UpdateMFPInfo(string macAddress, string mfpName, string ipAddress, int type,
            string MFPDeviceID, string node, int registrationState, bool isStudyFunction,
            string adminPass, string baseMFPName)
        {
            // Finds the first device named baseMFPName and overwrites its identity fields in
            // place; because the new name comes from mfpName, this can also rename the device.
            // ColorType, RegistrationList and other members are untouched. When no device matches,
            // nothing changes and the result is still true; false only comes from an exception,
            // such as a null MFPList.
            bool state = true;
            int mfp = 0;

            try
            {
                foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
                {
                    // 参照してMFP名が一致するものを見つける
                    if (objMFP.MFPName == baseMFPName)
                    {
                        // 機器情報を更新する
                        this.m_PanelSetting.MFPList[mfp].MACAddress = macAddress;
                        this.m_PanelSetting.MFPList[mfp].MFPName = mfpName;
                        this.m_PanelSetting.MFPList[mfp].IPAddress = ipAddress;
                        this.m_PanelSetting.MFPList[mfp].MFPDeviceID = MFPDeviceID;
                        this.m_PanelSetting.MFPList[mfp].Node = node;
                        this.m_PanelSetting.MFPList[mfp].Type = type;
                        this.m_PanelSetting.MFPList[mfp].RegistrationState = registrationState;
                        this.m_PanelSetting.MFPList[mfp].IsStudyFunction = isStudyFunction;
                        this.m_PanelSetting.MFPList[mfp].AdminPass = adminPass;

                        break;
                    }

                    mfp++;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        /// <summary>
        /// Same as the overload above, but RegistrationAddress is also written. A null iconList
        /// keeps the device's current IconList; any other value replaces it with the caller's list
        /// object itself.
        /// </summary>
        public bool UpdateMFPInfo(string macAddress, string mfpName, string ipAddress, int type,
            string MFPDeviceID, string node, int registrationState, bool isStudyFunction,
            string adminPass, string baseMFPName, string registrationAddress, List<IconInfo> iconList)
        {
            bool state = true;
            int mfp = 0;

            try
            {
                foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
                {
                    // 参照してMFP名が一致するものを見つける
                    if (objMFP.MFPName == baseMFPName)
                    {
                        // 機器情報を更新する
                        this.m_PanelSetting.MFPList[mfp].MACAddress = macAddress;
                        this.m_PanelSetting.MFPList[mfp].MFPName = mfpName;
                        this.m_PanelSetting.MFPList[mfp].IPAddress = ipAddress;
                        this.m_PanelSetting.MFPList[mfp].MFPDeviceID = MFPDeviceID;
                        this.m_PanelSetting.MFPList[mfp].Node = node;
                        this.m_PanelSetting.MFPList[mfp].Type = type;
                        this.m_PanelSetting.MFPList[mfp].RegistrationState = registrationState;
                        this.m_PanelSetting.MFPList[mfp].IsStudyFunction = isStudyFunction;
                        this.m_PanelSetting.MFPList[mfp].AdminPass = adminPass;
                        this.m_PanelSetting.MFPList[mfp].RegistrationAddress = registrationAddress;
                        if (iconList != null)
                        {
                            this.m_PanelSetting.MFPList[mfp].IconList = iconList;
                        }
                        
                        break;
                    }

                    mfp++;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region UpdateMFPState

        /// <summary>
        /// 機器情報の登録状態変更
        /// </summary>
        /// <param name="mfpName">登録する機器名</param>
        /// <param name="registrationState">登録状態</param>
        public void UpdateMFPState(string mfpName, int registrationState)
        {
            // Sets RegistrationState on the first device with this name. A name that matches
            // nothing is ignored silently, and a null MFPList throws to the caller because there
            // is no catch.
            int mfp = 0;

            // MFP情報リスト
            foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
            {
                // 参照してMFP名が一致するものを見つける
                if (objMFP.MFPName == mfpName)
                {
                    // 登録状態
                    this.m_PanelSetting.MFPList[mfp].RegistrationState = registrationState;

                    break;
                }

                mfp++;
            }
        }

        #endregion

        #region UpdateStudyFunction

        /// <summary>
        /// [Update]機器情報を更新
        /// </summary>
        /// <param name="isStudyFunction">学習機能</param>
        /// <param name="baseMFPName">更新前の機器名</param>
        /// <returns>成功/失敗</returns>
        public bool UpdateStudyFunction(bool isStudyFunction, string baseMFPName)
        {
            // Changes only IsStudyFunction of the first device named baseMFPName, and returns true
            // even when no device matches.
            bool state = true;
            int mfp = 0;

            try
            {
                foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
                {
                    // 参照してMFP名が一致するものを見つける
                    if (objMFP.MFPName == baseMFPName)
                    {
                        // 機器情報を更新する
                        this.m_PanelSetting.MFPList[mfp].IsStudyFunction = isStudyFunction;

                        break;
                    }

                    mfp++;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region UpdateRegistraionInfo

        /// <summary>
        /// [update]機器情報変更
        /// </summary>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="mfpName">変更する機器名</param>
        /// <param name="apID">アカウント名・ノード</param>
        /// <param name="apNo">AP-NO</param>
        /// <returns>成功/失敗</returns>
        public bool UpdateRegistraionInfo(string macAddress, string mfpName, string apID, int apNo)
        {
            // Within the first device named mfpName, every registration whose APID equals apID
            // gets the new APNo and MACAddress, because the inner loop has no break. These are the
            // two values GetMFPInfo and GetRegistrationInfo match on. Returns true even when
            // nothing matched.
            bool state = true;
            int mfp = 0;
            int remote = 0;

            try
            {
                foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
                {
                    // 機器名が一致
                    if (objMFP.MFPName == mfpName)
                    {
                        foreach (RegistrationInfo regInfo in objMFP.RegistrationList)
                        {
                            // アカウント名・ノードが一致
                            if (regInfo.APID == apID)
                            {
                                this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].APNo = apNo;
                                this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].MACAddress = macAddress;
                            }

                            // remote counts every registration, matched or not, so it stays equal
                            // to the foreach position the indexer needs.
                            remote++;
                        }

                        break;
                    }

                    mfp++;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }
        #endregion

        #region InsertMFPInfo

        /// <summary>
        /// [insert]機器情報追加
        /// </summary>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="mfpName">挿入する機器名</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="type">種類</param>
        /// <param name="MFPDeviceID">デバイスID</param>
        /// <param name="node">ノード</param>
        /// <param name="registrationState">登録状態</param>
        /// <param name="strPass">管理パスワード</param>
        /// <param name="colorType">カラータイプ</param>
        /// <param name="apID">アカウント名</param>
        /// <returns>成功/失敗</returns>
        public bool InsertMFPInfo(string macAddress, string mfpName, string ipAddress, int type,
            string MFPDeviceID, string node, int registrationState, string strPass, int colorType, string apID)
        {
            // Appends without checking for an existing name, IP or MAC address. IsStudyFunction,
            // IconList and the other members not set here keep MFPInfo's defaults. strPass is held
            // as given in memory and only goes through encryption when PanelDataSave writes the
            // file.
            bool state = true;

            try
            {
                MFPInfo mfpInfo;
                // A new device starts with exactly one registration, which carries only apID. Its
                // UseButtonList is whatever RegistrationInfo's constructor provides, and
                // InsertMFPUseButton later adds to that list.
                RegistrationInfo objRegistration = new RegistrationInfo();
                List<RegistrationInfo> registrationList = new List<RegistrationInfo>();

                // 登録情報リストの登録情報名も初期化
                objRegistration.APID = apID;
                registrationList.Add(objRegistration);

                // 新規情報で機器リストを作成
                mfpInfo = new MFPInfo();
                mfpInfo.MACAddress = macAddress;
                mfpInfo.MFPName = mfpName;
                mfpInfo.IPAddress = ipAddress;
                mfpInfo.Type = type;
                mfpInfo.MFPDeviceID = MFPDeviceID;
                mfpInfo.Node = node;
                mfpInfo.RegistrationState = registrationState;

                mfpInfo.RegistrationList = registrationList;

                // 初期設定ではパスワードは空白でOK
                mfpInfo.AdminPass = strPass;
                mfpInfo.ColorType = colorType;

                // 新規情報追加
                this.m_PanelSetting.MFPList.Add(mfpInfo);
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region InsertMFPUseButton

        /// <summary>
        /// [insert]機器リストに登録された使用ボタンを追加
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <param name="useBtnName">使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        public bool InsertMFPUseButton(string mfpName, string useBtnName, string apID)
        {
            bool state = true;
            int mfp = 0;
            int remote = 0;

            try
            {
                foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
                {
                    // 機器名が一致
                    if (objMFPInfo.MFPName == mfpName)
                    {
                        foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                        {
                            // 入力されたアカウント名と一致
                            if (regInfo.APID == apID)
                            {
                                // Appends the name to the first registration with apID in each
                                // device named mfpName; the outer loop has no break, so every
                                // device with that name gets it. The name is not checked against
                                // existing entries, so adding it twice lists it twice.
                                this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList.Add(useBtnName);

                                break;
                            }

                            remote++;
                        }
                    }

                    mfp++;
                    // remote is reset for each device. After the inner break it still holds the
                    // matched index, which the next device must not inherit.
                    remote = 0;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        /// <summary>
        /// [insert]使用ボタン追加
        /// </summary>
        /// <param name="objUse">使用ボタン情報</param>
        /// <returns>成功/失敗</returns>
        public bool InsertUseButton(UseButton objUse)
        {
            bool state = true;

            try
            {
                // Copies the caller's settings into a new UseButton, so later assignments to
                // objUse's own fields do not reach the stored definition. ReNameIDFolderList2 is
                // assigned as the same object and so stays shared with objUse. No duplicate-name
                // check is made here; CheckUseButton is the separate test.
                UseButton objBtnInfo = new UseButton();

                objBtnInfo.Color = objUse.Color;
                objBtnInfo.FileType = objUse.FileType;
                objBtnInfo.IsReNameFolder = objUse.IsReNameFolder;
                objBtnInfo.SortInfoID = objUse.SortInfoID;
                objBtnInfo.NoticeInfoID = objUse.NoticeInfoID;
                objBtnInfo.MaxMakeFoler = objUse.MaxMakeFoler;
                objBtnInfo.ReNameIDFile = objUse.ReNameIDFile;
                objBtnInfo.ReNameIDFolder = objUse.ReNameIDFolder;
                objBtnInfo.Resolution = objUse.Resolution;
                objBtnInfo.ScanBtnName = objUse.ScanBtnName;
                objBtnInfo.RenameIDFolderList = objUse.RenameIDFolderList;
                objBtnInfo.ReNameIDFolderList2 = objUse.ReNameIDFolderList2;

                // 新規情報追加
                this.m_PanelSetting.UseButtonList.Add(objBtnInfo);
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region DeleteMFPInfo

        /// <summary>
        /// 機器情報削除
        /// </summary>
        /// <param name="mfpName">削除する機器名</param>
        public void DeleteMFPInfo(string mfpName)
        {
            // Removes only the first device with this name. Button definitions are not touched and
            // may still be assigned in other devices' registrations.
            int mfp = 0;

            // 機器情報リスト
            foreach (MFPInfo objMFP in this.m_PanelSetting.MFPList)
            {
                if (objMFP.MFPName == mfpName)
                {
                    // 情報削除
                    this.m_PanelSetting.MFPList.RemoveAt(mfp);
                    // The break right after RemoveAt is required: continuing the foreach over a
                    // List<T> that has just shrunk would make the enumerator throw
                    // InvalidOperationException.
                    break;
                }

                mfp++;
            }
        }

        #endregion

        #region DeleteUseButton

        /// <summary>
        /// [delete]使用ボタン削除
        /// </summary>
        /// <param name="scanBtnName">削除する使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        /// <returns>成功/失敗</returns>
        public bool DeleteUseButton(string scanBtnName, string apID)
        {
            // Deletes a button in two places: first the first definition named scanBtnName in
            // UseButtonList, then the first reference to that name in every registration of apID
            // across all devices. References under other accounts remain. Each step proceeds even
            // when the other found nothing.
            bool state = true;
            int mfp = 0;
            int remote = 0;
            int btn = 0;

            try
            {
                // 使用ボタン一覧から使用ボタンを削除
                foreach (UseButton objBtnInfo in this.m_PanelSetting.UseButtonList)
                {
                    if (objBtnInfo.ScanBtnName == scanBtnName)
                    {
                        // 見つかった使用ボタン情報を削除する
                        this.m_PanelSetting.UseButtonList.RemoveAt(btn);

                        // Stopping right after RemoveAt avoids advancing the enumerator over the
                        // changed list.
                        break;
                    }

                    btn++;
                }

                btn = 0;

                // 機器一覧から選択したアカウント情報を検索して、使用ボタンを削除
                foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
                {
                    foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                    {
                        // 入力されたアカウント名と機器情報リストの登録情報リストの登録情報名と
                        // 一致した場合のみ使用ボタンの情報を削除
                        if (regInfo.APID == apID)
                        {
                            foreach (string btnInfo in regInfo.UseButtonList)
                            {
                                if (btnInfo == scanBtnName)
                                {
                                    // Each matching registration loses just its first occurrence
                                    // of the name; for example, [A, X, B, X] becomes [A, B, X].
                                    this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList.RemoveAt(btn);

                                    break;
                                }
                            
                                btn++;
                            }
                        }

                        remote++;
                        btn = 0;
                    }

                    mfp++;
                    remote = 0;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region DeleteMFPUseButton

        /// <summary>
        /// [delete]機器に表示される使用ボタンの削除
        /// </summary>
        /// <param name="mfpName">機器名</param>
        /// <param name="useBtnName">使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        public bool DeleteMFPUseButton(string mfpName, string useBtnName, string apID)
        {
            // Removes the name from one registration only: the first registration with apID in the
            // first device named mfpName. The definition in UseButtonList is kept, so the button
            // can still be assigned elsewhere. Returns true whether or not anything was removed.
            bool state = true;
            int mfp = 0;
            int remote = 0;
            int btn = 0;

            try
            {
                foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
                {
                    // 機器名が一致
                    if (objMFPInfo.MFPName == mfpName)
                    {
                        foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                        {
                            // 入力されたアカウント名と一致
                            if (regInfo.APID == apID)
                            {
                                foreach (string btnInfo in regInfo.UseButtonList)
                                {
                                    if (btnInfo == useBtnName)
                                    {
                                        this.m_PanelSetting.MFPList[mfp].RegistrationList[remote].UseButtonList.RemoveAt(btn);

                                        break;
                                    }

                                    btn++;
                                }

                                break;
                            }

                            remote++;
                        }

                        break;
                    }

                    mfp++;
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        #endregion

        #region DeleteCheckUseButton

        /// <summary>
        /// ﾎﾞﾀﾝ削除時ボタンが使用ボタンリストに登録されているか
        /// </summary>
        /// <param name="scanBtnName">検索する使用ボタン名</param>
        /// <param name="apID">アカウント名</param>
        /// <returns>true:使用されてない/false:機器情報にボタンの情報が存在する</returns>
        public bool DeleteCheckUseButton(string scanBtnName, string apID)
        {
            // Scans every device, but only the registrations of apID, and returns false on the
            // first one that still lists scanBtnName. true means the button can be deleted for
            // that account without leaving a reference; assignments under other accounts are not
            // considered.
            bool flg = true;

            foreach (MFPInfo objMFPInfo in this.m_PanelSetting.MFPList)
            {
                foreach (RegistrationInfo regInfo in objMFPInfo.RegistrationList)
                {
                    // 入力されたアカウント名と一致
                    if (regInfo.APID == apID)
                    {
                        foreach (string btnInfo in regInfo.UseButtonList)
                        {
                            if (btnInfo == scanBtnName)
                            {
                                flg = false;
                                return flg;
                            }

                        }
                    }
                }
            }

            return flg;
        }

        #endregion

        #region PanelDataSave

        /// <summary>
        /// Xmlを出力
        /// </summary>
        /// <param name="filePath">出力先のファイルパス</param>
        /// <returns>成功/失敗</returns>
        public bool PanelDataSave(string filePath)
        {
            bool state = true;

            try
            {
                // FileMode.Create replaces any existing file at once, before serialization starts.
                // If Serialize throws, the file is left truncated or partly written and the method
                // returns false.
                XmlSerializer x = new XmlSerializer(typeof(PanelSetting));

                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    List<string> list = new List<string>();
                    string temp;
                    try
                    {
                        foreach (MFPInfo obj in m_PanelSetting.MFPList)
                        {
                            temp = obj.AdminPass;
                            list.Add(temp);
                            // Passwords are encrypted in place on the live MFPInfo objects only
                            // for the duration of the Serialize call. Each plain value is saved in
                            // list first, in MFPList order, so the finally block can put it back
                            // even when encryption or serialization throws midway.
                            obj.AdminPass = PasswordCriptAccess.RegSetStrCrypto(temp);
                        }
                        x.Serialize(fs, m_PanelSetting);
                    }
                    finally
                    {
                        // Index i in list matches MFPList[i] because both were filled in the same
                        // order and nothing reorders MFPList in between. Only the entries saved
                        // before a failure are restored, and those are exactly the ones that were
                        // changed.
                        for (int i = 0; i < list.Count; i++)
                        {
                            m_PanelSetting.MFPList[i].AdminPass = list[i];
                        }
                    }
                }
            }
            catch
            {
                state = false;
            }

            return state;
        }

        /// <summary>
        /// Xmlを出力 通常データ
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool PanelDataSave()
        {
            // Writes PanelSetting.xml into the EnumFolderName.Normal folder under the application
            // base directory.
            return PanelDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Normal + "/PanelSetting.xml");
        }

        /// <summary>
        /// Xmlを出力　一時データ
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool PanelDataSaveForTemporaryFolder()
        {
            // Performs the same save into the EnumFolderName.Temporary folder. This class reads
            // such a file back only through Initialize(filePath).
            return PanelDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Temporary + "/PanelSetting.xml");
        }

        /// <summary>
        /// 機器のIDからデバイスIDを取得
        /// </summary>
        /// <param name="MFPDeviceID">The MF p device ID.</param>
        /// <returns></returns>
        public string GetDeviceID(string MFPDeviceID)
        {
            // Looks up by MFPDeviceID but returns the separate DeviceID property of the first
            // matching device, or null when none matches.
            foreach (MFPInfo obj in this.m_PanelSetting.MFPList)
            {
                if (obj.MFPDeviceID == MFPDeviceID)
                {
                    return obj.DeviceID;
                }
            }

            return null;
        }

        #endregion

        #region PanelSettingLoad

        /// <summary>
        /// XMLファイルを読込みます
        /// </summary>
        /// <param name="filePath"></param>
        private void PanelSettingLoad(string filePath)
        {
            // The existence check turns an absent file into an ApplicationException that names the
            // path. Every caller in this class catches it and returns false.
            if (!File.Exists(filePath))
            {
                throw new ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // Resetting the attributes to Normal clears flags such as read-only before the file is
            // opened. This also lets a later PanelDataSave with FileMode.Create overwrite the
            // file.
            File.SetAttributes(filePath, FileAttributes.Normal);
            XmlSerializer x = new XmlSerializer(typeof(PanelSetting));

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // m_PanelSetting is replaced only after Deserialize returns, so a parse failure
                // leaves the old object in place. Once it is replaced, lists handed out earlier by
                // the Select and Get methods belong to the old object and no longer reflect this
                // instance.
                m_PanelSetting = (PanelSetting)x.Deserialize(fs);
            }

            int mfpCnt = this.m_PanelSetting.MFPList.Count;
            for (int i = 0; i < mfpCnt; i++)
            {
                // Each stored AdminPass is run through RegGetStrCrypto, so the in-memory value is
                // the one PanelDataSave later passes to RegSetStrCrypto before writing.
                m_PanelSetting.MFPList[i].AdminPass = PasswordCriptAccess.RegGetStrCrypto(this.m_PanelSetting.MFPList[i].AdminPass);
            }

            for (int i = 0; i < m_PanelSetting.UseButtonList.Count; i++)
            {
                // Moves the single ReNameIDFolder value into ReNameIDFolderList2 when that list is
                // empty, then clears the single field in both cases. For example, ReNameIDFolder
                // "Dept" with an empty list gives list ["Dept"] and an empty field; with list
                // ["A"], the list stays ["A"] and "Dept" is dropped. After a load, ReNameIDFolder
                // is therefore null or empty for every button.
                if (!string.IsNullOrEmpty(m_PanelSetting.UseButtonList[i].ReNameIDFolder))
                {
                    if (m_PanelSetting.UseButtonList[i].ReNameIDFolderList2.Count == 0)
                    {
                        m_PanelSetting.UseButtonList[i].ReNameIDFolderList2.Add(m_PanelSetting.UseButtonList[i].ReNameIDFolder);
                    }
                    m_PanelSetting.UseButtonList[i].ReNameIDFolder = string.Empty;
                }
            }
            
            // メモに改行があると、ディレクトリ名が変更されないため対策
            for (int j = 0; j < this.m_PanelSetting.MFPList.Count; j++)
            {
                for (int k = 0; k < m_PanelSetting.MFPList[j].BOXList.Count; k++)
                {
                    m_PanelSetting.MFPList[j].BOXList[k].Memo = m_PanelSetting.MFPList[j].BOXList[k].Memo.Replace("\r", "").Replace("\n", "");
                }
            }
        }

        /// <summary>
        /// Fills in the FAX transfer CheckFolder of each device whose CheckFolder is empty and
        /// whose SMBInfo is set, building a UNC path from the SMB host name and file path. Devices
        /// with a non-empty CheckFolder, or with no FAXTransferSetting, are left alone. A null
        /// CheckFolder throws on Length, which XmlReLoad turns into false.
        /// </summary>
        private void ResettingCheckFolder()
        {
            int mfpCnt = this.m_PanelSetting.MFPList.Count;
            string folder;
            for (int i = 0; i < mfpCnt; i++)
            {
                if (this.m_PanelSetting.MFPList[i].FAXTransferSetting != null)
                {
                    if ((this.m_PanelSetting.MFPList[i].FAXTransferSetting.CheckFolder.Length == 0)
                        && (this.m_PanelSetting.MFPList[i].FAXTransferSetting.SMBInfo != null))
                    {
                        // For example, HostName "srv" and FilePath "fax\in" give \\srv\fax\in, and
                        // the check below adds the trailing backslash to make \\srv\fax\in\. A
                        // FilePath that already ends in a backslash gets none added.
                        folder = @"\\" + this.m_PanelSetting.MFPList[i].FAXTransferSetting.SMBInfo.HostName + @"\" + this.m_PanelSetting.MFPList[i].FAXTransferSetting.SMBInfo.FilePath;
                        if (folder.Substring(folder.Length - 1) != @"\")
                        {
                            folder = folder + @"\";
                        }

                        this.m_PanelSetting.MFPList[i].FAXTransferSetting.CheckFolder = folder;
                    }
                }
            }
        }
        #endregion
    }
}
