/*
 * Turns each message the device sends into an event and the handler's answer into the reply. While
 * receiving is on, DevReqManager has OnMessage subscribed to its MessageMainControlManager's
 * EventMessage. OnMessage reads the root name, gives the event its own copy of the function
 * version, reads the XML into the matching Req or Rpt type through the virtual ToSdk, and raises
 * the event synchronously. For requests it then writes e.Response back through the virtual
 * ToMessage under the DevResExt name; for reports it returns null. DevReqManagerCollection holds
 * one manager per function version, re-raises their events as its own, and starts, stops and sets
 * the log info on all of them together.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Receives the device's requests and reports for one function version (through its message library),
    /// raises the matching event with the SDK's form of the message and sends the handler's answer back.
    /// A version's Receive class converts the messages it has converters for; the others are read and written
    /// straight in the SDK's form, under the message's name.
    /// </summary>
    internal abstract class DevReqManager
    {
        /// <summary>
        /// Supplies the messages and the function version stamped on every event; it is set once,
        /// in the constructor.
        /// </summary>
        private readonly MessageMainControlManager m_Message;

        /// <summary>
        /// Every event is raised inside OnMessage, and the reply is built only after all handlers
        /// return. Handlers of one event share one args object, so for a request the Response that
        /// the last handler leaves is the one sent.
        /// </summary>
        public event AuthenticateEventHandler EventAuthenticate;
        public event ConnectEventHandler EventConnect;
        public event ConfirmStartJobEventHandler EventConfirmStartJob;
        public event ConfirmSettingEventHandler EventConfirmSetting;
        public event DisconnectEventHandler EventDisconnect;
        public event GetApplicationConfigurationEventHandler EventGetApplicationConfiguration;
        public event GetControlDataEventHandler EventGetControlData;
        public event GetDataEventHandler EventGetData;
        public event GetScreenEventHandler EventGetScreen;
        public event CloseScreenEventHandler EventCloseScreen;
        public event JobStatusEventHandler EventJobStatus;
        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen;
        public event NotifyScreenDataEventHandler EventNotifyScreenData;

        /// <summary>
        /// DevReqManagerCollection sets this when the manager is added and again whenever the
        /// collection's own MFPLogInfo changes.
        /// </summary>
        public MFPLogInfo MFPLogInfo;

        /// <summary>
        /// Nothing is subscribed here, so no message reaches this manager until
        /// StartReceiveEventControl.
        /// </summary>
        protected DevReqManager(MessageMainControlManager message)
        {
            m_Message = message;
        }

        /// <summary>
        /// Builds the XML serializers of every SDK message before the first request arrives, so that a
        /// burst of first requests does not make each of them wait for the serializer generation.
        /// </summary>
        public static void CreateCache()
        {
            // Only the types of this assembly are scanned; a type must be top-level and public,
            // since IsPublic is false for nested types.
            foreach (Type type in typeof(DevReqManager).Assembly.GetTypes())
            {
                // Worked example: ReqGetData in namespace IF.ReqGetDataNS passes both tests,
                // ObtainCondition in that same namespace fails the name test, and DeviceInfo fails
                // the namespace test because IF.DeviceInfoNS does not start with IF.R.
                if (type.IsPublic && type.Namespace != null && type.Namespace.StartsWith("DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.R")
                    && (type.Name.StartsWith("Req") || type.Name.StartsWith("Res") || type.Name.StartsWith("Rpt")))
                {
                    // Activator.CreateInstance needs a public parameterless constructor, and a
                    // matching type without one throws and ends the loop. The serialized string is
                    // discarded; the call is made for what XmlMessage keeps for the type. Each
                    // type is written under its own type name as the root.
                    XmlMessage.Serialize(Activator.CreateInstance(type), type.Name);
                }
            }
        }

        /// <summary>
        /// OnMessage is subscribed before the message library starts, so the first message it
        /// delivers already has a handler. Call this once per Stop: a second call without Stop adds
        /// OnMessage again, and each message would then be handled twice.
        /// </summary>
        public void StartReceiveEventControl(bool isCreateCache)
        {
            m_Message.EventMessage += OnMessage;
            m_Message.StartReceiveEventControl();
        }

        /// <summary>
        /// Unsubscribing first means no message is handled while the library is stopping. Removing
        /// a handler that was never added does nothing in C#.
        /// </summary>
        public void StopReceiveEventControl()
        {
            m_Message.EventMessage -= OnMessage;
            m_Message.StopReceiveEventControl();
        }

        /// <summary>The device's message (by its root name) to the SDK type T.</summary>
        protected virtual T ToSdk<T>(string name, string xml)
        {
            return XmlMessage.Deserialize<T>(xml, name);
        }

        /// <summary>The handler's answer to the device's message of the given name.</summary>
        protected virtual string ToMessage(string name, object response)
        {
            return XmlMessage.Serialize(response, name);
        }

        /// <summary>
        /// Returns the reply XML for a request, or null for a report. remoteAddress reaches the
        /// handler as IPAddress.
        /// </summary>
        private string OnMessage(string xml, string remoteAddress)
        {
            // The root element name alone picks the case below. The name is also passed on to
            // ToSdk, so the document is read under that root.
            string name = XmlMessage.RootName(xml);
            // The copy is made fresh for each message, so a handler that edits e.FunctionVersion
            // changes neither m_Message.FunctionVersion nor the version seen with the next
            // message.
            FunctionVersion fv = new FunctionVersion();
            fv.ApplicationType = m_Message.FunctionVersion.ApplicationType;
            fv.Major = m_Message.FunctionVersion.Major;
            fv.Minor = m_Message.FunctionVersion.Minor;
            fv.Special = m_Message.FunctionVersion.Special;
            switch (name)
            {
                // Every request case follows one pattern. For example, DevReqExtConnect is read as
                // ReqConnect, EventConnect is raised, and e.Response is written under
                // DevResExtConnect. If nothing is subscribed, Response stays null and null goes to
                // ToMessage.
                case "DevReqExtConnect":
                {
                    ConnectEventArgs e = new ConnectEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqConnectNS.ReqConnect>(name, xml) };
                    Raise(EventConnect, h => h(this, e));
                    return ToMessage("DevResExtConnect", e.Response);
                }
                case "DevReqExtAuthenticate":
                {
                    AuthenticateEventArgs e = new AuthenticateEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqAuthenticateNS.ReqAuthenticate>(name, xml) };
                    Raise(EventAuthenticate, h => h(this, e));
                    return ToMessage("DevResExtAuthenticate", e.Response);
                }
                case "DevReqExtGetScreen":
                {
                    GetScreenEventArgs e = new GetScreenEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqGetScreenNS.ReqGetScreen>(name, xml) };
                    Raise(EventGetScreen, h => h(this, e));
                    return ToMessage("DevResExtGetScreen", e.Response);
                }
                case "DevReqExtGetData":
                {
                    GetDataEventArgs e = new GetDataEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqGetDataNS.ReqGetData>(name, xml) };
                    Raise(EventGetData, h => h(this, e));
                    return ToMessage("DevResExtGetData", e.Response);
                }
                case "DevReqExtGetControlData":
                {
                    GetControlDataEventArgs e = new GetControlDataEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqGetControlDataNS.ReqGetControlData>(name, xml) };
                    Raise(EventGetControlData, h => h(this, e));
                    return ToMessage("DevResExtGetControlData", e.Response);
                }
                case "DevReqExtConfirmSetting":
                {
                    ConfirmSettingEventArgs e = new ConfirmSettingEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqConfirmSettingNS.ReqConfirmSetting>(name, xml) };
                    Raise(EventConfirmSetting, h => h(this, e));
                    return ToMessage("DevResExtConfirmSetting", e.Response);
                }
                case "DevReqExtGetApplicationConfiguration":
                {
                    GetApplicationConfigurationEventArgs e = new GetApplicationConfigurationEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration>(name, xml) };
                    Raise(EventGetApplicationConfiguration, h => h(this, e));
                    return ToMessage("DevResExtGetApplicationConfiguration", e.Response);
                }
                case "DevReqExtConfirmStartJob":
                {
                    ConfirmStartJobEventArgs e = new ConfirmStartJobEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqConfirmStartJobNS.ReqConfirmStartJob>(name, xml) };
                    Raise(EventConfirmStartJob, h => h(this, e));
                    return ToMessage("DevResExtConfirmStartJob", e.Response);
                }
                case "DevReqExtCloseScreen":
                {
                    CloseScreenEventArgs e = new CloseScreenEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqCloseScreenNS.ReqCloseScreen>(name, xml) };
                    Raise(EventCloseScreen, h => h(this, e));
                    return ToMessage("DevResExtCloseScreen", e.Response);
                }
                case "DevReqExtNotifyScreenData":
                {
                    NotifyScreenDataEventArgs e = new NotifyScreenDataEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Request = ToSdk<IF.ReqNotifyScreenDataNS.ReqNotifyScreenData>(name, xml) };
                    Raise(EventNotifyScreenData, h => h(this, e));
                    return ToMessage("DevResExtNotifyScreenData", e.Response);
                }
                // The three Rpt cases carry a Report instead of a Request and give the device no
                // answer, so they return null after the handlers run.
                case "DevRptExtNotifyCloseScreen":
                {
                    NotifyCloseScreenEventArgs e = new NotifyCloseScreenEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Report = ToSdk<IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen>(name, xml) };
                    Raise(EventNotifyCloseScreen, h => h(this, e));
                    return null;
                }
                case "DevRptExtJobStatus":
                {
                    JobStatusEventArgs e = new JobStatusEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Report = ToSdk<IF.RptJobStatusNS.RptJobStatus>(name, xml) };
                    Raise(EventJobStatus, h => h(this, e));
                    return null;
                }
                case "DevRptExtDisconnect":
                {
                    DisconnectEventArgs e = new DisconnectEventArgs { FunctionVersion = fv, IPAddress = remoteAddress, Report = ToSdk<IF.RptDisconnectNS.RptDisconnect>(name, xml) };
                    Raise(EventDisconnect, h => h(this, e));
                    return null;
                }
                default:
                    // Any other root name, including the names of the application's own AppReqExt
                    // messages, ends here, and the exception leaves OnMessage toward the
                    // MessageMainControlManager.
                    throw new SDKLibraryNotSupportedException("Unknown message: " + name);
            }
        }

        /// <summary>
        /// The event's current delegate arrives as a value, so handlers added or removed during the
        /// call do not change which handlers run. A null delegate, meaning no subscriber, calls
        /// nothing.
        /// </summary>
        private static void Raise<THandler>(THandler handler, Action<THandler> call) where THandler : class
        {
            if (handler != null)
            {
                call(handler);
            }
        }
    }

    /// <summary>The receivers of all function versions a MainControlManager listens for, seen as one.</summary>
    internal class DevReqManagerCollection
    {
        /// <summary>
        /// Managers are kept in Add order, and start and stop reach them in that order.
        /// </summary>
        private readonly List<DevReqManager> m_List = new List<DevReqManager>();
        /// <summary>
        /// Kept so that a manager added later gets the value set before it was added.
        /// </summary>
        private MFPLogInfo m_MFPLogInfo;

        public event AuthenticateEventHandler EventAuthenticate;
        public event ConnectEventHandler EventConnect;
        public event ConfirmStartJobEventHandler EventConfirmStartJob;
        public event ConfirmSettingEventHandler EventConfirmSetting;
        public event DisconnectEventHandler EventDisconnect;
        public event GetApplicationConfigurationEventHandler EventGetApplicationConfiguration;
        public event GetControlDataEventHandler EventGetControlData;
        public event GetDataEventHandler EventGetData;
        public event GetScreenEventHandler EventGetScreen;
        public event CloseScreenEventHandler EventCloseScreen;
        public event JobStatusEventHandler EventJobStatus;
        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen;
        public event NotifyScreenDataEventHandler EventNotifyScreenData;

        public int Count
        {
            get { return m_List.Count; }
        }

        public MFPLogInfo MFPLogInfo
        {
            get { return m_MFPLogInfo; }
            // Stores the value and pushes it to every manager already added; Add covers the
            // managers that come after, so setting it before or after Add gives the same result.
            set
            {
                m_MFPLogInfo = value;
                m_List.ForEach(m => m.MFPLogInfo = value);
            }
        }

        /// <summary>
        /// Each forwarding lambda reads the collection's event when the manager raises, not when
        /// Add runs, so application handlers may subscribe before or after Add. The sender passed
        /// on is the inner manager, not the collection. Add does not start the manager; call
        /// StartReceiveEventControl after all managers are added.
        /// </summary>
        public void Add(DevReqManager manager)
        {
            manager.MFPLogInfo = m_MFPLogInfo;
            manager.EventAuthenticate += (s, e) => { if (EventAuthenticate != null) EventAuthenticate(s, e); };
            manager.EventConnect += (s, e) => { if (EventConnect != null) EventConnect(s, e); };
            manager.EventConfirmStartJob += (s, e) => { if (EventConfirmStartJob != null) EventConfirmStartJob(s, e); };
            manager.EventConfirmSetting += (s, e) => { if (EventConfirmSetting != null) EventConfirmSetting(s, e); };
            manager.EventDisconnect += (s, e) => { if (EventDisconnect != null) EventDisconnect(s, e); };
            manager.EventGetApplicationConfiguration += (s, e) => { if (EventGetApplicationConfiguration != null) EventGetApplicationConfiguration(s, e); };
            manager.EventGetControlData += (s, e) => { if (EventGetControlData != null) EventGetControlData(s, e); };
            manager.EventGetData += (s, e) => { if (EventGetData != null) EventGetData(s, e); };
            manager.EventGetScreen += (s, e) => { if (EventGetScreen != null) EventGetScreen(s, e); };
            manager.EventCloseScreen += (s, e) => { if (EventCloseScreen != null) EventCloseScreen(s, e); };
            manager.EventJobStatus += (s, e) => { if (EventJobStatus != null) EventJobStatus(s, e); };
            manager.EventNotifyCloseScreen += (s, e) => { if (EventNotifyCloseScreen != null) EventNotifyCloseScreen(s, e); };
            manager.EventNotifyScreenData += (s, e) => { if (EventNotifyScreenData != null) EventNotifyScreenData(s, e); };
            m_List.Add(manager);
        }

        /// <summary>
        /// Every manager is stopped before it is dropped, so none goes on receiving messages after
        /// it has left the list.
        /// </summary>
        public void Clear()
        {
            StopReceiveEventControl();
            m_List.Clear();
        }

        public void StartReceiveEventControl(bool isCreateCache)
        {
            // isCreateCache goes unchanged to every manager.
            m_List.ForEach(m => m.StartReceiveEventControl(isCreateCache));
        }

        public void StopReceiveEventControl()
        {
            m_List.ForEach(m => m.StopReceiveEventControl());
        }
    }
}
