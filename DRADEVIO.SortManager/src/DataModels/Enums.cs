/*
 * Number sets that the sort service keeps in its settings and control files. Most members are
 * defined through the shared data model's enums, so a number saved by either side reads back as
 * the same choice, and changing those enums changes what stored numbers mean. Several names share
 * one number, and the value alone does not say which of them is meant.
 */
namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// リネーム要素の番号(ReNameList の要素リストに保存される値)。0-2 は任意の文字列、3・4 は
    /// 日付・時刻、5 はボタン名またはBOX番号、9・10 はBOXのユーザー名・部署名(スキャンはフォルダ名)。
    /// </summary>
    public enum EnumRenameElementNo
    {
        /// <summary>
        /// Three free-text slots, told apart only by their number.
        /// </summary>
        STRING = 0,
        STRING2 = 1,
        STRING3 = 2,
        /// <summary>
        /// SCANDATE and FILEDATE are one value, as are the other pairs below, so ToString or
        /// GetName on such a value may return either name.
        /// </summary>
        SCANDATE = 3,
        FILEDATE = 3,
        SCANTIME = 4,
        FILETIME = 4,
        BUTTONNAME = 5,
        BOXNO = 5,
        MFP_NAME = 6,
        IP_ADDRESS = 7,
        FILE_NAME = 8,
        USER_NAME = 9,
        JOBID = 9,
        SECTION_NAME = 10,
        SCANFOLDER = 10,
        SENDERID = 11,
        COMPANYNAME = 12,
        SENDER_SECTION_NAME = 13,
        SENDER_NAME = 14,
        RECEIVERID = 15,
        RECEIVERNOTE = 16,
        RECEIVER_SECTION_NAME = 17,
        RECEIVER_NAME = 18,
    }

    /// <summary>
    /// 日付の書式(ReNameList.DateFormat、EnumDateRenameElement と同じ順)。"_" は年月日付き。
    /// </summary>
    public enum EnumRenameDateType
    {
        /// <summary>
        /// Each value is taken from EnumDateRenameElement, so ReNameList.DateFormat numbers stay
        /// equal across both enums; the names ending in "_" are the long forms.
        /// </summary>
        YYYYMMDD = EnumDateRenameElement.YearMonthDay,
        YYYYMM = EnumDateRenameElement.YearMonth,
        YYYY = EnumDateRenameElement.Year,
        YYMMDD = EnumDateRenameElement.ShortYearMonthDay,
        YYMM = EnumDateRenameElement.ShortYearMonth,
        MM_DD = EnumDateRenameElement.MonthDay,
        YY = EnumDateRenameElement.ShortYear,
        MM = EnumDateRenameElement.Month,
        DD = EnumDateRenameElement.Day,
        YYYY_MM_DD = EnumDateRenameElement.YearMonthDayLong,
        YYYY_MM = EnumDateRenameElement.YearMonthLong,
        YYYY_ = EnumDateRenameElement.YearLong,
        YY_MM_DD = EnumDateRenameElement.ShortYearMonthDayLong,
        YY_MM = EnumDateRenameElement.ShortYearMonthLong,
        MM_DD_ = EnumDateRenameElement.MonthDayLong,
        YY_ = EnumDateRenameElement.ShortYearLong,
        MM_ = EnumDateRenameElement.MonthLong,
        DD_ = EnumDateRenameElement.DayLong,
    }

    /// <summary>
    /// 区切り文字(EnumDelimiterNo と同じ値)
    /// </summary>
    public enum EnumRenameDelimiterNo
    {
        /// <summary>
        /// Only four delimiters are mapped here; any other EnumDelimiterNo value casts to a number
        /// with no name in this enum.
        /// </summary>
        UNDERSCORE = EnumDelimiterNo.Underline,
        SPACE = EnumDelimiterNo.Space,
        COMMA = EnumDelimiterNo.Comma,
        ATMARK = EnumDelimiterNo.AtMark,
    }

    /// <summary>
    /// 重複時の連番の区切り文字
    /// </summary>
    public enum EnumRenameDuplicationDelimiterNo
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default of an int field, matches no member.
        /// </summary>
        UNDERSCORE = 1,
        SPACE = 2,
        HYPHEN = 3,
        ATMARK = 4,
        DOLLAR = 5,
    }

    /// <summary>
    /// 重複時の処理(EnumDuplication と同じ値)
    /// </summary>
    public enum EnumRenameDuplicationNo
    {
        /// <summary>
        /// The single choice, sequence numbering.
        /// </summary>
        No0 = EnumDuplication.SequenceNum,
    }

    /// <summary>
    /// 複合機の仕分け画面の向き(ScanSortSetting.ScanSortDisplay)
    /// </summary>
    public enum EnumScanSortDisplayTypeID
    {
        /// <summary>
        /// Vertical maps to the directory display and horizontal to buttons only.
        /// </summary>
        MFPVertical = EnumScanSortDisplay.Directory,
        MFPHorizontal = EnumScanSortDisplay.ButtonOnly,
    }

    /// <summary>
    /// 仕分け先の通信方式(SortInfo.ProtocolType、EnumProtocolType と同じ値)
    /// </summary>
    public enum EnumTransferProtocolType
    {
        /// <summary>
        /// Same numbers as SortInfo.ProtocolTypeDefine, both taken from EnumProtocolType.
        /// </summary>
        LocalProtocol = EnumProtocolType.Local,
        SambaProtocol = EnumProtocolType.SMB,
        FtpProtocol = EnumProtocolType.FTP,
    }

    /// <summary>
    /// スキャンのファイル形式(コントロールファイルの FileTypeSetting)
    /// </summary>
    public enum EnumFileType
    {
        /// <summary>
        /// Starts at 1, so an unset 0 is no file type.
        /// </summary>
        PDF = 1,
        SPLIT_PDF = 2,
        JPEG = 3,
    }

    /// <summary>
    /// BOXの用途(BOXInfo.BOXUsed)
    /// </summary>
    public enum EnumBOXInfoUsed
    {
        /// <summary>
        /// 0 is Box, so an unset field reads as an ordinary box.
        /// </summary>
        Box = 0,
        FaxReceive = 1,
        FaxTrans = 2,
    }

    /// <summary>
    /// FAX転送の種類(FAXTransferSetting.FAXTransferType)
    /// </summary>
    public enum EnumFAXTransferType
    {
        /// <summary>
        /// The only transfer type defined.
        /// </summary>
        FaxOnly = 0,
    }
}
