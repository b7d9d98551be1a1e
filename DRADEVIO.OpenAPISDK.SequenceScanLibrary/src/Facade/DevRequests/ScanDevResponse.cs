/*
 * Base for responses the scan application sends back to the device. It holds a success flag, an
 * error message and the message name that subclasses set. ToResult turns the flag and message into
 * the raw Result section that subclass serializers embed, and Parse reads that section back.
 * GetNackResultByApplicationError builds a ready-made failure section with fixed text for
 * application errors.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// スキャンアプリ（レスポンス）を表します。
    /// </summary>
    public abstract class ScanDevResponse : IDevResponse
    {
        /// <summary>
        /// 成功か失敗かを取得・設定します。
        /// </summary>
        private Boolean m_Result;
        /// <summary>
        /// エラーメッセージを取得・設定します。
        /// </summary>
        private String m_ErrorMessage;
        /// <summary>
        /// メッセージ名を取得・設定します。
        /// </summary>
        protected String m_MessageName;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public ScanDevResponse()
        {
            // Defaults to failure, so a response the handler never touches reports failure with an
            // empty error message.
            m_Result = false;
            m_ErrorMessage = String.Empty;
            m_MessageName = String.Empty;
        }

        /// <summary>
        /// 生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public Result ToResult()
        {
            Result result = new Result();
            result.ResultInfo = OAPConvert.ONOFF(Result);
            // Error details are added only on failure, always with code "1" and the current
            // ErrorMessage; on success there is no ErrorInfo section.
            if (!Result)
            {
                result.ErrorInfo = new ErrorInfo();
                result.ErrorInfo.Code = "1";
                result.ErrorInfo.Description = ErrorMessage;
            }
            return result;
        }
        /// <summary>
        /// 結果の生データを解析し、戻り値の各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(Result source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            Result = OAPConvert.ONOFF(source.ResultInfo);
            // Without an ErrorInfo section the error message keeps its earlier value, which is
            // String.Empty for a fresh instance.
            if (source.ErrorInfo != null)
            {
                ErrorMessage = source.ErrorInfo.Description;
            }
        }
        /// <summary>
        /// アプリケーションエラーの結果を表す結果クラスのインスタンスを作成して返します。
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        internal static Result GetNackResultByApplicationError(String description)
        {
            Result result = new Result();
            // Unlike ToResult, which goes through OAPConvert.ONOFF, this sets the raw ResultInfo
            // text directly.
            result.ResultInfo = "2";
            result.ErrorInfo = new ErrorInfo();
            result.ErrorInfo.Code = "1";
            // The caller's description is appended after the fixed text; a null description adds
            // nothing, because string concatenation treats null as empty.
            result.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;
            return result;
        }

        /// <summary>
        /// 成功か失敗かを取得・設定します。
        /// </summary>
        public Boolean Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        /// <summary>
        /// エラーメッセージを取得・設定します。
        /// </summary>
        public String ErrorMessage
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }
        /// <summary>
        /// メッセージ名を取得します。
        /// </summary>
        public String OpenAPIMessageName
        {
            get { return m_MessageName; }
        }
    }
}
