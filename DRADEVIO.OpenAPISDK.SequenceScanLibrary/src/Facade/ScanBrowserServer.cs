/*
 * Bridges panel events raised by m_MainControlManager to this class's public scan-browser events,
 * and reads and writes values kept in each session's Hashtable. Close-screen and start-job
 * confirmations follow one pattern. The device request is wrapped in an event-args object together
 * with the session's application settings, the public event is raised, and the response the
 * subscriber filled in is converted back into e.Response. When nobody subscribes, e.Response is a
 * NACK carrying an application-error message instead. The Get/Set pairs share the string keys
 * below inside the same per-session table, so all four values live side by side for one session
 * ID.
 */
using System;
using System.Collections;
using System.ComponentModel;

using DRADEVIO.OpenAPISDK.CommonLibrary.Exceptions;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqJobStartNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmStartJobNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.ScanSettings;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade 
{
	public class ScanBrowserServer : ScanServerBase
	{
		/// <summary>
		/// Key strings inside the per-session Hashtable; each Get/Set pair uses one of these four
		/// keys.
		/// </summary>
		private const string	USER = "User";
		private const string	SCAN_SETTING = "ScanSetting";
		private const string	SELECTED_SCAN_SETTING = "SelectedScanSetting";
		private const string	BOX_SETTING = "BoxSetting";

		/// <summary>
		/// Passed to the base constructor by every instance, so all servers of this class register
		/// under the same application type.
		/// </summary>
		private static readonly ApplicationType s_ApplicationType = ApplicationType.ScanBrowser;

		/// <summary>
		/// Handlers must set the args' Response before returning, because it is converted into the
		/// device reply as soon as the event call comes back.
		/// </summary>
		public event JobStartConfirmEventHandler	JobStartConfirm;
		public event ScanSettingScreenCloseEventHandler	 ScanSettingScreenClose;
		public event BoxSettingScreenCloseEventHandler	 BoxSettingScreenClose;

		/// <summary>
		/// Passes a fixed marker string in place of an IP address to the other constructor.
		/// </summary>
		public ScanBrowserServer() : this("_@_ANY_DEVICE_@_")
		{
		}

		public ScanBrowserServer(string ipAddress) : base(ipAddress, s_ApplicationType)
		{
			// Subscribing here, in the constructor, means every manager event from the first
			// request onward reaches these handlers.
			m_MainControlManager.EventGetScreen += new DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.GetScreenEventHandler(OnEventGetScreen);
			m_MainControlManager.EventAuthenticate += new DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.AuthenticateEventHandler(OnEventAuthenticate);
			m_MainControlManager.EventConfirmStartJob += new DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.ConfirmStartJobEventHandler(OnEventConfirmStartJob);
			m_MainControlManager.EventCloseScreen += new DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.CloseScreenEventHandler(OnEventCloseScreen);
		}

		#region Application Event Handling
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void OnEventCloseScreen(object sender, DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.CloseScreenEventArgs e)
		{
			// Screen.Type arrives as a numeric string; a non-numeric value makes Int32.Parse throw
			// FormatException. A type other than ScanSetting or BoxSetting matches no case, so
			// e.Response is left as it was.
			PanelScreenType screenType = (PanelScreenType)Int32.Parse(e.Request.Screen.Type);
			switch (screenType) 
			{
				case PanelScreenType.ScanSetting:
					if(ScanSettingScreenClose != null)
					{
						// Application settings are looked up by the request's session ID, so the
						// handler sees the settings for that session.
						ScanSettingScreenCloseEventArgs eventArgs = new ScanSettingScreenCloseEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));

						ScanSettingScreenClose(this, eventArgs);

						// Read after the event returns, so whatever the last subscriber left in
						// eventArgs.Response becomes the device reply.
						e.Response = eventArgs.Response.ToResCloseScreen();
					}
					else
					{
						e.Response = new ResCloseScreen();
						// With no subscriber the device still gets a reply, but as a NACK naming
						// the missing event.
						e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:ScanSettingScreenClose event");
					}
					break;

				case PanelScreenType.BoxSetting:
					if(BoxSettingScreenClose != null)
					{
						BoxSettingScreenCloseEventArgs eventArgs = new BoxSettingScreenCloseEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));

						BoxSettingScreenClose(this, eventArgs);

						e.Response = eventArgs.Response.ToResCloseScreen();
					}
					else
					{
						e.Response = new ResCloseScreen();
						e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:BoxSettingScreenClose event");
					}
					break;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private void OnEventConfirmStartJob(object sender, DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.ConfirmStartJobEventArgs e)
		{
			// Same wrap, raise and convert sequence as the close-screen handler, for the job-start
			// confirmation.
			if(JobStartConfirm != null)
			{
				JobStartConfirmEventArgs eventArgs = new JobStartConfirmEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));

				JobStartConfirm(this, eventArgs);

				e.Response = eventArgs.Response.ToResConfirmStartJob();
			}
			else
			{
				e.Response = new ResConfirmStartJob();
				// Without a JobStartConfirm subscriber the confirmation is always answered with a
				// NACK.
				e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:JobStartConfirm event");
			}
		}
		#endregion

		#region set/get SessionData
		/// <summary>
		/// Returns null both when the session has no data and when no user was stored; a stored
		/// value of another type makes the cast throw InvalidCastException.
		/// </summary>
		public ScanUser GetSTAUser(string sessionID)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null) return null;
			if (!sessionData.ContainsKey(USER)) return null;

			return (ScanUser)sessionData[USER];
		}

		/// <summary>
		/// Stores or replaces the user for the session, creating the session table if none exists
		/// yet.
		/// </summary>
		public void SetSTAUser(string sessionID, ScanUser user)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null)
			{
				// A fresh synchronized table is only a local object; it takes effect through the
				// ChangeSessionData call below.
				sessionData = Hashtable.Synchronized(new Hashtable());
			}
			// Add throws ArgumentException on an existing key, so an existing entry is overwritten
			// through the indexer instead.
			if (!sessionData.ContainsKey(USER))
			{
				sessionData.Add(USER, user); 
			}
			else
			{
				sessionData[USER] = user;
			}
			// The table is handed back even when it already existed, which is the only way a newly
			// created table reaches the manager.
			m_MainControlManager.ChangeSessionData(sessionID, sessionData);
		}

		/// <summary>
		/// Same null rules as GetSTAUser, for the ScanSetting key.
		/// </summary>
		public ScanSetting GetScanSetting(string sessionID)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null) return null;
			if (!sessionData.ContainsKey(SCAN_SETTING)) return null;

			return (ScanSetting)sessionData[SCAN_SETTING];
		}

		/// <summary>
		/// Same create, add-or-replace and write-back steps as SetSTAUser, for the ScanSetting key.
		/// </summary>
		public void SetScanSetting(string sessionID, ScanSetting scanSetting)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null)
			{
				sessionData = Hashtable.Synchronized(new Hashtable());
			}
			if (!sessionData.ContainsKey(SCAN_SETTING))
			{
				sessionData.Add(SCAN_SETTING, scanSetting);
			}
			else
			{
				sessionData[SCAN_SETTING] = scanSetting;
			}
			m_MainControlManager.ChangeSessionData(sessionID, sessionData);
		}

		/// <summary>
		/// Returns the BoxSetting stored for the session, or null if there is no session data or no
		/// entry.
		/// </summary>
		public BoxSetting GetBoxSetting(string sessionID)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null) return null;
			if (!sessionData.ContainsKey(BOX_SETTING)) return null;

			return (BoxSetting)sessionData[BOX_SETTING];
		}

		/// <summary>
		/// Same create, add-or-replace and write-back steps, for the BoxSetting key.
		/// </summary>
		public void SetBoxSetting(string sessionID, BoxSetting boxSetting)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null)
			{
				sessionData = Hashtable.Synchronized(new Hashtable());
			}
			if (!sessionData.ContainsKey(BOX_SETTING))
			{
				sessionData.Add(BOX_SETTING, boxSetting);
			}
			else
			{
				sessionData[BOX_SETTING] = boxSetting;
			}
			m_MainControlManager.ChangeSessionData(sessionID, sessionData);
		}

		/// <summary>
		/// Returns the selected scan setting for the session, or null when absent.
		/// </summary>
		public SelectedScanSetting GetSelectedScanSetting(string sessionID)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null) return null;
			if (!sessionData.ContainsKey(SELECTED_SCAN_SETTING)) return null;

			return (SelectedScanSetting)sessionData[SELECTED_SCAN_SETTING];
		}

		/// <summary>
		/// Same create, add-or-replace and write-back steps, for the SelectedScanSetting key.
		/// </summary>
		public void SetSelectedScanSetting(string sessionID, SelectedScanSetting selectedScanSetting)
		{
			Hashtable sessionData = m_MainControlManager.GetSessionData(sessionID);
			if (sessionData == null)
			{
				sessionData = Hashtable.Synchronized(new Hashtable());
			}
			if (!sessionData.ContainsKey(SELECTED_SCAN_SETTING))
			{
				sessionData.Add(SELECTED_SCAN_SETTING, selectedScanSetting);
			}
			else
			{
				sessionData[SELECTED_SCAN_SETTING] = selectedScanSetting;
			}
			m_MainControlManager.ChangeSessionData(sessionID, sessionData);
		}

		#endregion
	}
}
