/*
 * Defines event arguments for device reports. ScanDevReportEventArgs converts the string-based
 * FunctionVersion to the common numeric FunctionVersion before the base constructor runs, and it
 * keeps the application settings. SessionEndEventArgs adds a SessionEndReport built from the
 * RptDisconnect message.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// The event argument with ipaddress and macaddress
    /// </summary>
    public class ScanDevReportEventArgs : DevReportEventArgs
    {
        private ScanApplicationSettingInfo m_ApplicationSettingInfo;

        /// <summary>
        /// Constructor of ScanDevReportEventArgs
        /// </summary>
        public ScanDevReportEventArgs(
            string ipAddress,
            string macAddress,
            IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
            ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, ToFunctionVersion(functionVersion))
        {
            m_ApplicationSettingInfo = applicationSettingInfo;
        }

        /// <summary>
        /// This runs as a base-constructor argument, so a null or unparsable version makes
        /// construction throw before any field is set.
        /// </summary>
        private static FunctionVersion ToFunctionVersion(
            IF.Common.FunctionVersionNS.FunctionVersion source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            FunctionVersion ret = new FunctionVersion();

            // int.Parse uses the current culture and throws FormatException, OverflowException or
            // ArgumentNullException on bad text; the enum cast does not check that the number is a
            // defined ApplicationType.
            ret.ApplicationType = (ApplicationType)int.Parse(source.ApplicationType);
            // Example: Major "2" and Minor "10" give 2 and 10; Special is assigned without
            // conversion.
            ret.Major = int.Parse(source.Major);
            ret.Minor = int.Parse(source.Minor);
            ret.Special = source.Special;

            return ret;
        }
        public ScanApplicationSettingInfo ApplicationSettingInfo
        {
            get
            {
                return m_ApplicationSettingInfo;
            }
        }
    }

    public class SessionEndEventArgs : ScanDevReportEventArgs
    {
        private DevRequests.SessionEndReport m_Report;

        /// <summary>
        /// Constructor of SessionEndEventArgs
        /// </summary>
        public SessionEndEventArgs(
            string ipAddress,
            string macAddress,
            IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
            IF.RptDisconnectNS.RptDisconnect report,
            ScanApplicationSettingInfo applicationSettingInfo)
            : base(
               ipAddress,
               macAddress,
               functionVersion,
               applicationSettingInfo)
        {
            // The report is wrapped once here, and Report returns that same instance.
            m_Report = new DevRequests.SessionEndReport(report);
        }
        public DevRequests.SessionEndReport Report
        {
            get
            {
                return m_Report;
            }
        }
    }
}
