/*
 * Holds MFP specification data as one MFPSpec object read from MFPSpec.xml in the permanent folder
 * by XmlSerializer. Initialize loads it and falls back to an empty MFPSpecList when loading fails;
 * GetMFPSpecInfo and GetMFPSpecInfoList read that list directly. The save methods serialize the
 * whole object to a given, permanent or temporary path and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.MFPSpec;

namespace DRADEVIO.SortDataControls.DataAccess
{
    public class MFPSpecDataAccess
    {
        #region プロパティ

        /// <summary>MFP仕様情報保存用変数</summary>
        private MFPSpec m_MFPSpec;

        /// <summary>MFP仕様情報アクセス用プロパティ</summary>
        public MFPSpec MFPSpec
        {
            get { return m_MFPSpec; }
            set { m_MFPSpec = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MFPSpecDataAccess()
        {
            m_MFPSpec = new MFPSpec();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MFPSpecDataAccess()
        {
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
        /// 指定したパスからMFP仕様情報を読み込む
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Initialize()
        {
            bool result = true;
            // A missing file raises ApplicationException inside MFPSpecInfoLoad; that and any XML
            // error land in the catch, which returns false with an empty list so lookups then find
            // nothing rather than fail.
            try
            {
                MFPSpecInfoLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/MFPSpec.xml");
            }
            catch
            {
                // 失敗
                result = false;
                // もし、ファイルがなかったときのために、新規作成しておく。
                m_MFPSpec.MFPSpecList = new List<MFPSpecInfo>();
            }
            return result;
        }

        /// <summary>
        /// 指定IDの情報を取得する
        /// </summary>
        /// <param name="mfpKey">MFPキー</param>
        public MFPSpecInfo GetMFPSpecInfo(int mfpKey)
        {
            // Returns the first entry whose Key equals mfpKey, or null when none matches; entries
            // with a duplicate key after the first are never returned.
            foreach (MFPSpecInfo info in m_MFPSpec.MFPSpecList)
            {
                if (info.Key == mfpKey)
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// MFPリストを取得する
        /// </summary>
        public List<MFPSpecInfo> GetMFPSpecInfoList()
        {
            // The live list is returned, so changes made by the caller are written by the next
            // save.
            return m_MFPSpec.MFPSpecList;
        }

        /// <summary>
        /// MFP仕様情報ファイルにデータを保存（指定したパスにファイルを出力する）
        /// </summary>
        /// <param name="filePath">保存先のファイルへのパス</param>
        /// <returns>処理結果</returns>
        public bool MFPSpecDataSave(string filePath)
        {
            bool result = true;

            // MFP仕様情報ファイルにデータを保存
            try
            {
                // XMLシリアライズを行う
                XmlSerializer serializer = new XmlSerializer(typeof(MFPSpec));
                // FileMode.Create truncates an existing file first; an exception during writing is
                // swallowed and reported only as false.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    serializer.Serialize(fs, m_MFPSpec);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// MFP仕様情報ファイルにデータを保存（常設フォルダにファイルを出力する）
        /// </summary>
        /// <returns>処理結果</returns>
        public bool MFPSpecDataSave()
        {
            return MFPSpecDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/MFPSpec.xml");
        }

        /// <summary>
        /// MFP仕様情報ファイルにデータを保存（一時フォルダにファイルを出力する）
        /// </summary>
        /// <returns>処理結果</returns>
        public bool MFPSpecDataSaveForTemporaryFolder()
        {
            return MFPSpecDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder + @"/MFPSpec.xml");
        }

        /// <summary>
        /// MFP仕様情報ファイルからデータを取得する（指定したパスにファイルがなければ、エラー）
        /// </summary>
        /// <param name="filePath">MFP仕様情報ファイルへのパス</param>
        private void MFPSpecInfoLoad(string filePath)
        {
            // ファイルパスの存在チェック
            if (!File.Exists(filePath))
            {
                throw new ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // Attributes are reset to Normal so a read-only flag does not block a later
            // FileMode.Create save.
            File.SetAttributes(filePath, FileAttributes.Normal);

            // MFP仕様情報ファイルからデータを取得する
            XmlSerializer serializer = new XmlSerializer(typeof(MFPSpec));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // The deserialized object replaces m_MFPSpec, so objects obtained before loading
                // no longer reflect the stored data.
                m_MFPSpec = (MFPSpec)serializer.Deserialize(fs);
            }
        }

        #endregion

    }
}
