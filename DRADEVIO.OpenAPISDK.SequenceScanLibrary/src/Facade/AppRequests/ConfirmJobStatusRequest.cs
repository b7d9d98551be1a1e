/*
 * Job-status confirmation request that converts to and from the ReqConfirm wire object, with the
 * base built for ConfirmType.Job. ToReqConfirm lets the base fill the common part and then
 * attaches an ApplicationRegistration whose No is the application number as a decimal string;
 * Parse reads that string back into ApplicationNo.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
	public class ConfirmJobStatusRequest : ConfirmStatusRequest
	{
		#region Fields
		private Int32 m_ApplicationNo;
		#endregion
		#region Constructors
		public ConfirmJobStatusRequest()
			: base( ConfirmType.Job )
		{
		}
		#endregion
		#region Convert
		/// <summary>
		/// ConfirmJobStatusRequestをReqConfirmに変換する
		/// </summary>
		/// <returns></returns>
		public override ReqConfirm ToReqConfirm()
		{
			ReqConfirm obj = base.ToReqConfirm();
			obj.ApplicationRegistration = new ApplicationRegistration();
			obj.ApplicationRegistration.No = m_ApplicationNo.ToString();
			return obj;
		}
		
		/// <summary>
		/// ReqConfirmをConfirmJobStatusRequestに変換する
		/// </summary>
		/// <param name="source"></param>
		public override void Parse( ReqConfirm source )
		{
			if( source == null )
			{
				throw new ArgumentNullException( "source" );
			}
			
			if( source.ApplicationRegistration != null )
			{
				// Int32.Parse throws on a null or non-numeric No; without an
				// ApplicationRegistration the current ApplicationNo is kept.
				m_ApplicationNo = Int32.Parse( source.ApplicationRegistration.No );
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// ApplicationNoを取得、設定する。
		/// </summary>
		public Int32 ApplicationNo
		{
			get
			{
				return m_ApplicationNo;
			}
			set
			{
				m_ApplicationNo = value;
			}
		}
		#endregion
	}
}
