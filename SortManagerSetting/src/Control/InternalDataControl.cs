/*
 * Loads, validates and saves the setup tool's configuration, and holds the data-access objects
 * that the rest of the program reads and edits through its properties. The constructor creates
 * those objects, and Initialize must run next. Initialize loads four XML settings files, and a
 * failure on any of them is fatal. It then clamps their values and loads each data set from its
 * temporary-folder copy when one exists. If that fails it falls back to the default load, and if
 * that also fails it writes the current data to the source data folder. The delete and usage
 * checks scan panel buttons, other-file entries, notice folders and MFP boxes for references.
 * MergeDataFile re-runs Initialize and saves every data set, and GetServiceState turns the Windows
 * service states into a code from 0 to 2.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.ServiceProcess;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.SortManagerApSetup.DataModels;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels;
using DRADEVIO.BestDataModels;
using APMessage = DRADEVIO.SortDataModels.Message.APMessage;
using SortManagerSetting.Definition;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;

namespace SortManagerSetting.Control
{
    /// <summary>
    /// データコントロールクラス
    /// </summary>
    public class InternalDataControl
    {
        //デフォルト設定値
        private const string DEFAULT_OPENAPILOGFOLDER = "OpenAPILog";

        //アプリケーション設定情報
        private const string APPLICATIONSETTING_FILEPATH = "SortManagerApplicationSetting.xml";
        /// <summary>
        /// Folder name, relative to the application base directory, that CheckApplicationSetting
        /// substitutes when the configured application log path is missing or absolute.
        /// </summary>
        private const string DEFAULT_APLOGFOLDER = "SortSettingApLog";

        //エラー情報(日本語)
        private const string APP_ERROR_MSG = "アプリケーション情報取得に失敗しました。";
        /// <summary>
        /// Shown when the MFP specification data cannot be loaded, which makes Initialize stop and
        /// return false.
        /// </summary>
        private const string MFP_ERROR_MSG = "複合機情報取得に失敗しました。";
        /// <summary>
        /// Warning shown by Initialize when the process lacks administrator rights. Initialize
        /// appends the executable's full path to it and then carries on loading.
        /// </summary>
        private const string APP_AUTHORITY_MSG = "仕分け名人設定アプリケーションは管理者権限で実行してください。\r\n" +
                                                    "※管理者権限で実行するための設定方法\r\n" +
                                                    "下の実行ファイル上で右クリック → プロパティ → 互換性タブ\r\n" +
                                                    "→ 特権レベル【管理者としてこのプログラムを実行する】にチェックを入れる\r\n";
        /// <summary>
        /// The error caption goes with the fatal load failures in Initialize, and the warning
        /// caption goes with the rights check.
        /// </summary>
        private const string APP_ERROR_MSG_TITLE = "エラー";
        private const string APP_AUTHORITY_MSG_TITLE = "警告";

        /// <summary>
        /// Windows service names used by GetServiceState. The panel and sort services must both be
        /// installed for it to return anything but 0, while the FTP service's status is read only
        /// when scan sorting is on.
        /// </summary>
        private const string m_PanelService = "DradeVioScanMfpPanelManager";
        private const string m_SortService = "DradeVioSortManager";
        private const string m_FTPService = "DradeVioFTP";
        /// <summary>
        /// Time of the last TouchForSave call, in local time; it stays null until the first call.
        /// </summary>
        private DateTime? lastTimeSave;

        /// <summary>
        /// Settings file paths built from the application base directory at construction. The save
        /// methods always write to these fields, whereas the load methods read whatever path they
        /// are given.
        /// </summary>
        private string m_ApplicationFile = System.AppDomain.CurrentDomain.BaseDirectory + "/SetupApplicationSetting.xml";
        private string m_MfpPanelManagerOpenApiSettingFile = System.AppDomain.CurrentDomain.BaseDirectory + "/MfpPanelManagerOpenApiSetting.xml";
        private string m_SortManagerOpenApiSettingFile = System.AppDomain.CurrentDomain.BaseDirectory + "/SortManagerOpenApiSetting.xml";
        private string m_OpenAPIFile = System.AppDomain.CurrentDomain.BaseDirectory + "/SetupOpenAPISetting.xml";
        private string m_SearchFile = System.AppDomain.CurrentDomain.BaseDirectory + "/SearchSetting.xml";
        /// <summary>
        /// Data-access objects created in the constructor and filled by Initialize. Because they
        /// are exposed through settable properties, replacing one changes what Initialize, the
        /// delete checks and MergeDataFile work on.
        /// </summary>
        private APDataAccess m_APDataAccess;
        private NoticeDataAccess m_NoticeDataAccess;
        private PanelControlDataAccess m_PanelControlDataAccess;
        private SortDataAccess m_SortDataAccess;
        private ProfessionalDataAccess m_ProfessionalDataAccess;
        private MessageDataAccess m_MessageDataAccess;
        private FaxSenderDataAccess m_FaxSenderDataAccess;
        private MFPSpecDataAccess m_MFPSpecDataAccess;
        /// <summary>
        /// A separate MessageDataAccess for the panel manager's messages. m_MessageDataAccess holds
        /// the setup application's own messages, which the delete checks format their errors from.
        /// </summary>
        private MessageDataAccess m_PanelMessageDataAccess;
        /// <summary>
        /// These settings objects stay null until their load succeeds. Output depends on
        /// m_ApplicationSetting and writes nothing while it is null.
        /// </summary>
        private SetupApplicationSetting m_ApplicationSetting = null;
        private OpenAPISetting m_MfpPanelManagerOpenApiSetting = null;
        private OpenAPISetting m_SortManagerOpenApiSetting = null;
        private SetupOpenAPISetting m_OpenAPISetting = null;
        private MFPSearchSetting m_SearchSetting = null;
        /// <summary>
        /// Starts at 0 and is read or written only through the SortManagerService property.
        /// </summary>
        private int m_SortManagerService;
        private ResourceManager m_RM = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InternalDataControl()
        {
            // Only creates the objects; nothing is read from disk until Initialize is called.
            m_APDataAccess = new APDataAccess();
            m_NoticeDataAccess = new NoticeDataAccess();
            m_PanelControlDataAccess = new PanelControlDataAccess();
            m_SortDataAccess = new SortDataAccess();
            m_SortManagerService = 0;
            m_ProfessionalDataAccess = new ProfessionalDataAccess();
            m_FaxSenderDataAccess = new FaxSenderDataAccess();
            m_MFPSpecDataAccess = new MFPSpecDataAccess();
            m_PanelMessageDataAccess = new MessageDataAccess();

            // Strings are looked up in the SortManagerSetting.MyStrings resources embedded in this
            // assembly and are exposed through RM.
            m_RM = new ResourceManager("SortManagerSetting.MyStrings", this.GetType().Assembly);

            m_MessageDataAccess = new MessageDataAccess();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public bool Initialize()
        {
            // The steps run in a fixed order. The application setting loads first because Output
            // needs it to log, and each check method dereferences its setting right after that
            // setting's load.
            bool ret = true;
            try
            {
                //管理者権限チェック
                if (!IsAdministrator())
                {
                    // The rights warning does not stop initialization; loading continues whether
                    // or not the user is an administrator.
                    MessageBox.Show(APP_AUTHORITY_MSG + System.AppDomain.CurrentDomain.BaseDirectory + "SortManagerSetting.exe\r\n",
                    APP_AUTHORITY_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                //アプリケーション設定情報ファイル読込
                ret = ApplicationSettingLoad(m_ApplicationFile);
                // A missing or unreadable application settings file is fatal. When
                // m_ApplicationSetting was never set, Output cannot log, so in that case only the
                // message box appears.
                if (!ret)
                {
                    MessageBox.Show(APP_ERROR_MSG,
                                    APP_ERROR_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Output(EnumSortApLogOutputType.Error, "設定アプリケーション設定情報取得に失敗しました。");
                    return false;
                }
                // Normalizes the log path and the SSL, notification and timeout values before
                // anything else reads them. It throws, and so reaches the catch below, if
                // SetupCommonSetting or SetupScanDSetting is null.
                CheckApplicationSetting();

                //パネル連携サービス用OpenAPI設定
                ret = MfpPanelManagerOpenApiSettingLoad(m_MfpPanelManagerOpenApiSettingFile);
                // Both service OpenAPI settings files are required; a load failure on either ends
                // initialization with false.
                if (!ret)
                {
                    MessageBox.Show(APP_ERROR_MSG,
                                    APP_ERROR_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Output(EnumSortApLogOutputType.Error, "パネル連携サービス用設定情報取得に失敗しました。");
                    return false;
                }

                //仕分けサービス用OpenAPI設定
                ret = SortManagerOpenApiSettingLoad(m_SortManagerOpenApiSettingFile);
                if (!ret)
                {
                    MessageBox.Show(APP_ERROR_MSG,
                                    APP_ERROR_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Output(EnumSortApLogOutputType.Error, "仕分けサービス用設定情報取得に失敗しました。");
                    return false;
                }

                //OpenAPI設定読込
                ret = OpenAPISettingLoad(m_OpenAPIFile);
                if (!ret)
                {
                    MessageBox.Show(APP_ERROR_MSG,
                                    APP_ERROR_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Output(EnumSortApLogOutputType.Error, "OpenAPI設定情報取得に失敗しました。");
                    return false;
                }
                // Valid only after OpenAPISettingLoad has succeeded, since it dereferences
                // m_OpenAPISetting.
                CheckOpenAPISetting();

                //検索設定読込
                ret = SearchSettingLoad(m_SearchFile);
                // The search setting is optional. When it cannot be read, a new default object is
                // used instead, so a missing search file does not fail initialization.
                if (!ret)
                {
                    m_SearchSetting = new MFPSearchSetting();
                }

                // Creates the source data folder that the fallback saves below write into.
                if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString()))
                {
                    System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString());
                }

                // ret is reset so that the default load runs when the temporary folder holds no
                // copy of the file.
                ret = false;
                // Each data set follows the same pattern: prefer the copy in the temporary folder,
                // fall back to the parameterless Initialize, and if both fail save the current
                // contents into the source data folder.
                if (IsFileExistsInTempFolder("/APSetting.xml"))
                {
                    ret = m_APDataAccess.Initialize(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString() + "/APSetting.xml");
                }

                if (!ret)
                {
                    ret = m_APDataAccess.Initialize();
                }
                // When no AP setting could be loaded, one entry with a fixed ID, type,
                // authentication and version numbers is added to the list and written to the
                // source data folder.
                if (!ret)
                {
                    //SetupAPサービス情報を格納する
                    DRADEVIO.SortDataModels.AP.APInfo apInfo = new DRADEVIO.SortDataModels.AP.APInfo();
                    apInfo.APID = "SORT001000";
                    apInfo.APType = 1;
                    apInfo.Authentication = 2;
                    apInfo.FunctionVer_Major = 3;
                    apInfo.FunctionVer_Minor = 5;
                    apInfo.SETUP_FunctionVer_Major = 1;
                    apInfo.SETUP_FunctionVer_Minor = 3;
                    m_APDataAccess.APSetting.APList.Add(apInfo);
                    m_APDataAccess.APDataSave(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString() + "/APSetting.xml");
                }

                ret = false;
                if (IsFileExistsInTempFolder("/NoticeSetting.xml"))
                {
                    ret = m_NoticeDataAccess.Initialize(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString() + "/NoticeSetting.xml");
                }

                if (!ret)
                {
                    ret = m_NoticeDataAccess.Initialize();
                }

                if (!ret)
                {
                    m_NoticeDataAccess.NoticeSettingDataSave(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString() + "/NoticeSetting.xml");
                }

                ret = false;
                if (IsFileExistsInTempFolder("/PanelSetting.xml"))
                {
                    ret = m_PanelControlDataAccess.Initialize(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString() + "/PanelSetting.xml");
                }

                if (!ret)
                {
                    ret = m_PanelControlDataAccess.Initialize();
                }

                if (!ret)
                {
                    m_PanelControlDataAccess.PanelDataSave(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString() + "/PanelSetting.xml");
                }

                // Sort data has its own temporary-folder loader and no save-on-failure step.
                ret = m_SortDataAccess.InitializeForTemporaryFolder();

                // The professional setting is read only from its default location. On failure, its
                // current contents are saved to the source data folder.
                ret = m_ProfessionalDataAccess.Initialize();

                if (!ret)
                {
                    m_ProfessionalDataAccess.ProfessionalSettingDataSave(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString() + "/ProfessionalSetting.xml");
                }

                ret = false;
                if (IsFileExistsInTempFolder("/FaxSenderSetting.xml"))
                {
                    ret = m_FaxSenderDataAccess.Initialize(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString() + "/FaxSenderSetting.xml");
                }

                if (!ret)
                {
                    ret = m_FaxSenderDataAccess.Initialize();
                }

                if (!ret)
                {
                    m_FaxSenderDataAccess.FaxSenderDataSave(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SourceDataFolder.ToString() + "/FaxSenderSetting.xml");
                }

                //MFP_Spec読込
                ret = m_MFPSpecDataAccess.Initialize();
                // Unlike the data sets above, the MFP specification has no fallback, so a failure
                // ends initialization.
                if (!ret)
                {
                    MessageBox.Show(MFP_ERROR_MSG,
                                    APP_ERROR_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Output(EnumSortApLogOutputType.Error, "MFPSpecファイル読込に失敗しました。");
                    return false;
                }


                //パネルマネージャー用のメッセージ情報を読込・登録
                ret = m_PanelMessageDataAccess.Initialize(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Message.ToString() + "/Jp/PanelManagerMessage.xml");
                // When the panel manager messages cannot be loaded, the object's current contents
                // are saved to the Jp message folder and initialization continues.
                if (!ret)
                {
                    //メッセージ情報の保存
                    m_PanelMessageDataAccess.DataSave(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Message.ToString() + "/Jp/PanelManagerMessage.xml");
                }

                //アプリケーション用のメッセージ情報を読込・登録
                ret = m_MessageDataAccess.Initialize(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Message.ToString() + "/Jp/SetupAPMessage.xml");
                // The setup application's messages are required, because CheckDeleteSortInfo and
                // CheckDeleteRenameInfo build their error text from them.
                if (!ret)
                {
                    MessageBox.Show(APP_ERROR_MSG,
                                    APP_ERROR_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Output(EnumSortApLogOutputType.Error, "メッセージファイル読込に失敗しました。");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including one thrown by the check methods,
                // is logged and reported as a failed initialization.
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// パネル操作制御情報再読込
        /// </summary>
        public void PanelSettingReload()
        {
            // Reloads through the parameterless Initialize rather than from the temporary folder,
            // and the return value is discarded.
            m_PanelControlDataAccess.Initialize();
        }

        /// <summary>
        /// アプリケーション設定情報ロード
        /// </summary>
        public bool ApplicationSettingLoad(string filePath)
        {
            // A missing file makes the FileStream constructor throw. The catch then returns false,
            // and m_ApplicationSetting keeps its previous value.
            try
            {
                if (File.Exists(filePath))
                {
                    // Clearing attributes such as read-only matters here, because FileMode.Open
                    // without an access argument opens the file for both reading and writing.
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(SetupApplicationSetting));
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    m_ApplicationSetting = (SetupApplicationSetting)serializer.Deserialize(fileStream);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Logging is wrapped so that a failure inside Output still yields false instead of
                // an exception. On the first load Output writes nothing, because the setting is
                // still null.
                try
                {
                    Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
                catch
                {
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// OpenAPI設定情報ロード(Panel連携サービス用)
        /// </summary>
        public bool MfpPanelManagerOpenApiSettingLoad(string filePath)
        {
            // Uses the same load pattern as ApplicationSettingLoad, including clearing attributes
            // first, but stores the result as the panel service's OpenAPI setting.
            try
            {
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(OpenAPISetting));
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    m_MfpPanelManagerOpenApiSetting = (OpenAPISetting)serializer.Deserialize(fileStream);
                }

                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
                catch
                {
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// OpenAPI設定情報ロード(仕分けサービス用)
        /// </summary>
        public bool SortManagerOpenApiSettingLoad(string filePath)
        {
            // Uses the same load pattern again, storing the result as the sort service's OpenAPI
            // setting.
            try
            {
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(OpenAPISetting));
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    m_SortManagerOpenApiSetting = (OpenAPISetting)serializer.Deserialize(fileStream);
                }

                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
                catch
                {
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// アプリケーション設定情報のSAVE
        /// </summary>
        public bool ApplicationSettingSave(SetupApplicationSetting setupApplicationSetting)
        {
            // Writes to the fixed m_ApplicationFile path, and FileMode.Create replaces any
            // existing content. Exceptions are swallowed and reported only as false, without
            // logging.
            bool ret = true;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetupApplicationSetting));
                using (FileStream fileStream = new FileStream(m_ApplicationFile, FileMode.Create))
                {
                    // The passed object is only written to disk and m_ApplicationSetting is left
                    // as it was, so callers set the ApplicationSetting property themselves if the
                    // in-memory copy should match.
                    serializer.Serialize(fileStream, setupApplicationSetting);
                }

            }
            catch
            {
                ret = false;
            }
            return ret;

        }

        /// <summary>
        /// OpenAPI設定情報のSAVE
        /// </summary>
        public bool MfpPanelManagerOpenApiSettingSave(OpenAPISetting mfpPanelManagerOpenApiSetting)
        {
            // Serializes the given object over m_MfpPanelManagerOpenApiSettingFile, returning
            // false on any exception without logging it.
            bool ret = true;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OpenAPISetting));
                using (FileStream fileStream = new FileStream(m_MfpPanelManagerOpenApiSettingFile, FileMode.Create))
                {
                    serializer.Serialize(fileStream, mfpPanelManagerOpenApiSetting);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// OpenAPI設定情報のSAVE
        /// </summary>
        public bool SortManagerOpenApiSettingSave(OpenAPISetting sortManagerOpenApiSetting)
        {
            // Serializes the given object over m_SortManagerOpenApiSettingFile; the in-memory
            // m_SortManagerOpenApiSetting is not touched.
            bool ret = true;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OpenAPISetting));
                using (FileStream fileStream = new FileStream(m_SortManagerOpenApiSettingFile, FileMode.Create))
                {
                    serializer.Serialize(fileStream, sortManagerOpenApiSetting);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// OpenAPI設定情報ロード
        /// </summary>
        public bool OpenAPISettingLoad(string filePath)
        {
            // Unlike the first three loaders, the catch calls Output without its own guard, so an
            // exception thrown by Output propagates to the caller.
            try
            {
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(SetupOpenAPISetting));
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    m_OpenAPISetting = (SetupOpenAPISetting)serializer.Deserialize(fileStream);
                }

                return true;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// OpenAPI設定情報のSAVE
        /// </summary>
        public bool OpenAPISettingSave(SetupOpenAPISetting setupOpenAPISetting)
        {
            // Writes to m_OpenAPIFile, replacing its content; failures only turn the result to
            // false.
            bool ret = true;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetupOpenAPISetting));
                using (FileStream fileStream = new FileStream(m_OpenAPIFile, FileMode.Create))
                {
                    serializer.Serialize(fileStream, setupOpenAPISetting);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 検索設定情報ロード
        /// </summary>
        public bool SearchSettingLoad(string filePath)
        {
            // When this returns false, Initialize substitutes a new MFPSearchSetting instead of
            // stopping.
            try
            {
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(MFPSearchSetting));
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    m_SearchSetting = (MFPSearchSetting)serializer.Deserialize(fileStream);
                }

                return true;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 検索設定情報のSAVE
        /// </summary>
        public bool SearchSettingSave(MFPSearchSetting mfpSearchSetting)
        {
            // Writes to m_SearchFile; m_SearchSetting itself is not replaced by the passed object.
            bool ret = true;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MFPSearchSetting));
                using (FileStream fileStream = new FileStream(m_SearchFile, FileMode.Create))
                {
                    serializer.Serialize(fileStream, mfpSearchSetting);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// OpenAPI設定情報チェック
        /// </summary>
        private void CheckOpenAPISetting()
        {
            // A null or absolute log path is replaced by the default, so the OpenAPI log always
            // resolves under the application base directory.
            if (m_OpenAPISetting.OpenAPILogFilePath == null || System.IO.Path.IsPathRooted(m_OpenAPISetting.OpenAPILogFilePath))
            {
                m_OpenAPISetting.OpenAPILogFilePath = DEFAULT_OPENAPILOGFOLDER;
            }
            // For example, with the default folder the path becomes the base directory plus
            // OpenAPILog. A trailing backslash is appended below if missing, and the folder is
            // then created.
            string tmpPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, m_OpenAPISetting.OpenAPILogFilePath);


            if (tmpPath.Substring(tmpPath.Length - 1) != "\\")
            {
                tmpPath = tmpPath + "\\";
            }

            if (!System.IO.Directory.Exists(tmpPath))
            {
                System.IO.Directory.CreateDirectory(tmpPath);
            }

            // The output type is kept within 1 to 8; for example, 0 or 9 becomes 1.
            if (m_OpenAPISetting.OpenAPILogOutputType < 1 || 8 < m_OpenAPISetting.OpenAPILogOutputType)
            {
                m_OpenAPISetting.OpenAPILogOutputType = 1;
            }
            // Type 1, including a value just reset to 1, and any negative size both force the
            // maximum size to 0.
            if (m_OpenAPISetting.OpenAPILogOutputType == 1 || m_OpenAPISetting.OpenAPILogMaxSize < 0)
            {
                m_OpenAPISetting.OpenAPILogMaxSize = 0;
            }
        }

        /// <summary>
        /// アプリケーション設定情報チェック
        /// </summary>
        private void CheckApplicationSetting()
        {
            // Same rule as for the OpenAPI log: a null or rooted path falls back to
            // DEFAULT_APLOGFOLDER, so Output's Path.Combine always stays under the base directory.
            if (m_ApplicationSetting.SetupCommonSetting.ApLogFilePath == null || System.IO.Path.IsPathRooted(m_ApplicationSetting.SetupCommonSetting.ApLogFilePath))
            {
                m_ApplicationSetting.SetupCommonSetting.ApLogFilePath = DEFAULT_APLOGFOLDER;
            }
            string tmpPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, m_ApplicationSetting.SetupCommonSetting.ApLogFilePath);

            // Appending the separator and creating the directory ensures the folder Output writes
            // into exists before the first log entry.
            if (tmpPath.Substring(tmpPath.Length - 1) != "\\")
            {
                tmpPath = tmpPath + "\\";
            }

            if (!System.IO.Directory.Exists(tmpPath))
            {
                System.IO.Directory.CreateDirectory(tmpPath);
            }


            // Only values above 2 are corrected, and they become 1; the notification setting below
            // follows the same rule.
            if (m_ApplicationSetting.SetupScanDSetting.ServerSslSetting > 2)
            {
                m_ApplicationSetting.SetupScanDSetting.ServerSslSetting = 1;
            }

            if (m_ApplicationSetting.SetupScanDSetting.JobNotifySetting > 2)
            {
                m_ApplicationSetting.SetupScanDSetting.JobNotifySetting = 1;
            }

            // The timeout is clamped to 10 through 300: 5 becomes 10, 600 becomes 300, and 60
            // stays as it is.
            if (m_ApplicationSetting.SetupScanDSetting.Timeout < 10)
            {
                m_ApplicationSetting.SetupScanDSetting.Timeout = 10;
            }
            else if (m_ApplicationSetting.SetupScanDSetting.Timeout > 300)
            {
                m_ApplicationSetting.SetupScanDSetting.Timeout = 300;
            }

            // The notification SSL value is corrected only when JobNotifySetting is 1. That value
            // was already normalized above, so an original 3 also leads into this check.
            if (m_ApplicationSetting.SetupScanDSetting.JobNotifySetting == 1)
            {
                if (m_ApplicationSetting.SetupScanDSetting.JobNotifySslSetting > 2)
                {
                    m_ApplicationSetting.SetupScanDSetting.JobNotifySslSetting = 1;
                }
            }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        public object DeepCopy(object source)
        {
            // Copies by a binary serialization round trip, so every type in the graph must be
            // marked serializable. Any failure, including a null source that leaves the stream
            // empty, is logged and yields null, and callers must cast the result.
            object copy = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    if (source != null)
                    {
                        bf.Serialize(ms, source);
                    }
                    // Rewinding is required so that Deserialize reads from the start of what was
                    // just written.
                    ms.Position = 0;
                    copy = bf.Deserialize(ms);
                }
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return copy;
        }

        /// <summary>
        /// 仕分け情報削除チェック
        /// </summary>
        public bool CheckDeleteSortInfo(string sortName)
        {
            // Returns false when the named sort entry is referenced by a panel button or an
            // other-file entry, after showing a message naming the first reference found. Any
            // exception is logged and also gives false.
            try
            {
                SortInfo sortInfo = m_SortDataAccess.SelectSpecSortInfo(sortName);

                m_SortDataAccess.GetScanSortSetting();

                List<UseButton> useButtonList = m_PanelControlDataAccess.SelectUseButton();
                if (useButtonList != null)
                {
                    foreach (UseButton useButton in useButtonList)
                    {
                        // Only the first referencing button is reported; the method returns there.
                        if (useButton.SortInfoID == sortInfo.ID)
                        {
                            // Message group "1", number 2, is used as a format string and receives
                            // the button's name.
                            APMessage errMsg = m_MessageDataAccess.GetMessage("1", 2);
                            errMsg.Message = string.Format(errMsg.Message, useButton.ScanBtnName);
                            MessageControl.OutPutMessage(errMsg);
                            return false;
                        }
                    }
                }

                List<OtherFileinfo> otherFileList = m_SortDataAccess.SelectOtherFileListinfo();
                if (otherFileList != null)
                {
                    foreach (OtherFileinfo otherFile in otherFileList)
                    {
                        if (otherFile.SortInfoID == sortInfo.ID)
                        {
                            // Number 3 of the same group receives the folder checked by the
                            // other-file entry.
                            APMessage errMsg = m_MessageDataAccess.GetMessage("1", 3);
                            errMsg.Message = string.Format(errMsg.Message, otherFile.CheckFolder);
                            MessageControl.OutPutMessage(errMsg);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 通知情報削除チェック
        /// </summary>
        public bool CheckDeleteNoticeInfo(string noticeName)
        {
            // Returns false only when one of these lookups throws, after logging the exception.
            try
            {
                m_NoticeDataAccess.SelectNameNoticeFolderInfo(noticeName);

                m_SortDataAccess.SelectSortInfoList();

                return true;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ファイル名リネーム削除チェック
        /// </summary>
        public bool CheckDeleteRenameInfo(string renameName)
        {
            try
            {
                // An unknown name cannot be referenced by anything, so deletion is allowed.
                ReNameList renameInfo = m_SortDataAccess.SelectSpecReNameInfo(renameName);
                if (renameInfo == null)
                {
                    return true;
                }

                //使用済みかチェック
                List<UseButton> useButtonList = m_PanelControlDataAccess.SelectUseButton();
                if (useButtonList != null)
                {
                    foreach (UseButton useButton in useButtonList)
                    {
                        // A rename entry counts as used when a button refers to it as either its
                        // file rename or its folder rename.
                        if ((useButton.ReNameIDFile == renameInfo.ID) || (useButton.ReNameIDFolder == renameInfo.ID))
                        {
                            // Number 5 is shown for a button reference and number 6 for an
                            // other-file reference, formatted with the button name or the checked
                            // folder.
                            APMessage errMsg = m_MessageDataAccess.GetMessage("1", 5);
                            errMsg.Message = string.Format(errMsg.Message, useButton.ScanBtnName);
                            MessageControl.OutPutMessage(errMsg);
                            return false;
                        }
                    }
                }

                List<OtherFileinfo> otherFileList = m_SortDataAccess.SelectOtherFileListinfo();
                if (otherFileList != null)
                {
                    foreach (OtherFileinfo otherFile in otherFileList)
                    {
                        if ((otherFile.ReNameIDFile == renameInfo.ID) || (otherFile.ReNameIDFolder == renameInfo.ID))
                        {
                            APMessage errMsg = m_MessageDataAccess.GetMessage("1", 6);
                            errMsg.Message = string.Format(errMsg.Message, otherFile.CheckFolder);
                            MessageControl.OutPutMessage(errMsg);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// グループ情報使用チェック
        /// </summary>
        public bool IsGroupInfoUsed(string groupName, List<NoticeFolderSetting> noticeFolderList, List<NoticeGroupInfo> noticeGroupInfoList)
        {
            // Returns true when any notice folder's GroupIDList contains the named group's ID. On
            // an exception, such as a null group list, the error is logged and the group is
            // reported as used.
            try
            {
                string groupId = "";
                // Names are matched exactly, and when several groups match, the last one
                // wins.
                foreach (NoticeGroupInfo noticeGroupInfo in noticeGroupInfoList)
                {
                    if (noticeGroupInfo.GroupName == groupName)
                    {
                        groupId = noticeGroupInfo.GroupID;
                    }
                }

                // A null folder list means no folder can use the group, so the result is false.
                if (noticeFolderList != null)
                {
                    foreach (NoticeFolderSetting noticeFolder in noticeFolderList)
                    {
                        if (noticeFolder.GroupIDList.Contains(groupId))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// FAX送信元情報使用チェック
        /// </summary>
        public bool IsFAXSenderInfoUsed(string faxSenderId)
        {
            // Convenience overload that checks the MFP list currently held by the panel data.
            List<MFPInfo> mfpInfoList = m_PanelControlDataAccess.GetMFPList();
            return IsFAXSenderInfoUsed(faxSenderId, mfpInfoList);
        }

        /// <summary>
        /// FAX送信元情報使用チェック
        /// </summary>
        public bool IsFAXSenderInfoUsed(string faxSenderId, List<MFPInfo> mfpInfoList)
        {
            // Returns true at the first box whose FAXSenderID equals faxSenderId, using an exact
            // string comparison. Errors, for example a null list, are logged and answered with
            // true.
            try
            {
                foreach (MFPInfo mfpInfo in mfpInfoList)
                {
                    foreach (BOXInfo boxInfo in mfpInfo.BOXList)
                    {
                        if (boxInfo.FAXSenderID == faxSenderId)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// 仕分けサービス状態の取得
        /// </summary>
        public int GetServiceState()
        {
            // Result codes: 0 when the panel or sort service is not installed, and 2 when the
            // services needed by the enabled function are running. Every other case gives 1,
            // including when neither function is on or an error occurs.
            ServiceController sortServiceControl;
            ServiceController panelServiceControl;
            ServiceController ftpServiceControl;
            bool panelFlag;
            bool sortFlag;

            string sMachineName;
            try
            {
                panelFlag = false;
                sortFlag = false;

                // Services are enumerated by this host's own name, which addresses the local
                // machine.
                sMachineName = System.Net.Dns.GetHostName(); // サービスが動く環境名を取得

                ServiceController[] scServices = ServiceController.GetServices(sMachineName);    // ローカル上の全サービス

                // The loop only records whether each of the two services exists; the FTP service
                // is not looked for here.
                for (int i = 0; i < scServices.Length; i++)
                {
                    if (scServices[i].ServiceName == m_PanelService)
                    {
                        panelFlag = true;
                    }
                    else if (scServices[i].ServiceName == m_SortService)
                    {
                        sortFlag = true;
                    }
                }

                if (!panelFlag || !sortFlag)
                {
                    return 0;        //サービス無し
                }
                // Reading Status of a service that is not installed throws
                // InvalidOperationException. For the FTP service, that lands in the catch and
                // yields 1.
                sortServiceControl = new ServiceController(m_SortService, sMachineName);
                panelServiceControl = new ServiceController(m_PanelService, sMachineName);
                ftpServiceControl = new ServiceController(m_FTPService, sMachineName);

                // スキャン仕分け機能ONの場合
                if (SortDataAccess.CheckScanSortFuncion())
                {
                    // Scan sorting needs all three services running; if any one of them is not,
                    // the result is 1.
                    if (sortServiceControl.Status != ServiceControllerStatus.Running ||
                        panelServiceControl.Status != ServiceControllerStatus.Running ||
                        ftpServiceControl.Status != ServiceControllerStatus.Running)
                    {
                        return 1;
                    }
                    else
                    {
                        return 2;
                    }
                }
                // 他人持ち帰り機能ONの場合
                else if (SortDataAccess.CheckOtherSortFuncion())
                {
                    // Other-file sorting needs only the sort service to be running.
                    if (sortServiceControl.Status == ServiceControllerStatus.Running)
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    // With neither function enabled, the state is reported as 1.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// apapi操作情報の取得/設定
        /// </summary>
        public APDataAccess APDataAccess
        {
            get { return this.m_APDataAccess; }
            set { m_APDataAccess = value; }
        }

        /// <summary>
        /// 通知先フォルダ情報操作情報の取得/設定
        /// </summary>
        public NoticeDataAccess NoticeDataAccess
        {
            get { return this.m_NoticeDataAccess; }
            set { m_NoticeDataAccess = value; }
        }

        /// <summary>
        /// パネル操作情報の取得/設定
        /// </summary>
        public PanelControlDataAccess PanelControlDataAccess
        {
            get { return this.m_PanelControlDataAccess; }
            set { m_PanelControlDataAccess = value; }
        }

        /// <summary>
        /// 仕分け・リネーム情報の取得/設定
        /// </summary>
        public SortDataAccess SortDataAccess
        {
            get { return this.m_SortDataAccess; }
            set { m_SortDataAccess = value; }
        }

        /// <summary>
        /// アプリケーション設定情報の取得/設定
        /// </summary>
        public SetupApplicationSetting ApplicationSetting
        {
            // Replacing or nulling this setting also affects Output, which logs only while it and
            // its SetupCommonSetting are non-null.
            get { return this.m_ApplicationSetting; }
            set { m_ApplicationSetting = value; }
        }

        /// <summary>
        /// OpenAPI設定情報の取得/設定(Panel連携サービス用)
        /// </summary>
        public OpenAPISetting MfpPanelManagerOpenApiSetting
        {
            get { return this.m_MfpPanelManagerOpenApiSetting; }
            set { m_MfpPanelManagerOpenApiSetting = value; }
        }

        /// <summary>
        /// OpenAPI設定情報の取得/設定(仕分けサービス用)
        /// </summary>
        public OpenAPISetting SortManagerOpenApiSetting
        {
            get { return this.m_SortManagerOpenApiSetting; }
            set { m_SortManagerOpenApiSetting = value; }
        }

        /// <summary>
        /// OpenAPI設定情報の取得/設定
        /// </summary>
        public SetupOpenAPISetting OpenAPISetting
        {
            get { return this.m_OpenAPISetting; }
            set { m_OpenAPISetting = value; }
        }

        /// <summary>
        /// 検索設定情報の取得/設定
        /// </summary>
        public MFPSearchSetting MFPSearchSetting
        {
            get { return this.m_SearchSetting; }
            set { m_SearchSetting = value; }
        }

        /// <summary>
        /// 仕分けサービスの取得/設定
        /// </summary>
        public int SortManagerService
        {
            get { return this.m_SortManagerService; }
            set { m_SortManagerService = value; }
        }

        /// <summary>
        /// 専用モードデータアクセス情報の取得/設定
        /// </summary>
        public ProfessionalDataAccess ProfessionalDataAccess
        {
            get { return this.m_ProfessionalDataAccess; }
            set { m_ProfessionalDataAccess = value; }
        }

        /// <summary>
        /// メッセージデータアクセス情報の取得/設定
        /// </summary>
        public MessageDataAccess MessageDataAccess
        {
            get { return this.m_MessageDataAccess; }
            set { m_MessageDataAccess = value; }
        }

        /// <summary>
        /// FAX送信元データアクセス情報の取得/設定
        /// </summary>
        public FaxSenderDataAccess FaxSenderDataAccess
        {
            get { return this.m_FaxSenderDataAccess; }
            set { m_FaxSenderDataAccess = value; }
        }

        /// <summary>
        /// MFPSpecデータアクセス情報の取得/設定
        /// </summary>
        public MFPSpecDataAccess MFPSpecDataAccess
        {
            get { return this.m_MFPSpecDataAccess; }
            set { m_MFPSpecDataAccess = value; }
        }

        /// <summary>
        /// パネルマネージャー用メッセージデータアクセス情報の取得/設定
        /// </summary>
        public MessageDataAccess PanelMessageDataAccess
        {
            get { return this.m_PanelMessageDataAccess; }
            set { m_PanelMessageDataAccess = value; }
        }

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        public ResourceManager RM
        {
            get { return this.m_RM; }
            set { m_RM = value; }
        }

        /// <summary>
        /// ログファイル出力
        /// </summary>
        public void Output(EnumSortApLogOutputType type, string outputMsg)
        {
            // Logging does nothing until an application setting that has a common section is
            // loaded.
            if (m_ApplicationSetting == null || m_ApplicationSetting.SetupCommonSetting == null)
            {
                return;
            }
            // The log folder is the configured relative path under the base directory, as
            // normalized by CheckApplicationSetting.
            string tmpPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, m_ApplicationSetting.SetupCommonSetting.ApLogFilePath);
            //出力設定にてOKの場合、ログファイル出力
            if ((m_ApplicationSetting.SetupCommonSetting.OutputType >= (int)type))
            {
                // An entry is written only when the configured OutputType is at least the numeric
                // value of type, so higher settings log more kinds of entries.
                LogControl.Output(tmpPath, outputMsg);
            }
        }

        /// <summary>
        /// ネットワーク接続確認
        /// </summary>
        public bool NetworkConnectTest(string remotePass, string user, string pass, out string emsg)
        {
            // Tests the credentials by connecting to remotePass. emsg is empty on success, holds
            // the SMB error message on an SMB failure, or otherwise holds the exception message
            // preceded by a line break.
            try
            {
                SMBClient smbClient = new SMBClient();
                // Any existing connection to the share is forcibly dropped first, so the connect
                // below really uses the given user and password. The result records whether a
                // connection existed beforehand.
                int disconnectError = smbClient.DisConnectDisk(remotePass, true);	// リモートPC上の共有フォルダへの接続を解除

                // サーバーへ接続する
                int connectError = smbClient.ConnectDisk(remotePass, user, pass);
                // A non-zero connect code is turned into SMBClientException so that it is handled
                // together with the other SMB errors below.
                if (connectError != 0)
                {
                    throw new SMBClientException(connectError);
                }

                // If there was no connection before the test, the test connection is removed
                // again. A connection that existed beforehand is left connected, now with the
                // tested credentials.
                if (disconnectError == SMBClient.ERROR_NOT_CONNECTED)
                {
                    smbClient.DisConnectDisk(remotePass, true);		// リモートPC上の共有フォルダへの接続を解除
                }

                emsg = "";
                return true;
            }
            catch (SMBClientException ex)
            {
                emsg = ex.Message;
                // 接続に失敗
                Output(EnumSortApLogOutputType.Error, string.Format("{0} path={1}", ex.Message, remotePass));
                // The user name is logged only at debug-trace level, and the password is not
                // written to the log.
                Output(EnumSortApLogOutputType.DebugTrace, string.Format("User={0}", user));
                return false;
            }
            catch (Exception ex)
            {
                //パスの書式に誤りがある場合はSMBClientExceptionに包括されないことがあるのでこちらに落とす
                emsg = string.Format("\r\n{0}", ex.Message);
                // 接続に失敗
                Output(EnumSortApLogOutputType.Error, string.Format("接続に失敗しました({0})。path={1}", ex.Message, remotePass));
                Output(EnumSortApLogOutputType.DebugTrace, string.Format("User={0}", user));
                return false;
            }
        }

        /// <summary>
        /// 一時フォルダ存在チェック
        /// </summary>
        public bool IsTempFolderExists()
        {
            //一時フォルダの存在チェック
            return Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString());
        }

        /// <summary>
        /// 一時フォルダ内のファイルの存在チェック
        /// </summary>
        public bool IsFileExistsInTempFolder(string fileName)
        {
            //ファイルの存在チェック
            return File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString() + fileName);
        }

        /// <summary>
        /// 保存時刻の更新
        /// </summary>
        public void TouchForSave()
        {
            // Uses local time, not UTC.
            this.lastTimeSave = DateTime.Now;
        }

        /// <summary>
        /// 保存時刻の取得
        /// </summary>
        public DateTime? GetLastTimeSave()
        {
            return lastTimeSave;
        }

        /// <summary>
        /// 一時フォルダからデータフォルダへの移動
        /// </summary>
        public bool MergeDataFile()
        {
            //情報の確認(設定情報をそのまま上書きする)
            this.Initialize();

            //データの移行処理
            //APLIST
            bool apFlag = m_APDataAccess.APDataSave();
            //通知先フォルダ
            bool noticeFlag = m_NoticeDataAccess.NoticeSettingDataSave();
            //リネーム情報
            bool reNameFlag = m_SortDataAccess.RenameDataSave();
            //仕分け情報
            bool resortInfoFlag = m_SortDataAccess.SortDataSave();
            //スキャン仕分け情報
            bool resortScanInfoFlag = m_SortDataAccess.SortSettingDataSave();
            //他人持帰り仕分け情報
            bool resortOtherInfoFlag = m_SortDataAccess.OtherFileDataSave();
            //ボックス保存仕分け情報
            bool resortBoxInfoFlag = m_SortDataAccess.BoxSortSettingDataSave();
            //ファクス受信保存仕分け情報
            bool resortFAXInfoFlag = m_SortDataAccess.FAXTSISortSettingDataSave();
            //ファクス受信転送仕分け情報
            bool resortFAXTransferInfoFlag = m_SortDataAccess.FAXTransferSortSettingDataSave();
            //ファクス送信設定情報
            bool faxSenderFlag = m_FaxSenderDataAccess.FaxSenderDataSave();
            //パネル操作情報
            bool panelFlag = false;
            // Initialize has just reloaded every data set, preferring the temporary-folder copies,
            // and the other sets are already saved. A second panel object is loaded through the
            // parameterless Initialize. For each MFP with a matching DeviceID, the first
            // registration's UseButtonStudyDataList is replaced with that copy's list; MFPs with
            // no registrations on either side are skipped.
            PanelControlDataAccess tmpPanelControlDataAccess = new PanelControlDataAccess();
            tmpPanelControlDataAccess.Initialize();

            //  学習情報取得
            foreach (MFPInfo sourceMFP in m_PanelControlDataAccess.PanelSetting.MFPList)
            {
                foreach (MFPInfo tmpMFP in tmpPanelControlDataAccess.PanelSetting.MFPList)
                {
                    if (sourceMFP.DeviceID == tmpMFP.DeviceID)
                    {
                        if (sourceMFP.RegistrationList.Count > 0 && tmpMFP.RegistrationList.Count > 0)
                        {
                            sourceMFP.RegistrationList[0].UseButtonStudyDataList = tmpMFP.RegistrationList[0].UseButtonStudyDataList;
                        }
                    }
                }
            }

            // The panel data is saved last, so the carried-over learning data is included.
            panelFlag = m_PanelControlDataAccess.PanelDataSave();

            // Every save has already run, so one failure does not skip the rest. The result is
            // true only when all eleven saves succeeded.
            return apFlag &&
                   noticeFlag &&
                   reNameFlag &&
                   resortInfoFlag &&
                   resortScanInfoFlag &&
                   resortOtherInfoFlag &&
                   resortBoxInfoFlag &&
                   resortFAXInfoFlag &&
                   resortFAXTransferInfoFlag &&
                   faxSenderFlag &&
                   panelFlag;
        }

        /// <summary>
        /// 一時フォルダの作成
        /// </summary>
        public void CreateTemporaryFolder()
        {
            //一時フォルダの存在チェック
            if (!Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString()))
            {
                // 作成
                System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString());
            }
        }

        /// <summary>
        /// 一時フォルダの削除
        /// </summary>
        public void RemoveTemporaryFolder()
        {
            //一時フォルダの存在チェック
            if (Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString()))
            {
                // 削除
                Directory.Delete(System.AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.TemporaryFolder.ToString(), true);
            }
        }

        // 管理者権限ユーザチェック
        private bool IsAdministrator()
        {
            // Checks whether the current Windows identity is in the built-in Administrators role.
            // Under UAC, a process that is not elevated is not reported as a member.
            WindowsPrincipal wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
