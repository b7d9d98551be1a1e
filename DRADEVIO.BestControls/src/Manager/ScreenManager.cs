using DRADEVIO.BestDataModels.PanelScreen;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS;

namespace DRADEVIO.BestControls.Manager
{
    /// <summary>
    /// 画面管理クラスです: the panel's screen requests (GetScreen, GetData, ConfirmSetting). The application's
    /// subclass builds the screens; the base has none.
    /// </summary>
    public class ScreenManager
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScreenManager()
        {
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// 画面取得のイベント関数
        /// </summary>
        public virtual void EventGetScreen(object sender, GetScreenEventArgs e, SessionInfo session)
        {
        }

        /// <summary>
        /// 画面データ取得のイベント関数
        /// </summary>
        public virtual void EventGetData(object sender, GetDataEventArgs e, SessionInfo session)
        {
        }

        /// <summary>
        /// ジョブ前確認のイベント関数
        /// </summary>
        public virtual void EventConfirmSetting(object sender, ConfirmSettingEventArgs e, SessionInfo session)
        {
        }

        /// <summary>
        /// 次に表示するスクリーンを検索します
        /// </summary>
        protected virtual ScreenAbstract SearchScreen(SessionInfo session, GetScreenEventArgs e)
        {
            return null;
        }

        /// <summary>
        /// ScanToD用スクリーン検索を行います
        /// </summary>
        protected virtual ScreenAbstract SearchScreenScanD(SessionInfo session, GetScreenEventArgs e)
        {
            return null;
        }

        /// <summary>
        /// カテゴリスクリーンの作成を行います
        /// </summary>
        public virtual CategoryScreen CreateCategoryScreen(SessionInfo session, GetScreenEventArgs e)
        {
            return null;
        }

        /// <summary>
        /// カスタム設定スクリーンの作成を行います
        /// </summary>
        public virtual CustomSettingScreen CreateCustomSettingScreen(SessionInfo session, EventInfo eventInfo)
        {
            return null;
        }

        /// <summary>
        /// ジョブチケットスクリーンの作成を行います
        /// </summary>
        public virtual JobTicketScreen CreateJobTicketScreen(SessionInfo session, EventInfo eventInfo)
        {
            return null;
        }
    }
}
