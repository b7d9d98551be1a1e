/*
 * Prepares everything the panel manager needs at startup and then serves panel requests from that
 * shared state. Initialize creates the data access objects and loads the message files and three
 * XML setting files. It normalises their values, overlays FTP values read through RegCommon, and
 * creates the device managers. A missing file or invalid value throws and stops startup. After
 * that, use buttons registered for a user are turned into job tickets with scan and rename
 * settings, and those tickets are turned into panel controls. Display texts are resolved by
 * language, log lines are filtered by level into a daily file, and the enabled sorting functions
 * decide which watch services run. The settings and data access fields are null or placeholder
 * objects until Initialize has run, so it must be called first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml.Serialization;

using DRADEVIO.BestControls;
using DRADEVIO.BestDataModels;
using DRADEVIO.BestDataModels.PanelScreen;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanSettingNS;
using DRADEVIO.ScanMfpPanelManager.DataModels;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.AP;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using ScanSetting = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanSettingNS.ScanSetting;
using CustomSetting = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS.CustomSetting;
using Selection = DRADEVIO.BestDataModels.PanelScreen.Selection;
using StaticMultipleSelectionControl = DRADEVIO.BestDataModels.PanelScreen.StaticMultipleSelectionControl;
using StringControl = DRADEVIO.BestDataModels.PanelScreen.StringControl;
using TextControl = DRADEVIO.BestDataModels.PanelScreen.TextControl;
using APMessage = DRADEVIO.SortDataModels.Message.APMessage;

namespace DRADEVIO.ScanMfpPanelManager.Control
{
    /// <summary>
    /// Loads and checks settings, message files and FTP values at startup, builds job tickets and
    /// rename controls for the panel, and decides which watch services to run.
    /// </summary>
    public class InternalDataControl
    {
        /// <summary>
        /// Filled by CreateDeviceManager with at most one SortDeviceManager per application type,
        /// major and minor version; Dispose empties it, and Initialize fails when it is still empty
        /// after creation.
        /// </summary>
        private List<SortDeviceManager> m_DeviceManager;
        /// <summary>
        /// The constructor's instance is only a placeholder: OpenAPISettingLoad replaces the whole
        /// object with the deserialised file, and CheckOpenAPISetting then edits that new object in
        /// place.
        /// </summary>
        private OpenAPISetting m_OpenAPISetting;
        /// <summary>
        /// Replaced by ApplicationSettingLoad and then edited by CheckApplicationSetting and by the
        /// FTP values in Initialize; Output reads LogFilePath and LogOutputType from whichever
        /// object is held here at call time.
        /// </summary>
        private ApplicationSetting m_ApplicationSetting;
        /// <summary>
        /// Replaced by SetUpApplicationSettingLoad and normalised by CheckSetUpApplicationSetting;
        /// it is exposed through the SetupApplicationSetting property.
        /// </summary>
        private SortManagerApSetup.DataModels.SetupApplicationSetting m_SetupApplicationSetting;
        /// <summary>
        /// This and the following data access fields stay null until Initialize creates them, so
        /// any method that reads them throws NullReferenceException if called before Initialize.
        /// </summary>
        private APDataAccess m_APDataAccess;
        private PanelControlDataAccess m_PanelControlDataAccess;
        private SortDataAccess m_SortDataAccess;
        private ProfessionalDataAccess m_ProfessionalDataAccess;
        private CategoryDataAccess m_CategoryDataAccess;
        private CategoryStudyDataAccess m_CategoryStudyDataAccess;
      
        /// <summary>
        /// Searched by GetMessage when the language code is JA, and also by the langCode overload
        /// for any code that is neither JA nor EN.
        /// </summary>
        private MessageDataAccess m_MessageJp;
        /// <summary>
        /// Searched by GetMessage when the language code is EN, and also when GetMessage is called
        /// with no session.
        /// </summary>
        private MessageDataAccess m_MessageEn;
        private MessageDataAccess m_MessageOther;

        // つど変換機能のFTPServiceで使用する m_regAccess変数
        private RegCommon m_regAccess = new RegCommon();

        /// <summary>
        /// File name only; Initialize prefixes AppDomain.CurrentDomain.BaseDirectory, so the file
        /// is always read from the application folder.
        /// </summary>
        private const string OPENAPISETTING_FILEPATH = "MfpPanelManagerOpenApiSetting.xml";
        /// <summary>
        /// Used as the OpenAPI log folder when the setting file leaves OpenAPILogFilePath null; it
        /// is appended to the base directory, so the default is always an absolute path.
        /// </summary>
        private const string DEFAULT_OPENAPILOGFOLDER = "MfpPanelManagerOpenAPILog";

        /// <summary>
        /// Folder and file are joined by plain concatenation, so the folder constants must keep
        /// their trailing backslash; for example the Japanese file is the base directory followed
        /// by Message\Jp\PanelManagerMessage.xml.
        /// </summary>
        private const string MSG_JP_FOLDER = @"Message\Jp\";
        private const string MSG_EN_FOLDER = @"Message\En\";
        private const string MSG_FILENAME = "PanelManagerMessage.xml";

        // つど変換機能のFTPServiceで使用する m_FTPServiceName変数
        private const string m_FTPServiceName = "DradeVioFTP";

        // つど変換機能のFTPServiceで使用する DEFAULT_RECV_TIMER変数
        private const int DEFAULT_RECV_TIMER = 60000;

        // つど変換機能のFTPServiceで使用する DEFAULT_SEND_TIMER変数
        private const int DEFAULT_SEND_TIMER = 60000;

        // つど変換機能のFTPServiceで使用する APPLICATIONSETTING_FILEPATH変数
        private const string APPLICATIONSETTING_FILEPATH = "MfpPanelManagerApplicationSetting.xml";

        // つど変換機能のFTPServiceで使用する DEFAULT_APLOGFOLDER変数
        private const string DEFAULT_APLOGFOLDER = "MfpPanelManagerApLog";

        // つど変換機能のFTPServiceで使用する SETUPAPPLICATIONSETTING_FILEPATH変数
        private const string SETUPAPPLICATIONSETTING_FILEPATH = "SetupApplicationSetting.xml";

        /// <summary>
        /// Upper bound given to every free-text StringControl built in CreateCustomSettingControl,
        /// for the three file strings and the five folder strings alike.
        /// </summary>
        private const int ANYSTRING_MAX_LENGTH = 122;
        /// <summary>
        /// List type given to every StaticMultipleSelectionControl, the file rename selection and
        /// all five folder rename selections.
        /// </summary>
        private const int CONTROL_LISTTYPE = 1;
        /// <summary>
        /// Divided by 4 in SetupFolderRenameSetting, giving the five folder rename groups that
        /// CreateCustomSettingControl reads by index 0 to 4.
        /// </summary>
        private const int MAX_CUSTOMCTRL = 20;

        /// <summary>
        /// Creates empty settings objects so the properties are not null before Initialize, and an
        /// empty device manager list so CreateDeviceManager can add to it; the data access fields
        /// are left null.
        /// </summary>
        public InternalDataControl()
        {
            m_OpenAPISetting = new OpenAPISetting();
            m_ApplicationSetting = new ApplicationSetting();
            m_SetupApplicationSetting = new SortManagerApSetup.DataModels.SetupApplicationSetting();
            m_DeviceManager = new List<SortDeviceManager>();
        }

        /// <summary>
        /// The finaliser only clears the managed device list; Dispose does not release any other
        /// resources.
        /// </summary>
        ~InternalDataControl()
        {
            // Dispose is virtual, so a subclass override also runs from this finaliser.
            Dispose();
        }

        /// <summary>
        /// Only clears the list; calling it more than once is harmless, and the device managers
        /// themselves are not disposed here.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_DeviceManager != null) {
                m_DeviceManager.Clear();
            }
        }

        #region property
        /// <summary>
        /// OpenAPISetting
        /// </summary>
        public OpenAPISetting OpenAPISetting
        {
            // Returns the live object, so a caller that changes its fields changes what the check
            // methods and the port check work with.
            get { return m_OpenAPISetting; }
            set { m_OpenAPISetting = value; }
        }

        /// <summary>
        /// ApplicationSetting
        /// </summary>
        public ApplicationSetting ApplicationSetting
        {
            // Replacing this object through the setter changes the log path and log level that
            // Output uses from the next call on.
            get { return m_ApplicationSetting; }
            set { m_ApplicationSetting = value; }
        }
        /// <summary>
        /// SetupApplicationSetting
        /// </summary>
        public SortManagerApSetup.DataModels.SetupApplicationSetting SetupApplicationSetting
        {
            get { return m_SetupApplicationSetting; }
            set { m_SetupApplicationSetting = value; }
        }

        /// <summary>
        /// ApDataAccess
        /// </summary>
        public APDataAccess APDataAccess
        {
            // Null until Initialize runs; CreateJobTicketList relies on the panel and sort data
            // access properties being set before it is called.
            get { return m_APDataAccess; }
            set { m_APDataAccess = value; }
        }
        /// <summary>
        /// ProfessionalDataAccess
        /// </summary>
        public ProfessionalDataAccess ProfessionalDataAccess
        {
            get { return m_ProfessionalDataAccess; }
            set { m_ProfessionalDataAccess = value; }
        }
        /// <summary>
        /// PanelControlDataAccess
        /// </summary>
        public PanelControlDataAccess PanelControlDataAccess
        {
            get { return m_PanelControlDataAccess; }
            set { m_PanelControlDataAccess = value; }
        }
        /// <summary>
        /// SortDataAccess
        /// </summary>
        public SortDataAccess SortDataAccess
        {
            get { return m_SortDataAccess; }
            set { m_SortDataAccess = value; }
        }
        /// <summary>
        /// CategoryDataAccess
        /// </summary>
        public CategoryDataAccess CategoryDataAccess
        {
            get { return m_CategoryDataAccess; }
            set { m_CategoryDataAccess = value; }
        }

        public CategoryStudyDataAccess CategoryStudyDataAccess
        {
            get { return m_CategoryStudyDataAccess; }
            set { m_CategoryStudyDataAccess = value; }
        }

        /// <summary>
        /// MessageJPAccess
        /// </summary>
        public MessageDataAccess MessageJp
        {
            get { return m_MessageJp; }
            set { m_MessageJp = value; }
        }
        /// <summary>
        /// MessageENAccess
        /// </summary>
        public MessageDataAccess MessageEn
        {
            get { return m_MessageEn; }
            set { m_MessageEn = value; }
        }

        public MessageDataAccess MessageOther
        {
            get { return m_MessageOther; }
            set { m_MessageOther = value; }
        }

        #endregion

        #region Public Method
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // The data access objects must be created and initialised before the setting checks
            // below; CheckOpenAPISetting reads SSL information through ProfessionalDataAccess and
            // would fail if it were still null.
            m_APDataAccess = new APDataAccess();
            m_PanelControlDataAccess = new PanelControlDataAccess();
            m_SortDataAccess = new SortDataAccess();
            m_CategoryDataAccess = new CategoryDataAccess();
            m_CategoryStudyDataAccess = new CategoryStudyDataAccess();
            m_ProfessionalDataAccess = new ProfessionalDataAccess();
            // Three message accessors are created, but only the Japanese and English ones are
            // given a file below.
            m_MessageJp = new MessageDataAccess();
            m_MessageEn = new MessageDataAccess();
            m_MessageOther = new MessageDataAccess();

            // dir_accessアクセス
            m_APDataAccess.Initialize();
            // panel_controlアクセス
            m_PanelControlDataAccess.Initialize();
            // sort_dataアクセス
            m_SortDataAccess.Initialize();

            // カテゴリ学習データベースアクセス設定
            foreach (MFPInfo mfpInfo in m_PanelControlDataAccess.GetMFPList())
            {
                // PanelControlDataAccess and SortDataAccess are initialised just above because
                // this loop reads the MFP list and each MFP's scan sort info ID from them.
                // CategoryStudyDataAccess.Initialize runs once per MFP, so with no MFPs it is
                // never initialised.
                m_CategoryStudyDataAccess.Initialize(m_SortDataAccess.GetScanSortInfoId(mfpInfo.DeviceID));
            }

            // Professionalアクセス
            m_ProfessionalDataAccess.Initialize();
            // Message(JP)アクセス
            if ( !m_MessageJp.Initialize(AppDomain.CurrentDomain.BaseDirectory + MSG_JP_FOLDER + MSG_FILENAME))
            {
                // A missing or unloadable Japanese message file stops startup; the exception text
                // carries the full path that was tried.
                throw new ApplicationException(String.Format("Messageファイルが存在しないため、パネル連携アプリケーションは起動しません。({0})",AppDomain.CurrentDomain.BaseDirectory + MSG_JP_FOLDER + MSG_FILENAME));
            }
            // Message(EN)アクセス
            if ( !m_MessageEn.Initialize(AppDomain.CurrentDomain.BaseDirectory + MSG_EN_FOLDER + MSG_FILENAME))
            {
                // The English file is checked in the same way, so both language files must load
                // before any settings are read.
                throw new ApplicationException(String.Format("Messageファイルが存在しないため、パネル連携アプリケーションは起動しません。({0})",AppDomain.CurrentDomain.BaseDirectory + MSG_EN_FOLDER + MSG_FILENAME));
            }
            // パネル連携アプリケーション設定ファイルの読込
            SetUpApplicationSettingLoad(AppDomain.CurrentDomain.BaseDirectory + SETUPAPPLICATIONSETTING_FILEPATH);
            // パネル連携アプリケーション設定ファイルの確認
            CheckSetUpApplicationSetting();
            // OpenAPI設定ファイルの読込
            OpenAPISettingLoad(AppDomain.CurrentDomain.BaseDirectory + OPENAPISETTING_FILEPATH);
            //OpenAPI設定ファイルの確認
            CheckOpenAPISetting();

            // アプリケーション設定ファイルの読込
            ApplicationSettingLoad(AppDomain.CurrentDomain.BaseDirectory + APPLICATIONSETTING_FILEPATH);
            // アプリケーション設定ファイルの確認
            CheckApplicationSetting();

            // FTPSetting
            IPAddress ipAddress = m_regAccess.GetIPAddress();
            // By this point the setup, OpenAPI and application setting files are loaded and
            // checked. The FTP values below overwrite those loaded from the application setting
            // file, so the file's FTP fields only matter when m_regAccess cannot supply a value.
            string respond = "";
            if ( ipAddress != null ){
                // The assignment inside the condition keeps the address text in respond;
                // FTPAddress is only overwritten when the address is non-null and its text is not
                // empty, otherwise the value from the application setting file stays.
                if ( (respond = ipAddress.ToString()) != "" ){
                    m_ApplicationSetting.FTPAddress = respond;
                }
            }

            // アドレスが取得できない場合は、エラー表示
            if (m_ApplicationSetting.FTPAddress == null){
                // Only null is caught here; an empty string from the setting file passes this
                // check and goes on to CheckIPAddress.
                string Message = "[FTPサーバー設定] FTPサーバーのIPアドレスが取得できませんでした。";
                throw new Exception(Message);
            }

            //IPアドレスチェック
            string chkStr = m_ApplicationSetting.FTPAddress;
            // chkStr is a copy passed by reference; whatever CheckIPAddress does to it, FTPAddress
            // keeps its original value, which is also what the log line and error message show.
            if (!m_regAccess.CheckIPAddress(ref chkStr)) {
                string Message = string.Format("[FTPサーバー設定] IPアドレスが不正です。FTPAddress={0}", m_ApplicationSetting.FTPAddress);
                throw new Exception(Message);
            }

            // Written at FTP level, so it reaches the log only when LogOutputType is FTP or a
            // level ordered after it.
            Output(EnumApLogOutputType.FTP, string.Format("[FTPサーバー設定] FTPサーバーIPアドレス：{0}", m_ApplicationSetting.FTPAddress));

            // 設定パスのエラーはSetting()メソッド内でレジストリ設定されている設定値を使用するのでチェックしない
            m_ApplicationSetting.FTPAnonymous = m_regAccess.GetAnonymous();
            // These values replace whatever the application setting file held and are stored
            // without any range or format check.
            m_ApplicationSetting.FTPProxy = m_regAccess.IsProxy();
            m_ApplicationSetting.FTPPortNo = m_regAccess.GetPortNo();
            m_ApplicationSetting.FTPUser = m_regAccess.GetUserName();
            m_ApplicationSetting.FTPPassword = m_regAccess.GetPassword();
            m_ApplicationSetting.FTPPassive = m_regAccess.GetPassive();
            
            //Log設定ファイルの確認
            CheckApplicationSetting();

            // The CheckApplicationSetting call just above runs a second time. An already
            // normalised log path is rooted and ends in a backslash, so it stays the same, and
            // ProtocolType is set to FTP again. CreateDeviceManager only adds managers whose
            // version key is not yet in the list, so a repeated Initialize adds no duplicates.
            CreateDeviceManager();

            // With no AP entries there is no device manager; startup stops because later
            // processing needs at least one.
            if (m_DeviceManager.Count == 0)
            {
                // Reached when GetAPInfoList returned no entries.
                string message = "PanelManagerMain() : [メッセージ] DeviceManager was not created.";
                // Logged through the singleton instance, so the log path and level used are that
                // instance's settings, which are this object's only when the singleton returns
                // this object.
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.ERROR, message);
                throw new ApplicationException(message);
            }
        }
        /// <summary>
        /// 機能バージョン情報取得処理
        /// </summary>
        /// <param name="info">アプリケーション情報クラス</param>
        /// <returns></returns>
        public OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion GetFunctionVersion(APInfo info)
        {
            // Major and Minor become decimal text, for example 2 and 1 give "2" and "1";
            // CreateDeviceManager compares these strings, and Special is copied as it stands.
            return new OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion() 
                    {ApplicationType = info.APType.ToString()
                    ,Major = info.FunctionVer_Major.ToString()
                    ,Minor = info.FunctionVer_Minor.ToString()
                    ,Special = info.FunctionVer_Special };
        }

        /// <summary>
        /// DeviceManagerクラス作成処理
        /// </summary>
        public void CreateDeviceManager()
        {
            OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion function = null;

            // An empty list adds nothing, which makes Initialize throw because no device manager
            // exists.
            List<APInfo> APInfoList = m_APDataAccess.GetAPInfoList();
            foreach (APInfo apInfo in APInfoList)
            {
                // Rebuilt for each AP; only the version of an AP whose key is new is passed on to
                // a manager.
                function = GetFunctionVersion(apInfo);

                bool IsDefined = false;
                // Device managers are unique per application type plus major and minor version.
                // Two APs that differ only in Special share the first manager that was created.
                foreach ( SortDeviceManager object_deviceManager in m_DeviceManager){
                    if( ( object_deviceManager.FunctionVersion.ApplicationType == function.ApplicationType ) &&
                        ( object_deviceManager.FunctionVersion.Major == function.Major ) &&
                        ( object_deviceManager.FunctionVersion.Minor == function.Minor )){
                        IsDefined = true;
                        break;
                    }
                }
                // Example: two APs of the same type with version 1.0, one with Special "a" and one
                // with "b", give one manager initialised with the "a" version, because it came
                // first in the list.
                if ( !IsDefined ){
                    //SortDeviceManagerクラスインスタンス作成
                    SortDeviceManager deviceManager = new SortDeviceManager();
                    // The manager is initialised before it is added, so the list never holds an
                    // uninitialised manager.
                    deviceManager.Initialize(function);
                    m_DeviceManager.Add(deviceManager);
                }
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 外部設定情報読込み処理(OpenAPI設定)
        /// </summary>
        /// <param name="settingFilePath">設定ファイルのフルパス</param>
        private void OpenAPISettingLoad(string settingFilePath)
        {
            //設定ファイルが存在するか確認する
            if (!File.Exists(settingFilePath))
            {
                // A missing OpenAPI setting file stops startup; the message names the full path.
                throw new ApplicationException(String.Format("{0}がありません。", settingFilePath));
            }

            //外部設定ファイルの属性から読み取り専用や非表示を解除する
            File.SetAttributes(settingFilePath, FileAttributes.Normal);

            //外部設定ファイルをXmlで読み込む
            XmlSerializer remoteBackupData
                = new XmlSerializer(typeof(OpenAPISetting));
            // FileStream with only a FileMode opens the file for reading and writing, which is why
            // the read-only and hidden attributes are cleared on disk just before; a read-only
            // file would otherwise fail to open. Malformed XML makes Deserialize throw, and the
            // exception leaves Initialize.
            using (FileStream myfileStream
                    = new FileStream(settingFilePath
                        , FileMode.Open))
            {
                // The field is replaced, so nothing set on the previous OpenAPISetting object
                // survives the load.
                m_OpenAPISetting
                    = (OpenAPISetting)remoteBackupData.Deserialize(myfileStream);
                myfileStream.Close();
            }
        }

        /// <summary>
        /// アプリケーション設定情報読込み処理
        /// </summary>
        /// <param name="settingFilePath">設定ファイルのフルパス</param>        
        private void ApplicationSettingLoad(string settingFilePath)
        {
            //設定ファイルが存在するか確認する
            if (!File.Exists(settingFilePath))
            {
                // Same rule as the OpenAPI load: a missing file throws with its path, and the
                // file's attributes are reset to Normal before it is opened for reading and
                // writing.
                throw new ApplicationException(String.Format("{0}がありません。", settingFilePath));
            }

            //外部設定ファイルの属性から読み取り専用や非表示を解除する
            File.SetAttributes(settingFilePath, FileAttributes.Normal);

            //外部設定ファイルをXmlで読み込む
            XmlSerializer remoteBackupData
                = new XmlSerializer(typeof(ApplicationSetting));
            // The deserialised ApplicationSetting carries the log path, log level and FTP fields
            // that Initialize and CheckApplicationSetting adjust afterwards.
            using (FileStream myfileStream
                    = new FileStream(settingFilePath
                        , FileMode.Open))
            {
                // Replaces the constructor's placeholder; until this line runs, Output works with
                // the default values of a new ApplicationSetting.
                m_ApplicationSetting
                    = (ApplicationSetting)remoteBackupData.Deserialize(myfileStream);
                myfileStream.Close();
            }
        }

        /// <summary>
        /// パネル連携アプリケーション設定情報読込み処理
        /// </summary>
        /// <param name="settingFilePath">設定ファイルのフルパス</param>        
        private void SetUpApplicationSettingLoad(string settingFilePath)
        {
            //設定ファイルが存在するか確認する
            if (!File.Exists(settingFilePath))
            {
                // A missing setup file stops startup before the OpenAPI and application setting
                // files are read.
                throw new ApplicationException(String.Format("{0}がありません。", settingFilePath));
            }

            //外部設定ファイルの属性から読み取り専用や非表示を解除する
            File.SetAttributes(settingFilePath, FileAttributes.Normal);

            //外部設定ファイルをXmlで読み込む
            XmlSerializer remoteBackupData
                = new XmlSerializer(typeof(SortManagerApSetup.DataModels.SetupApplicationSetting));
            // Deserialises the setup settings type from the SortManagerApSetup data models, the
            // same type the field holds.
            using (FileStream myfileStream
                    = new FileStream(settingFilePath
                        , FileMode.Open))
            {
                // CheckSetUpApplicationSetting reads SetupCommonSetting and SetupScanDSetting from
                // this object immediately after.
                m_SetupApplicationSetting
                    = (SortManagerApSetup.DataModels.SetupApplicationSetting)remoteBackupData.Deserialize(myfileStream);
                myfileStream.Close();
            }
        }

        /// <summary>
        /// OpenAPI設定情報チェック処理
        /// </summary>
        private void CheckOpenAPISetting()
        {
            //Log出力先の確認
            if (m_OpenAPISetting.OpenAPILogFilePath == null)
            {
                // The default is built from the base directory, so it is already absolute when the
                // rooted check below runs.
                m_OpenAPISetting.OpenAPILogFilePath
                    = AppDomain.CurrentDomain.BaseDirectory + DEFAULT_OPENAPILOGFOLDER;
            }
            //フォルダ指定を保証する
            if (m_OpenAPISetting.OpenAPILogFilePath.Substring(m_OpenAPISetting.OpenAPILogFilePath.Length - 1) != @"\")
            {
                // An empty path from the file makes the Substring call above throw
                // ArgumentOutOfRangeException, because Length - 1 is -1. Otherwise a missing
                // trailing backslash is added.
                m_OpenAPISetting.OpenAPILogFilePath
                    = m_OpenAPISetting.OpenAPILogFilePath + @"\";
            }
            //ログ出力先を絶対パスへ修正する
            if (!Path.IsPathRooted(m_OpenAPISetting.OpenAPILogFilePath))
            {
                // A relative path is appended to the base directory; for example "OpenLog\"
                // becomes the application folder followed by OpenLog\.
                m_OpenAPISetting.OpenAPILogFilePath
                    = AppDomain.CurrentDomain.BaseDirectory + m_OpenAPISetting.OpenAPILogFilePath;
            }

            //ログのフォルダ作成をしておく また、最後に\が無ければ付加する
            string logDir = Path.GetDirectoryName(m_OpenAPISetting.OpenAPILogFilePath);
            // Path.GetDirectoryName drops the trailing backslash, so for a path ending in "Log\"
            // it returns the path ending in "Log"; this step adds the backslash back before the
            // existence check.
            if (logDir.Substring(logDir.Length - 1) != @"\")
            {
                logDir += @"\";
            }
            if (!Directory.Exists(logDir))
            {
                // CreateDirectory also creates any missing parent folders along the path.
                Directory.CreateDirectory(logDir);
            }

            //ログが不正値の場合は処理を継続し出力しない
            if (m_OpenAPISetting.OpenAPILogOutputType < 1 || m_OpenAPISetting.OpenAPILogOutputType > 8)
            {
                // The accepted range is 1 to 8; a value of 0 or 9 from the file is replaced by 1,
                // and values inside the range are kept.
                m_OpenAPISetting.OpenAPILogOutputType = 1;
            }

            // OpenAPI接続(SSL)
            SSLInfo sslInfo = ProfessionalDataAccess.SelectSSLInfo();
            // IsRecvSsl always comes from the database value read through ProfessionalDataAccess,
            // whatever the setting file held.
            m_OpenAPISetting.IsRecvSsl = sslInfo.IsSSLFunction;
            // The certificate path is required even when SSL receiving is off; a relative path is
            // resolved against the application folder and the file must exist.
            if (m_OpenAPISetting.CertificateFilePath == null || m_OpenAPISetting.CertificateFilePath == "")
            {
                // Both null and the empty string count as unset here.
                throw new ApplicationException("CheckOpenAPISetting : 証明書ファイルパスが未設定です。");
            }
            if (!Path.IsPathRooted(m_OpenAPISetting.CertificateFilePath))
            {
                // Example: a file value "cert\server.pfx" becomes the application folder followed
                // by cert\server.pfx before the existence check.
                m_OpenAPISetting.CertificateFilePath = AppDomain.CurrentDomain.BaseDirectory + m_OpenAPISetting.CertificateFilePath;
            }
            if (!File.Exists(m_OpenAPISetting.CertificateFilePath))
            {
                // The existence check runs on the resolved absolute path, and that path is the one
                // shown in the message.
                throw new ApplicationException(String.Format("CheckOpenAPISetting : 証明書が存在しません。filePath={0}", m_OpenAPISetting.CertificateFilePath));
            }

            //タイムアウト
            if (m_OpenAPISetting.RecvTimeout < DEFAULT_RECV_TIMER)
            {
                // Only a lower bound is enforced: 30000 becomes 60000, while 90000 is kept.
                m_OpenAPISetting.RecvTimeout = DEFAULT_RECV_TIMER;
            }

            // The port check runs last, after every other OpenAPI value has been normalised, and
            // throws if the port is already in use.
            CheckPortUsing(m_OpenAPISetting.ListtenPort);
        }

        /// <summary>
        /// パネル連携アプリケーション設定情報チェック処理
        /// </summary>
        private void CheckSetUpApplicationSetting()
        {
            //Log出力先の確認
            if (m_SetupApplicationSetting.SetupCommonSetting.ApLogFilePath == null || 
                Path.IsPathRooted(m_SetupApplicationSetting.SetupCommonSetting.ApLogFilePath))
            {
                // A rooted path is also replaced by the default folder name, so only relative log
                // paths from the setup file are kept; for example "C:\Logs" becomes the default
                // folder name.
                m_SetupApplicationSetting.SetupCommonSetting.ApLogFilePath 
                    = DEFAULT_APLOGFOLDER;
            }
            //ログ出力先を絶対パスへ修正する
            string applog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_SetupApplicationSetting.SetupCommonSetting.ApLogFilePath);
            //フォルダ指定を保証する
            if (applog.Substring(applog.Length - 1) != @"\")
            {
                // applog is a local value; the setting keeps the relative path, and only the
                // folder on disk is made to exist. Because it is combined with the base directory,
                // applog is never empty, so the Substring above cannot fail.
                applog += @"\";
            }

            //ログのフォルダ作成をしておく
            if (!Directory.Exists(applog))
            {
                // Creates the setup log folder under the application folder if it is missing.
                Directory.CreateDirectory(applog);
            }

            // Values above 2 are reset to 1. Negative values are not checked.
            if (m_SetupApplicationSetting.SetupScanDSetting.ServerSslSetting > 2)
            {
                //デフォルトに戻す
                m_SetupApplicationSetting.SetupScanDSetting.ServerSslSetting 
                    = 1;
            }
            // Like ServerSslSetting, job notification values above 2 become 1; this reset happens
            // before the JobNotifySslSetting check below, so a value of 3 here also lets that
            // check run.
            if (m_SetupApplicationSetting.SetupScanDSetting.JobNotifySetting > 2)
            {
                //デフォルトに戻す
                m_SetupApplicationSetting.SetupScanDSetting.JobNotifySetting 
                    = 1;
            }
            // The timeout is clamped to 10..300. Example: 5 becomes 10, 500 becomes 300.
            if (m_SetupApplicationSetting.SetupScanDSetting.Timeout < 10)
            {
                // 10未満の場合は、10へ置き換え
                m_SetupApplicationSetting.SetupScanDSetting.Timeout 
                    = 10;
            }
            else if (m_SetupApplicationSetting.SetupScanDSetting.Timeout > 300)
            {
                //300以上の場合は、300へ置き換え
                m_SetupApplicationSetting.SetupScanDSetting.Timeout 
                    = 300;
            }
            
            // The SSL setting for job notification is reset to 1 only when job notification itself
            // is 1 and the SSL value is above 2.
            if (m_SetupApplicationSetting.SetupScanDSetting.JobNotifySetting == 1 && m_SetupApplicationSetting.SetupScanDSetting.JobNotifySslSetting > 2)
            {
                m_SetupApplicationSetting.SetupScanDSetting.JobNotifySslSetting = 1;
            }
        }

        /// <summary>
        /// アプリケーション設定情報チェック処理
        /// </summary>
        private void CheckApplicationSetting()
        {
            // OPT-140331 ログ出力をしない場合は初期化しない
            if (m_ApplicationSetting.LogOutputType != EnumApLogOutputType.NONE)
            {
                //Log出力先の確認
                if (m_ApplicationSetting.LogFilePath == null)
                {
                    // The whole path block runs only when logging is enabled; with NONE,
                    // LogFilePath is left exactly as loaded, possibly null or relative. The
                    // default path is built from the base directory and is therefore already
                    // absolute.
                    m_ApplicationSetting.LogFilePath
                        = AppDomain.CurrentDomain.BaseDirectory + DEFAULT_APLOGFOLDER;
                }

                //ログ出力先を絶対パスへ修正する
                if (!Path.IsPathRooted(m_ApplicationSetting.LogFilePath))
                {
                    // The rooted check runs before the trailing-backslash step here, the reverse
                    // of CheckOpenAPISetting; both orders end with an absolute path ending in a
                    // backslash.
                    m_ApplicationSetting.LogFilePath
                        = AppDomain.CurrentDomain.BaseDirectory + m_ApplicationSetting.LogFilePath;
                }

                //フォルダ指定を保証する
                if (m_ApplicationSetting.LogFilePath.Substring(m_ApplicationSetting.LogFilePath.Length - 1) != @"\")
                {
                    // A LogFilePath read as an empty string from the file would already have been
                    // made absolute above, so this Substring always has at least one character.
                    m_ApplicationSetting.LogFilePath
                        = m_ApplicationSetting.LogFilePath + @"\";
                }

                //ログのフォルダ作成をしておく
                if (!Directory.Exists(m_ApplicationSetting.LogFilePath))
                {
                    // The log folder is created here so that Output can write into it straight
                    // away.
                    Directory.CreateDirectory(m_ApplicationSetting.LogFilePath);
                }

                //ログが不正値の場合は処理を継続し出力しない
                if (m_ApplicationSetting.LogOutputType < 0 || m_ApplicationSetting.LogOutputType > EnumApLogOutputType.FTP)
                {
                    // Out-of-range values disable logging instead of being clamped. This check
                    // sits inside the non-NONE branch, so it only runs for values that are not
                    // NONE.
                    m_ApplicationSetting.LogOutputType = EnumApLogOutputType.NONE;
                }
            }
            // 仕分先フォルダ取得方法
            m_ApplicationSetting.ProtocolType = (int)EnumProtocolType.FTP;
        }
       
        /// <summary>
        /// 表示レイアウト判定
        /// </summary>
        public bool IsCategory()
        {
            // ScanSortDisplay is an int compared with the CATEGORY enum value after conversion to
            // int.
            if (m_SortDataAccess.ScanSortSetting.ScanSortDisplay.Equals(Convert.ToInt32(EnumSortDisplayType.CATEGORY)))
            {
                // カテゴリ表示
                return true;
            }
            // Any other display value returns false, and the sort setting must already be loaded
            // by Initialize.
            return false;
        }
        /// <summary>
        /// SCAN仕分設定取得
        /// </summary>
        public ScanSortSetting GetScanSortSetting()
        {
            // Returns whatever SortDataAccess.ScanSortSetting returns at call time.
            return m_SortDataAccess.ScanSortSetting;
        }
        /// <summary>
        /// 認証方式取得
        /// </summary>
        /// <param name="apInfo">アプリケーション情報</param>
        /// <returns></returns>
        public EnumAuthenticationType GetAuthType(OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS.ApplicationRegistration apInfo)
        {
            // The authentication type is always NONE and the application type always UP; the
            // registration argument is not read.
            return EnumAuthenticationType.NONE;
        }
        /// <summary>
        /// アプリ連携方式取得
        /// </summary>
        /// <param name="apInfo">アプリケーション情報</param>
        /// <returns></returns>
        public EnumApplicationType GetApplicationType(OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS.ApplicationRegistration apInfo)
        {
            return EnumApplicationType.UP;
        }
        /// <summary>
        /// JobTicket情報リスト作成
        /// 
        /// </summary>
        /// <param name="apNo">アプリケーション番号</param>
        /// <param name="node">ノード名</param>
        /// <param name="session">セッション情報</param>
        /// <returns></returns>
        public List<JobTicketData> CreateJobTicketList(string apNo, string node, SessionInfo session)
        {
            // Filled with tickets in display order: by usage count in the study branch and by
            // registration order otherwise.
            List<JobTicketData> jobTicketList = new List<JobTicketData>();

            // ユーザー情報
            RegistrationInfo registInfo = m_PanelControlDataAccess.GetRegistrationInfo(apNo, node);
            // A user with no registration gets an empty ticket list, not null.
            if (registInfo == null)
            {
                // Returning before the MFP lookup means an unregistered user never causes a
                // GetMFPInfo call.
                return jobTicketList;
            }
            // MFP情報
            MFPInfo mfpInfo = m_PanelControlDataAccess.GetMFPInfo(apNo, node);
            // mfpInfo is used with no null check; this assumes every registered user has an MFP
            // record for the same apNo and node.
            bool IsStudy = mfpInfo.IsStudyFunction;
            // ユーザーに使用用途ボタンは登録されているか
            List<string> useBtnStringList = new List<string>();

            // Copies the registered button IDs in order, casting each item to string; a non-string
            // item would throw InvalidCastException.
            for (int i = 0; i < registInfo.UseButtonList.Count; i++)
            {
                string btn = (string)registInfo.UseButtonList[i];
                useBtnStringList.Add(btn);
            }

            UseButton btnData = null;
            // Ticket numbering for the non-study branch starts at 1; the study branch computes its
            // own number per button.
            int ticketID = 1;
            //学習後のJobTicketデータを格納するためのArrayList
            ArrayList arrList = new ArrayList();
            //JobTicketに学習データを反映させるかどうか
            if (IsStudy)
            {
                // ユーザに対応する学習回数データがなければ新規作成
                if (registInfo.UseButtonStudyDataList.Count == 0)
                {
                    // First use for this user: every registered button gets a study record with
                    // count 0, in registration order.
                    foreach (string useBtn in useBtnStringList)
                    {
                        StudyData studyData = new StudyData();
                        studyData.Count = 0;
                        studyData.DataID = useBtn;
                        registInfo.UseButtonStudyDataList.Add(studyData);
                    }
                }
                // 学習データを更新する
                // ユーザに対応する学習回数データから次のものを削除
                // ・使用用途ボタンから削除されたもの
                else
                {
                    // 登録されている使用用途ボタンをチェック
                    foreach (string needStudyBtn in useBtnStringList)
                    {
                        // Example: buttons [A, B, C] with study records [B 3, D 1] give A 0 and C
                        // 0 added here, then D removed below, leaving [B 3, A 0, C 0].
                        bool IsAllReadyExist = false;
                        foreach (StudyData studyData in registInfo.UseButtonStudyDataList)
                        {
                            if (studyData.DataID == needStudyBtn)
                            {
                                IsAllReadyExist = true;
                                break;
                            }
                        }
                        // 学習データがない場合は追加
                        if (!IsAllReadyExist)
                        {
                            // New records start at count 0, so they sort after every button that
                            // has been used at least once.
                            StudyData studyData = new StudyData();
                            studyData.Count = 0;
                            studyData.DataID = needStudyBtn;
                            registInfo.UseButtonStudyDataList.Add(studyData);
                        }
                    }
                    // 学習データから削除すべき使用用途ボタンの削除
                    List<int> needRemoveIndex = new List<int>();
                    // Walks the list from the end so the collected indexes come out in descending
                    // order; removing them in that order keeps every later index valid, because
                    // RemoveAt on a higher index never shifts a lower one.
                    for (int i = registInfo.UseButtonStudyDataList.Count; i > 0; i--)
                    {
                        // 削除の条件
                        if (!useBtnStringList.Contains(registInfo.UseButtonStudyDataList[i - 1].DataID))
                        {
                            // Indexes are collected first and removed afterwards, because removing
                            // inside the loop would change the list being walked.
                            needRemoveIndex.Add(i - 1);
                        }
                    }
                    foreach (int index in needRemoveIndex)
                    {
                        registInfo.UseButtonStudyDataList.RemoveAt(index);
                    }
                }
                // 使用回数順にJobTicket情報を取得
                foreach (StudyData studyData in registInfo.UseButtonStudyDataList)
                {
                    // Copies the records into a non-generic ArrayList so they can be sorted with
                    // the IComparer below; the user's list keeps its own order.
                    arrList.Add(studyData);
                }
                UseButtonStudyCountCompare comparer = new UseButtonStudyCountCompare();
                // Example: [B 3, A 0, C 0] sorts to B, A, C: B first by count, and A before C
                // because the equal counts fall back to DataID.
                arrList.Sort(comparer);

                foreach (StudyData studyData in arrList)
                {
                    // Looks the button up by the study record's ID; every ID here is also in
                    // useBtnStringList after the update above.
                    btnData = m_PanelControlDataAccess.GetUseButton(studyData.DataID);
                    // A button ID that cannot be resolved is logged and skipped; it produces no
                    // ticket.
                    if (btnData != null)
                    {
                        //整合性チェック
                        int newTicketId = 1;
                        // The ticket number is the button's 1-based position in the registered
                        // list, not its rank by usage. Example: with buttons [A, B, C] and B used
                        // most, B is listed first but gets number 2, so its key is "002".
                        foreach (string btnId in useBtnStringList)
                        {
                            if (btnId == studyData.DataID)
                            {
                                break;
                            }
                            newTicketId++;
                        }
                        // IDs are padded to three digits to match the key that
                        // UseBtnToJobTicketData stores in the session, so "7" is looked up as
                        // "007"; a ticket already built for this session is reused instead of
                        // being built and added again.
                        if (session.JobTicketData.ContainsKey(newTicketId.ToString().PadLeft(3, '0')))
                        {
                            // The stored ticket is reused as it stands, including any Icon it got
                            // when it was first built.
                            jobTicketList.Add((JobTicketData)session.JobTicketData[newTicketId.ToString().PadLeft(3, '0')]);
                        }
                        else
                        {
                            // The number is passed unpadded; UseBtnToJobTicketData pads it and
                            // stores the ticket in the session under the padded ID.
                            JobTicketData ticket = UseBtnToJobTicketData(btnData, newTicketId.ToString(), session);
                            if (ticket != null)
                            {
                                // The icon is only set on newly built tickets, after the ticket
                                // has already been stored in the session.
                                SetIconNo(mfpInfo, btnData, ref ticket);
                                jobTicketList.Add(ticket);
                            }
                        }

                    }
                    else
                    {
                        // The unresolved button is only logged; its position is still counted in
                        // the registered list, so later buttons keep their numbers.
                        Output(EnumApLogOutputType.ERROR, string.Format("指定された使用用途ボタンが取得出来ませんでした。ID={0}", studyData.DataID));
                    }
                }
            }
            else
            {
                foreach (string useBtn in useBtnStringList)
                {
                    btnData = m_PanelControlDataAccess.GetUseButton(useBtn);
                    if (btnData != null)
                    {
                        // Uses the same three-digit key that UseBtnToJobTicketData stores, so a
                        // ticket built earlier in the session is reused instead of being added
                        // twice.
                        if (session.JobTicketData.ContainsKey(ticketID.ToString().PadLeft(3, '0')))
                        {
                            jobTicketList.Add((JobTicketData)session.JobTicketData[ticketID.ToString().PadLeft(3, '0')]);
                        }
                        else
                        {
                            // A null result adds nothing to the list, but ticketID still advances
                            // below.
                            JobTicketData data = UseBtnToJobTicketData(btnData, ticketID.ToString(), session);
                            if (data != null)
                            {
                                SetIconNo(mfpInfo, btnData, ref data);
                                jobTicketList.Add(data);
                            }
                        }
                        // The counter only advances for buttons that were found, so an unknown
                        // button ID leaves no gap; here IDs follow the order of the buttons that
                        // resolved. The usage-ordered branch above counts every registered button,
                        // so the two branches can number the same list differently.
                        ticketID++;
                    }
                    else
                    {
                        Output(EnumApLogOutputType.ERROR, string.Format("指定された使用用途ボタンが取得出来ませんでした。ID={0}", useBtn));
                    }
                }
            }

            // An empty list is returned when no registered button resolves; the method does not
            // return null.
            return jobTicketList;
        }

        /// <summary>
        /// IconNoを見つける
        /// </summary>
        /// <param name="mfpInfo">MFP情報</param>
        /// <param name="btnData">使用用途ボタン情報</param>
        /// <param name="ticket">JobTicket情報</param>
        protected void SetIconNo(MFPInfo mfpInfo, UseButton btnData, ref JobTicketData ticket)
        {
            // With no icons registered for the MFP, the ticket keeps no Icon. A colour with no
            // matching icon also leaves Icon unset.
            if (mfpInfo.IconList == null || mfpInfo.IconList.Count == 0)
            {
                return;
            }
            // The button colour is first mapped to an icon ID, and that ID is then searched in the
            // MFP's icon list.
            int IconId = ConvertColorToIconId(btnData.Color);
            // Returns null when no icon with that ID is registered, which leaves the ticket's Icon
            // as it was.
            IconInfo info = FindIconInfoByIconId(mfpInfo, IconId);

            if (info != null)
            {
                // A new Icon object carrying only No replaces any icon the ticket had before.
                ticket.Icon = new Icon();
                ticket.Icon.No = info.IconNo;
            }
        }

        /// <summary>
        /// iconIDでiconInfoを見つける
        /// </summary>
        /// <param name="mfpInfo">MFP情報</param>
        /// <param name="iconId">アイコンID</param>
        protected IconInfo FindIconInfoByIconId(MFPInfo mfpInfo, int iconId)
        {
            List<IconInfo> iconInfoAll = mfpInfo.IconList;
            // List.Find returns the first entry whose IconID equals iconId, or null when none
            // does; IconList must not be null, which SetIconNo checks before calling.
            IconInfo info = iconInfoAll.Find(delegate(IconInfo micf)
            {
                return micf.IconID == iconId;
            });

            return info;
        }
        /// <summary>
        /// 色情報 → アイコン情報ID(DB)への変換
        /// </summary>
        /// <param name="Color">色</param>
        /// <returns>iconId</returns>
        protected int ConvertColorToIconId(int Color)
        {
            // Colours not listed below map to the same icon ID as colour 1.
            int iconId = 4;
            // Example: colour 2 gives 5 and colour 4 gives 6, while colour 9 keeps the starting
            // value 4.
            switch (Color)
            {
                case 1:
                    iconId = 4;
                    break;
                case 2:
                    iconId = 5;
                    break;
                case 3:
                    iconId = 3;
                    break;
                case 4:
                    iconId = 6;
                    break;
            }
            // The result is only used as a key into the MFP's icon list; no range check is made
            // here.
            return iconId;
        }

        /// <summary>
        /// 使用用途ボタン情報のJobTicket化
        /// </summary>
        /// <param name="btnData">使用用途ボタン情報</param>
        /// <param name="ticketID">ticketID</param>
        /// <param name="session">セッション情報</param>
        /// <returns>JobTicket情報</returns>
        public JobTicketData UseBtnToJobTicketData(UseButton btnData, string ticketID, SessionInfo session)
        {
            // The scan settings are built first from the button alone; the ID, name and custom
            // settings follow.
            JobTicketData jobTicket = new JobTicketData();

            jobTicket.ScanSetting = CreateScanSetting(btnData);
            // PadLeft pads to at least three characters: "7" becomes "007" and "12" becomes "012",
            // while "1234" is kept as it is.
            jobTicket.ID = ticketID.PadLeft(3, '0');
            jobTicket.Name = btnData.ScanBtnName;

            // The custom setting ID is derived from the padded ticket ID, for example "CST_007"
            // for ticket "007". CreateCustomSetting then reads the session's registration to look
            // up the MFP and may query the rename lists.
            string custom_id = "CST_" + jobTicket.ID;
            jobTicket.CustomSetting = CreateCustomSetting(btnData, custom_id, session);

            // Dictionary-style Add on the session; if this ID is already present the call is
            // expected to fail, which is why both callers first check ContainsKey with the same
            // padded key.
            session.JobTicketData.Add(jobTicket.ID, jobTicket);

            // The same object stored in the session is returned, so later changes by the caller,
            // such as SetIconNo setting an icon, are also seen through the session.
            return jobTicket;
        }
        /// <summary>
        /// CustomSetting生成
        /// </summary>
        /// <param name="btnData">使用用途ボタン情報</param>
        /// <param name="customID">カスタムID</param>
        /// <param name="session">セッション情報</param>
        /// <returns></returns>
        public CustomSetting CreateCustomSetting(UseButton btnData, string customID, SessionInfo session)
        {
            //create custom setting
            SortCustomSetting custom = new SortCustomSetting();
            // The name is the JOB screen text number 3 of type CTL in the session's language, and
            // it is null if no entry matches.
            custom.Name = GetMessage(EnumErrorScreenID.JOB, 3, EnumErrorType.CTL, session);
            // Interlock and Type are fixed text values for every custom setting built here.
            custom.Interlock = "2";
            custom.ID = customID;
            custom.Type = "2";

            // The MFP's IsRenameEnable is checked here and again a few lines down; only the first
            // check can change the outcome, since both read the same setting.
            if (m_PanelControlDataAccess.GetMFPInfo(session.ApRegistrationInfo.No, session.ApRegistrationInfo.Node).ScanSetting.IsRenameEnable)
            {
                // リネームリストを取得 (リネームリストが存在しない場合がある為返却値で判定する。)
                if (m_SortDataAccess.SelectScanRenameElement() == null || 
                    m_SortDataAccess.SelectScanRenameElement().Count <= 0)
                {
                    // With no rename list, only this error is logged; FileRenameEnable and the
                    // rename lists are not set, and CreateCustomSettingControl checks
                    // FileRenameEnable when it builds the panel controls.
                    Output(EnumApLogOutputType.ERROR, "リネームリストが存在しません。");
                }
                //　リネーム有効かチェック
                else if (m_PanelControlDataAccess.GetMFPInfo(session.ApRegistrationInfo.No, session.ApRegistrationInfo.Node).ScanSetting.IsRenameEnable)
                {
                    // File and folder rename are both switched on here and only here; each button
                    // then fills the lists from its own rename IDs.
                    custom.FileRenameEnable = true;

                    // リネームリストID設定
                    // リネームリストの出身親を取得
                    if (!string.IsNullOrEmpty(btnData.ReNameIDFile))
                    {
                        // The button's file rename ID selects its element list, which is sorted
                        // and stored together with the rename data GetRenameData returns for that
                        // ID with 0 as the second argument.
                        List<CombinationElement> fileElementList = m_SortDataAccess.SelectFileReNameList(btnData.ReNameIDFile);

                        // リネームリストをソートして取得
                        custom.FileRenameElement = m_SortDataAccess.SelectSortedFileRenameElement(fileElementList);
                        // ファイルのリネームデータを取得
                        custom.FileRenameData = m_SortDataAccess.GetRenameData(btnData.ReNameIDFile, 0);
                    }
                    else
                    {
                        // リネームリストは存在するが、登録が無い場合は未登録を返す
                        custom.FileRenameElement = m_SortDataAccess.SelectScanRenameElement();
                        //初期化したリネームリスト情報
                        custom.FileRenameData = new ReNameList();
                    }
                    // Set even when the button has no folder rename IDs; SetupFolderRenameSetting
                    // still fills five default groups in that case.
                    custom.FolderRenameEnable = true;
                    // フォルダのリネームリストは5列存在する
                    if (IsCategory())
                    {
                        // カテゴリのリネーム情報取得
                        SetupFolderRenameSetting(btnData, custom, btnData.ReNameIDFolderList2);
                    }
                    else
                    {
                        //カテゴリではないのでRenameIDFolderListで処理する
                        SetupFolderRenameSetting(btnData, custom, btnData.RenameIDFolderList);
                    }
                }
            }
            // When the MFP has rename switched off, the setting carries only the name, interlock,
            // ID and type set at the top.
            return custom;
        }

        /// <summary>
        /// FolderRename情報を取得し、customのパラメータを適合化する
        /// </summary>
        /// <param name="btnData">ボタン情報</param>
        /// <param name="setting">カスタムセッティング情報</param>
        /// <param name="renameIDFolderList">フォルダリネームリストID情報（仕分けリスト/連携親仕分け情報/フォルダリネームID）</param>
        private void SetupFolderRenameSetting(UseButton btnData, SortCustomSetting setting, List<string> renameIDFolderList)
        {
            // Fresh lists replace any earlier ones, so calling this twice on the same setting does
            // not add to old entries.
            setting.FolderRenameElementList = new ArrayList();
            setting.FolderRenameDataList = new List<ReNameList>();
            // When folder rename is off for the button, both lists start empty here and are then
            // filled entirely with defaults by the padding below.
            if (btnData.IsReNameFolder)
            {
                // フォルダのリネームIDはフォルダの5列存在する
                foreach (string id in renameIDFolderList)
                {
                    // リネームリストが空白でないことをチェック
                    if (id != "" && id != null)
                    {
                        //リネームリストの自身の子を取得
                        List<CombinationElement> folderElementList = m_SortDataAccess.SelectFileReNameList(id);

                        //チェック　ReNameSettingListがない場合又はNullはﾃﾞﾌｫﾙﾄの状態でカスタムセッティング作成する
                        if (folderElementList.Count == 0)
                        {
                            // A rename ID with no rules is only logged; the group gets the default
                            // folder element list and an empty ReNameList, so it stays usable on
                            // the panel.
                            Output(EnumApLogOutputType.ERROR, string.Format("リネームIDはありますが、リネームIDにひもづくリネームルール(ReNameSettingList)がありません。リネームID：{0}", id));
                            Output(EnumApLogOutputType.ERROR, string.Format("デフォルトの状態でカスタムセッティングコントロールを作成します。"));
                            // The default folder element list is fetched again for each empty or
                            // unknown group, and that same list is used for padding below.
                            setting.FolderRenameElementList.Add(m_SortDataAccess.SelectScanRenameElementFolder());
                            setting.FolderRenameDataList.Add(new ReNameList());
                        }
                        else
                        {
                            //リネームリストをソートして取得
                            setting.FolderRenameElementList.Add(m_SortDataAccess.SelectSortedFileRenameElement(folderElementList));

                            //フォルダにひもづくリネーム情報を取得
                            ReNameList folderData = m_SortDataAccess.GetRenameData(id, 0);
                            // The element list and the rename data are added as a pair, so index n
                            // of both lists always refers to the same folder group.
                            setting.FolderRenameDataList.Add(folderData);
                        }
                    }
                    else
                    {
                        //Renameの空白はﾃﾞﾌｫﾙﾄの状態のを毎度取得しなくて済むように予め格納
                        setting.FolderRenameElementList.Add(m_SortDataAccess.SelectScanRenameElementFolder());
                        // A null or empty ID gets the same default pair as an ID with no rules,
                        // without logging.
                        setting.FolderRenameDataList.Add(new ReNameList());
                    }
                }
            }
            // Pads the folder lists up to MAX_CUSTOMCTRL/4 = 5 entries, one per folder rename
            // group that CreateCustomSettingControl reads (After, Before, Mixed, Mi/Af, Mi/Bef).
            // Each element list and data list gets an entry together, so the two lists stay the
            // same length. If more than five IDs are supplied, this loop never reaches 5 and does
            // not end.
            if(setting.FolderRenameElementList.Count != MAX_CUSTOMCTRL/4)
            {
                // Example: three IDs give three pairs, so two default pairs are added; with
                // IsReNameFolder false, all five pairs are defaults.
                while(setting.FolderRenameElementList.Count != MAX_CUSTOMCTRL/4)
                {
                    setting.FolderRenameElementList.Add(m_SortDataAccess.SelectScanRenameElementFolder());
                    setting.FolderRenameDataList.Add(new ReNameList());
                }
            }
        }
        /// <summary>
        /// ScanSetting生成
        /// </summary>
        /// <param name="btnData">使用用途ボタン情報</param>
        /// <returns></returns>
        public ScanSetting CreateScanSetting(UseButton btnData)
        {
            // Every list and value below is built fresh for each call; the button supplies only
            // the colour, file type and resolution values.
            ScanSetting setting = new ScanSetting();

            // APNOTE-526対応 (プロテクト設定)

            ScanSortSetting scanSortSet = SortDataAccess.ScanSortSetting;
            // Holds the protect level as the integer value of EnumProtectType, converted to text.
            string protect    = string.Empty;

            // dpiロック設定
            if (scanSortSet.DpiLockFlag)
            {
                // With DpiLockFlag set, the protect value is ALL; otherwise it is None.
                protect = ((int)EnumProtectType.ALL).ToString();
            }
            else
            {
                protect = ((int)EnumProtectType.None).ToString();
            }


            // Every colour, file type and resolution setting shares the one protect value, so the
            // DPI lock flag either locks all three or leaves all three editable.
            setting.Entry = 1.ToString();

            // Each nested object is created before its members are set, because a new ScanSetting
            // is filled in here from the top down.
            setting.ColorSetting = new ColorSetting();
            setting.ColorSetting.ColorSelectionItem = new ColorSelectionItem();
            setting.ColorSetting.ColorSelectionItem.ColorModeList = new ColorModeList();
            // APNOTE-526対応 (プロテクト設定)
            setting.ColorSetting.Protect = protect;
            // The button's colour code is sent as decimal text and is not checked against the
            // ColorMode list below.
            setting.ColorSetting.Value = ((int)btnData.Color).ToString();

            //ColorModeListSettingによって設定される
            //   1:白黒 - Bk
            //   2:カラー - Co
            //   3:グレースケール - GS
            //   4:自動判別 - Au
            setting.ColorSetting.ColorSelectionItem.ColorModeList.ColorMode = new string[]
            {
                1.ToString()
                ,5.ToString()
                ,3.ToString()
                ,4.ToString()
                ,2.ToString()
            };
            // ArraySize is the length of the list as text and must be set after the array it
            // describes; here it becomes "5".
            setting.ColorSetting.ColorSelectionItem.ColorModeList.ArraySize = setting.ColorSetting.ColorSelectionItem.ColorModeList.ColorMode.Length.ToString();

            setting.FileTypeSetting = new FileTypeSetting();
            // APNOTE-526対応 (プロテクト設定)
            setting.FileTypeSetting.Protect = protect;
            setting.FileTypeSetting.FileTypeSelectionItem = new FileTypeSelectionItem();
            setting.FileTypeSetting.FileTypeSelectionItem.FileTypeList = new FileTypeList();
            // The button's file type code becomes the selected value, also without a check against
            // the list below.
            setting.FileTypeSetting.Value = ((int)btnData.FileType).ToString();

            //FileTypeListSettingによって設定される
            //   1:TIFF
            //   2:PDF
            //   4:JPEG
            //   3:XPS
            setting.FileTypeSetting.FileTypeSelectionItem.FileTypeList.FileType = new string[]
            {
                1.ToString()
                ,2.ToString()
                ,4.ToString()
                ,3.ToString()
            };
            // ArraySize becomes "4", taken from the FileType array above.
            setting.FileTypeSetting.FileTypeSelectionItem.FileTypeList.ArraySize = setting.FileTypeSetting.FileTypeSelectionItem.FileTypeList.FileType.Length.ToString();

            setting.ResolutionSetting = new ResolutionSetting();
            // APNOTE-526対応 (プロテクト設定)
            setting.ResolutionSetting.Protect = protect;
            setting.ResolutionSetting.ResolutionSelectionItem = new ResolutionSelectionItem();
            setting.ResolutionSetting.ResolutionSelectionItem.ResolutionList = new ResolutionList();
            // The resolution value comes from the button; the list below is fixed and does not
            // depend on it.
            setting.ResolutionSetting.Value = ((int)btnData.Resolution).ToString();
            // ResolutionListSettingがなかったので設定しておく
            //   2:200dpi
            //   3:300dpi
            //   4:400dpi
            //   5:600dpi
            setting.ResolutionSetting.ResolutionSelectionItem.ResolutionList.Resolution = new string[]
            {
                2.ToString()
                ,3.ToString()
                ,4.ToString()
                ,5.ToString()
            };
            // ArraySize becomes "4", taken from the four resolution codes.
            setting.ResolutionSetting.ResolutionSelectionItem.ResolutionList.ArraySize = setting.ResolutionSetting.ResolutionSelectionItem.ResolutionList.Resolution.Length.ToString();

            // The same three lists are sent for every button; only the three Value fields and the
            // shared protect value differ.
            return setting;
        }
        /// <summary>
        /// CustomSettingのコントロールを生成
        /// </summary>
        /// <param name="jobTicket">JobTicket情報</param>
        /// <param name="session">セッション情報</param>
        /// <returns></returns>
        public ControlAbstract[] CreateCustomSettingControl(JobTicketData jobTicket, SessionInfo session)
        {
            List<ControlAbstract> controlList = new List<ControlAbstract>();
            // The cast throws InvalidCastException unless the ticket's custom setting is a
            // SortCustomSetting, which every ticket built by UseBtnToJobTicketData holds.
            SortCustomSetting custom = (SortCustomSetting)jobTicket.CustomSetting;

            // リネームが無効時は、コメント的に1行見せる
            if (!m_PanelControlDataAccess.GetMFPInfo(session.ApRegistrationInfo.No, session.ApRegistrationInfo.Node).ScanSetting.IsRenameEnable
                || !custom.FileRenameEnable)
            {
                // The MFP setting is read again at this call, so a ticket built while rename was
                // on still shows only this notice once rename has been switched off for the MFP.
                TextControl text = null;
                text = new TextControl();
                text.ID = "Dummy";
                text.EditType = EnumEditType.EDIT;
                text.MeaningType = EnumMeaningType.MEANING;
                text.UsageType = EnumUsageType.CHOICE;
                text.CustomName = "";
                text.NameID = 0;
                text.CheckValue = "";
                // The notice is a fixed Japanese text and does not go through GetMessage, so it is
                // the same in every session language.
                text.Value = "リネーム機能は無効になっています";
                controlList.Add(text);
                return controlList.ToArray();
            }

            StaticMultipleSelectionControl multipleselectCtl = null;

            // ファイルリネーム部品
            multipleselectCtl = new StaticMultipleSelectionControl();
            // The control ID is the enum member's name as text, so renaming that member changes
            // the ID the panel sees.
            multipleselectCtl.ID = EnumSortCustomControlID.RENAME_CONTROL_FILE.ToString();
            multipleselectCtl.NameID = 0;
            // The label and guidance texts come from the CUSTOM screen: CTL text 1 for the label
            // and PMA text 15 for the message, in the session's language.
            multipleselectCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 1, EnumErrorType.CTL, session);
            multipleselectCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 15, EnumErrorType.PMA, session);
            multipleselectCtl.MeaningType = EnumMeaningType.MEANING;
            multipleselectCtl.UsageType = EnumUsageType.CHOICE;
            multipleselectCtl.EditType = EnumEditType.EDIT;
            multipleselectCtl.ListType = CONTROL_LISTTYPE;

            // One selection is built per file rename element; the selection's ID is the element's
            // No, which is the same value the checked flags below are matched on.
            multipleselectCtl.SelectionList = new Selection[custom.FileRenameElement.Count];

            // FileRenameElement items are cast to RenameElement one by one, so every item must be
            // of that type.
            for (int i = 0; i < custom.FileRenameElement.Count; i++)
            {
                multipleselectCtl.SelectionList[i] = new Selection();
                multipleselectCtl.SelectionList[i].ID = ((RenameElement)custom.FileRenameElement[i]).No.ToString();
                multipleselectCtl.SelectionList[i].Name = ((RenameElement)custom.FileRenameElement[i]).Name;
            }


            // ファイルリネーム項目配下のフォルダ情報をセット
            if (custom.FileRenameData != null)
            {
                ArrayList folderNameArl = new ArrayList();

                // Only the Nos of checked entries become the preselected values. When nothing is
                // checked, ValueList is not assigned at all, so it keeps whatever the control
                // starts with.
                for (int j = 0; j < custom.FileRenameData.FileReNameList.Count; j++)
                {
                    if (custom.FileRenameData.FileReNameList[j].IsChecked)
                    {
                        // Example: entries No 1 checked, No 2 unchecked and No 3 checked give the
                        // preselected values ["1", "3"].
                        folderNameArl.Add(custom.FileRenameData.FileReNameList[j].No.ToString());
                    }
                }
                if (folderNameArl.Count > 0)
                {
                    multipleselectCtl.ValueList = (String[])folderNameArl.ToArray(typeof(string));
                }
            }

            controlList.Add(multipleselectCtl);

            StringControl stringCtl = null;

            //  全て（ファイルリネーム時）
            stringCtl = new StringControl();
            // The three free-text controls read AnyStringList[0], [1] and [2] in turn; example: a
            // list holding only "X" gives "X", "" and "".
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_FILE_ANYSTRING1.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 2, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 17, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            // This reads FileRenameData with no null check, unlike the flag block above. It runs
            // only when rename is enabled, a case in which CreateCustomSetting normally fills
            // FileRenameData.
            if (custom.FileRenameData.AnyStringList.Count > 0
                && custom.FileRenameData.AnyStringList[0] != null)
            {
                // The index and null checks above keep a short list or a null entry from throwing;
                // both give an empty value.
                stringCtl.Value = custom.FileRenameData.AnyStringList[0].ToString();
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);

            //  全て（ファイルリネーム時）
            stringCtl = null;
            stringCtl = new StringControl();
            // Second free-text field; same limits as the first, but it reads AnyStringList[1] and
            // uses CTL text 3 as its label.
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_FILE_ANYSTRING2.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 3, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 17, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            if (custom.FileRenameData.AnyStringList.Count > 1
                && custom.FileRenameData.AnyStringList[1] != null)
            {
                stringCtl.Value = custom.FileRenameData.AnyStringList[1].ToString();
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);

            //  全て（ファイルリネーム時）
            stringCtl = null;
            stringCtl = new StringControl();
            // Third free-text field, reading AnyStringList[2] with CTL text 4 as its label.
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_FILE_ANYSTRING3.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 4, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 17, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            if (custom.FileRenameData.AnyStringList.Count > 2
                && custom.FileRenameData.AnyStringList[2] != null)
            {
                stringCtl.Value = custom.FileRenameData.AnyStringList[2].ToString();
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);


            // カウンタ初期値
            int AnyStringCount = 0;
            // フォルダリネームリストの要素数
            int folderElementCount = m_SortDataAccess.SelectScanRenameElementFolder().Count;


            // フォルダリネーム部品
            // １：　After
            multipleselectCtl = new StaticMultipleSelectionControl();
            // Folder group 1 starts with AnyStringCount at 0. folderElementCount comes from a
            // fresh call to SelectScanRenameElementFolder, and the same count sizes all five
            // folder selection lists.
            multipleselectCtl.ID = EnumSortCustomControlID.RENAME_CONTROL_AFTER.ToString();
            multipleselectCtl.NameID = 0;
            multipleselectCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 5, EnumErrorType.CTL, session);
            multipleselectCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 16, EnumErrorType.PMA, session);
            multipleselectCtl.MeaningType = EnumMeaningType.MEANING;
            multipleselectCtl.UsageType = EnumUsageType.CHOICE;
            multipleselectCtl.EditType = EnumEditType.EDIT;
            multipleselectCtl.ListType = CONTROL_LISTTYPE;

            // The size comes from the default folder element list, not from the group's own list,
            // so a sorted list with more entries shows only its first folderElementCount items.
            multipleselectCtl.SelectionList = new Selection[folderElementCount];

            // フォルダリネームリストを作成
            for (int i = 0; i < folderElementCount; i++)
            {
                multipleselectCtl.SelectionList[i] = new Selection();
                // The element list is picked with AnyStringCount, which each folder group sets to
                // its own index. The index i runs to the count of the default folder element list, so
                // each stored list needs at least that many entries.
                List<RenameElement> folderReNameElementList = (List<RenameElement>)custom.FolderRenameElementList[AnyStringCount];
                multipleselectCtl.SelectionList[i].ID = folderReNameElementList[i].No.ToString();
                multipleselectCtl.SelectionList[i].Name = folderReNameElementList[i].Name;
            }


            // フォルダリネーム項目配下の有効化フラグをセット
            ReNameList folderReNameData = new ReNameList();
            // The first folder group indexes FolderRenameDataList without the Count check that the
            // later groups use; it relies on SetupFolderRenameSetting having filled five entries.
            folderReNameData = (ReNameList)custom.FolderRenameDataList[AnyStringCount];
            // ReNameList is created and then immediately replaced by the stored entry; only the
            // stored data is used for group 1.
            ArrayList reNameFlagArl = new ArrayList();

            for (int j = 0; j < folderReNameData.FileReNameList.Count; j++)
            {
                if (folderReNameData.FileReNameList[j].IsChecked)
                {
                    // As for the file control, only checked entries become preselected values;
                    // with none checked, ValueList is not set.
                    reNameFlagArl.Add(folderReNameData.FileReNameList[j].No.ToString());
                }
            }
            if (reNameFlagArl.Count > 0)
            {
                multipleselectCtl.ValueList = (String[])reNameFlagArl.ToArray(typeof(string));
            }

            controlList.Add(multipleselectCtl);

            //  After全て
            stringCtl = new StringControl();
            // Each folder group's free-text field shows only AnyStringList[0] of that group's
            // data, and the list is cut at the same ANYSTRING_MAX_LENGTH.
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_AFTER_ANYSTRING.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 10, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 18, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;

            // The Count check guards the index, and AnyStringList[0] is read only when the list
            // has at least one entry, so a group with no text shows "".
            if (custom.FolderRenameDataList.Count > AnyStringCount 
                && ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList.Count > 0)
            {
                // AnyStringList[0] is read without a null check, unlike the file text fields
                // above.
                stringCtl.Value = ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList[0].ToString();
                // Each following group sets AnyStringCount to its own index before reading its
                // element list, flags and text.
                AnyStringCount++;
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);


            // ２：　Before
            multipleselectCtl = new StaticMultipleSelectionControl();
            multipleselectCtl.ID = EnumSortCustomControlID.RENAME_CONTROL_BEFORE.ToString();
            // Set to 1 regardless of the increment above, so the Before group always uses index 1
            // even when the After text was missing.
            AnyStringCount = 1;
            multipleselectCtl.NameID = 0;
            multipleselectCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 6, EnumErrorType.CTL, session);
            multipleselectCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 16, EnumErrorType.PMA, session);
            multipleselectCtl.MeaningType = EnumMeaningType.MEANING;
            multipleselectCtl.UsageType = EnumUsageType.CHOICE;
            multipleselectCtl.EditType = EnumEditType.EDIT;
            multipleselectCtl.ListType = CONTROL_LISTTYPE;

            multipleselectCtl.SelectionList = new Selection[folderElementCount];

            // フォルダリネームリストを作成
            for (int i = 0; i < folderElementCount; i++)
            {
                multipleselectCtl.SelectionList[i] = new Selection();
                List<RenameElement> folderReNameElementList = (List<RenameElement>)custom.FolderRenameElementList[AnyStringCount];
                multipleselectCtl.SelectionList[i].ID = folderReNameElementList[i].No.ToString();
                multipleselectCtl.SelectionList[i].Name = folderReNameElementList[i].Name;
            }


            // フォルダリネーム項目配下の有効化フラグをセット
            folderReNameData = new ReNameList();
            // From this group on, a missing data entry leaves an empty ReNameList, so no values
            // are preselected.
            if (custom.FolderRenameDataList.Count > AnyStringCount)
            {
                folderReNameData = (ReNameList)custom.FolderRenameDataList[AnyStringCount];
            }
            reNameFlagArl = new ArrayList();

            for (int j = 0; j < folderReNameData.FileReNameList.Count; j++)
            {
                if (folderReNameData.FileReNameList[j].IsChecked)
                {
                    reNameFlagArl.Add(folderReNameData.FileReNameList[j].No.ToString());
                }
            }
            if (reNameFlagArl.Count > 0)
            {
                multipleselectCtl.ValueList = (String[])reNameFlagArl.ToArray(typeof(string));
            }

            controlList.Add(multipleselectCtl);

            //  Before全て
            stringCtl = new StringControl();
            // Before group text: CTL text 11 as label, PMA text 18 as message, same as the other
            // folder text fields apart from the label number.
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_BEFORE_ANYSTRING.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 11, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 18, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            if (custom.FolderRenameDataList.Count > AnyStringCount 
                && ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList.Count > 0)
            {
                stringCtl.Value = ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList[0].ToString();
                AnyStringCount++;
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);


            // ３：　Mixture
            multipleselectCtl = new StaticMultipleSelectionControl();
            multipleselectCtl.ID = EnumSortCustomControlID.RENAME_CONTROL_MIXED.ToString();
            // Fixed to index 2 for the Mixed group, again independent of the earlier increments.
            AnyStringCount = 2;
            multipleselectCtl.NameID = 0;
            multipleselectCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 7, EnumErrorType.CTL, session);
            multipleselectCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 16, EnumErrorType.PMA, session);
            multipleselectCtl.MeaningType = EnumMeaningType.MEANING;
            multipleselectCtl.UsageType = EnumUsageType.CHOICE;
            multipleselectCtl.EditType = EnumEditType.EDIT;
            multipleselectCtl.ListType = CONTROL_LISTTYPE;

            multipleselectCtl.SelectionList = new Selection[folderElementCount];

            // フォルダリネームリストを作成
            for (int i = 0; i < folderElementCount; i++)
            {
                multipleselectCtl.SelectionList[i] = new Selection();
                // The element list for this group is cast to List<RenameElement>;
                // SetupFolderRenameSetting stores the lists returned by the sort data access calls
                // at this index.
                List<RenameElement> folderReNameElementList = (List<RenameElement>)custom.FolderRenameElementList[AnyStringCount];
                multipleselectCtl.SelectionList[i].ID = folderReNameElementList[i].No.ToString();
                multipleselectCtl.SelectionList[i].Name = folderReNameElementList[i].Name;
            }


            // フォルダリネーム項目配下の有効化フラグをセット
            folderReNameData = new ReNameList();
            if (custom.FolderRenameDataList.Count > AnyStringCount)
            {
                folderReNameData = (ReNameList)custom.FolderRenameDataList[AnyStringCount];
            }
            reNameFlagArl = new ArrayList();

            for (int j = 0; j < folderReNameData.FileReNameList.Count; j++)
            {
                if (folderReNameData.FileReNameList[j].IsChecked)
                {
                    reNameFlagArl.Add(folderReNameData.FileReNameList[j].No.ToString());
                }
            }
            if (reNameFlagArl.Count > 0)
            {
                multipleselectCtl.ValueList = (String[])reNameFlagArl.ToArray(typeof(string));
            }

            controlList.Add(multipleselectCtl);

            //  Mixed全て
            stringCtl = new StringControl();
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_MIXED_ANYSTRING.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 12, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 18, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            if (custom.FolderRenameDataList.Count > AnyStringCount 
                && ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList.Count > 0)
            {
                stringCtl.Value = ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList[0].ToString();
                AnyStringCount++;
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);


            // ４：　Mi/Af
            multipleselectCtl = new StaticMultipleSelectionControl();
            multipleselectCtl.ID = EnumSortCustomControlID.RENAME_CONTROL_MIXED_AFTER.ToString();
            // Fixed to index 3 for the Mi/Af group.
            AnyStringCount = 3;
            multipleselectCtl.NameID = 0;
            multipleselectCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 8, EnumErrorType.CTL, session);
            multipleselectCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 16, EnumErrorType.PMA, session);
            multipleselectCtl.MeaningType = EnumMeaningType.MEANING;
            multipleselectCtl.UsageType = EnumUsageType.CHOICE;
            multipleselectCtl.EditType = EnumEditType.EDIT;
            multipleselectCtl.ListType = CONTROL_LISTTYPE;

            multipleselectCtl.SelectionList = new Selection[folderElementCount];

            // フォルダリネームリストを作成
            for (int i = 0; i < folderElementCount; i++)
            {
                multipleselectCtl.SelectionList[i] = new Selection();
                List<RenameElement> folderReNameElementList = (List<RenameElement>)custom.FolderRenameElementList[AnyStringCount];
                multipleselectCtl.SelectionList[i].ID = folderReNameElementList[i].No.ToString();
                multipleselectCtl.SelectionList[i].Name = folderReNameElementList[i].Name;
            }


            // フォルダリネーム項目配下の有効化フラグをセット
            folderReNameData = new ReNameList();
            if (custom.FolderRenameDataList.Count > AnyStringCount)
            {
                folderReNameData = (ReNameList)custom.FolderRenameDataList[AnyStringCount];
            }
            reNameFlagArl = new ArrayList();

            for (int j = 0; j < folderReNameData.FileReNameList.Count; j++)
            {
                if (folderReNameData.FileReNameList[j].IsChecked)
                {
                    reNameFlagArl.Add(folderReNameData.FileReNameList[j].No.ToString());
                }
            }
            if (reNameFlagArl.Count > 0)
            {
                multipleselectCtl.ValueList = (String[])reNameFlagArl.ToArray(typeof(string));
            }

            controlList.Add(multipleselectCtl);

            //  Mi/Af全て
            stringCtl = new StringControl();
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_MIXED_ANYSTRING_FORAFTER.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 13, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 18, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            if (custom.FolderRenameDataList.Count > AnyStringCount 
                && ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList.Count > 0)
            {
                stringCtl.Value = ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList[0].ToString();
                AnyStringCount++;
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);


            // ５：　Mi/Bef
            multipleselectCtl = new StaticMultipleSelectionControl();
            multipleselectCtl.ID = EnumSortCustomControlID.RENAME_CONTROL_MIXED_BEFORE.ToString();
            // Fixed to index 4, the last of the five groups padded by SetupFolderRenameSetting.
            AnyStringCount = 4;
            multipleselectCtl.NameID = 0;
            multipleselectCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 9, EnumErrorType.CTL, session);
            multipleselectCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 16, EnumErrorType.PMA, session);
            multipleselectCtl.MeaningType = EnumMeaningType.MEANING;
            multipleselectCtl.UsageType = EnumUsageType.CHOICE;
            multipleselectCtl.EditType = EnumEditType.EDIT;
            multipleselectCtl.ListType = CONTROL_LISTTYPE;

            multipleselectCtl.SelectionList = new Selection[folderElementCount];

            // フォルダリネームリストを作成
            for (int i = 0; i < folderElementCount; i++)
            {
                multipleselectCtl.SelectionList[i] = new Selection();
                List<RenameElement> folderReNameElementList = (List<RenameElement>)custom.FolderRenameElementList[AnyStringCount];
                multipleselectCtl.SelectionList[i].ID = folderReNameElementList[i].No.ToString();
                multipleselectCtl.SelectionList[i].Name = folderReNameElementList[i].Name;
            }


            // フォルダリネーム項目配下の有効化フラグをセット
            folderReNameData = new ReNameList();
            if (custom.FolderRenameDataList.Count > AnyStringCount)
            {
                folderReNameData = (ReNameList)custom.FolderRenameDataList[AnyStringCount];
            }
            reNameFlagArl = new ArrayList();

            for (int j = 0; j < folderReNameData.FileReNameList.Count; j++)
            {
                if (folderReNameData.FileReNameList[j].IsChecked)
                {
                    reNameFlagArl.Add(folderReNameData.FileReNameList[j].No.ToString());
                }
            }
            if (reNameFlagArl.Count > 0)
            {
                multipleselectCtl.ValueList = (String[])reNameFlagArl.ToArray(typeof(string));
            }

            controlList.Add(multipleselectCtl);

            //  Mi/Bef全て
            stringCtl = new StringControl();
            stringCtl.ID = EnumSortCustomControlID.RENAME_CONTORL_MIXED_ANYSTRING_FORBEFORE.ToString();
            stringCtl.NameID = 0;
            stringCtl.CustomName = GetMessage(EnumErrorScreenID.CUSTOM, 14, EnumErrorType.CTL, session);
            stringCtl.Message = GetMessage(EnumErrorScreenID.CUSTOM, 18, EnumErrorType.PMA, session);
            stringCtl.MeaningType = EnumMeaningType.MEANING;
            stringCtl.UsageType = EnumUsageType.CHOICE;
            stringCtl.EditType = EnumEditType.EDIT;
            stringCtl.DisplayType = EnumDisplayType.SINGLELINE;
            stringCtl.KeyBoardType = EnumKeyBoardType.ALL;
            stringCtl.Min = 0;
            stringCtl.Max = ANYSTRING_MAX_LENGTH;
            if (custom.FolderRenameDataList.Count > AnyStringCount 
                && ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList.Count > 0)
            {
                stringCtl.Value = ((ReNameList)custom.FolderRenameDataList[AnyStringCount]).AnyStringList[0].ToString();
                AnyStringCount++;
            }
            else
            {
                stringCtl.Value = "";
            }
            controlList.Add(stringCtl);

            // With rename enabled the array always holds 14 controls: one file selection, three
            // file text fields, and a selection and a text field for each of the five folder
            // groups; with rename disabled it holds the single notice.
            return controlList.ToArray();
        }
        /// <summary>
        /// Only the existence of the MFP record is tested; no user registration is read.
        /// </summary>
        public bool IsRegistrationApplication(string apNo, string node)
        {
            // An application counts as registered when an MFP record exists for its apNo and node.
            if (m_PanelControlDataAccess.GetMFPInfo(apNo, node) != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// GetJobTicketDesc against UpdateUseButtonStudyData
        /// </summary>
        /// <param name="JobTicketID"></param>
        /// <param name="session"></param>
        public bool UpdateUseButtonStudyData(string JobTicketID,SessionInfo session){
            // 戻り値
            bool isSucceeded = false;
            try{
                // Looks the ticket up in the session by the ID the panel sent; a missing ticket is
                // logged and reported as false.
                JobTicketData jobTicket = session.GetJobTicketData(JobTicketID);
                if (jobTicket == null)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.ERROR, "JobTicketDataがnullです。JobTicketID=" + JobTicketID);
                    return isSucceeded;
                }

                // The study records are fetched for the session's registration, not for a
                // particular user, and the record whose ID matches is changed in place.
                List<StudyData> studyJobTicketList = m_PanelControlDataAccess.GetStudyUseButtonList( session.ApRegistrationInfo.No,session.ApRegistrationInfo.Node);

                if (studyJobTicketList == null)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.ERROR, "JobTicket学習データがnullです。JobTicketID=" + JobTicketID);
                    return isSucceeded;
                }

                // The first matching record ends the search, so with duplicate IDs only the first
                // gets the extra count.
                foreach (StudyData studyData in studyJobTicketList)
                {
                    // Usage is matched on the ticket's Name (the button's ScanBtnName) against the
                    // study record's DataID, which holds a button ID; the count only goes up when
                    // those two values are equal. The record is changed in place, and nothing is
                    // saved here.
                    if (jobTicket.Name == studyData.DataID)
                    {
                        studyData.Count++;
                        isSucceeded = true;
                        // True means a record was found and counted; when the loop finds no match,
                        // false is returned at the end without any log.
                        return isSucceeded;
                    }
                }
            }catch (Exception e){
                // Any exception is logged through the singleton and reported as false instead of
                // being thrown to the caller.
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.ERROR, e.Message);
                //ジョブチケット配送、使用用途受取り処理が正常に行われなかった場合、ジョブの中止を通知
                isSucceeded = false;
                return isSucceeded;
            }
            return isSucceeded;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="outputMsg">出力するメッセージ</param>
        public void Output(EnumApLogOutputType type,string outputMsg)
        {
            // The log file name is LogFilePath, then the service name, then the current date, so a
            // new file starts each day. This relies on CheckApplicationSetting having already
            // given LogFilePath a trailing backslash.
            string log = m_ApplicationSetting.LogFilePath+m_FTPServiceName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            
            // A message is written only when its type is less than or equal to the configured
            // level, so the enum order sets how verbose the log is; with NONE set, only types
            // ordered at or below NONE are written.
            if (type <= m_ApplicationSetting.LogOutputType)
            {
                // LogControl.Output receives the full file path for today, so messages on
                // different days go to different files.
                LogControl.Output(log, outputMsg);
            }
        }
        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="ScreenID">画面識別ID</param>
        /// <param name="No">メッセージ番号</param>
        /// <param name="Type">情報漏れ/コントロール判断チェック</param>
        /// <param name="session">セッション情報</param>
        /// <returns>メッセージ</returns>
        public string GetMessage(EnumErrorScreenID ScreenID, int No, EnumErrorType Type, SessionInfo session)
        {
            // Stays null when no entry matches; each found entry returns straight from inside the
            // loop.
            string msg = null;

            try
            {
                // With no session, the English messages are used, through the overload that takes
                // a language code.
                if (session == null)
                {
                    // 英語
                    msg = GetMessage(ScreenID, No, Type, ((int)EnumLangCode.EN).ToString());
                }
                else
                {
                    // LangCode is compared as an integer with the EnumLangCode values.
                    switch (session.LangCode)
                    {
                        case (int)EnumLangCode.JA:
                            foreach (APMessage message in m_MessageJp.APMessageList.APMsgList)
                            {
                                // An entry matches only when screen ID text, number and type text
                                // are all equal; for example CUSTOM, 15 and PMA select one
                                // message.
                                if (message.ScreenID == ScreenID.ToString() && message.No == No && message.Type == Type.ToString())
                                {
                                    msg = message.Message;
                                    return msg;
                                }
                            }
                            // タイトル、メッセージ文言が見つからない時は、nullを返却する
                            break;
                        case (int)EnumLangCode.EN:
                            foreach (APMessage message in m_MessageEn.APMessageList.APMsgList)
                            {
                                if (message.ScreenID == ScreenID.ToString() && message.No == No && message.Type == Type.ToString())
                                {
                                    msg = message.Message;
                                    return msg;
                                }
                            }
                            // タイトル、メッセージ文言が見つからない時は、nullを返却する
                            break;
                        // Language codes other than JA and EN take the text from the session
                        // itself. In the langCode overload below, unknown codes fall back to the
                        // Japanese list instead.
                        default:
                            // 言語コード:その他
                            msg = session.GetMessage(ScreenID.ToString(), No, Type.ToString());
                            // The session's own text is returned even when it is null; it is not
                            // looked up in the Japanese or English files.
                            return msg;
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.ERROR, "[StackTrace] " + e.StackTrace + "[Message] " + e.Message);
                // Every failure, including a missing message list, is logged with its stack trace
                // and then rethrown as ApplicationException. Callers get back null only when no
                // entry matches the screen ID, number and type.
                throw new ApplicationException(e.Message);
            }

            // Reached after a JA or EN search found no entry, and also after the no-session
            // overload call, whose result is returned here.
            return msg;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="ScreenID">画面識別ID</param>
        /// <param name="No">メッセージ番号</param>
        /// <param name="Type">情報漏れ/コントロール判断チェック</param>
        /// <param name="langCode">言語コード</param>
        /// <returns>メッセージ</returns>
        public string GetMessage(EnumErrorScreenID ScreenID, int No, EnumErrorType Type, string langCode)
        {
            // The result stays null when the chosen list has no matching entry.
            string msg = null;

            try
            {
                // int.Parse throws on a code that is not numeric; the catch below turns that into
                // an ApplicationException.
                switch (int.Parse(langCode))
                {
                    case (int)EnumLangCode.JA:
                        foreach (APMessage message in m_MessageJp.APMessageList.APMsgList)
                        {
                            // The JA list is searched in file order, and the first entry with
                            // matching screen ID, number and type wins.
                            if (message.ScreenID == ScreenID.ToString() && message.No == No && message.Type == Type.ToString())
                                return message.Message;
                        }
                        break;
                    case (int)EnumLangCode.EN:
                        foreach (APMessage message in m_MessageEn.APMessageList.APMsgList)
                        {
                            if (message.ScreenID == ScreenID.ToString() && message.No == No && message.Type == Type.ToString())
                                return message.Message;
                        }
                        break;
                    default:
                        // Any numeric code other than JA and EN is answered from the Japanese
                        // message list.
                        foreach (APMessage message in m_MessageJp.APMessageList.APMsgList)
                        {
                            if (message.ScreenID == ScreenID.ToString() && message.No == No && message.Type == Type.ToString())
                                return message.Message;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Unlike the session overload, nothing is logged before the exception is rethrown,
                // and only the message text is kept.
                throw new ApplicationException(e.Message);
            }
            // null here means no entry matched for the chosen language.
            return msg;
        }

        /// <summary>
        /// 変換対象の有無チェック処理
        /// </summary>
        /// <returns>状態</returns>
        public EnumServiceLoadType CheckServiceLoad()
        {
            // サービス停止条件
            string WatchFolder = "";
            // SCAN仕分け機能のチェック
            bool bScanSort = m_SortDataAccess.CheckScanSortFuncion();
            // その他仕分け機能のチェック
            bool bOtherSort = m_SortDataAccess.CheckOtherSortFuncion();

            // With neither sorting function enabled, nothing needs watching and no service runs.
            if (!bScanSort && !bOtherSort)
            {
                return EnumServiceLoadType.Nothing;
            }

            // SCAN仕分けの場合チェック
            if (bScanSort)
            {
                //監視フォルダの取得
                WatchFolder = m_regAccess.GetRootFolder();
                // Only an empty string counts as unset; the folder then stops the whole service,
                // even when other sorting is also enabled.
                if (WatchFolder == "")
                {
                    Output(EnumApLogOutputType.ERROR, "SCAN監視フォルダが設定されていません");
                    // 稼動しない
                    return EnumServiceLoadType.Nothing;
                }

                // 監視フォルダの整形
                if (WatchFolder.Substring(WatchFolder.Length - 1) != @"\")
                {
                    // The trailing backslash is added only to the local copy used for the
                    // existence check and the error message.
                    WatchFolder = WatchFolder + @"\";
                }

                // A folder that does not exist also stops all watching, including other sorting.
                if (!Directory.Exists(WatchFolder))
                {
                    Output(EnumApLogOutputType.ERROR, string.Format("SCAN監視フォルダが存在しません。(フォルダ：{0})", WatchFolder));
                    // 稼動しない
                    return EnumServiceLoadType.Nothing;
                }

                ScanSortSetting scanSortSetting = m_SortDataAccess.GetScanSortSetting();
                // Only the CATEGORY and ALL display types are checked; any other value passes with
                // no folder check.
                switch (scanSortSetting.ScanSortDisplay)
                {
                    // カテゴリ表示
                    case (int)EnumScanSortDisplayType.CATEGORY:
                        // Category targets are read from the setting freshly returned by
                        // GetScanSortSetting.
                        List<ScanSortInfo> list = scanSortSetting.ScanSortList;
                        // In category display, one category with no target folder (an empty
                        // SortInfoID) is enough to stop the SCAN service from starting at all.
                        foreach (ScanSortInfo data in list)
                        {
                            if (data.SortInfoID == "")
                            {
                                Output(EnumApLogOutputType.ERROR, "SCAN仕分先フォルダが設定されていません。");
                                return EnumServiceLoadType.Nothing;
                            }
                        }
                        break;
                    // すべて表示
                    case (int)EnumScanSortDisplayType.ALL:
                        // The ALL check walks every MFP, every registration on it and every button
                        // ID of each registration, looking up each button's info.
                        List<MFPInfo> mfpInfoList = m_PanelControlDataAccess.SelectMFPList();
                        foreach (MFPInfo mfpInfo in mfpInfoList)
                        {
                            foreach (RegistrationInfo registInfo in mfpInfo.RegistrationList)
                            {
                                foreach (string useBtnID in registInfo.UseButtonList)
                                {
                                    UseButton useBtnInfo = m_PanelControlDataAccess.SelectUseButtonInfo(useBtnID);
                                    // In all-buttons display, every button registered by every
                                    // user on every MFP must have a target folder; the first one
                                    // without one stops the whole service from loading.
                                    if (useBtnInfo.SortInfoID == "")
                                    {
                                        Output(EnumApLogOutputType.ERROR, "使用用途ボタンに仕分先フォルダが設定されていません。");
                                        return EnumServiceLoadType.Nothing;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            // その他仕分け機能の場合チェック
            if (bOtherSort)
            {
                // 監視フォルダの取得
                List<string> othSortList = m_SortDataAccess.SelectCheckFolder();
                // An empty list of watch folders stops both services, even when SCAN sorting
                // passed its checks.
                if (othSortList.Count == 0)
                {
                    Output(EnumApLogOutputType.ERROR, "その他監視フォルダが設定されていません。");
                    return EnumServiceLoadType.Nothing;
                }
            }

            // 監視対象が存在
            if (bScanSort && !bOtherSort)
            {
                // SCAN仕分け機能の場合
                return EnumServiceLoadType.SCAN;
            }
            else if (!bScanSort)
            {
                // Decision: SCAN only gives SCAN, other only gives Other, both give Both. The case
                // with neither was already answered with Nothing at the top, so reaching the final
                // return means both are enabled.
                if (bOtherSort)
                {
                    // その他仕分け機能の場合
                    return EnumServiceLoadType.Other;
                }
            }
            // SCAN、その他両方の場合
            return EnumServiceLoadType.Both;
        }
        #endregion

        // APNOTE-522 つど変換、SCAN連携のポート番号の競合をチェックする
        #region ポート番号重複チェック

        // ------------------------------------------------
        // 機能概　要: チェック対象ポートが他で使用されている場合、エラー
        // 引　　数: chkPort - チェック対象ポート
        // ------------------------------------------------
        private void CheckPortUsing(int chkPort)
        {
            // ポート番号重複チェック(表示するエラーはサービスメッセージ）
            m_regAccess.SetErrorInfo(RegCommon.EnumServiceType.FTP, 0, "");
            
            // 宣言
            Process oProc;
            // netstat is started once per call and its whole output is read before the method
            // returns, unless a matching port ends the loop early.
            oProc = new Process();

            // 一部の処理は親プロセスで行うようにする
            oProc.EnableRaisingEvents = false;

            // netstatコマンド実行を開始
            oProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;        // コンソール画面非表示
            // Hiding the window and turning off the shell are needed for the standard output
            // redirection set below.
            oProc.StartInfo.CreateNoWindow = true;                          // コンソールを開かない
            oProc.StartInfo.UseShellExecute = false;                        // プロセス起動オプションにシェルを使用しない
            // Runs netstat through the command interpreter named by ComSpec, with output
            // redirected and no console window, so the output can be read line by line from
            // StandardOutput.
            oProc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec"); // アプリケーションの絶対パス

            // netstat実行、使用ポート番号を取得する
            oProc.StartInfo.Arguments = "/c netstat -an -p TCP"; // アプリケーションに渡すコマンドライン引数
            oProc.StartInfo.RedirectStandardError = true;   // 標準エラー出力をリダイレクトする
            oProc.StartInfo.RedirectStandardOutput = true;  // 標準出力をStandardOutputへリダイレクトする
            // The user profile of the account running the application is loaded before the command
            // starts.
            oProc.StartInfo.LoadUserProfile = true;         // プロセス起動前に、ユーザのプロファイルを読み込むかを設定する

            // Output is read synchronously from here on, so the check waits until netstat finishes
            // or a match is found.
            oProc.Start();

            // netstat prints four header lines before the connection rows; they are skipped here
            // so that the loop below only parses connection lines.
            oProc.StandardOutput.ReadLine(); // 「アクティブな接続」を読み飛ばす
            // The header lines are skipped by count, not by content.
            oProc.StandardOutput.ReadLine(); // タイトル行を読み飛ばす
            oProc.StandardOutput.ReadLine(); // AF_INET のヘッダーを読み飛ばす
            oProc.StandardOutput.ReadLine(); // TCPを読み飛ばす

            // Splitting on single spaces leaves empty strings between repeated spaces, but only
            // the first element is compared.
            char[] delimiters = { ' ' };    // 空白で分割する

            // Every remaining line is examined, including blank ones, until the output stream
            // ends.
            while (!oProc.StandardOutput.EndOfStream)
            {
                //該当COM(TCP/IP)ポートが既に使われているか判断する
                string sLine = oProc.StandardOutput.ReadLine().Replace("\r\r\n", "\n");
                string[] sExecCmd = sLine.Substring(sLine.IndexOf(":") + 1).Split(delimiters);

                // The port is compared as decimal text, so "8080" matches 8080 but "08080" would
                // not.
                if (sExecCmd[0] == chkPort.ToString())
                {
                    // 重複してる場合はエラー表示
                    if (sLine.Contains("LISTENING") || sLine.Contains("ESTABLISHED"))
                    {
                        string sMessage = "";

                        // The message names the configured port so the user can change it or close
                        // the other program.
                        sMessage = string.Format("DradeVioScanMfpPanelManagerで使用しているポート番号({0})は、他のアプリケーションで使用されています。他のアプリケーションを終了するか、ポート番号を変更してください。", chkPort);
                        // Error code 10048 is stored together with the message for the FTP service
                        // before the exception is thrown; the call at the start of this method
                        // resets it to 0 with an empty message, so a successful check clears any
                        // earlier error.
                        m_regAccess.SetErrorInfo(RegCommon.EnumServiceType.FTP, 10048, sMessage);
                        // The error details are stored through m_regAccess before the throw, so
                        // they stay set after startup stops.
                        throw new ApplicationException(sMessage);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sorts StudyData records for CreateJobTicketList: higher usage count first, then by
        /// DataID.
        /// </summary>
        public class UseButtonStudyCountCompare : IComparer
        {
            #region IComparer メンバ
            public int Compare(object x, object y)
            {
                // Both arguments are cast to StudyData, so sorting a list with any other item type
                // throws InvalidCastException.
                StudyData src = (StudyData)x;
                StudyData dst = (StudyData)y;

                // The result is y.Count minus x.Count, so higher counts sort first (descending).
                // Example: counts 5 and 2 give 2 - 5 = -3, placing the count-5 entry before the
                // other. Equal counts fall back to an ordinal-style comparison of DataID so the
                // order stays stable and repeatable.
                int countCompareResult = dst.Count - src.Count;
                //countが降順になるように数値を比較する
                if (countCompareResult > 0)
                {
                    return countCompareResult;
                }
                else if (countCompareResult == 0)
                {
                    // string.CompareTo compares using the current culture, so the tie order of
                    // DataID values follows that culture's rules; for example "A1" sorts before
                    // "B1".
                    return src.DataID.CompareTo(dst.DataID);
                }
                else if (countCompareResult < 0)
                {
                    return countCompareResult;
                }
                return 0;
            }
            #endregion
        }
    }
}
