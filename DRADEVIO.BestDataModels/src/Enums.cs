/*
 * Enumerations for panel screens, controls and application settings. Several members are aliases
 * that share a number, so they compare equal. Enum.ToString on an aliased value may return any of
 * its names, so the number, not the name, identifies the value.
 */
namespace DRADEVIO.BestDataModels
{
    /// <summary>
    /// 画面種別 (sent to the device as its number). Callers spell the same screen several ways.
    /// </summary>
    public enum EnumScreenType
    {
        JobTicket = 1,
        JOBTICKET = JobTicket,
        JobSetting = JobTicket,
        Category = 2,
        CATEGORY = Category,
        CustomSetting = 3,
        CHANGEDEF = CustomSetting,
        Custom = CustomSetting,
        Authentication = 4,
        SC_AUTH = Authentication,
        Message = 5,
        /// <summary>
        /// CUSTOMSETTING is 6 and is a separate screen from CustomSetting, CHANGEDEF and Custom,
        /// which are all 3.
        /// </summary>
        CUSTOMSETTING = 6,
    }

    /// <summary>コントロール種別</summary>
    public enum EnumControlType
    {
        Text = 1,
        String = 2,
        Numeric = 3,
        Toggle = 4,
        StaticSelection = 5,
        DateTime = 6,
        StaticMultipleSelection = 7,
    }

    /// <summary>表示形式</summary>
    public enum EnumDisplayType
    {
        /// <summary>
        /// Invisible is 0, which is the value an unset EnumDisplayType field holds.
        /// </summary>
        Invisible = 0,
        SINGLELINE = 1,
    }

    /// <summary>キーボード種別</summary>
    public enum EnumKeyBoardType
    {
        ALL = 1,
    }

    /// <summary>使用用途</summary>
    public enum EnumUsageType
    {
        CHOICE = 1,
    }

    /// <summary>意味合い分類</summary>
    public enum EnumMeaningType
    {
        MEANING = 1,
    }

    /// <summary>編集区分</summary>
    public enum EnumEditType
    {
        EDIT = 1,
    }

    /// <summary>カスタム設定種別</summary>
    public enum EnumCustomSettingType
    {
    }

    /// <summary>認証種別</summary>
    public enum EnumAuthenticationType
    {
        None = 0,
        NONE = None,
    }

    /// <summary>アプリケーション種別</summary>
    public enum EnumApplicationType
    {
        None = 0,
        UP = 1,
        /// <summary>
        /// ScanToD is an alias of UP; both are 1.
        /// </summary>
        ScanToD = UP,
    }
}
