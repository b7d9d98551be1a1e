/*
 * Each Req, Res or Rpt class lives in its own namespace under IF.R, and DevReqManager.CreateCache
 * finds message types by that namespace prefix and the type-name prefix, so a renamed type or
 * namespace drops out of the cache. DevReqManager reads each incoming message into its Req or Rpt
 * type under the device's root name and writes the Res type under the matching DevResExt name. The
 * alias at the top makes JobTicket mean JobTicketNS.JobTicket in every block here, even where
 * ScreenNS is also imported.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DeviceInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInformationNS;
using JobTicket = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS.JobTicket;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.UserNS;

// The SDK's form of each message. Req* and Rpt* come from the device (DevReqExt*, DevRptExt*), Res* are the
// application's answers (DevResExt*); ReqX/ResX of the application's calls go to the device (AppReqExt*,
// AppResExt*). A part whose content the SDK does not read is kept as the XML the device sent.

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.CategoryNS
{
    /// <summary>
    /// The full category, with ID, Name and Icon. ScreenNS.Category was given a different XML type
    /// name so that the two can be used together.
    /// </summary>
    public class Category : DataModelsBase<Category>
    {
        public string ID;
        public string Name;
        public IconNS.Icon Icon;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS
{
    /// <summary>The items of a selection control the device asked for (GetControlData).</summary>
    public class SelectionData : DataModelsBase<SelectionData>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS
{
    /// <summary>
    /// Derives from the common ApplicationRegistration and takes a distinct XML type name, so the
    /// two do not clash in one serializer; the element is still written as ApplicationRegistration.
    /// The other messages use the common class directly.
    /// </summary>
    [XmlType("ReqConnectApplicationRegistration")]
    public class ApplicationRegistration : Common.ApplicationRegistrationNS.ApplicationRegistration
    {
    }

    public class ReqConnect : DataModelsBase<ReqConnect>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        /// <summary>
        /// Kept as the text the device sent.
        /// </summary>
        public string Langcode;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS
{
    public class ResConnect : DataModelsBase<ResConnect>
    {
        public Result Result;
        public Session Session;

        /// <summary>The application's data kept with the session (not sent to the device).</summary>
        [XmlIgnore]
        public Hashtable SessionInfoData;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS
{
    public class ReqAuthenticate : DataModelsBase<ReqAuthenticate>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        /// <summary>
        /// LoginInfo and CustomAuthValue are kept as the device's XML elements, each null when
        /// absent.
        /// </summary>
        [XmlAnyElement("LoginInfo")]
        public XmlElement LoginInfo;
        [XmlAnyElement("CustomAuthValue")]
        public XmlElement CustomAuthValue;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS
{
    public class ResAuthenticate : DataModelsBase<ResAuthenticate>
    {
        public Result Result;
        public User User;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS
{
    public class ReqGetScreen : DataModelsBase<ReqGetScreen>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        public EventInfo EventInfo;
        public string Langcode;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS
{
    public class ResGetScreen : DataModelsBase<ResGetScreen>
    {
        public Result Result;
        public Screen Screen;
        /// <summary>
        /// Whatever element is put here is written out as-is, under the name PreCheck.
        /// </summary>
        [XmlAnyElement("PreCheck")]
        public XmlElement PreCheck;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS
{
    public class ReqGetData : DataModelsBase<ReqGetData>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        public string Langcode;
        public Screen Screen;
        /// <summary>
        /// Start and Length stay text; nothing here checks that they are numbers or within the
        /// list.
        /// </summary>
        public ObtainCondition ObtainCondition;
        [XmlAnyElement("ControlValueList")]
        public XmlElement ControlValueList;
    }

    /// <summary>Which items of a list the device asks for: Start (from 1) and Length.</summary>
    public class ObtainCondition
    {
        public string Start;
        public string Length;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS
{
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.CategoryNS;
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

    public class CategoryList
    {
        /// <summary>
        /// Each Category is written as a repeated child with no wrapper of its own. The list exists
        /// from construction, so Add works at once.
        /// </summary>
        [XmlElement("Category")]
        public List<Category> Category = new List<Category>();

        public void Add(Category category)
        {
            Category.Add(category);
        }
    }

    public class ControlList
    {
        [XmlElement("Control")]
        public List<Control> Control = new List<Control>();

        public void Add(Control control)
        {
            Control.Add(control);
        }
    }

    /// <summary>Type tells which list the answer holds: job tickets, categories or setting controls.</summary>
    public class ResGetData : DataModelsBase<ResGetData>
    {
        public Result Result;
        public string Type;
        public JobTicketData JobTicketData;
        public CategoryList CategoryList;
        public ControlList ControlList;
        [XmlAnyElement("DisplayControl")]
        public XmlElement DisplayControl;
        public string Message;
        [XmlAnyElement("OptionalMessageData")]
        public XmlElement OptionalMessageData;
        [XmlAnyElement("ReturnScreen")]
        public XmlElement ReturnScreen;
    }

    /// <summary>A page of job tickets; EndFlag "1" when it holds the last one, TotalItem the count of all.</summary>
    public class JobTicketData
    {
        /// <summary>
        /// EndFlag and TotalItem are set by the handler beside the list; nothing here derives them
        /// from JobTicketList.
        /// </summary>
        public JobTicketList JobTicketList;
        public string EndFlag;
        public string TotalItem;
    }

    public class JobTicketList
    {
        /// <summary>
        /// Because of the alias, these are full JobTicketNS tickets, written as repeated JobTicket
        /// children.
        /// </summary>
        [XmlElement("JobTicket")]
        public List<JobTicket> JobTicket = new List<JobTicket>();

        public void Add(JobTicket jobTicket)
        {
            JobTicket.Add(jobTicket);
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS
{
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;

    /// <summary>
    /// ObtainCondition here is the ReqGetDataNS class, brought in by the using at the top of this
    /// namespace, so both requests share one paging form.
    /// </summary>
    public class ReqGetControlData : DataModelsBase<ReqGetControlData>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        public string Langcode;
        public ObtainCondition ObtainCondition;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS
{
    public class ResGetControlData : DataModelsBase<ResGetControlData>
    {
        public Result Result;
        public Common.SelectionDataNS.SelectionData SelectionData;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS
{
    /// <summary>The device confirms the job ticket and the category path (CategoryNode) the user chose.</summary>
    public class ReqConfirmSetting : DataModelsBase<ReqConfirmSetting>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        public JobTicket JobTicket;
        /// <summary>
        /// The path is kept as one string exactly as the device sent it; nothing here splits or
        /// checks it.
        /// </summary>
        public string CategoryNode;
        public CustomValue CustomValue;
    }

    public class CustomValue
    {
        public ValueListList ValueListList;
    }

    public class ValueListList
    {
        /// <summary>
        /// The ValueList items are written as repeated children of ValueListList with no further
        /// wrapper. Each holds an ID followed by its repeated Value elements, for example an ID of
        /// c1 followed by two Value elements a and b.
        /// </summary>
        [XmlElement("ValueList")]
        public Common.ValueListListNS.ValueList[] ValueList;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ValueListListNS
{
    /// <summary>The values the device gives for one control (ID) of the custom setting screen.</summary>
    public class ValueList
    {
        public string ID;
        [XmlElement("Value")]
        public string[] Value;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS
{
    public class ResConfirmSetting : DataModelsBase<ResConfirmSetting>
    {
        public Result Result;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS
{
    public class ReqGetApplicationConfiguration : DataModelsBase<ReqGetApplicationConfiguration>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS
{
    public class ResGetApplicationConfiguration : DataModelsBase<ResGetApplicationConfiguration>
    {
        public Result Result;
        public ImageTransferProtocolSetting ImageTransferProtocolSetting;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmStartJobNS
{
    public class ReqConfirmStartJob : DataModelsBase<ReqConfirmStartJob>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmStartJobNS
{
    public class ResConfirmStartJob : DataModelsBase<ResConfirmStartJob>
    {
        public Result Result;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseScreenNS
{
    public class ReqCloseScreen : DataModelsBase<ReqCloseScreen>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        public Screen Screen;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResCloseScreenNS
{
    public class ResCloseScreen : DataModelsBase<ResCloseScreen>
    {
        public Result Result;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqNotifyScreenDataNS
{
    public class ReqNotifyScreenData : DataModelsBase<ReqNotifyScreenData>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        public Screen Screen;
        [XmlAnyElement("ControlValueList")]
        public XmlElement ControlValueList;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResNotifyScreenDataNS
{
    public class ResNotifyScreenData : DataModelsBase<ResNotifyScreenData>
    {
        public Result Result;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptNotifyCloseScreenNS
{
    public class RptNotifyCloseScreen : DataModelsBase<RptNotifyCloseScreen>
    {
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public Session Session;
        public User User;
        [XmlAnyElement("CloseInfo")]
        public XmlElement CloseInfo;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptJobStatusNS
{
    public class RptJobStatus : DataModelsBase<RptJobStatus>
    {
        /// <summary>
        /// The fields are written in declaration order, which for this report starts with Session,
        /// unlike most requests, which start with ApplicationRegistration.
        /// </summary>
        public Session Session;
        public ApplicationRegistration ApplicationRegistration;
        public DeviceInformation DeviceInformation;
        public User User;
        public JobInformation JobInformation;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptDisconnectNS
{
    public class RptDisconnect : DataModelsBase<RptDisconnect>
    {
        public Session Session;
        /// <summary>
        /// Only the session and the device are named; no User or ApplicationRegistration comes with
        /// this report.
        /// </summary>
        public DeviceInformation DeviceInformation;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS
{
    /// <summary>The application asks the device about a session; Item "2" asks whether it is still in use.</summary>
    public class ReqConfirm : DataModelsBase<ReqConfirm>
    {
        public Session Session;
        public ApplicationRegistration ApplicationRegistration;
        /// <summary>
        /// Kept as text; this class does not restrict it to the value named in the summary.
        /// </summary>
        public string Item;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS
{
    public class ResConfirm : DataModelsBase<ResConfirm>
    {
        public Result Result;
        public string Item;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS
{
    public class ReqChangeScreen : DataModelsBase<ReqChangeScreen>
    {
        public ApplicationRegistration ApplicationRegistration;
        public Screen Screen;
        /// <summary>
        /// Kept as an XML element and written out as-is; a null value is left out of the message.
        /// </summary>
        [XmlAnyElement("OptionalMessageInfo")]
        public XmlElement OptionalMessageInfo;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseApplicationNS
{
    public class ReqCloseApplication : DataModelsBase<ReqCloseApplication>
    {
        public Session Session;
        public ApplicationRegistration ApplicationRegistration;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqSetJobReceiptStateNS
{
    public class ReqSetJobReceiptState : DataModelsBase<ReqSetJobReceiptState>
    {
        /// <summary>
        /// Carries only ApplicationRegistration; any other content would need fields added here.
        /// </summary>
        public ApplicationRegistration ApplicationRegistration;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS
{
    public class ReqStartJob : DataModelsBase<ReqStartJob>
    {
        public Session Session;
        public ApplicationRegistration ApplicationRegistration;
    }
}
