namespace DRADEVIO.SortManagerApSetup.DataModels
{
    /// <summary>
    /// パネル連携アプリケーション設定 (SetupApplicationSetting.xml): what the application registration on the
    /// MFP and the panel service share.
    /// </summary>
    public class SetupApplicationSetting
    {
        public SetupApplicationSetting()
        {
            SetupCommonSetting = new SetupCommonSetting();
            SetupScanDSetting = new SetupScanDSetting();
        }

        /// <summary>共通設定</summary>
        public SetupCommonSetting SetupCommonSetting { get; set; }

        /// <summary>ScanD連携設定</summary>
        public SetupScanDSetting SetupScanDSetting { get; set; }
    }

    /// <summary>
    /// 共通設定
    /// </summary>
    public class SetupCommonSetting
    {
        /// <summary>アプリケーションログ出力先 (relative to the application folder)</summary>
        public string ApLogFilePath { get; set; }
    }

    /// <summary>
    /// ScanD連携設定 (the device's connection to the panel and sort services)
    /// </summary>
    public class SetupScanDSetting
    {
        /// <summary>パネル連携サーバーのSSL (1 off, 2 on)</summary>
        public int ServerSslSetting { get; set; }

        /// <summary>ジョブ通知 (1 off, 2 on)</summary>
        public int JobNotifySetting { get; set; }

        /// <summary>ジョブ通知のSSL (1 off, 2 on)</summary>
        public int JobNotifySslSetting { get; set; }

        /// <summary>タイムアウト(秒) 10-300</summary>
        public int Timeout { get; set; }
    }
}
