/*
 * Holds the event-args types handed to application handlers, plus a small box/document identifier
 * type. Each args class wraps the raw interface request in a typed request object at construction
 * and creates an empty response for the handler to fill. Request and Response return the same
 * instances on every read, so a handler's changes to Response persist for whoever raised the
 * event. BoxSetting keeps two integers and converts them to and from the string fields of the
 * interface box setting type.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.NotifyScreen;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	#region Panel Auto Update

	#region Panel Screen Validate
	/// <summary>
	/// パネル自動更新時に表示されているパネル画面が、正しいか判定する為のイベント引数
	/// </summary>
	public class PanelScreenValidateEventArgs : ScanDevRequestEventArgs
	{
		/// <summary>
		/// Both are assigned once in the constructor and never replaced.
		/// </summary>
		private PanelScreenValidateRequest m_Request;
		private PanelScreenValidateResponse m_Response;

		public PanelScreenValidateEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqNotifyScreenData request, ScanApplicationSettingInfo applicationSettingInfo) : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
		{
			// The raw screen-data request is wrapped immediately, so handlers only see the typed
			// view.
			m_Request = new PanelScreenValidateRequest(request);
			// Starts empty; the handler fills it in.
			m_Response = new PanelScreenValidateResponse();
		}

		/// <summary>
		/// request.
		/// </summary>
		public PanelScreenValidateRequest Request
		{
			get
			{
				return m_Request;
			}
		} 
		
		/// <summary>
		/// response.
		/// </summary>
		public PanelScreenValidateResponse Response
		{
			get
			{
				return m_Response;
			}
		}
	}
	#endregion

	#region Job Ticket Screen Items Request
	/// <summary>
	/// Event args pairing a wrapped get-data request with an empty JobTicketScreenItemsResponse for
	/// the handler to fill.
	/// </summary>
	public class JobTicketScreenItemsRequestEventArgs : ScanDevRequestEventArgs
	{
		private JobTicketScreenItemsRequest m_Request;
		private JobTicketScreenItemsResponse m_Response;

		public JobTicketScreenItemsRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, IF.ReqGetDataNS.ReqGetData request, ScanApplicationSettingInfo applicationSettingInfo) : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
		{
			// Wraps a ReqGetData request, unlike the screen-validate args, which wrap screen data.
			m_Request = new JobTicketScreenItemsRequest(request);
			m_Response = new JobTicketScreenItemsResponse();
		}

		/// <summary>
		/// request.
		/// </summary>
		public JobTicketScreenItemsRequest Request
		{
			get
			{
				return m_Request;
			}
		}
		
		/// <summary>
		/// response.
		/// </summary>
		public JobTicketScreenItemsResponse Response
		{
			get
			{
				return m_Response;
			}
		}

	}
	#endregion

	#region Selection List Items Request
	public class SelectionListItemsRequestEventArgs : ScanDevRequestEventArgs
	{
		private SelectionListItemsRequest m_Request;
		private SelectionListItemsResponse m_Response;

		/// <summary>
		/// Wraps a control-data request; construction otherwise matches the other args classes.
		/// </summary>
		public SelectionListItemsRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, IF.ReqGetControlDataNS.ReqGetControlData request, ScanApplicationSettingInfo appllcationSettingInfo) : base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
		{
			m_Request = new SelectionListItemsRequest(request);
			m_Response = new SelectionListItemsResponse();
		}

		/// <summary>
		/// request.
		/// </summary>
		public SelectionListItemsRequest Request
		{
			get
			{
				return m_Request;
			}
		}
		
		/// <summary>
		/// response.
		/// </summary>
		public SelectionListItemsResponse Response
		{
			get
			{
				return m_Response;
			}
		}
	}
	#endregion

	#endregion

	#region Scan Browser Auto Update

	#region Box Setting
	/// <summary>
	/// Box and document identifiers held as integers; the interface type carries them as strings.
	/// </summary>
	public class BoxSetting
	{
		private int m_BoxID;
		private int m_DocumentID;

		public BoxSetting(int boxID, int documentID)
		{
			m_BoxID = boxID;
			m_DocumentID = documentID;
		}

		/// <summary>
		/// Int32.Parse throws FormatException on non-numeric text and ArgumentNullException on
		/// null; for example, "12" and "3" give BoxID 12 and DocumentID 3.
		/// </summary>
		public BoxSetting(string boxID, string documentID)
		{
			m_BoxID = Int32.Parse(boxID);
			m_DocumentID = Int32.Parse(documentID);
		}

		/// <summary>
		/// Integers are written back with ToString, so a box ID parsed from "007" comes out as "7".
		/// </summary>
		public IF.Common.BoxSettingNS.BoxSetting ToBoxSetting()
		{
			IF.Common.BoxSettingNS.BoxSetting result = new IF.Common.BoxSettingNS.BoxSetting();
			result.BoxID = m_BoxID.ToString();
			result.DocID = m_DocumentID.ToString();
			return result;
		}

		/// <summary>
		/// Overwrites both fields from the interface type. If DocID fails to parse after BoxID
		/// succeeded, BoxID has already been changed.
		/// </summary>
		public void Parse(IF.Common.BoxSettingNS.BoxSetting source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			m_BoxID = Int32.Parse(source.BoxID);
			m_DocumentID = Int32.Parse(source.DocID);
		}

		/// <summary>
		/// Read-only; the values change only through a constructor or Parse.
		/// </summary>
		public int BoxID
		{
			get
			{
				return m_BoxID;
			}
		}

		public int DocumentID
		{
			get
			{
				return m_DocumentID;
			}
		}

	}
	#endregion

	#endregion


}
