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

        /// <summary>アプリケーションログ出力種別 (the settings program's log level, 0-6)</summary>
        public int OutputType { get; set; }

        /// <summary>サービス起動・停止の待ち時間(秒)</summary>
        public int ServiceWaitTime { get; set; }

        /// <summary>SMB仕分け先の「ログイン情報を送信しない」を表示する</summary>
        public bool SMBLoginInfoFlag { get; set; }

        /// <summary>MFP登録上限数</summary>
        public int MaxMFPItems { get; set; }

        /// <summary>仕分け先登録上限数</summary>
        public int MaxSortItems { get; set; }

        /// <summary>対象フォルダ登録上限数</summary>
        public int MaxTargetFolderItems { get; set; }

        /// <summary>通知登録上限数</summary>
        public int MaxNoticeItems { get; set; }

        /// <summary>通知グループ登録上限数</summary>
        public int MaxNoticeGroupItems { get; set; }

        /// <summary>ポップアップ通知先登録数</summary>
        public int MaxPopupItems { get; set; }

        /// <summary>ポップアップ通知先登録数の上限</summary>
        public int MaxMaxPopupItems { get; set; }

        /// <summary>メール通知先登録数</summary>
        public int MaxMailItems { get; set; }

        /// <summary>メール通知先登録数の上限</summary>
        public int MaxMaxMailItems { get; set; }

        /// <summary>メールサイズ上限の選択肢(MB)</summary>
        public int MaxLimitMailSize { get; set; }
    }

    /// <summary>
    /// ScanD連携設定 (the device's connection to the panel and sort services)
    /// </summary>
    public class SetupScanDSetting
    {
        /// <summary>パネル連携サーバーのSSL (1 off, 2 on)</summary>
        public int ServerSslSetting { get; set; }

        /// <summary>パネル連携サーバーのポート番号</summary>
        public int ServerPortNo { get; set; }

        /// <summary>ジョブ通知のポート番号</summary>
        public int JobNotifyPortNo { get; set; }

        /// <summary>ジョブ通知 (1 off, 2 on)</summary>
        public int JobNotifySetting { get; set; }

        /// <summary>ジョブ通知のSSL (1 off, 2 on)</summary>
        public int JobNotifySslSetting { get; set; }

        /// <summary>タイムアウト(秒) 10-300</summary>
        public int Timeout { get; set; }
    }
}
