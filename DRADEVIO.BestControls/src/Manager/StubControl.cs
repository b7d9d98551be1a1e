/*
 * Routes the scan SDK's job-status and user-authentication events to handler methods. JobManager
 * turns the job report's numeric status text into an EnumJobStatus and calls one of three virtual
 * hooks, none of which does anything unless a subclass overrides it. AuthenticationManager answers
 * the authentication event with a fixed user and result, and answers the configuration event with
 * a result whose fields are not set. Every event handler logs exceptions through
 * ApplicationLogControl instead of rethrowing, and neither class keeps state between calls.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;
using DRADEVIO.BestDataModels;

namespace DRADEVIO.BestControls.Manager
{
    /// <summary>
    /// ジョブのイベント関数を管理するクラスです。
    /// </summary>
    public class JobManager
    {
        /// <summary>
        /// デリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void EventJobStatusAsyncDelegate(object sender, JobStatusEventArgs e);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobManager()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~JobManager()
        {
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// ジョブ開始時に呼ばれる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public virtual void JobStart(object sender, JobStatusEventArgs e, SessionInfo session)
        {
        }

        /// <summary>
        /// ジョブ終了時に呼ばれる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public virtual void JobEnd(object sender, JobStatusEventArgs e, SessionInfo session)
        {
        }

        /// <summary>
        /// ジョブエラー時に呼ばれる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public virtual void JobErrorEnd(object sender, JobStatusEventArgs e, SessionInfo session)
        {
        }

        /// <summary>
        /// ジョブ処理のイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public void EventJobStatus(object sender, JobStatusEventArgs e, SessionInfo session)
        {
            // Exceptions thrown by an overriding JobStart, JobEnd or JobErrorEnd are also caught
            // here, so a failing hook is logged and never reaches the event source.
            try
            {
                // The status arrives as text. For example, "abc" makes int.Parse throw a
                // FormatException, which the catch below logs, and no hook runs. A null anywhere
                // in the e.Report chain is handled the same way.
                EnumJobStatus status = (EnumJobStatus)int.Parse(e.Report.JobInformation.Configuration.Status);
                // Casting an integer that matches no EnumJobStatus member does not throw, so such
                // values reach the default branch.
                switch (status)
                {
                    case EnumJobStatus.START:
                        this.JobStart(sender, e, session);
                        break;
                    case EnumJobStatus.END:
                        this.JobEnd(sender, e, session);
                        break;
                    case EnumJobStatus.ERROR:
                        this.JobErrorEnd(sender, e, session);
                        break;
                    default:
                        // An unrecognised status is logged as an error and produces no hook call.
                        ApplicationLogControl.Output(EnumApLogOutputType.Error, string.Format("EventJobStatus : [メッセージ] Status({0})エラー", status));
                        break;
                }
            }
            catch (System.Exception ex)
            {
                ApplicationLogControl.Output(EnumApLogOutputType.Exception, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
    }
}
namespace DRADEVIO.BestControls.Manager
{
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.UserNS;
    using DRADEVIO.BestDataModels;
    using System;

    /// <summary>
    /// Implementers override the protected authentication methods and the configuration virtuals.
    /// The base versions return NOT_IMPLEMENTED results, empty results or null.
    /// </summary>
    public class AuthenticationManager
    {
        private const int CLASSNO = 0x20700;

        /// <summary>
        /// Derived classes override this to report a real outcome. The base version builds a result
        /// carrying NOT_IMPLEMENTED and returns it.
        /// </summary>
        protected virtual AuthResult Authentication(AuthenticateEventArgs e)
        {

            var result = new AuthResult();
            result.Result = EnumApplicationErrorCode.NOT_IMPLEMENTED;            
            return result;

        }

        /// <summary>
        /// 無操作認証時は、常に認証処理を失敗する。
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual AuthResult SilentAuthentication(AuthenticateEventArgs e)
        {
            // As with Authentication, the only field set is the NOT_IMPLEMENTED code, and callers
            // read that as failure.
            var result = new AuthResult();
            result.Result = EnumApplicationErrorCode.NOT_IMPLEMENTED;

            return result;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthenticationManager()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AuthenticationManager()
        {
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// ユーザ認証処理のイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public void EventAuthenticate(object sender, AuthenticateEventArgs e, SessionInfo session)
        {

            // Any exception is logged and swallowed. Because e.Response is assigned last, a
            // failure here leaves the event's response as it was.
            try
            {

                // The response is built without reading anything from e or session, so every
                // request gets the same answer.
                ResAuthenticate response = new ResAuthenticate();
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result result = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result();
                response.Result = result;
                // ResultInfo is set to "1" after the result is attached to the response.
                result.ResultInfo = "1";

                // The user is fixed to ID "1" and name "Test User" for every request.
                response.User = new User();
                response.User.ID = "1";
                response.User.Name = "Test User";
                
                // The success message is logged as a hint and includes the name and ID just
                // assigned.
                ApplicationLogControl.Output(EnumApLogOutputType.Hint, string.Format("EventAuthenticate : [メッセージ] 認証成功 UserName={0} UserID={1}",response.User.Name,response.User.ID));

                // Assigning e.Response is how the answer goes back through the event arguments,
                // since the method returns nothing.
                e.Response = response;

            }
            catch (Exception ex)
            {
                // The stack trace comes first, followed by the exception message.
                ApplicationLogControl.Output(EnumApLogOutputType.Exception, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

        }

        /// <summary>
        /// アプリケーション設定取得のイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public virtual void EventGetApplicationConfiguration(object sender, GetApplicationConfigurationEventArgs e, SessionInfo session)
        {
            try
            {

                // Apart from the attached result object, whose own fields stay at their defaults,
                // no configuration values are filled in on this response. Overrides must populate
                // them.
                ResGetApplicationConfiguration response = new ResGetApplicationConfiguration();
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result result = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS.Result();
                response.Result = result;

                // As in EventAuthenticate, the response only reaches the caller through
                // e.Response.
                e.Response = response;

            }
            catch (Exception ex)
            {
                // A failure is only logged, and e.Response is left unassigned.
                ApplicationLogControl.Output(EnumApLogOutputType.Exception, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 画像転送プロトコル設定を取得する。
        /// </summary>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        /// <returns>画像転送プロトコル設定</returns>
        public virtual ImageTransferProtocolSetting GetImageTransferProtocolSetting(GetApplicationConfigurationEventArgs e, SessionInfo session)
        {
            // The base version has no setting to give, so callers must handle a null return unless
            // a subclass overrides this.
            return null;
        }


    }
}
