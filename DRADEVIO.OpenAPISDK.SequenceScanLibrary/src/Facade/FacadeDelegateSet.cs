// The Facade delegates, moved here from DelegateSet.cs so that they build with the rest of the Facade.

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
