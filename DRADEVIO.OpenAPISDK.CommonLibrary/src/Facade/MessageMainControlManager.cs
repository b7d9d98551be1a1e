/*
 * Ties one device address to the SDK's HTTP transport for one function version.
 * InitDeviceCommunicationSetting must run before sending or receiving. Without
 * InitCommonLibrarySetting, MFPLogInfo stays null and nothing is traced. StartReceiveEventControl
 * registers OnMessage with the shared HttpMessageServer under the version's path and this device's
 * address. Received XML is traced and handed to EventMessage, whose return value becomes the HTTP
 * reply. Send traces the XML and posts it through HttpMessageClient.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    /// <summary>
    /// Base of each message library's MainControlManager: the messages of one function version between the
    /// SDK and one device (or any device). Received messages go to EventMessage as XML; Send posts an
    /// application request to the device and returns its answer.
    /// </summary>
    public abstract class MessageMainControlManager : IDisposable
    {
        private readonly MessageAddressInfo m_AddressInfo;
        private MessageDeviceCommunicationSetting m_Setting;
        /// <summary>
        /// True only between a Start and the next Stop, so Stop removes only what Start registered
        /// and can be called any number of times.
        /// </summary>
        private bool m_Receiving;

        public event MessageHandler EventMessage;

        protected MessageMainControlManager(MessageAddressInfo addressInfo)
        {
            if (addressInfo == null || addressInfo.IPAddress == null)
            {
                throw new SDKLibraryArgumentNullException("addressInfo");
            }
            m_AddressInfo = addressInfo;
        }

        public MFPLogInfo MFPLogInfo { get; private set; }

        public FunctionVersion FunctionVersion
        {
            get { return m_Setting == null || m_Setting.FunctionVersionSetting == null ? null : m_Setting.FunctionVersionSetting.FunctionVersion; }
        }

        public void InitCommonLibrarySetting(MessageCommonLibrarySetting setting)
        {
            if (setting == null || setting.LogInfo == null)
            {
                throw new SDKLibraryArgumentNullException("commonLibrarySetting.LogInfo");
            }
            // The log file is named after this class's namespace and the device address, so each
            // message library and device writes its own file.
            MFPLogInfo = new MFPLogInfo(this, GetType().Namespace, m_AddressInfo.IPAddress, setting.LogInfo.OutputType, setting.LogInfo.OutputFolder, setting.LogInfo.MaxSize);
        }

        public void InitDeviceCommunicationSetting(MessageDeviceCommunicationSetting setting)
        {
            if (setting == null || FunctionVersionOf(setting) == null)
            {
                throw new SDKLibraryArgumentNullException("deviceCommunicationSetting.FunctionVersionSetting");
            }
            // Receiving stops before the setting is replaced, so no registration keeps an old port
            // or path; after a new setting, receiving has to be started again.
            StopReceiveEventControl();
            m_Setting = setting;
        }

        private static FunctionVersion FunctionVersionOf(MessageDeviceCommunicationSetting setting)
        {
            return setting.FunctionVersionSetting == null ? null : setting.FunctionVersionSetting.FunctionVersion;
        }

        public void StartReceiveEventControl()
        {
            if (m_Setting == null || m_Setting.ReceiveSetting == null)
            {
                throw new SDKLibraryInvalidOperationException("DeviceCommunicationSetting.ReceiveSetting is not set.");
            }
            // The port's server is created on the first registration, and a repeated registration
            // for the same path and address replaces the earlier handler.
            HttpMessageServer.Register(m_Setting.ReceiveSetting, FunctionVersion.Path, m_AddressInfo.IPAddress, OnMessage);
            m_Receiving = true;
        }

        public void StopReceiveEventControl()
        {
            if (m_Receiving)
            {
                // The current setting's port and path are still the registered ones, because a new
                // setting is only stored after receiving stops.
                HttpMessageServer.Unregister(m_Setting.ReceiveSetting.Port, FunctionVersion.Path, m_AddressInfo.IPAddress);
                m_Receiving = false;
            }
        }

        private string OnMessage(string xml, string remoteAddress)
        {
            SDKTrace.Trace("Receive from " + remoteAddress + ": " + xml, MFPLogInfo);
            // Copying the event to a local keeps a subscriber that removes itself between the null
            // test and the call from causing a null call. With no subscriber, the reply is null
            // and goes out as an empty 200 body.
            MessageHandler handler = EventMessage;
            string reply = handler == null ? null : handler(xml, remoteAddress);
            SDKTrace.Trace("Reply: " + reply, MFPLogInfo);
            return reply;
        }

        /// <summary>Posts an application request (its XML) to the device; returns the device's answer.</summary>
        public string Send(string xml)
        {
            if (m_Setting == null || m_Setting.SendSetting == null)
            {
                throw new SDKLibraryInvalidOperationException("DeviceCommunicationSetting.SendSetting is not set.");
            }
            SDKTrace.Trace("Send to " + m_AddressInfo.IPAddress + ": " + xml, MFPLogInfo);
            // A failure arrives as SDKLibraryCommunicationException, and the answer is then not
            // traced.
            string reply = HttpMessageClient.Send(m_AddressInfo.IPAddress, m_Setting.SendSetting, FunctionVersion.Path, xml);
            SDKTrace.Trace("Answer: " + reply, MFPLogInfo);
            return reply;
        }

        public void Dispose()
        {
            StopReceiveEventControl();
        }
    }
}
