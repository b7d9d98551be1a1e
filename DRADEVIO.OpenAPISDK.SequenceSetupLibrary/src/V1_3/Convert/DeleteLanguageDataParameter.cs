/*
 * Builds a version 1.3 delete-language-data request message from the sequence-layer input by
 * passing a table of paired member names to CopyValue. The table is filled in the constructor, so
 * ToReqMessage needs an instance. Each call returns a newly created request object.
 */
using System;
using System.Collections.Generic;
using MsgIF = DRADEVIO.OpenAPISDK.MessageSetup1_3Library;
using SeqIF = DRADEVIO.OpenAPISDK.SequenceSetupLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V1_3.Convert
{
    /// <summary>
    /// 言語データ削除パラメータ変換
    /// </summary>
    internal class DeleteLanguageDataParameter
    {
        string[,] ReqParameterTable;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeleteLanguageDataParameter()
        {
            // The table has one row. It pairs the request message's SpecifiedLanguage path (first
            // column) with the input's SpecifiedLanguage path (second column).
            ReqParameterTable = new string[,] {
                    { "AppReqExtDeleteLanguageData.SpecifiedLanguage", "ReqDeleteLanguageData.SpecifiedLanguage" } };
        }
        /// <summary>
        /// リクエストメッセージ作成メソッド
        /// </summary>
        /// <returns>createパターンのリクエストメッセージ</returns>
        /// <param name="input">入力パラメータ</param>
        public MsgIF.IF.AppReqExtDeleteLanguageDataNS.AppReqExtDeleteLanguageData ToReqMessage(SeqIF.IF.ReqDeleteLanguageDataNS.ReqDeleteLanguageData input)
        {
            MsgIF.IF.AppReqExtDeleteLanguageDataNS.AppReqExtDeleteLanguageData req = new MsgIF.IF.AppReqExtDeleteLanguageDataNS.AppReqExtDeleteLanguageData();
            // A new CopyValue is used for each call.
            new CopyValue().CopyTo(true, ReqParameterTable, input, req);

            return req;
        }
    }
}
