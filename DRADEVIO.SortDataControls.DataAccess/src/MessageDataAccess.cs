/*
 * Keeps one APMessageList in memory, loaded from XML by MessageDataLoad and written back by
 * DataSave, both through XmlSerializer. Initialize wraps the load; on any error it installs a new
 * empty APMessageList and returns false. GetMessage and SetMessage scan that list by screen ID and
 * message number, and optionally by type. MessageDataLoadToSession reads a file into a separate
 * list type from the BestDataModels namespace. It hands that list back to the caller without
 * touching the held one.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using DRADEVIO.SortDataModels.Message;

namespace DRADEVIO.SortDataControls.DataAccess
{
    public class MessageDataAccess
    {
        #region 変数

        private APMessageList m_APMessageList;

        #endregion

        #region プロパティ

        /// <summary>
        /// APメッセージ情報プロパティ
        /// </summary>
        public APMessageList APMessageList
        {
            // There is no setter, so the held list changes only through Initialize,
            // MessageDataLoad, or edits to the returned object.
            get
            {
                return m_APMessageList;
            }
        }

        #endregion

        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageDataAccess()
        {
            m_APMessageList = new APMessageList();
        }

        #endregion
        #region パブリックメソッド

        public bool Initialize(String filePath)
        {
            bool ret = true;
            try
            {
                MessageDataLoad(filePath);
            }
            catch
            {
                ret = false;
                // A missing file or bad XML drops any previously loaded messages.
                m_APMessageList = new APMessageList();
            }
            return ret;
        }

        /// <summary>
        /// XMLデータロード
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public void MessageDataLoad(String filePath)
        {
            // XMLファイルがない場合
            if (!File.Exists(filePath))
            {
                // Unlike Initialize, this public method lets the exception reach the caller and
                // leaves the held list unchanged.
                throw new ApplicationException(String.Format("{0}がありません。", filePath));
            }

            File.SetAttributes(filePath, FileAttributes.Normal);

            XmlSerializer xmlSer = new XmlSerializer(typeof(APMessageList));
            
            // ファイルを開く
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // XMLファイル読み込み
                m_APMessageList = (APMessageList)xmlSer.Deserialize(fs);
            }
        }

        /// <summary>
        /// XMLファイルに保存
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public bool DataSave(string filePath)
        {
            bool ret = true;

            // FileMode.Create creates or truncates the target, so the file holds only the current
            // list; any exception, such as a missing folder, returns false.
            try
            {
                // XmlSerializerオブジェクトを作成
                // オブジェクトの型を指定する
                XmlSerializer xmlSer =
                    new XmlSerializer(typeof(APMessageList));

                // 書き込むファイルを開く（UTF-8 BOM無し）
                using (System.IO.FileStream fs =
                    new System.IO.FileStream(filePath,
                    System.IO.FileMode.Create))
                {
                    // シリアル化し、XMLファイルに保存する
                    xmlSer.Serialize(fs, m_APMessageList);
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="ScreenID">画面ID</param>
        /// <param name="No">メッセージ番号</param>
        /// <param name="Type">メッセージ種別</param>
        /// <returns>APMessage</returns>
        public APMessage GetMessage(String ScreenID, Int32 No, String Type)
        {
            // A fresh copy is returned, so with no match the caller gets a default APMessage
            // rather than null, and editing the result leaves the held list alone.
            APMessage apMessage = new APMessage();
            foreach (APMessage itemTocken in m_APMessageList.APMsgList)
            {
                // The loop does not stop at a match, so when several entries share screen ID,
                // number and type, the last in list order is copied.
                if (itemTocken.ScreenID == ScreenID && itemTocken.No == No && itemTocken.Type == Type)
                {
                    apMessage.BtnType = itemTocken.BtnType;
                    apMessage.Message = itemTocken.Message;
                    apMessage.No = itemTocken.No;
                    apMessage.ScreenID = itemTocken.ScreenID;
                    apMessage.Title = itemTocken.Title;
                    apMessage.Type = itemTocken.Type;
                }
            }
            return apMessage;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="ScreenID">画面ID</param>
        /// <param name="No">メッセージ番号</param>
        /// <returns>APMessage</returns>
        public APMessage GetMessage(String ScreenID, Int32 No)
        {
            APMessage apMessage = new APMessage();
            foreach (APMessage itemTocken in this.m_APMessageList.APMsgList)
            {
                // Type is not compared, so of two entries with the same screen and number but
                // different types, the later one in the list is returned.
                if (itemTocken.ScreenID == ScreenID && itemTocken.No == No)
                {
                    apMessage.BtnType = itemTocken.BtnType;
                    apMessage.Message = itemTocken.Message;
                    apMessage.No = itemTocken.No;
                    apMessage.ScreenID = itemTocken.ScreenID;
                    apMessage.Title = itemTocken.Title;
                    apMessage.Type = itemTocken.Type;
                }
            }
            return apMessage;
        }

        /// <summary>
        /// メッセージを設定する
        /// </summary>
        /// <param name="ScreenID">画面ID</param>
        /// <param name="No">メッセージ番号</param>
        /// <param name="message">メッセージ</param>
        public void SetMessage(String ScreenID, Int32 No, String message)
        {
            foreach (APMessage itemTocken in this.m_APMessageList.APMsgList)
            {
                // Every matching entry is changed in place, whatever its type. Nothing happens
                // when none match, and the change reaches disk only through DataSave.
                if (itemTocken.ScreenID == ScreenID && itemTocken.No == No)
                {
                    itemTocken.Message = message;
                }
            }
        }

        #endregion


        public DRADEVIO.BestDataModels.APMessageList MessageDataLoadToSession(String filePath)
        {
            DRADEVIO.BestDataModels.APMessageList myMessageList = new DRADEVIO.BestDataModels.APMessageList();

            // XMLファイルがない場合
            if (!File.Exists(filePath))
            {
                throw new ApplicationException(String.Format("{0}がありません。", filePath));
            }

            File.SetAttributes(filePath, FileAttributes.Normal);

            XmlSerializer xmlSer = new XmlSerializer(typeof(DRADEVIO.BestDataModels.APMessageList));

            // ファイルを開く
            using (FileStream fs = new FileStream(filePath, FileMode.Open))
            {
                // XMLファイル読み込み
                myMessageList = (DRADEVIO.BestDataModels.APMessageList)xmlSer.Deserialize(fs);
            }
            // Only the caller gets this list; m_APMessageList is not updated.
            return myMessageList;
        }
    }
}
