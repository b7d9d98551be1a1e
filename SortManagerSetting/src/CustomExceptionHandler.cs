/*
 * Handles a thread exception by writing its message and stack trace to the shared log as an error,
 * then showing them in an error dialog.
 */
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using System;
using System.Threading;
using System.Windows.Forms;

namespace SortManagerSetting
{
    // ThreadException発行時の処理
    class CustomExceptionHandler
    {
        /// <summary>
        /// The dialog offers Abort, Retry and Ignore, but its result is discarded, so every choice
        /// just returns.
        /// </summary>
        public void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            // ThreadExceptionにはアプリケーションで
            // 発生したExceptionが入っています。
            Exception e = t.Exception;
            // エラー情報の記録
            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.Message + "[" + e.StackTrace + "]");
            //エラー情報ダイアログの表示
            MessageBox.Show(
                   "以下のエラーが発生しました。:\n\n" + e.Message + "\n\nStack Trace:\n" + e.StackTrace, "Application Error"
                   , MessageBoxButtons.AbortRetryIgnore
                   , MessageBoxIcon.Error);
        }
    }
}
