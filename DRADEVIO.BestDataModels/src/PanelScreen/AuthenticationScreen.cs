/*
 * Defines the authentication screen as a CustomSettingScreen that differs only in the screen type
 * it reports. Controls, link buttons, CreateControlList and InvokeControl all behave as in
 * CustomSettingScreen; only the Type written by ScreenAbstract.CreateScreen changes.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS;




namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class AuthenticationScreen : CustomSettingScreen
    {
        #region コンストラクタ
        public AuthenticationScreen() : base() { }
        #endregion

        #region デストラクタ
        ~AuthenticationScreen()
        {
            Dispose();
        }
        #endregion

        #region 公開メソッド

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 画面種別取得
        /// </summary>
        /// <returns></returns>
        protected override EnumScreenType GetScreenType()
        {
            // ScreenAbstract.CreateScreen writes this value as its integer converted to a string.
            return (EnumScreenType.Authentication);
        }

        #endregion

    }
}
