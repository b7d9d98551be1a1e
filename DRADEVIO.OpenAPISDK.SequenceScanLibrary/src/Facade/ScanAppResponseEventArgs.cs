/*
 * Base for event arguments that report the device's answer to a request the scan application sent:
 * a success flag, an exception if one occurred, and the message name that subclasses set. Only
 * code in the same assembly can set the flag and exception through the internal setters; handlers
 * read them.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// スキャンアプリの要求に対するMFPの応答イベント引数の基本機能を提供します。
    /// </summary>
    public abstract class ScanAppResponseEventArgs : EventArgs
    {
        private Boolean m_Result;
        private Exception m_Exception;

        /// <summary>
        /// メッセージ名を取得・設定します。
        /// </summary>
        protected String m_MessageName;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public ScanAppResponseEventArgs()
        {
            // Result stays false until SetResult is called, and Exception stays null until
            // SetException is called.
            m_Result = false;
        }
        /// <summary>
        /// 要求に対するMFPの応答結果を設定します。
        /// </summary>
        /// <param name="result">正常に完了したかどうか</param>
        internal void SetResult(Boolean result)
        {
            m_Result = result;
        }
        /// <summary>
        /// 要求に対する例外を記録します。
        /// </summary>
        /// <param name="exception"></param>
        internal void SetException(Exception exception)
        {
            m_Exception = exception;
        }

        /// <summary>
        /// 要求に対するMFPの応答結果を取得します。
        /// </summary>
        public Boolean Result
        {
            get { return m_Result; }
        }
        /// <summary>
        /// 要求に対する例外を取得します。
        /// </summary>
        public Exception Exception
        {
            get { return m_Exception; }
        }
        /// <summary>
        /// メッセージ名称を取得します。
        /// </summary>
        public String OpenAPIMessageName
        {
            // Null unless a subclass assigns m_MessageName, as nothing here sets it.
            get { return m_MessageName; }
        }
    }
}
