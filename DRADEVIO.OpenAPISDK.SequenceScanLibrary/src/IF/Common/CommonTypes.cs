/*
 * Declares the shared XML parts of the messages, each in its own NS namespace, so that a message
 * file imports only what it uses and same-named types such as ScreenNS.JobTicket and
 * JobTicketNS.JobTicket can exist side by side. XmlSerializer writes public fields as elements
 * named after the field, in declaration order, so renaming or reordering a field changes the XML
 * the device gets. Every leaf value is a string, so values pass as text with no parsing or range
 * check here. Most types derive DataModelsBase of themselves; smaller nested pieces such as
 * LinkButtonList, Category and FtpConfiguration are plain classes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The parts the device's requests and the application's answers are built from. Lists carry their items
// as repeated elements; Clone and Equals go by the XML form (DataModelsBase<T>).

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS
{
    /// <summary>
    /// ID is plain text; nothing here checks its form or whether it is empty.
    /// </summary>
    public class Session : DataModelsBase<Session>
    {
        public string ID;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS
{
    /// <summary>ResultInfo "1" accepted, "2" refused (ErrorInfo tells why).</summary>
    public class Result : DataModelsBase<Result>
    {
        public string ResultInfo;
        /// <summary>
        /// XmlSerializer leaves a null ErrorInfo out of the written XML, so an accepted Result can
        /// leave it unset.
        /// </summary>
        public ErrorInfo ErrorInfo;
    }

    public class ErrorInfo : DataModelsBase<ErrorInfo>
    {
        public string Code;
        public string Description;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DeviceInformationNS
{
    public class DeviceInformation : DataModelsBase<DeviceInformation>
    {
        public string DeviceID;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.UserNS
{
    public class User : DataModelsBase<User>
    {
        public string ID;
        public string Name;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS
{
    /// <summary>What made the device ask for a screen (Type) and from where (Source).</summary>
    public class EventInfo : DataModelsBase<EventInfo>
    {
        public string Type;
        /// <summary>
        /// Qualified with ScreenNS because that namespace is not imported in this block.
        /// </summary>
        public ScreenNS.Screen Screen;
        public Source Source;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS
{
    public class Icon : DataModelsBase<Icon>
    {
        public string No;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.LinkButtonNS
{
    public class LinkButton : DataModelsBase<LinkButton>
    {
        public string ID;
        public string Entry;
        public string Name;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS
{
    using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.LinkButtonNS;

    /// <summary>A panel screen: a category list or a job ticket list, with its link buttons.</summary>
    public class Screen : DataModelsBase<Screen>
    {
        public string ID;
        public string Type;
        public string Message;
        public LinkButtonList LinkButtonList;
        /// <summary>
        /// Category and JobTicket here are the ScreenNS types, which carry only ListType, not the
        /// CategoryNS or JobTicketNS types with ID and Name.
        /// </summary>
        public Category Category;
        public JobTicket JobTicket;
    }

    public class LinkButtonList
    {
        /// <summary>
        /// XmlElement on the list writes each item as a repeated child with no wrapper of its own.
        /// Two buttons, for example, give a LinkButtonList element holding two LinkButton elements
        /// directly.
        /// </summary>
        [XmlElement("LinkButton")]
        public List<LinkButton> LinkButton = new List<LinkButton>();

        /// <summary>
        /// The list is created together with the object, so Add works on a new instance; items keep
        /// their order and duplicates are kept.
        /// </summary>
        public void Add(LinkButton linkButton)
        {
            LinkButton.Add(linkButton);
        }
    }

    /// <summary>
    /// The XML type name is changed so that this class does not clash with another type named
    /// Category in the same serializer; the element is still named after the field, Category.
    /// </summary>
    [XmlType("ScreenCategory")]
    public class Category
    {
        public string ListType;
    }

    /// <summary>
    /// For the same reason, this type is told apart from JobTicketNS.JobTicket, which also appears
    /// in messages that carry a Screen.
    /// </summary>
    [XmlType("ScreenJobTicket")]
    public class JobTicket
    {
        public string ListType;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS
{
    public class JobTicket : DataModelsBase<JobTicket>
    {
        /// <summary>
        /// This is the full ticket the device shows and runs; Screen carries only the smaller
        /// ScreenNS.JobTicket.
        /// </summary>
        public string ID;
        public string Name;
        public ScanSettingNS.ScanSetting ScanSetting;
        public CustomSetting CustomSetting;
        public IconNS.Icon Icon;
    }

    /// <summary>The custom setting screen a job ticket opens (Type, and Interlock "1" on, "2" off).</summary>
    public class CustomSetting
    {
        public string ID;
        public string Name;
        public string Type;
        public string Interlock;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS
{
    /// <summary>How the device hands the scanned images on: Type, and the FTP target when Type is FTP.</summary>
    public class ImageTransferProtocolSetting : DataModelsBase<ImageTransferProtocolSetting>
    {
        public string Type;
        public ImageTransfer ImageTransfer;
        public FtpConfiguration FtpConfiguration;
    }

    /// <summary>
    /// Has no fields; a non-null instance is written as an empty element, and a null one is left
    /// out.
    /// </summary>
    public class ImageTransfer
    {
    }

    /// <summary>Anonymous and Proxy: "1" off, "2" on.</summary>
    public class FtpConfiguration
    {
        /// <summary>
        /// PortNo and the other values stay text; nothing here checks the port range or whether
        /// Address is set.
        /// </summary>
        public string Address;
        public string PortNo;
        public string User;
        public string Password;
        public string Folder;
        public string Anonymous;
        public string Proxy;
        public string Passive;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInformationNS
{
    public class JobInformation : DataModelsBase<JobInformation>
    {
        public BasicInformation BasicInformation;
        public Configuration Configuration;
    }

    public class BasicInformation
    {
        public string JobID;
        public string JcfJobID;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS
{
    public class Selection : DataModelsBase<Selection>
    {
        public string ID;
        public string Name;
    }

    public class SelectionList : DataModelsBase<SelectionList>
    {
        /// <summary>
        /// The items are written like LinkButtonList's, as repeated Selection children with no
        /// extra wrapper.
        /// </summary>
        [XmlElement("Selection")]
        public List<Selection> Selection = new List<Selection>();

        public void Add(Selection selection)
        {
            Selection.Add(selection);
        }
    }

    public class StringControl : DataModelsBase<StringControl>
    {
        /// <summary>
        /// Min and Max are held as text beside Value; nothing in this class compares them with
        /// Value.
        /// </summary>
        public string Value;
        public string DisplayType;
        public string KeyBoardType;
        public string Min;
        public string Max;
    }

    public class NumericControl : DataModelsBase<NumericControl>
    {
    }

    public class ToggleControl : DataModelsBase<ToggleControl>
    {
    }

    /// <summary>
    /// Each date and time part is a separate string, so building or checking a whole date is up to
    /// the code that fills it.
    /// </summary>
    public class Value
    {
        public string Year;
        public string Month;
        public string Day;
        public string Hour;
        public string Minute;
    }

    public class DateAndTimeControl : DataModelsBase<DateAndTimeControl>
    {
        public Value Value;
        public string DisplayType;
        public string DefaultType;
    }

    public class StaticMultipleSelectionControl : DataModelsBase<StaticMultipleSelectionControl>
    {
        public string ListType;
        public SelectionList SelectionList;
        /// <summary>
        /// XmlArrayItem keeps a ValueList wrapper element and names each item Value. For example,
        /// the array a, b gives a ValueList element holding two Value elements, unlike
        /// SelectionList, whose items sit unwrapped.
        /// </summary>
        [XmlArrayItem("Value")]
        public string[] ValueList;
    }

    public class DynamicSelectionControl : DataModelsBase<DynamicSelectionControl>
    {
    }

    public class StringSelectionControl : DataModelsBase<StringSelectionControl>
    {
    }

    public class SearchStringControl : DataModelsBase<SearchStringControl>
    {
    }

    public class CustomScreenUpdateSetting : DataModelsBase<CustomScreenUpdateSetting>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS
{
    public class QueueList : DataModelsBase<QueueList>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.AuthenticationInformationNS
{
    public class AuthenticationServerInformationList : DataModelsBase<AuthenticationServerInformationList>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanSettingNS
{
    /// <summary>
    /// The scan settings a job ticket gives the device: each setting has its Value, whether the user may
    /// change it (Protect) and the values offered (an ArraySize and the list).
    /// </summary>
    public class ScanSetting : DataModelsBase<ScanSetting>
    {
        public string Entry;
        public ColorSetting ColorSetting;
        public ResolutionSetting ResolutionSetting;
        public FileTypeSetting FileTypeSetting;
    }

    public class ColorSetting
    {
        public string Value;
        public string Protect;
        public ColorSelectionItem ColorSelectionItem;
    }

    public class ColorSelectionItem
    {
        public ColorModeList ColorModeList;
    }

    public class ColorModeList
    {
        /// <summary>
        /// ArraySize and ColorMode are set separately, and nothing here keeps them in step. With
        /// ArraySize "2" and ColorMode x, y, the list is written as ArraySize first and then two
        /// ColorMode elements, following declaration order.
        /// </summary>
        public string ArraySize;
        [XmlElement("ColorMode")]
        public string[] ColorMode;
    }

    public class ResolutionSetting
    {
        public string Value;
        public string Protect;
        public ResolutionSelectionItem ResolutionSelectionItem;
    }

    public class ResolutionSelectionItem
    {
        public ResolutionList ResolutionList;
    }

    public class ResolutionList
    {
        /// <summary>
        /// Written the same way as ColorModeList: ArraySize first, then the repeated Resolution
        /// elements.
        /// </summary>
        public string ArraySize;
        [XmlElement("Resolution")]
        public string[] Resolution;
    }

    public class FileTypeSetting
    {
        public string Value;
        public string Protect;
        public FileTypeSelectionItem FileTypeSelectionItem;
    }

    public class FileTypeSelectionItem
    {
        public FileTypeList FileTypeList;
    }

    public class FileTypeList
    {
        /// <summary>
        /// Written the same way: ArraySize first, then the repeated FileType elements.
        /// </summary>
        public string ArraySize;
        [XmlElement("FileType")]
        public string[] FileType;
    }
}
