/*
 * Keeps notice settings, namely a list of NoticeFolderSetting, a list of NoticeGroupInfo and one
 * SMTPInfo, in one NoticeSetting object loaded from and saved to NoticeSetting.xml by
 * XmlSerializer. Loading passes the SMTP password through PasswordCriptAccess.RegGetStrCrypto,
 * copies old-style MailList strings into NoticeMailList and strips line breaks from message
 * titles. Saving passes the password through RegSetStrCrypto only for the write and then restores
 * the in-memory value. Between load and save, callers edit the lists in place through the Insert,
 * Update and Delete methods, which match entries by ID or by name and act on the first match only;
 * the Select lookups return a new empty object instead of null when nothing matches.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Notice;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// 通知機能設定用テーブルを取り扱うデータ処理クラス
    /// </summary>
    public class NoticeDataAccess
    {
        /// <summary>通知情報</summary>
        private NoticeSetting m_NoticeSetting;
        /// <summary>
        /// コンストラクタ
        /// DB処理に必要なオブジェクトの作成
        /// </summary>
        public NoticeDataAccess()
        {
            m_NoticeSetting = new NoticeSetting(); 
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~NoticeDataAccess()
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
        /// 通知情報アクセス用プロパティ
        /// </summary>
        public NoticeSetting NoticeSetting
        {
            get { return m_NoticeSetting; }
            set { m_NoticeSetting = value; }
        }

        /// <summary>
        /// 初期化メソッド
        /// 指定したパスから通知設定情報を読み込む
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Initialize()
        {
            bool result = true;
            // Any load failure, including the missing-file ApplicationException, returns false
            // with an empty NoticeList; NoticeGroupList and SMTPInfo are left as they are.
            try
            {
                NoticeSettingLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/NoticeSetting.xml");
            }
            catch
            {
                // 失敗
                result = false;
                // もし、ファイルがなかったときのために、新規作成しておく。
                m_NoticeSetting.NoticeList = new List<NoticeFolderSetting>();
            }
            return result;
        }

        /// <summary>
        /// Loads from a caller-given path with the same fallback to an empty NoticeList as
        /// Initialize().
        /// </summary>
        public bool Initialize(string filePath)
        {
            bool result = true;
            try
            {
                NoticeSettingLoad(filePath);
            }
            catch
            {
                // 失敗
                result = false;
                m_NoticeSetting.NoticeList = new List<NoticeFolderSetting>();
            }
            return result;
        }

        /// <summary>
        /// 通知設定情報を取得する
        /// </summary>
        /// <returns>通知設定情報</returns>
        public NoticeSetting GetNoticeSettingInfo()
        {
            // Returns the held object itself, as the two list getters below return the live lists;
            // edits made through them are written by the next save.
            NoticeSetting resultNoticeSetting = m_NoticeSetting;
            return resultNoticeSetting;
        }

        /// <summary>
        /// 通知設定情報リストを取得する
        /// </summary>
        /// <returns>通知設定情報</returns>
        public List<NoticeFolderSetting> GetNoticeFolderList()
        {
            List<NoticeFolderSetting> list = m_NoticeSetting.NoticeList;
           
            return list;
        }

        /// <summary>
        /// 宛先グループ情報リストを取得する
        /// </summary>
        /// <returns>宛先グループ情報</returns>
        public List<NoticeGroupInfo> GetNoticeGroupList()
        {
            List<NoticeGroupInfo> list = m_NoticeSetting.NoticeGroupList;

            return list;
        }

        /// <summary>
        /// SMTPInfoを取得する
        /// </summary>
        /// <returns>SMTP情報</returns>
        public SMTPInfo SelectSMTPInfo()
        {
            SMTPInfo list = m_NoticeSetting.SMTPInfo;
            return list;
        }

        /// <summary>
        /// 通知設定情報を追加する
        /// </summary>
        /// <param name="obj">追加オブジェクト</param>
        /// <returns>処理結果</returns>
        public bool InsertFolderSetting(NoticeFolderSetting obj)
        {
            bool result = true;
            try
            {
                // No duplicate check is made, so adding an existing ID gives two entries and the
                // ID-based methods then act on the first; false comes only from an exception in
                // Add, for example when NoticeList is null.
                m_NoticeSetting.NoticeList.Add(obj);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 宛先グループ情報を追加する
        /// </summary>
        /// <param name="obj">追加オブジェクト</param>
        /// <returns>処理結果</returns>
        public bool InsertGroupInfo(NoticeGroupInfo obj)
        {
            bool result = true;
            try
            {
                // Same rule as InsertFolderSetting: no check on GroupID or GroupName, and false
                // only when Add throws.
                m_NoticeSetting.NoticeGroupList.Add(obj);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 引数のNoticeInfoIDに紐づく情報を返す
        /// </summary>
        /// <param name="noticeInfoID">通知設定ID</param>
        /// <returns>通知設定情報</returns>
        public NoticeFolderSetting SelectNoticeFolderInfo(string noticeInfoID)
        {
            // When no entry has this ID, a new empty NoticeFolderSetting is returned rather than
            // null, so a null check cannot detect absence.
            NoticeFolderSetting result = new NoticeFolderSetting(); ;
            foreach (NoticeFolderSetting obj in m_NoticeSetting.NoticeList)
            {
                if (obj.NoticeInfoID == noticeInfoID)
                {
                    result = obj;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 引数のNoticeInfoNameに紐づく情報を返す
        /// </summary>
        /// <param name="noticeInfoName">通知設定名</param>
        /// <returns>通知設定情報</returns>
        public NoticeFolderSetting SelectNameNoticeFolderInfo(string noticeInfoName)
        {
            // Matches by name, first hit wins; with no match a new empty object is returned, as in
            // SelectNoticeFolderInfo.
            NoticeFolderSetting result = new NoticeFolderSetting(); ;
            foreach (NoticeFolderSetting obj in m_NoticeSetting.NoticeList)
            {
                if (obj.NoticeInfoName == noticeInfoName)
                {
                    result = obj;
                    break;
                }
            }
            return result;
        }

        /// <summary> 
        /// 引数のGroupIDに紐づく情報を返す
        /// </summary>
        /// <param name="groupID">宛先リストID</param>
        /// <returns>宛先グループ情報</returns>
        public NoticeGroupInfo SelectNoticeGroupInfo(string groupID)
        {
            // Same not-found rule: an empty NoticeGroupInfo comes back instead of null.
            NoticeGroupInfo result = new NoticeGroupInfo(); ;
            foreach (NoticeGroupInfo obj in m_NoticeSetting.NoticeGroupList)
            {
                if (obj.GroupID == groupID)
                {
                    result = obj;
                    break;
                }
            }
            return result;
        }


        /// <summary> 
        /// 引数のGroupNameに紐づく情報を返す
        /// </summary>
        /// <param name="groupName">宛先リスト名</param>
        /// <returns>宛先グループ情報</returns>
        public NoticeGroupInfo SelectNameNoticeGroupInfo(string groupName)
        {
            NoticeGroupInfo result = new NoticeGroupInfo(); ;
            foreach (NoticeGroupInfo obj in m_NoticeSetting.NoticeGroupList)
            {
                if (obj.GroupName == groupName)
                {
                    result = obj;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 引数のGroupNameに紐づくGroupIDを返す
        /// </summary>
        /// <param name="groupName">宛先リスト名</param>
        /// <returns>宛先リストID</returns>
        public string SelectNoticeGroupID(string groupName)
        {
            string result = "";
            foreach (NoticeGroupInfo obj in m_NoticeSetting.NoticeGroupList)
            {
                // string.CompareTo uses a culture-sensitive comparison, so it can treat names as
                // equal that the == in SelectNameNoticeGroupInfo would not; with no match the
                // result stays the empty string.
                if (obj.GroupName.CompareTo(groupName) == 0)
                {
                    result = obj.GroupID;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 通知機能有効/無効の設定を取得する
        /// </summary>
        /// <returns>true : 通知機能有効</returns>
        public bool CheckNoticeFunction()
        {
            throw new InvalidOperationException("通知機能有効/無効の持ち方変更に伴う修正が必要");
        }

        /// <summary>
        /// 通知機能有効/無効の設定を更新する
        /// </summary>
        /// <param name="isNoticeFunction">true : 通知機能有効</param>
        public void UpdateNoticeFunction(bool isNoticeFunction)
        {
        }

        /// <summary>
        /// 通知設定情報を更新する
        /// </summary>
        /// <param name="obj">更新オブジェクト</param>
        /// <returns>処理結果</returns>
        public bool UpdateNoticeFolderSetting(NoticeFolderSetting obj)
        {
            bool result = true;
            try
            {
                // Replaces the first entry with the same NoticeInfoID; if none has it, nothing
                // changes and the method still returns true, so true does not mean an entry was
                // updated.
                for (int i = 0; i < m_NoticeSetting.NoticeList.Count; i++)
                {
                    if (obj.NoticeInfoID == m_NoticeSetting.NoticeList[i].NoticeInfoID)
                    {
                        m_NoticeSetting.NoticeList[i] = obj;
                        break;
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }


        /// <summary>
        /// 宛先グループ情報を更新する
        /// </summary>
        /// <param name="obj">更新オブジェクト</param>
        /// <returns>処理結果</returns>
        public bool UpdateNoticeGroupInfo(NoticeGroupInfo obj)
        {
            bool result = true;
            try
            {
                // Replaces by GroupID with the same rule: no match leaves the list unchanged and
                // still returns true.
                for (int i = 0; i < m_NoticeSetting.NoticeGroupList.Count; i++)
                {
                    if (obj.GroupID == m_NoticeSetting.NoticeGroupList[i].GroupID)
                    {
                        m_NoticeSetting.NoticeGroupList[i] = obj;
                        break;
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// SMTP情報を更新する
        /// </summary>
        /// <param name="obj">更新オブジェクト</param>
        public void UpdateNoticeSMTPInfo(SMTPInfo obj)
        {
            // Stores the caller's object itself; its SMTPPassword is the value that
            // NoticeSettingDataSave passes through RegSetStrCrypto when writing.
            m_NoticeSetting.SMTPInfo = obj;
        }

        /// <summary>
        /// 通知設定情報を削除する
        /// </summary>
        /// <param name="strName">削除する通知設定名</param>
        /// <returns>処理結果</returns>
        public bool DeleteNoticeFolderSetting(string strName)
        {
            bool result = true;
            // 通知設定情報を順次操作し該当削除オブジェクトかを判定
            try
            {
                // Deletes by name, not ID, and only the first entry with that name; the break
                // right after RemoveAt stops the index loop from running over the shifted items.
                // No match still returns true.
                for (int i = 0; i < m_NoticeSetting.NoticeList.Count; i++)
                {
                    if (strName == m_NoticeSetting.NoticeList[i].NoticeInfoName)
                    {
                        m_NoticeSetting.NoticeList.RemoveAt(i);
                        break;
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 通知先情報を削除する
        /// </summary>
        /// <param name="strName">削除する宛先リスト名</param>
        /// <returns>処理結果</returns>
        public bool DeleteNoticeGroupInfo(string strName)
        {
            bool result = true;
            // 宛先グループ情報を順次操作し該当削除オブジェクトかを判定
            try
            {
                // Same rule for groups: the first GroupName match is removed, and true is returned
                // even when nothing matched.
                for (int i = 0; i < m_NoticeSetting.NoticeGroupList.Count; i++)
                {
                    if (strName == m_NoticeSetting.NoticeGroupList[i].GroupName)
                    {
                        m_NoticeSetting.NoticeGroupList.RemoveAt(i);
                        break;
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 通知設定情報ファイルにデータを保存（指定したパスにファイルを出力する）
        /// </summary>
        /// <param name="filePath">保存先のファイルへのパス</param>
        /// <returns>処理結果</returns>
        public bool NoticeSettingDataSave(string filePath)
        {
            bool result = true;
            // The in-memory password is kept before the try so both the normal path and the catch
            // can put it back after the field has been replaced for writing.
            string password = m_NoticeSetting.SMTPInfo.SMTPPassword;

            // 通知設定情報ファイルにデータを保存
            try
            {
                // XMLシリアライズを行う
                XmlSerializer serializer = new XmlSerializer(typeof(NoticeSetting));
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    // The field holds the RegSetStrCrypto result only for Serialize and is set
                    // back right after, so callers keep seeing the unconverted value.
                    m_NoticeSetting.SMTPInfo.SMTPPassword = PasswordCriptAccess.RegSetStrCrypto(m_NoticeSetting.SMTPInfo.SMTPPassword);
                    serializer.Serialize(fs, m_NoticeSetting);
                    m_NoticeSetting.SMTPInfo.SMTPPassword = password;
                }
            }
            catch
            {
                // If Serialize throws, the field still holds the converted value; the catch puts
                // the kept one back when they differ and the kept one is not empty, then returns
                // false.
                if ((m_NoticeSetting.SMTPInfo.SMTPPassword != password) && (password != string.Empty))
                {
                    m_NoticeSetting.SMTPInfo.SMTPPassword = password;
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Saves to NoticeSetting.xml in the permanent folder under the application base directory,
        /// the same file Initialize() loads.
        /// </summary>
        public bool NoticeSettingDataSave()
        {
            return NoticeSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/NoticeSetting.xml");
        }

        /// <summary>
        /// Writes the same content to the temporary folder; Initialize() does not read from there.
        /// </summary>
        public bool NoticeSettingDataSaveForTemporaryFolder()
        {
            return NoticeSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder + @"/NoticeSetting.xml");
        }

        /// <summary>
        /// 通知設定情報ファイルからデータを取得する（指定したパスにファイルがなければ、エラー）
        /// </summary>
        /// <param name="filePath">通知設定情報ファイルへのパス</param>
        private void NoticeSettingLoad(string filePath)
        {
            // ファイルパスの存在チェック
            if (!File.Exists(filePath))
            {
                throw new ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // Attributes are reset to Normal so a read-only flag does not stop a later
            // FileMode.Create save.
            File.SetAttributes(filePath, FileAttributes.Normal);

            // 通知設定情報ファイルからデータを取得する
            XmlSerializer serializer = new XmlSerializer(typeof(NoticeSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                m_NoticeSetting = (NoticeSetting)serializer.Deserialize(fs);
            }

            // xmlファイルから暗号化されたパスを読み込み復号する
            m_NoticeSetting.SMTPInfo.SMTPPassword = PasswordCriptAccess.RegGetStrCrypto(m_NoticeSetting.SMTPInfo.SMTPPassword);

            // Groups in the old format, with strings in MailList and an empty NoticeMailList, get
            // one NoticeMailInfo per string in the same order, so 3 strings and 0 entries give 3
            // entries. A group that already has any NoticeMailList entry is left unchanged, and
            // MailList itself is kept.
            for (int i = 0; i < m_NoticeSetting.NoticeGroupList.Count; i++)
            {
                List<string> MailList = m_NoticeSetting.NoticeGroupList[i].MailList;
                List<NoticeMailInfo> newMailList = m_NoticeSetting.NoticeGroupList[i].NoticeMailList;
                // Mailが古いものの場合の対応
                if ((MailList.Count != 0)&&(newMailList.Count == 0))
                {
                    for (int k = 0; k < MailList.Count; k ++)
                    {
                        newMailList.Add(new NoticeMailInfo(MailList[k]));
                    }
                }
            }

            // 通知設定ファイルに改行コードを保存しないように修正
            for (int i = 0; i < m_NoticeSetting.NoticeList.Count; i++)
            {
                // Removes every CR and LF from each title, so "Line1\r\nLine2" becomes
                // "Line1Line2"; a null MessageTitle throws here, after m_NoticeSetting has already
                // been replaced, and makes Initialize return false.
                m_NoticeSetting.NoticeList[i].MessageTitle = m_NoticeSetting.NoticeList[i].MessageTitle.Replace("\r", "").Replace("\n", "");
            }
        }
    }
}
