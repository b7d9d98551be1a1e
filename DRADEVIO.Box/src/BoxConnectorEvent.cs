namespace DRADEVIO.Box.BoxConnector
{
    /// <summary>
    /// 取得完了処理
    /// </summary>
    public delegate void EndGetFileEventHandler(int pollingBox);

    /// <summary>
    /// ファイル受信処理
    /// </summary>
    public delegate void GetFileEventHandler(
        ref long pErrorCode,
        ref string SaveFilePath,
        ref short bFileDelete
        );
    /// <summary>
    /// ファイルサイズチェック
    /// </summary>
    public delegate bool GetFileSizeEventHandler(
        long iSize,
        ref bool bNext,
        string sFileName,
        long iMaxSize
        );
    /// <summary>
    /// エラー
    /// </summary>
    public delegate void ErrorEventHandler(string errFileName, string emsg);

    /// <summary>
    /// 認証情報取得完了
    /// </summary>
    public delegate void FinGetMidAuthInfoEventHandler(object byteArray);

    /// <summary>
    /// 認証情報取得完了
    /// </summary>
    public delegate void FinGetExAuthInfoEventHandler(object byteArray);

    /// <summary>
    /// 外部認証システムの認証
    /// </summary>
    public enum ExAuthServerType
    {
        /// <summary>
        /// Active Directory
        /// </summary>
        ActiveDirectory = 1,
        /// <summary>
        /// NTLM v1
        /// </summary>
        NTLMv1 = 2,
        /// <summary>
        /// NTLM v2
        /// </summary>
        NTLMv2 = 3,
        /// <summary>
        /// ネットウェア
        /// </summary>
        NDS = 4,
        ///<summary>
        ///LDAP
        /// </summary>
        LDAP = 5

    }

    /// <summary>
    /// MFP機種区分値の列挙子
    /// </summary>
    public enum EnumMFPDetailCode
    {
        /// <summary>
        /// 機種区分不明機種
        /// </summary>
        MD_OTHER = 0,
        /// <summary>
        /// ARMADA2クラス
        /// </summary>
        MD_ARMADA2,
        /// <summary>
        /// CCPクラス
        /// </summary>
        MD_CCP,
        /// <summary>
        /// bizhubクラス
        /// </summary>
        MD_BIZHUB,
        /// <summary>
        /// MD_POD
        /// </summary>
        MD_POD = 4,
        /// <summary>
        /// 機種区分無し
        /// </summary>
        MD_NON,
        /// <summary>
        /// FTPでBOXを取得する機種(MFPSpec.xmlのDetailCode)
        /// </summary>
        DTL_AC32,
        DTL_AC33,
        DTL_AC34
    }

    /// <summary>
    /// アプリケーションログの出力レベル列挙型
    /// </summary>
    public enum EnumApLogOutputType
    {
        /// <summary>
        /// 性能測定用
        /// </summary>
        Performance = -1,
        /// <summary>
        /// 出力無しレベル
        /// </summary>
        NoOutput = 0,
        /// <summary>
        /// 致命的なエラー発生時出力レベル
        /// </summary>
        Fatal = 1,
        /// <summary>
        /// ログ関連のエラー発生時出力レベル
        /// </summary>
        Error,
        /// <summary>
        /// 警告
        /// </summary>
        Warn,
        /// <summary>
        /// 情報出力レベル
        /// </summary>
        Info,
        /// <summary>
        /// デバッグ情報出力レベル
        /// </summary>
        DebugEvent,
        /// <summary>
        /// デバッグトレース出力レベル
        /// </summary>
        DebugTrace
    }

}
