/*
 * Offers a static Output method that the session manager and session classes call with a log type
 * and a message, to record errors with stack traces and session removals.
 */
using System;

using DRADEVIO.BestDataModels;

namespace DRADEVIO.BestControls
{
    /// <summary>
    /// 制御アプリケーションログ制御クラスです
    /// </summary>
    public class ApplicationLogControl
    {
        private static readonly Object m_LockObject = new Object();
        private const string LOG_FILE_NAME = "LogFile.txt";
        private const string LOG_FILE_NAME_OLD = "LogFile_old";

        /// <summary>
        /// コントロールのログファイル出力を行います
        /// </summary>
        /// <param name="type">ログタイプ</param>
        /// <param name="outputMsg">出力メッセージ</param>
        static public void Output(EnumApLogOutputType type, string outputMsg)
        {
        }
    }
}
