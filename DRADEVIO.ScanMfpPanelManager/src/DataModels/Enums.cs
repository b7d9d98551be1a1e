/*
 * Gives names to the numeric codes used in OpenAPI results, panel screens and settings, with each
 * member's value equal to its number in the protocol or the settings. Several enums, such as
 * RESULTINFO, ResultInfoType and EnumOpenAPIResult, cover the same field with the same numbers.
 */
namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>OpenAPIの処理結果 (Result.ResultInfo)</summary>
    public enum EnumOpenAPIResult
    {
        /// <summary>
        /// Result.ResultInfo 1 means the request was carried out.
        /// </summary>
        Success = 1,
        Already = 2,
    }

    /// <summary>OpenAPIの応答エラーコード (Result.ErrorInfo.Code)</summary>
    public enum EnumOpenAPIResponseCode
    {
        /// <summary>
        /// Error code 1 is used for an internal failure while answering.
        /// </summary>
        OPENAPI_RESPONSE_CODE_INTERNAL_ERROR = 1,
    }

    /// <summary>処理結果 (Result.ResultInfo)</summary>
    public enum RESULTINFO
    {
        SUCCESS = 1,
        ERROR = 2,
    }

    /// <summary>処理結果 (Result.ResultInfo)</summary>
    public enum ResultInfoType
    {
        OK = 1,
        NG = 2,
    }

    /// <summary>エラーコード (Result.ErrorInfo.Code)</summary>
    public enum DEVICECODE
    {
        FAIL = 1,
    }

    /// <summary>エラーコード (Result.ErrorInfo.Code)</summary>
    public enum ErrorInfoType
    {
        Error = 1,
    }

    /// <summary>GetDataの応答種別 (ResGetData.Type)</summary>
    public enum TYPE
    {
        /// <summary>
        /// These values start at 1, so a ResGetData type of 0 matches no member.
        /// </summary>
        ACTION = 1,
        ITEM = 2,
        SETTING = 3,
    }

    /// <summary>画面取得のイベント種別 (EventInfo.Type)</summary>
    public enum EnumGetScreenEventInfoType
    {
        Off = 1,
        On = 2,
        Cancel = 3,
    }

    /// <summary>MFPの言語コード (Langcode)</summary>
    public enum EnumLangCode
    {
        /// <summary>
        /// EnumLangcode uses the same numbers, 1 and 2, for the same languages.
        /// </summary>
        JA = 1,
        EN = 2,
    }

    /// <summary>言語コードとメッセージフォルダ名 (Message\&lt;name&gt;)</summary>
    public enum EnumLangcode
    {
        Jp = 1,
        En = 2,
    }

    /// <summary>エラーメッセージ番号 (ERROR画面のNo)</summary>
    public enum EnumErrorMessageID
    {
        /// <summary>
        /// The number in each name is the member's value, the number of the error message on the
        /// screen.
        /// </summary>
        E_3 = 3,
        E_10 = 10,
    }

    /// <summary>画像転送プロトコル (ImageTransferProtocolSetting.Type, the numbers of the sort protocol)</summary>
    public enum EnumTransferProtocolType
    {
        /// <summary>
        /// FTP is protocol number 2; no member maps to 0 or 1.
        /// </summary>
        FTP = 2,
    }

    /// <summary>仕分け先表示方法 (ScanSortSetting.ScanSortDisplay)</summary>
    public enum EnumSortDisplayType
    {
        /// <summary>
        /// Same value as EnumScanSortDisplayType.CATEGORY.
        /// </summary>
        CATEGORY = 0,
    }

    /// <summary>仕分け先表示方法 (ScanSortSetting.ScanSortDisplay)</summary>
    public enum EnumScanSortDisplayType
    {
        CATEGORY = 0,
        /// <summary>
        /// ALL is 2; no member has the value 1.
        /// </summary>
        ALL = 2,
    }

    /// <summary>パネルアイコンID (IconInfo.IconID)</summary>
    public enum EnumIconID
    {
        PLUS_icon = 1,
        NEXT_icon = 2,
    }

    /// <summary>スキャン設定のプロテクト</summary>
    public enum EnumProtectType
    {
        /// <summary>
        /// The protection values start at 1 for no protection.
        /// </summary>
        None = 1,
        ALL = 2,
    }
}
