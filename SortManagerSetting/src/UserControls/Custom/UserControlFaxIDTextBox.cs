/*
 * A Windows Forms text box with IME disabled whose key-press handler lets through only digits, the
 * plus sign, space and backspace.
 */
using System;
using System.Windows.Forms;

namespace SortManagerSetting.UserControls.Custom
{
    /// <summary>
    /// フォーカスが入り、キーを押すと、
    /// 数値と+と半角スペースだけを入力可能にするテキストボックス
    /// バックスペースも入力可能
    /// </summary>
    public class UserControlFaxIDTextBox : TextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlFaxIDTextBox()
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

            // Char.IsDigit accepts any Unicode decimal digit, not just ASCII 0 to 9. 0x08 is
            // backspace, kept so users can delete. Only typed characters are checked; text set
            // through Text is not.
            if ((!System.Char.IsDigit(e.KeyChar)) && (e.KeyChar != '+') && (e.KeyChar != ' ') 
                && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }
    }
}
