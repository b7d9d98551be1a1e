using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Event;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.AccessCtrl;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.RegistrationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ServerConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DateTimeNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobAttributeNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FileNameNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FileInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FileAttributeNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.AuthenticationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.BackGroundInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlsNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.AccessTokenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ServerConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.AuthenticationOptionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EntryConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ShortcutConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintJobInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.BackGroundInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlsNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
	#region デリゲート宣言
	/// <summary>
	/// AuthenticateEventのデリゲート
	/// </summary>
	public delegate void AuthenticateEventHandler( object sender, AuthenticateEventArgs e );
	/// <summary>
	/// ConnectEventのデリゲート
	/// </summary>
	public delegate void ConnectEventHandler( object sender, ConnectEventArgs e );
	/// <summary>
	/// ConfirmStartJobEventのデリゲート
	/// </summary>
	public delegate void ConfirmStartJobEventHandler( object sender, ConfirmStartJobEventArgs e );
	/// <summary>
	/// ConfirmSettingEventのデリゲート
	/// </summary>
	public delegate void ConfirmSettingEventHandler( object sender, ConfirmSettingEventArgs e );
	/// <summary>
	/// DisconnectEventのデリゲート
	/// </summary>
	public delegate void DisconnectEventHandler( object sender, DisconnectEventArgs e );
	/// <summary>
	/// GetApplicationConfigurationEventのデリゲート
	/// </summary>
	public delegate void GetApplicationConfigurationEventHandler( object sender, GetApplicationConfigurationEventArgs e );
	/// <summary>
	/// GetControlDataEventのデリゲート
	/// </summary>
	public delegate void GetControlDataEventHandler( object sender, GetControlDataEventArgs e );
	/// <summary>
	/// GetDataEventのデリゲート
	/// </summary>
	public delegate void GetDataEventHandler( object sender, GetDataEventArgs e );
	/// <summary>
	/// GetScreenEventのデリゲート
	/// </summary>
	public delegate void GetScreenEventHandler( object sender, GetScreenEventArgs e );
	/// <summary>
	/// CloseScreenEventのデリゲート
	/// </summary>
	public delegate void CloseScreenEventHandler( object sender, CloseScreenEventArgs e );
	/// <summary>
	/// JobStatusEventのデリゲート
	/// </summary>
	public delegate void JobStatusEventHandler( object sender, JobStatusEventArgs e );
	/// <summary>
	/// NotifyCloseScreenEventのデリゲート
	/// </summary>
	public delegate void NotifyCloseScreenEventHandler( object sender, NotifyCloseScreenEventArgs e );
	/// <summary>
	/// NotifyScreenDataEventのデリゲート
	/// </summary>
	public delegate void NotifyScreenDataEventHandler( object sender, NotifyScreenDataEventArgs e );
	/// <summary>
	/// SessionConfirmEventのデリゲート
	/// </summary>
	internal delegate bool SessionConfirmEventHandler( object sender, SessionConrirmEventArgs e );
	#endregion
}


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	#region デリゲート宣言
	/// <summary>
	/// BoxSettingScreenCloseイベントのデリゲート
	/// </summary>
	public delegate void BoxSettingScreenCloseEventHandler( object sender, BoxSettingScreenCloseEventArgs e );
	/// <summary>
	/// CategoryScreenItemsRequestイベントのデリゲート
	/// </summary>
	public delegate void CategoryScreenItemsRequestEventHandler ( object sender, CategoryScreenItemsEventArgs e );
	/// <summary>
	/// ApplicationAuthenticateイベントのデリゲート
	/// </summary>
	public delegate void ApplicationAuthenticateEventHandler( object sender, ApplicationAuthenticateEventArgs e );
	/// <summary>
	/// ApplicationAuthenticateWithScreenイベントのデリゲート
	/// </summary>
	public delegate void ApplicationAuthenticateWithScreenEventHandler( object sender, ApplicationAuthenticateWithScreenEventArgs e );
	/// <summary>
	/// AuthenticationScreenItemsRequestイベントのデリゲート
	/// </summary>
	public delegate void AuthenticationScreenItemsRequestEventHandler( object sender, AuthenticationScreenItemsRequestEventArgs e );
	#endregion
}
