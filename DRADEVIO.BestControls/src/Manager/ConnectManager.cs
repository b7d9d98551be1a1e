using System;
using DRADEVIO.BestDataModels;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;

namespace DRADEVIO.BestControls.Manager
{
    /// <summary>
    /// 接続確認マネージャクラスです (the device's Connect and Disconnect).
    /// </summary>
    public class ConnectManager
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectManager()
        {
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// 接続処理のイベント関数: accepts the connection. A subclass that refuses it replaces the response.
        /// </summary>
        /// <param name="sender">デバイスマネージャ</param>
        /// <param name="e">引数</param>
        public virtual void EventConnect(object sender, ConnectEventArgs e)
        {
            ResConnect response = new ResConnect();
            response.Result = new Result();
            response.Result.ResultInfo = "1";
            e.Response = response;
            ApplicationLogControl.Output(EnumApLogOutputType.Info, string.Format("EventConnect : IPAddress={0} SessionID={1}", e.IPAddress, e.Request.Session.ID));
        }

        /// <summary>
        /// 切断処理のイベント関数
        /// </summary>
        /// <param name="sender">デバイスマネージャ</param>
        /// <param name="e">引数</param>
        /// <param name="session">セッション情報</param>
        public virtual void EventDisconnect(object sender, DisconnectEventArgs e, SessionInfo session)
        {
            ApplicationLogControl.Output(EnumApLogOutputType.Info, string.Format("EventDisconnect : SessionID={0}", session.SessionID));
        }
    }
}
