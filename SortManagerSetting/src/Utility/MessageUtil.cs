/*
 * Shows a screen-specific message for an invalid text box entry, then gives the box focus and
 * paints it in the error background color.
 */
using System.Windows.Forms;
using msg = DRADEVIO.SortDataControls.DataAccess.MessageDataAccess;
using Control = SortManagerSetting.Control;
using SettingDef = SortManagerSetting.Definition;

using System.Windows.Forms.VisualStyles;

namespace SortManagerSetting.Utility
{
    /// <summary>
    /// The message source is read once from the shared singleton when the class is first used, and
    /// every call reuses it.
    /// </summary>
    class MessageUtil
    {
        // メッセージデータアクセス
        static msg msg = Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 入力時のエラーハンドリング
        ///    １、フォーカスを当てる
        ///    ２、背景色は黄に設定する
        /// </summary>
        /// <param name="text">テキストボックス</param>
        /// <param name="screenID">画面ID</param>
        /// <param name="no">メッセージNO</param>
        public static void outErrMsg(TextBox text, string screenID, int no)
        {
            // エラーメッセージを出力する
            Control.MessageControl.OutPutMessage(msg.GetMessage(screenID, no));
            text.Focus();
            text.BackColor = SettingDef.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
        }
    }
}
