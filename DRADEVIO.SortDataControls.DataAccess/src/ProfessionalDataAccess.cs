/*
 * Holds the professional settings (AP button, backup, log, SSL, MFP registration and MFP icon
 * parts) in one ProfessionalSetting object read from and written to ProfessionalSetting.xml with
 * XmlSerializer. Initialize loads it and passes the backup SMB password through
 * PasswordCriptAccess.RegGetStrCrypto. When loading fails it builds fresh AP button, backup, log
 * and SSL parts, with a certificate path under the application base directory. The Select methods
 * return the live sub-objects and the Update methods replace them by reference.
 * ProfessionalSettingDataSave writes the whole object with the SMB password passed through
 * RegSetStrCrypto only for the write.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;

namespace DRADEVIO.SortDataControls.DataAccess
{
    public class ProfessionalDataAccess
    {
        /// <summary>
        /// File name joined to the application base directory to form the default SSL certificate
        /// path when no settings file can be loaded.
        /// </summary>
        private const string m_CertificateName = "syoumei.pem";

        /// <summary>プロフェッショナル機能設定管理情報</summary>
        private ProfessionalSetting m_ProfessionalSetting;

        /// <summary>プロフェッショナル機能設定管理情報アクセス用プロパティ</summary>
        public ProfessionalSetting ProfessionalSetting
        {
            get { return m_ProfessionalSetting; }
            set { m_ProfessionalSetting = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// DB処理に必要なオブジェクトの作成
        /// </summary>
        public ProfessionalDataAccess()
        {
            m_ProfessionalSetting = new ProfessionalSetting();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ProfessionalDataAccess()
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
        /// 指定したパスからプロフェッショナル機能設定情報を読み込む
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Initialize()
        {
            bool result = true;
            // On failure only the AP button, backup, log and SSL parts are replaced;
            // MFPRegistSetting and MFPIconSetting keep whatever the current ProfessionalSetting
            // holds, which is the newly deserialized object if the failure came after
            // deserialization.
            try
            {
                ProfessionalInfoLoad(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.PermanentFolder + @"/ProfessionalSetting.xml");
            }
            catch
            {
                // 失敗
                result = false;
                // もし、ファイルがなかったときのために、新規作成しておく。
                m_ProfessionalSetting.APButtonInfo = new APButtonInfo();
                m_ProfessionalSetting.BackupInfo = new BackupInfo();
                m_ProfessionalSetting.LogInfo = new LogSetting();
                m_ProfessionalSetting.SSLInfo = new SSLInfo();
                // Example: with a base directory of C:\App\ the path becomes C:\App\/syoumei.pem,
                // because the separator is added even when the base directory already ends with
                // one.
                m_ProfessionalSetting.SSLInfo.CertificatePath = AppDomain.CurrentDomain.BaseDirectory + @"/" + m_CertificateName;
            }

            return result;
        }

        /// <summary>
        /// Logオブジェクトを取得する
        /// </summary>
        /// <returns>Logオブジェクト</returns>
        public LogSetting SelectLogSetting()
        {
            LogSetting logSetting = m_ProfessionalSetting.LogInfo; ;
            return logSetting;
        }

        /// <summary>
        /// バックアップオブジェクトを取得する
        /// </summary>
        /// <returns>バックアップオブジェクト</returns>
        public BackupInfo SelectBackupInfo()
        {
            BackupInfo backupInfo = m_ProfessionalSetting.BackupInfo;
            return backupInfo;
        }

        /// <summary>
        /// APボタンオブジェクトを取得する
        /// </summary>
        /// <returns>APボタンオブジェクト</returns>
        public APButtonInfo SelectAPButtonInfo()
        {
            APButtonInfo apButtonInfo = m_ProfessionalSetting.APButtonInfo;
            return apButtonInfo;
        }

        /// <summary>
        /// SSLオブジェクトを取得する
        /// </summary>
        /// <returns>SSLオブジェクト</returns>
        public SSLInfo SelectSSLInfo()
        {
            SSLInfo sslInfo = m_ProfessionalSetting.SSLInfo;
            return sslInfo;
        }

        /// <summary>
        /// MFP登録情報オブジェクトを取得する
        /// </summary>
        /// <returns>MFP登録情報オブジェクト</returns>
        public MFPRegistSetting SelectMFPRegistSetting()
        {
            MFPRegistSetting mfpRegSetting = m_ProfessionalSetting.MFPRegistSetting;
            return mfpRegSetting;
        }

        /// <summary>
        /// SSL設定取得メソッド
        /// </summary>
        /// <returns>true : SSL機能有効</returns>
        public bool CheckSSLFunction()
        {
            // Reads the flag from the current SSLInfo object, so a replacement made by
            // UpdateSSLInfo takes effect at once.
            return m_ProfessionalSetting.SSLInfo.IsSSLFunction;
        }


        /// <summary>
        /// Log設定を更新する
        /// </summary>
        /// <param name="objLogSetting">Log設定情報</param>
        public void UpdateLogSetting(LogSetting objLogSetting)
        {
            // Stores the caller's object itself, not a copy, so later edits by the caller change
            // what the next save writes; the Update methods below for backup, AP button, SSL and
            // MFP registration work the same way.
            m_ProfessionalSetting.LogInfo = objLogSetting;
        }

        /// <summary>
        /// バックアップ情報を更新する
        /// </summary>
        /// <param name="objBackup">バックアップ情報</param>
        public void UpdateBackupInfo(BackupInfo objBackup)
        {
            m_ProfessionalSetting.BackupInfo = objBackup;
        }

        /// <summary>
        /// APボタン情報を更新する
        /// </summary>
        /// <param name="objAPButtong">APボタン情報</param>
        public void UpdateAPButtonInfo(APButtonInfo objAPButtong)
        {
            m_ProfessionalSetting.APButtonInfo = objAPButtong;
        }

        /// <summary>
        /// SSL情報を更新する
        /// </summary>
        /// <param name="objSSLInfo">SSL情報</param>
        public void UpdateSSLInfo(SSLInfo objSSLInfo)
        {
            m_ProfessionalSetting.SSLInfo = objSSLInfo;
        }

        /// <summary>
        /// MFP登録情報を更新する
        /// </summary>
        /// <param name="objMFPRegistSetting">MFP登録情報</param>
        public void UpdateMFPRegistSetting(MFPRegistSetting objMFPRegistSetting)
        {
            m_ProfessionalSetting.MFPRegistSetting = objMFPRegistSetting;
        }

        /// <summary>
        /// MFP登録アイコン設定を更新する
        /// </summary>
        /// <param name="list">MFPアイコン情報リスト</param>
        public void UpdateMFPIconList(System.Collections.Generic.List<MFPIconInfo> list)
        {
            // Replaces only the list inside the existing MFPIconSetting object, unlike the other
            // Update methods, which replace a whole part.
            m_ProfessionalSetting.MFPIconSetting.MFPIconList = list;
        }

        /// <summary>
        /// プロフェッショナル機能設定情報ファイルにデータを保存（指定したパスにファイルを出力する）
        /// </summary>
        /// <param name="filePath">保存先のファイルへのパス</param>
        /// <returns>処理結果</returns>
        public bool ProfessionalSettingDataSave(string filePath)
        {
            bool result = true;
            // プロフェッショナル機能設定情報ファイルにデータを保存
            try
            {
                // XMLシリアライズを行う
                XmlSerializer serializer = new XmlSerializer(typeof(ProfessionalSetting));
                // The file is opened and truncated before the password is touched, so a failure to
                // open it returns false with the password unchanged.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    string DecodingPas = m_ProfessionalSetting.BackupInfo.SMBInfo.Password;
                    // The plain SMB password is kept in DecodingPas, and the field holds the
                    // RegSetStrCrypto result only while Serialize runs.
                    m_ProfessionalSetting.BackupInfo.SMBInfo.Password = PasswordCriptAccess.RegSetStrCrypto(m_ProfessionalSetting.BackupInfo.SMBInfo.Password);
                    try
                    {
                        serializer.Serialize(fs, m_ProfessionalSetting);
                    }
                    finally
                    {
                        // The finally puts the kept value back whether Serialize succeeds or
                        // throws, so the in-memory setting ends with the value it had before the
                        // call.
                        m_ProfessionalSetting.BackupInfo.SMBInfo.Password = DecodingPas;
                    }
                }
            }
            catch
            {
                // The password is restored before reaching here, so a throw during serialization
                // leaves plain text in memory.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// プロフェッショナル機能設定情報ファイルからデータを取得する（指定したパスにファイルがなければ、エラー）
        /// </summary>
        /// <param name="filePath">プロフェッショナル機能設定情報ファイルへのパス</param>
        private void ProfessionalInfoLoad(string filePath)
        {
            // ファイルパスの存在チェック
            if (!File.Exists(filePath))
            {
                throw new ApplicationException(string.Format("{0}がありません。", filePath));
            }

            // Attributes are reset to Normal so a read-only flag does not block a later
            // FileMode.Create save.
            File.SetAttributes(filePath, FileAttributes.Normal);

            // プロフェッショナル機能設定情報ファイルからデータを取得する
            XmlSerializer serializer = new XmlSerializer(typeof(ProfessionalSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // The password conversion runs right after deserialization, so callers only see
                // the value returned by RegGetStrCrypto; an exception from it leaves the newly
                // deserialized object in place and Initialize returns false.
                m_ProfessionalSetting = (ProfessionalSetting)serializer.Deserialize(fs);
                m_ProfessionalSetting.BackupInfo.SMBInfo.Password = PasswordCriptAccess.RegGetStrCrypto(m_ProfessionalSetting.BackupInfo.SMBInfo.Password);
                fs.Close();
            }
        }
    }
}
