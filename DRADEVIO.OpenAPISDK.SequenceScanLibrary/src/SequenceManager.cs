using System.Xml;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqSetJobReceiptStateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>The GetDeviceInfo request: it has no parameters.</summary>
    public class ReqGetDeviceInfo
    {
    }

    /// <summary>
    /// The application's calls to the device for one function version, through its message library. A
    /// version's Sequence class converts the messages it has converters for; the others are written and read
    /// straight in the SDK's form. A device that cannot be reached raises an SDKLibraryException.
    /// </summary>
    internal abstract class SequenceManager
    {
        private readonly MessageMainControlManager m_Message;

        public MFPLogInfo MFPLogInfo;

        protected SequenceManager(MessageMainControlManager message)
        {
            m_Message = message;
        }

        /// <summary>The application's request in the device's form (message of the given name).</summary>
        protected virtual string ToMessage(string name, object request)
        {
            return XmlMessage.Serialize(request, name);
        }

        /// <summary>The device's answer (XML) in the SDK's form.</summary>
        protected virtual T ToSdk<T>(string xml)
        {
            return XmlMessage.Deserialize<T>(xml, XmlMessage.RootName(xml));
        }

        /// <summary>Sends the request; TotalStatus is "1" when the device's Result accepts it, else "2".</summary>
        private StatusInfo Call<T>(string name, object request, out T answer)
        {
            string xml = m_Message.Send(ToMessage(name, request));
            answer = ToSdk<T>(xml);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement element = doc.DocumentElement["Result"];
            Result result = element == null ? null : XmlMessage.Deserialize<Result>(element.OuterXml, "Result");
            StatusInfo status = new StatusInfo();
            status.TotalStatus = (result == null || result.ResultInfo == "1") ? "1" : "2";
            return status;
        }

        private StatusInfo Call(string name, object request)
        {
            Result answer;
            return Call(name, request, out answer);
        }

        public StatusInfo GetDeviceInfo(ref DeviceInfo deviceInfo)
        {
            return Call("AppReqExtGetDeviceInfo", new ReqGetDeviceInfo(), out deviceInfo);
        }

        public StatusInfo Confirm(ReqConfirm inputData, ref ResConfirm outputData)
        {
            return Call("AppReqExtConfirm", inputData, out outputData);
        }

        public StatusInfo ChangeScreen(ReqChangeScreen inputData)
        {
            return Call("AppReqExtChangeScreen", inputData);
        }

        public StatusInfo CloseApplication(ReqCloseApplication inputData)
        {
            return Call("AppReqExtCloseApplication", inputData);
        }

        public StatusInfo SetJobReceiptState(ReqSetJobReceiptState inputData)
        {
            return Call("AppReqExtSetJobReceiptState", inputData);
        }

        public StatusInfo StartJob(ReqStartJob inputData)
        {
            return Call("AppReqExtStartJob", inputData);
        }
    }
}
