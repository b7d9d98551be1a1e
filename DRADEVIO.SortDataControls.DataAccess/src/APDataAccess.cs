/*
 * Holds the AP settings in memory as one APSetting object and moves it to and from XML with
 * XmlSerializer. Initialize reads the file through APInfoLoad. On any failure it leaves an empty
 * APList, so lookups still have a list to walk. GetAPInfo, GetAPInfoList and UpdateAPInfo all work
 * on that in-memory list, and edits reach disk only when an APDataSave overload runs. The default
 * load and save paths are the same config-folder file.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml.Serialization;

using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.AP;


namespace DRADEVIO.SortDataControls.DataAccess
{
    public class APDataAccess
    {
        #region 変数
        /// <summary>
        /// Starts as an empty APSetting so the property has an object before Initialize runs; each
        /// successful load replaces it wholesale.
        /// </summary>
        private APSetting m_APSetting;

        /// <summary>
        /// APアドレス情報リスト
        /// </summary>
        public APSetting APSetting
        {
            get { return m_APSetting; }
            set { m_APSetting = value; }
        }

        #endregion

        #region コンストラクタ、デストラクタ
        /// <summary>
        /// データアクセスクラスコンストラクタ
        /// </summary>
        public APDataAccess()
        {
            m_APSetting = new APSetting();
        }

        /// <summary>
        /// データアクセスクラスデストラクタ
        /// </summary>
        ~APDataAccess()
        {
            // Dispose does nothing here; the call lets a subclass that overrides it release
            // resources at finalization.
            Dispose();
        }

        /// <summary>
        /// リソース解放処理
        /// </summary>
        public virtual void Dispose() { }

        #endregion

        #region パブリック関数
        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <returns>true=成功, false=失敗</returns>
        public bool Initialize()
        {
            bool ret = true;
            try
            {
                // Application base directory plus the config folder plus "/APSetting.xml", the
                // same file APDataSave() writes.
                APInfoLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.CONFIGFOLDER + "/APSetting.xml");
            }
            catch
            {
                ret = false;
                // Only APList is reset: m_APSetting keeps its earlier object, because APInfoLoad
                // assigns it only after Deserialize returns.
                m_APSetting.APList = new List<APInfo>();
            }
            return ret;
        }

        /// <summary>
        /// Same as Initialize() but with a caller-given path.
        /// </summary>
        public bool Initialize(String filePath)
        {
            bool ret = true;
            try
            {
                APInfoLoad(filePath);
            }
            catch
            {
                ret = false;
                m_APSetting.APList = new List<APInfo>();
            }
            return ret;
        }

        /// <summary>
        /// APIDで特定のAP情報の取得
        /// ※ローカルのAP情報リストから取得してくる。
        /// </summary>
        /// <param name="apID">APID</param>
        /// <returns>APInfo</returns>
        public APInfo GetAPInfo(string apID)
        {
            if (m_APSetting.APList.Count > 0)
            {
                foreach (APInfo info in m_APSetting.APList)
                {
                    // Ordinal, case-sensitive comparison; the first match is returned as the live
                    // object, so changing it changes the held setting.
                    if (info.APID == apID)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// AP情報を変更する
        /// </summary>
        /// <param name="apID">AP-ID</param>
        /// <param name="apName">AP名</param>
        /// <returns>true=成功、false=失敗</returns>
        public bool UpdateAPInfo(string apID, string apName)
        {
            bool ret = true;

            // count tracks the loop position so APList[count] is the entry in info; a match at the
            // third entry gives count 2.
            int count = 0;
            try
            {
                foreach (APInfo info in m_APSetting.APList)
                {
                    if (info.APID == apID)
                    {
                        m_APSetting.APList[count].APName = apName;
                        break;
                    }
                    count++;
                }
            }
            catch
            {
                // Only an exception gives false, so an APID with no match still returns true.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// データを設定ファイルに保存する
        /// 指定したパスに保存する
        /// </summary>
        /// <param name="filePath">保存先フォルダパス</param>
        /// <returns>true：正常に保存完了 / false：失敗</returns>
        public bool APDataSave(string filePath)
        {
            bool ret = true;

            // FileMode.Create creates or truncates the file, so it ends up holding only the
            // current setting; errors such as a missing folder return false instead of throwing.
            try
            {
                // XmlSerializerオブジェクトを作成
                // オブジェクトの型を指定する
                XmlSerializer xmlSer =
                    new XmlSerializer(typeof(APSetting));

                // 書き込むファイルを開く（UTF-8 BOM無し）
                using (System.IO.FileStream fs =
                    new System.IO.FileStream(filePath,
                    System.IO.FileMode.Create))
                {
                    // シリアル化し、XMLファイルに保存する
                    xmlSer.Serialize(fs, m_APSetting);
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// データを設定ファイルに保存する
        /// </summary>
        /// <returns>true：正常に保存完了 / false：失敗</returns>
        public bool APDataSave()
        {
            return APDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.CONFIGFOLDER + "/APSetting.xml");
        }

        public bool APDataSaveForTemporaryFolder()
        {
            return APDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TEMPORARYFOLDER + "/APSetting.xml");
        }

        /// <summary>
        /// AP情報リスト取得
        /// ※ローカルのAP情報リストから取得してくる。
        /// </summary>
        /// <returns>List<APInfo></returns>
        public List<APInfo> GetAPInfoList()
        {
            // The held list itself, not a copy, so callers that add or remove entries change what
            // APDataSave writes.
            return m_APSetting.APList;
        }

        /// <summary>
        /// APの情報を取得する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        private void APInfoLoad(String filePath)
        {

            // XMLファイルがない場合
            if (!File.Exists(filePath))
            {
                // Caught by Initialize, which then returns false.
                throw new ApplicationException(String.Format("{0}がありません。", filePath));
            }

            // Sets the attributes to Normal, clearing flags such as read-only, before the file is
            // opened.
            File.SetAttributes(filePath, FileAttributes.Normal);

            XmlSerializer xmlSer = new XmlSerializer(typeof(APSetting));

            // ファイルを開く
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // XMLファイル読み込み
                m_APSetting = (APSetting)xmlSer.Deserialize(fs);
            }
        }

    }
    #endregion

}
