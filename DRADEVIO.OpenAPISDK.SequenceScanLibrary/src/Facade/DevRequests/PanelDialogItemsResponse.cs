/*
 * Get-data response describing a panel dialog: a message text, an optional icon number and a list
 * of buttons, converted to and from the OptionalMessageData part of ResGetData. ToResGetData lets
 * the base build the response and adds the dialog only when Result is true; Parse fills the same
 * fields back from a received ResGetData after the base has parsed its part.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;

using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	public class PanelDialogItemsResponse : PanelScreenDataResponse
	{
		#region	Fields
		private string m_Text;
		private Int32 m_IconNo;
		private PanelDialogButtonCollection m_Buttons;

		#endregion

		#region Constructors
		public PanelDialogItemsResponse()
			: base( DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenDataType.PanelScreenClientData )
		{
			m_Text = String.Empty;
			m_Buttons = new PanelDialogButtonCollection();
		}
		
		/// <summary>
		/// Constructor for derived types that use another screen data type; unlike the public
		/// constructor it leaves Text null.
		/// </summary>
		protected PanelDialogItemsResponse( DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenDataType type )
			: base( type )
		{
			m_Buttons = new PanelDialogButtonCollection();
		}
		#endregion
		
		#region Convert
		/// <summary>
		/// PanelDialogItemsResponseをResGetDataに変換する。
		/// </summary>
		/// <returns></returns>
		public override ResGetData ToResGetData()
		{
			ResGetData obj = base.ToResGetData();
			
			if( this.Result )
			{
				obj.OptionalMessageData = new OptionalMessageData();
				obj.OptionalMessageData.Value = m_Text;
				
				// IconNo 0 means no icon: no Icon element is written, and Parse leaves IconNo
				// unchanged when the element is absent.
				if( m_IconNo != 0 )
				{
					obj.OptionalMessageData.Icon = new Icon();
					obj.OptionalMessageData.Icon.No = m_IconNo.ToString();
				}
				
				obj.OptionalMessageData.OptionalMessageList = new OptionalMessageList();
				// Each button becomes a MessageButton with the same ID and Name, in collection
				// order.
				foreach( PanelDialogButton tmpDialogButton in m_Buttons )
				{
					MessageButton tmpButton = new MessageButton();
					tmpButton.ID = tmpDialogButton.ID;
					tmpButton.Name = tmpDialogButton.Name;
					
					obj.OptionalMessageData.OptionalMessageList.Add( tmpButton );
				}
			}
			
			return obj;
		}
		
		/// <summary>
		/// ResGetDataをPanelDialogItemsResponseに変換する。
		/// <exception cref="System.ArgumentNullException">sourceがnullの場合</exception>
		/// </summary>
		/// <param name="source"></param>
		public override void Parse( ResGetData source )
		{
			if( source == null )
			{
				throw new ArgumentNullException( "source" );
			}
			
			base.Parse( source );
			
			if( source.OptionalMessageData != null )
			{
				m_Text = source.OptionalMessageData.Value;
				
				if( source.OptionalMessageData.Icon != null )
				{
					// Int32.Parse throws on a null or non-numeric icon number.
					m_IconNo = Int32.Parse( source.OptionalMessageData.Icon.No );
				}
				// Buttons are appended, so parsing into an object that already holds buttons keeps
				// the old ones ahead of the new ones.
				foreach( MessageButton dataButton in source.OptionalMessageData.OptionalMessageList.MessageButton )
				{
					PanelDialogButton button = new PanelDialogButton( dataButton.ID, dataButton.Name );
					m_Buttons.Add( button );
				}
			}
			
		}
		#endregion
			
		#region Properties
		/// <summary>
		/// Textを取得、設定する。
		/// </summary>
		public String Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		
		/// <summary>
		/// IconNoを取得、設定する。
		/// </summary>
		public Int32 IconNo
		{
			get { return m_IconNo; }
			set { m_IconNo = value; }
		}
		
		public PanelDialogButtonCollection Buttons
		{
			get { return m_Buttons; }
		}
		#endregion
	}
}
