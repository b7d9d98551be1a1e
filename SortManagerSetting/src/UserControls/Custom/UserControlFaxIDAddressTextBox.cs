/*
 * A Windows Forms text box that, once IME is disabled in the constructor, rejects twelve typed
 * characters in its key-press handler and drops every paste message in its window procedure. Paste
 * is blocked so clipboard text cannot bring in the rejected characters.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SortManagerSetting.UserControls.Custom
{

    /// <summary>
    /// フォーカスが入り、キーを押すと、
    /// （”）/（‘）/（￥）/（半角*）/（半角,）/（半角/）/（半角？）/（半角＿）/（＜）/（＞）/（|）/（:）以外を入力可能にするテキストボックス
    /// </summary>
    public class UserControlFaxIDAddressTextBox : TextBox
    {
        /// <summary>
        /// Windows message number for a paste request; WndProc compares each incoming message
        /// against it.
        /// </summary>
        const int WM_PASTE = 0x0302;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlFaxIDAddressTextBox()
        {           
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// キーアップイベント
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The base handler runs first, and setting Handled then keeps the character out of the
            // text. For example, typing "a:b" leaves "ab". Backspace and other keys not listed
            // still work.
            if (e.KeyChar == '\"' || e.KeyChar == '\'' || e.KeyChar == '\\' || e.KeyChar == '*' || e.KeyChar == ','
                || e.KeyChar == '/' || e.KeyChar == '?' || e.KeyChar == '_' || e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|' || e.KeyChar == ':')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        ///  入力値チェック（貼り付け）
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Returning without calling base discards the whole paste, even when the clipboard
            // holds only allowed characters.
            if (m.Msg == WM_PASTE)
            {
                //貼り付けメッセージなら、
                //貼り付けさせない
                return;
            }

            base.WndProc(ref m);
        }
    }
}
