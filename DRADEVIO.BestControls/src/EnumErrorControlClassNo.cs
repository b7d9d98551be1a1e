using DRADEVIO.BestDataModels;

namespace DRADEVIO.BestControls
{
    /// <summary>
    /// エラークラス番号
    /// </summary>
    public enum EnumErrorControlClassNo
    {
        /// <summary>
        /// DB情報アクセスクラス
        /// </summary>
        DBInfoAccess = 0x20100,
        /// <summary>
        /// Ftpクライアント
        /// </summary>
        FtpClient = 0x20200,
        /// <summary>
        /// Httpクライアントクラス
        /// </summary>
        HttpClient = 0x20300,
        /// <summary>
        /// スキャンファイルアクセスクラス
        /// </summary>
        ScanFileAccess = 0x20400,
        /// <summary>
        /// Any端末スキャンマネージャークラス
        /// </summary>
        AnyDeviceScanManager = 0x20600,
        /// <summary>
        /// 認証マネージャクラス
        /// </summary>
        AuthenticationManager = 0x20700,
        /// <summary>
        /// 接続確認マネージャクラス
        /// </summary>
        ConnectManager = 0x20800,
        /// <summary>
        /// ジョブ管理クラス
        /// </summary>
        JobManager = 0x20900,
        /// <summary>
        /// 画面管理クラス
        /// </summary>
        ScreenManager = 0x20A00,
        /// <summary>
        /// ログ出力制御クラス
        /// </summary>
        ApplicationLogControl = 0x20B00,
        /// <summary>
        /// カテゴリ制御クラス
        /// </summary>
        CategoryControl = 0x20C00,
        /// <summary>
        /// CSV格納データ保持クラス
        /// </summary>
        CsvDataControl = 0x20D00,
        /// <summary>
        /// 暗号化（AES）処理クラス
        /// </summary>
        DecryptionControl = 0x20E00,
        /// <summary>
        /// セッション情報
        /// </summary>
        SessionInfo = 0x21100
    }

}
