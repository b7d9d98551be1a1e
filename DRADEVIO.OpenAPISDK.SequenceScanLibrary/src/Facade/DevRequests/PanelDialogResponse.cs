/*
 * Device response to a get-screen request that carries a PanelDialog, converted to and from the
 * ResGetScreen wire object under the message name DevResExtGetScreen. The screen is produced by
 * PanelConvert.ToScreen only when Result is true, and Parse turns a received screen back into a
 * PanelDialog with PanelConvert.ToPanelScreen.
 */
using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	public class PanelDialogResponse : ScanDevResponse
	{
		#region Fields
		private PanelDialog m_PanelDialog;
		#endregion
		
		#region Constructors
		/// <summary>
		/// PanelDialogResponseクラスのコンストラクタ
		/// </summary>
		public PanelDialogResponse()
		{
			m_MessageName = "DevResExtGetScreen";
			// Starts with an empty dialog, so PanelDialog is not null before Parse runs or a value
			// is assigned.
			m_PanelDialog = new PanelDialog();
		}
		#endregion
		
		#region Convert
		/// <summary>
		/// PanelDialogResponseをResGetScreenに変換する。
		/// </summary>
		/// <returns></returns>
		public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS.ResGetScreen ToResGetScreen()
		{
			DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS.ResGetScreen obj = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS.ResGetScreen();
			
			obj.Result = ToResult();
			
			if( this.Result )
			{
				obj.Screen = PanelConvert.ToScreen( m_PanelDialog );
			}
			
			return obj;
		}
		
		/// <summary>
		/// ResGetScreenをPanelDialogResponseに変換する。
		/// <exception cref="System.ArgumentNullException">sourceがnullの場合</exception>
		/// </summary>
		/// <param name="source"></param>
		public void Parse( DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS.ResGetScreen source )
		{
			if( source == null )
			{
				throw new ArgumentNullException( "source" );
			}
			
			if( source.Result != null )
			{
				base.Parse( source.Result );
			}
			
			if( source.Screen != null )
			{
				// The cast throws InvalidCastException if PanelConvert returns a screen that is
				// not a PanelDialog; without a Screen element the current dialog is kept.
				m_PanelDialog = (PanelDialog)PanelConvert.ToPanelScreen( source.Screen );
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// PanelDialogを取得、設定する。
		/// </summary>
		public PanelDialog PanelDialog
		{
			get
			{
				return m_PanelDialog;
			}
			set
			{
				m_PanelDialog = value;
			}
		}
		#endregion
	}
}
