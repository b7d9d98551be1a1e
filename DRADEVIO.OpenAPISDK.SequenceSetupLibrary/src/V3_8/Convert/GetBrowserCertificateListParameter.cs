/*
 * Converts browser-certificate-list messages between the SDK interface classes and the app-common
 * IF 3.8 classes, in both directions. Each static method builds a table of property-path pairs,
 * creates an empty target object and lets CopyValue.CopyTo fill it from the input; no state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V3_8.Convert
{
    /// <summary>
    /// GetBrowserCertificateListSequence用 パラメーター変換クラス
    /// </summary>
    class GetBrowserCertificateListParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private GetBrowserCertificateListParameter()
        {
        }

        /// <summary>
        /// 変換メソッドを提供します。
        /// </summary>
        /// <param name="input">SDK IF要求ブラウザ証明書一覧取得クラス</param>
        /// <returns>アプリ共通IF3.8要求ブラウザ証明書一覧取得クラス</returns>
        public static DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AppReqExtGetBrowserCertificateListNS.AppReqExtGetBrowserCertificateList ToReqMessage(DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetBrowserCertificateListNS.ReqGetBrowserCertificateList input)
        {
            // Each row pairs an app-message path (first column) with an SDK path (second column);
            // only CertificateType is mapped, so a property added to either class is not copied
            // until a row is added here.
            string[,] convertTable = { 
                { "AppReqExtGetBrowserCertificateList.CertificateType", "ReqGetBrowserCertificateList.CertificateType" }
            };

            DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AppReqExtGetBrowserCertificateListNS.AppReqExtGetBrowserCertificateList output = new DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AppReqExtGetBrowserCertificateListNS.AppReqExtGetBrowserCertificateList();
            CopyValue listCopy = new CopyValue();
            // The first argument is true here and false in ToResSdkIF, while both tables keep the
            // app-message path in the first column; that flag is the only difference between the
            // two CopyTo calls.
            listCopy.CopyTo(true, convertTable, input, output);
            return (output);
        }

        /// <summary>
        /// 変換メソッドを提供します。
        /// </summary>
        /// <param name="input">アプリ共通IF3.8応答ブラウザ証明書一覧取得クラス</param>
        /// <returns>SDK IF応答ブラウザ証明書一覧取得クラス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetBrowserCertificateListNS.ResGetBrowserCertificateList ToResSdkIF(DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AppResExtGetBrowserCertificateListNS.AppResExtGetBrowserCertificateList input)
        {
            // Three rows map the certificate details list, FunctionVersion and Result; any
            // property not listed keeps the value it has on a freshly constructed output.
            string[,] convertTable = { 
                { "AppResExtGetBrowserCertificateList.BrowserCertificateDetailsList", "ResGetBrowserCertificateList.BrowserCertificateDetailsList" }, 
                { "AppResExtGetBrowserCertificateList.FunctionVersion", "ResGetBrowserCertificateList.FunctionVersion" }, 
                { "AppResExtGetBrowserCertificateList.Result", "ResGetBrowserCertificateList.Result" }
            };

            DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetBrowserCertificateListNS.ResGetBrowserCertificateList output = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetBrowserCertificateListNS.ResGetBrowserCertificateList();
            CopyValue listCopy = new CopyValue();
            listCopy.CopyTo(false, convertTable, input, output);
            return (output);
        }
    }
}
