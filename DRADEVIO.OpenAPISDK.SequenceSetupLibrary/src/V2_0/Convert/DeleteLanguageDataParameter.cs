/*
 * Builds a version 2.0 delete-language-data request message from the sequence-layer input by
 * passing a table of paired member names to CopyValue. The private constructor and static method
 * mean callers go through the class name and never create an instance. The table is rebuilt
 * locally on each call.
 */
using System;
using System.Collections.Generic;
using MsgIF = DRADEVIO.OpenAPISDK.MessageSetup2_0Library;
using SeqIF = DRADEVIO.OpenAPISDK.SequenceSetupLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V2_0.Convert
{
    /// <summary>
    /// 言語データ削除パラメータ変換
    /// </summary>
    internal class DeleteLanguageDataParameter
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private DeleteLanguageDataParameter()
        {
        }
        /// <summary>
        /// リクエストメッセージ作成メソッド
        /// </summary>
        /// <returns>createパターンのリクエストメッセージ</returns>
        /// <param name="input">入力パラメータ</param>
        public static MsgIF.IF.AppReqExtDeleteLanguageDataNS.AppReqExtDeleteLanguageData ToReqMessage(SeqIF.IF.ReqDeleteLanguageDataNS.ReqDeleteLanguageData input)
        {
            // This uses the same single row and column order as the 1.3 converter: the request
            // member path first, then the input member path.
            string[,] ReqParameterTable = {
                    { "AppReqExtDeleteLanguageData.SpecifiedLanguage", "ReqDeleteLanguageData.SpecifiedLanguage" } };
            MsgIF.IF.AppReqExtDeleteLanguageDataNS.AppReqExtDeleteLanguageData req = new MsgIF.IF.AppReqExtDeleteLanguageDataNS.AppReqExtDeleteLanguageData();
            new CopyValue().CopyTo(true, ReqParameterTable, input, req);

            return req;
        }
    }
}
