/*
 * Event data for a report that a screen on the device panel was closed, carrying the sender's
 * addresses and function version through the base class. The raw RptNotifyCloseScreen tag is
 * wrapped once in a PanelDialogCloseReport at construction and exposed through Report. The
 * application setting info is hidden on this type.
 */
using System.ComponentModel;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// PanelDialogClose通知受信イベント引数クラス。
    /// </summary>
    public class PanelDialogCloseEventArgs : ScanDevRequestEventArgs
    {
        #region メンバ変数

        /// <summary>
        /// PanelDialogClose通知。
        /// </summary>
        private PanelDialogCloseReport m_Report;

        #endregion

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="ipAddress">PanelDialogClose通知送信機器のIPアドレス。</param>
        /// <param name="macAddress">PanelDialogClose通知送信機器のMACアドレス。</param>
        /// <param name="functionVersion">PanelDialogClose通知の機能バージョン情報。</param>
        /// <param name="report">PanelDialogClose通知。</param>
        /// <param name="applicationSettingInfo">アプリケーション設定情報。</param>
        public PanelDialogCloseEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, RptNotifyCloseScreen report, ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Built once here, so each read of Report returns the same instance.
            m_Report = new PanelDialogCloseReport(report);
        }

        #endregion

        #region 公開メソッド / プロパティ

        /// <summary>
        /// PanelDialogClose通知を取得する。
        /// </summary>
        public PanelDialogCloseReport Report
        {
            get { return m_Report; }
        }

        /// <summary>
        /// アプリケーション設定情報を取得する。
        /// </summary>
        /// <remarks>
        /// 常にnull。
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ScanApplicationSettingInfo ApplicationSettingInfo
        {
            // Hides the base property with new rather than overriding it, so code that holds this
            // object as ScanDevRequestEventArgs still reaches the base property, and only reads
            // through this type get null.
            get { return null; }
        }

        #endregion
    }
}
