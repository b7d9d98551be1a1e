namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// OpenAPI設定 (MfpPanelManagerOpenApiSetting.xml): the receive server the device's panel requests come to.
    /// </summary>
    public class OpenAPISetting
    {
        /// <summary>待ち受けポート番号</summary>
        public int ListtenPort { get; set; }

        /// <summary>SSL受信 (taken from the professional settings' SSL function at start)</summary>
        public bool IsRecvSsl { get; set; }

        /// <summary>証明書ファイルパス (relative paths are under the application folder)</summary>
        public string CertificateFilePath { get; set; }

        /// <summary>受信タイムアウト(ms)</summary>
        public int RecvTimeout { get; set; }

        /// <summary>セッション監視タイマー(ms)</summary>
        public long SessionConfirmTimer { get; set; }

        /// <summary>OpenAPIログ出力先</summary>
        public string OpenAPILogFilePath { get; set; }

        /// <summary>OpenAPIログ出力種別 (1-8)</summary>
        public int OpenAPILogOutputType { get; set; }
    }
}
