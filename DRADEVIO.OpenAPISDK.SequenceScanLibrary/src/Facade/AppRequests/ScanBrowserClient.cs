/*
 * Per-address client that sends scan browser commands to a device through the base class's main
 * control manager. Every synchronous command refreshes the manager settings, sends the converted
 * request and hands the returned StatusInfo to CheckConnectionResult. The timed StartJob schedules
 * a one-shot Timer whose callback runs the synchronous StartJob on a thread-pool thread, reports
 * the outcome to the caller's callback and then removes the timer from m_Timers.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{	
	internal class ScanBrowserClient : ScanClientBase
	{
		public static readonly ApplicationType ApplicationType = ApplicationType.ScanBrowser;

		/// <summary>
		/// Keeps a reference to each pending one-shot timer until its callback has run; both
		/// accesses lock the list itself.
		/// </summary>
		private LinkedList<Timer> m_Timers;

		
		#region Constructor
		/// <summary>
		/// ScanBrowserClientクラスのコンストラクタ
		/// </summary>
		/// <param name="ipAddress"></param>
		public ScanBrowserClient( string ipAddress )
			: base( ipAddress, ApplicationType )
		{
			m_Timers = new LinkedList<Timer>();
		}
		#endregion
		protected void BackGroundThread( Object state )
		{
			// Array built by the timed StartJob: index 1 is the request, 2 the callback, 3 this
			// timer.
			Object[] objs = (Object[])state;
			
			StartJobRequest request = (StartJobRequest)objs[ 1 ];
			
			StartJobResponseEventArgs eventArgs = new StartJobResponseEventArgs( request );
			try
			{
				StartJob( request );
				
				eventArgs.SetResult( true );
			}
			catch( Exception ex )
			{
				eventArgs.SetResult( false );
				eventArgs.SetException( ex );
			}
			finally
			{
				// The finally block invokes the callback after success and after a caught
				// exception alike, with the result flags already set.
				eventArgs.SetIPAddress( m_MainControlManager.AddressInfo.IPAddress );
				StartJobResponseEventHandler callback = (StartJobResponseEventHandler)objs[ 2 ];
				callback( this, eventArgs );
			}

			lock( m_Timers )
			{
				m_Timers.Remove( (Timer)objs[ 3 ] );
			}
		}

		public void StartJob( StartJobRequest request )
		{
			UpdateMainControlManagerSetting();
			
			StatusInfo result = m_MainControlManager.StartJob( request.ToReqStartJob() );
			
			CheckConnectionResult( result );
		}

		public void StartJob( StartJobRequest request, Int32 dueTime, StartJobResponseEventHandler callback )
		{
			Object[] state = new Object[ 4 ];
			state[ 0 ] = "StartJob";
			state[ 1 ] = request;
			state[ 2 ] = callback;

			lock( m_Timers )
			{
				// Created inside the lock, so the callback, which locks m_Timers before removing
				// state[3], cannot reach that removal before the timer is stored; Timeout.Infinite
				// makes it fire once after dueTime milliseconds.
				state[ 3 ] = new Timer( BackGroundThread, state, dueTime, Timeout.Infinite );
				m_Timers.AddLast( (Timer)state[ 3 ] );
			}
		}

		public void CloseBrowserApplication( CloseBrowserApplicationRequest request )
		{
			UpdateMainControlManagerSetting();
			
			StatusInfo result = m_MainControlManager.CloseApplication( request.ToReqCloseApplication() );
			
			CheckConnectionResult( result );
		}
		
		public void ChangeStartKeyStatus( ChangeStartKeyStatusRequest request )
		{
			UpdateMainControlManagerSetting();
			
			StatusInfo result = m_MainControlManager.SetJobReceiptState( request.ToReqSetJobReceiptState() );
			
			CheckConnectionResult( result );
		}
	}
}
