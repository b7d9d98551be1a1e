/*
 * Holds shared constants for the settings screens. These are background colors for validation,
 * warning and button states, the application ID, integer and boolean codes for box and message
 * settings, the string.Compare equality result, the login error code and a service enum.
 */
using System.Drawing;

namespace SortManagerSetting.Definition
{
    /// <summary>
    /// Every member is static or const, so code reads each one through the class name.
    /// </summary>
    public class ConstDefinitions
    {
        /// <summary>プレビューのコントロール配色</summary>
        public static readonly Color BACKCOLOR_CHECK_ERROR = Color.Red;

        /// <summary>端末情報画面の単体指定入力必須(未入力の警告)</summary>
        public static readonly Color BACKCOLOR_EMPTY_WARN = Color.LightSalmon;

        /// <summary>端末情報画面の単体指定入力必須(未入力のエラー)</summary>
        public static readonly Color BACKCOLOR_EMPTY_ERROR = Color.Red;

        /// <summary>「設定する」ボタン配色</summary>
        public static readonly Color BACKCOLOR_SET_BUTTON = Color.Aqua;

        /// <summary>「設定する」ボタン配色(水色)</summary>
        public static readonly Color BACKCOLOR_SETTING_BUTTON = Color.Aqua;

        /// <summary>「★(MFP設定必要)の設定が不足しています。必ずMFP側の設定を行ってください。」警告表示</summary>
        public static readonly Color BACKCOLOR_MFP_INCOMPLETE = Color.Red;

        /// <summary>APの APID</summary>
        public static readonly string APID = "SORT001000";

        // The box screens' values (BOXInfo and its UserAuth, SectionAuth), used in case labels.
        public const int INT_NUM_NEGATIVE_ONE = -1;
        /// <summary>
        /// Message numbers 1, 2, 4 and 5; the values equal the numbers in the names, and no
        /// constant is declared for 3.
        /// </summary>
        public const int MSG_NUM_ONE = 1;
        public const int MSG_NUM_TWO = 2;
        public const int MSG_NUM_FOUR = 4;
        public const int MSG_NUM_FIVE = 5;
        /// <summary>
        /// User authentication type codes, 0 to 2. Case labels match them against an int setting.
        /// </summary>
        public const int USER_AUTH_FREE = 0;
        public const int USER_AUTH_EXTERNAL = 1;
        public const int USER_AUTH_MIDDLE = 2;
        /// <summary>
        /// Unlike the int codes above, these are bool values, so they can only be compared with an
        /// on/off flag, not with the authentication type number.
        /// </summary>
        public const bool USER_AUTH_USE = true;
        public const bool USER_AUTH_NONUSE = false;
        public const bool SECTION_AUTH_USE = true;
        public const bool SECTION_AUTH_NONUSE = false;
        public const int BOX_TYPE_SHARE = 0;
        public const int BOX_TYPE_PERSONAL = 1;
        public const int BOX_TYPE_GROUP = 2;
        /// <summary>BOXUsed: 0 box (the box wizard's user boxes), 1 FAX-TSI (a sender's box), 2 FAX transfer.</summary>
        public const int BOX_USED_OFFICE = 2;
        public const int BOX_USED_USER = 0;
        public const int BOX_USED_FAX = 1;
        /// <summary>BOXFileFormat; BoxConnector takes -1 (unset) as 1.</summary>
        public const int BOX_FILE_FORMAT_PDF = 1;
        public const int BOX_FILE_FORMAT_TIFF = 2;

        /// <summary>ログインでエラーが発生した場合のエラーコード</summary>
        public static readonly string LOGIN_ERROR_CODE = "14";

        /// <summary>string.Compare の一致</summary>
        public static readonly int RESULT_STRING_COMPARE_EQUIVALENT = 0;

        /// <summary>InternalDataControl.SortManagerService (2 = the services run)</summary>
        public enum SERVICE
        {
            /// <summary>
            /// The explicit value makes (int)SERVICE.SEARCH equal 2; it is the enum's only member.
            /// </summary>
            SEARCH = 2
        }
    }
}
