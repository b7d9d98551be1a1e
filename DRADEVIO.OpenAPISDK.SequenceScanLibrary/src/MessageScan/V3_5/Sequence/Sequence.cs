/*
 * On the application side of SCAN 3.5, builds the XML for the GetDeviceInfo, ChangeScreen and
 * Confirm requests, and reads the Confirm and GetDeviceInfo responses into SDK types. These cases
 * use XmlMessage with the name, while other names go to SequenceManager.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN 3.5.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScan3_5Library.MainControlManager message)
            : base(message)
        {
        }

        protected override string ToMessage(string name, object request)
        {
            switch (name)
            {
                case "AppReqExtGetDeviceInfo":
                    // No data from the request is used; a newly constructed 3.5
                    // AppReqExtGetDeviceInfo is serialized, so the request argument can be any
                    // object for this name.
                    return XmlMessage.Serialize(new DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.GetDeviceInfoNS.AppReqExtGetDeviceInfo(), name);
                case "AppReqExtChangeScreen":
                    return XmlMessage.Serialize(Convert.ChangeScreenParameter.ToReqMessage((IF.ReqChangeScreenNS.ReqChangeScreen)request), name);
                case "AppReqExtConfirm":
                    return XmlMessage.Serialize(Convert.ConfirmParameter.ToReqMessage((IF.ReqConfirmNS.ReqConfirm)request), name);
                default:
                    return base.ToMessage(name, request);
            }
        }

        protected override T ToSdk<T>(string xml)
        {
            // The response kind comes from the name RootName reads from the XML, not from T. A
            // mismatch between the two shows up as InvalidCastException.
            string name = XmlMessage.RootName(xml);
            switch (name)
            {
                case "AppResExtConfirm":
                    return (T)(object)Convert.ConfirmParameter.ToResSdkIF(XmlMessage.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtConfirmNS.AppResExtConfirm>(xml, name));
                case "AppResExtGetDeviceInfo":
                    return (T)(object)Convert.DeviceInfoParameter.ToResSdkIF(XmlMessage.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo>(xml, name));
                default:
                    return base.ToSdk<T>(xml);
            }
        }
    }
}
