/*
 * Base for event arguments of requests that arrive from the device, adding the scan application's
 * setting info to the common address and version data. The device sends its function version as
 * text. The constructor therefore converts it into the common library's numeric FunctionVersion as
 * it is passed to the base constructor.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// スキャンアプリのデバイスからの要求イベント引数の基本機能を提供します。
    /// </summary>
    public abstract class ScanDevRequestEventArgs : DevRequestEventArgs
    {
        private ScanApplicationSettingInfo m_ApplicationSettingInfo;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="macAddress"></param>
        /// <param name="functionVersion"></param>
        /// <param name="applicationSettingInfo"></param>
        public ScanDevRequestEventArgs(String ipAddress, String macAddress, FunctionVersion functionVersion, ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, ToFunctionVersion(functionVersion))
        {
            m_ApplicationSettingInfo = applicationSettingInfo;
        }
        /// <summary>
        /// 文字列表現のFunctionVersionを解析して、FunctionVersionクラスのインスタンスを作成して返します。
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static CommonLibrary.Facade.FunctionVersion ToFunctionVersion(FunctionVersion source)
        {
            // Must be static because it runs inside the base constructor call, before the instance
            // exists; a null version throws here.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            CommonLibrary.Facade.FunctionVersion functionVersion = new CommonLibrary.Facade.FunctionVersion();
            // Each numeric field uses Int32.Parse, so text such as "1" becomes 1 and null or
            // non-numeric text throws; the cast to ApplicationType does not check for a defined
            // member.
            functionVersion.ApplicationType = (ApplicationType)Int32.Parse(source.ApplicationType);
            functionVersion.Major = Int32.Parse(source.Major);
            functionVersion.Minor = Int32.Parse(source.Minor);
            // Special is copied as text, without parsing.
            functionVersion.Special = source.Special;
            return functionVersion;
        }

        /// <summary>
        /// 設定情報を取得します。
        /// </summary>
        public ScanApplicationSettingInfo ApplicationSettingInfo
        {
            get { return m_ApplicationSettingInfo; }
        }
    }
}
