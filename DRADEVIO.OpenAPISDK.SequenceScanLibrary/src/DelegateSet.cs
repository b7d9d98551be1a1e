using DRADEVIO.OpenAPISDK.CommonLibrary;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;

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
