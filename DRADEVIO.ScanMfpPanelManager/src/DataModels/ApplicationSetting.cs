using DRADEVIO.BestDataModels;

namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// アプリケーション設定 (MfpPanelManagerApplicationSetting.xml: the log). The FTP target is filled at
    /// start from the FTP service's registry values, the protocol type by the settings check.
    /// </summary>
    public class ApplicationSetting
    {
        /// <summary>ログ出力先</summary>
        public string LogFilePath { get; set; }

        /// <summary>ログ出力種別</summary>
        public EnumApLogOutputType LogOutputType { get; set; }

        /// <summary>画像転送プロトコル</summary>
        public int ProtocolType { get; set; }

        public string FTPAddress { get; set; }

        public int FTPPortNo { get; set; }

        public string FTPUser { get; set; }

        public string FTPPassword { get; set; }

        public bool FTPAnonymous { get; set; }

        public bool FTPProxy { get; set; }

        public bool FTPPassive { get; set; }
    }
}
