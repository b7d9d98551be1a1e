/*
 * Loads the log file path and log output level from an XML settings file next to the executable.
 * It deserializes a second instance of this same class with XmlSerializer and copies its two
 * properties onto this one. Initialize must run before the properties hold loaded values.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DRADEVIO.Convert
{
    /// <summary>
    /// アプリケーション設定情報を管理します
    /// </summary>
    public class ApplicationSetting
    {
        private string _logFilePath;
        /// <summary>
        /// ログファイル格納パスを取得または設定します
        /// </summary>
        public string LogFilePath
        {
            get { return _logFilePath; }
            set { _logFilePath = value; }
        }

        private EnumApLogOutputType _logOutputType;
        /// <summary>
        /// ログ出力レベルを取得または設定します
        /// </summary>
        public EnumApLogOutputType LogOutputType
        {
            get { return _logOutputType; }
            set { _logOutputType = value; }
        }


        /// <summary>
        /// 本クラスのインスタンスを初期化します
        /// </summary>
        /// <returns>初期化に成功した場合はtrueを返します</returns>
        public Boolean Initialize()
        {
            // The file is looked up in the application base directory. A missing file raises
            // ApplicationException instead of returning false, so true is returned whenever
            // loading succeeds.
            this.ApplicationSettingLoad(AppDomain.CurrentDomain.BaseDirectory + @"/SMConvertorSetting.xml");
			return true;
        }

        /// <summary>
        /// アプリケーション設定ファイルを読み込みます
        /// </summary>
        /// <param name="filePath">ファイルフォルダパス</param>
        private void ApplicationSettingLoad(string filePath)
        {
            if (!File.Exists(filePath))
                throw new ApplicationException(string.Format("{0}がありません。", filePath));

            try
            {
                // Clears attributes such as read-only before opening the file; only an
                // access-denied failure is swallowed, and any other error propagates.
                File.SetAttributes(filePath, FileAttributes.Normal);
            }
            catch (UnauthorizedAccessException)
            {
                // Without write permission the attributes are left as they are; reading still works.
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSetting));
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // Deserializing yields a separate object, so its two values are copied field by
                // field onto this instance; no other member is carried over.
                ApplicationSetting loadData = 
                    (ApplicationSetting)serializer.Deserialize(fs);

                LogFilePath = loadData.LogFilePath;
                LogOutputType = loadData.LogOutputType;
            }
        }
    }
}
