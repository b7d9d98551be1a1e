/*
 * Keeps the fax sender settings in memory as one FAXSenderSetting object, read from and written to
 * XML with XmlSerializer. Initialize loads the file from the permanent folder and then orders the
 * list so the entry with ID FAX_DEFAULT is first, creating one if needed; Initialize(filePath)
 * loads without that step. Lookups and the list getter hand out the live objects, so changes made
 * by callers go into the next save. The save methods write the whole object to a given, permanent
 * or temporary path and report failure as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.FaxSender;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// FAX送信設定をデータアクセスするクラス
    /// </summary>
    public class FaxSenderDataAccess
    {
        #region プロパティ

        /// <summary>
        /// FAX番号情報
        /// </summary>
        private FAXSenderSetting m_FAXSenderSetting;

        /// <summary>
        /// FAX番号情報
        /// </summary>
        public FAXSenderSetting FAXSenderSetting
        {
            get { return m_FAXSenderSetting; }
            set { m_FAXSenderSetting = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaxSenderDataAccess()
        {
            m_FAXSenderSetting = new FAXSenderSetting();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FaxSenderDataAccess()
        {
            // The finalizer calls the virtual Dispose, so an override in a derived class also runs
            // when the object is collected.
            Dispose();
        }

        /// <summary>
        /// オブジェクトの明示的な解放
        /// </summary>
        public virtual void Dispose()
        {

        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Initialize()
        {
            bool result = true;
            // Any load error, including the missing-file ApplicationException from
            // FAXSenderInfoLoad, lands in the catch with false and an empty list, so the
            // default-entry step below still has a list to work on.
            try
            {
                FAXSenderInfoLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/FaxSenderSetting.xml");

               
            }
            catch
            {
                // 失敗
                result = false;
                // もし、ファイルがなかったときのために、新規作成しておく。
                m_FAXSenderSetting.FAXSenderList = new List<FAXSenderInfo>();
                
            }

            // After this block the first entry is FAX_DEFAULT: an empty list gets a fresh default
            // entry, and a list whose first entry is not the default has it moved or created at
            // the front.
            if (m_FAXSenderSetting.FAXSenderList.Count == 0)
            {
                FAXSenderInfo info = new FAXSenderInfo();
                info.FAXSenderID = "FAX_DEFAULT";
                info.FAXID = "FAX番号未指定";
                m_FAXSenderSetting.FAXSenderList.Add(info);
            }
            else if (m_FAXSenderSetting.FAXSenderList[0].FAXSenderID != "FAX_DEFAULT")
            {
                List<FAXSenderInfo> lstInfo = new List<FAXSenderInfo>();

                FAXSenderInfo defaulInfo = null;
                // The Remove inside the foreach is followed at once by break, so the enumerator is
                // never advanced over the changed list; only the first FAX_DEFAULT entry is moved.
                foreach (FAXSenderInfo info in m_FAXSenderSetting.FAXSenderList)
                {
                    if (info.FAXSenderID == "FAX_DEFAULT")
                    {
                        defaulInfo = info;
                        m_FAXSenderSetting.FAXSenderList.Remove(info);
                        break;
                    }
                }

                if (defaulInfo == null)
                {
                    defaulInfo = new FAXSenderInfo();
                    defaulInfo.FAXSenderID = "FAX_DEFAULT";
                    defaulInfo.FAXID = "FAX番号未指定";
                }
                // Example of the rebuild: loaded [A, FAX_DEFAULT, B] gives [FAX_DEFAULT, A, B],
                // and loaded [A, B] gives [new default, A, B].
                lstInfo.Add(defaulInfo);
                lstInfo.AddRange(m_FAXSenderSetting.FAXSenderList);
                m_FAXSenderSetting.FAXSenderList = lstInfo;
            }

            return result;
        }

        /// <summary>
        /// Loads from the given path only; unlike Initialize() it does not put a FAX_DEFAULT entry
        /// first, and on failure it leaves an empty list and returns false.
        /// </summary>
        public bool Initialize(string filePath)
        {
            bool result = true;
            try
            {
                FAXSenderInfoLoad(filePath);
            }
            catch
            {
                // 失敗
                result = false;
                // もし、ファイルがなかったときのために、新規作成しておく。
                m_FAXSenderSetting.FAXSenderList = new List<FAXSenderInfo>();
            }
            return result;
        }



        /// <summary>
        /// 指定されたFAX送信元IDをもとにFAX送信元リストから送信元情報を取得し返す
        /// </summary>
        /// <param name="faxSenderID">FAX送信元ID</param>
        /// <returns>送信元情報</returns>
        public FAXSenderInfo GetFAXSenderInfo(string faxSenderID)
        {
            // Linear search returning the first entry with an equal ID; null when none matches, so
            // callers must check.
            foreach (FAXSenderInfo info in m_FAXSenderSetting.FAXSenderList)
            {
                if (info.FAXSenderID == faxSenderID)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// FAX送信リストを更新する
        /// </summary>
        /// <param name="infoList">更新後FAXリスト情報</param>
        public void UpdateFAXSenderInfoList(List<FAXSenderInfo> infoList)
        {
            // Stores the caller's list reference itself with no FAX_DEFAULT check, so later edits
            // the caller makes to that list change what is saved.
            m_FAXSenderSetting.FAXSenderList = infoList;
        }

        /// <summary>
        /// FAX送信設定情報ファイルにデータを保存（指定したパスにファイルを出力する）
        /// </summary>
        /// <param name="filePath">保存先のファイルへのパス</param>
        /// <returns>処理結果</returns>
        public bool FaxSenderDataSave(string filePath)
        {
            bool result = true;

            // FAX送信設定情報ファイルにデータを保存
            try
            {
                // XMLシリアライズを行う
                XmlSerializer serializer = new XmlSerializer(typeof(FAXSenderSetting));
                // FileMode.Create creates or truncates the file before serializing, so a failure
                // partway leaves a shortened file; any exception, including a bad path, gives
                // false.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    serializer.Serialize(fs, m_FAXSenderSetting);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// FAX送信設定情報ファイルにデータを保存（常設フォルダにファイルを出力する）
        /// </summary>
        /// <returns>処理結果</returns>
        public bool FaxSenderDataSave()
        {
            return FaxSenderDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/FaxSenderSetting.xml");
        }

        /// <summary>
        /// FAX送信設定情報ファイルにデータを保存（一時フォルダにファイルを出力する）
        /// </summary>
        /// <returns>処理結果</returns>
        public bool FaxSenderDataSaveForTemporaryFolder()
        {
            return FaxSenderDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder + @"/FaxSenderSetting.xml");
        }

        /// <summary>
        /// 設定情報リスト取得メソッド
        /// </summary>
        /// <returns>設定情報リスト</returns>
        public List<FAXSenderInfo> GetFAXSenderInfoList()
        {
            // Returns the live list, not a copy; adding or removing items changes the saved
            // settings.
            return m_FAXSenderSetting.FAXSenderList;
        }

        /// <summary>
        /// FAX送信設定情報ファイルからデータを取得する（指定したパスにファイルがなければ、エラー）
        /// </summary>
        /// <param name="filePath">FAX送信設定情報ファイルへのパス</param>
        private void FAXSenderInfoLoad(string filePath)
        {
            // ファイルパスの存在チェック
            if (!File.Exists(filePath))
            {
                throw new ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // Resets the attributes to Normal, since a read-only flag left on the file would make
            // a later FileMode.Create save fail.
            File.SetAttributes(filePath, FileAttributes.Normal);

            // FAX送信設定情報ファイルからデータを取得する
            XmlSerializer serializer = new XmlSerializer(typeof(FAXSenderSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // Replaces the whole settings object, so references taken earlier from the
                // property or the getters keep pointing at the old data.
                m_FAXSenderSetting = (FAXSenderSetting)serializer.Deserialize(fs);
            }
        }

        #endregion

    }
}
