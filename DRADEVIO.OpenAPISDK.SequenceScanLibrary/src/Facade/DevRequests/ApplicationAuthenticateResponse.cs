/*
 * Device response to an external authentication request, converted to and from the ResAuthenticate
 * wire object under the message name DevResExtAuthenticate. ToResAuthenticate writes the base
 * result and adds the user only on success; Parse copies both parts back and skips any part that
 * is null.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	public class ApplicationAuthenticateResponse : ScanDevResponse
	{
		
		#region Fields
		private string m_UserID;
		private string m_UserName;
		#endregion
		
		#region Constructors
		public ApplicationAuthenticateResponse()
		{
			m_MessageName = "DevResExtAuthenticate";
			m_UserID = String.Empty;
			m_UserName = String.Empty;
		}
		#endregion
		
		#region Convert
		/// <summary>
		/// ApplicationAuthenticateResponseをResAuthenticateに変換する。
		/// </summary>
		/// <returns></returns>
		public ResAuthenticate ToResAuthenticate()
		{
			ResAuthenticate obj = new ResAuthenticate();
			
			obj.Result = ToResult();
			// A failed result carries no User element, so the user ID and name are sent only when
			// Result is true.
			if( this.Result )
			{
				obj.User = new User();
				obj.User.ID = m_UserID;
				obj.User.Name = m_UserName;
			}
			return obj;
		}
		/// <summary>
		/// ResAuthenticateをApplicationAuthenticateResponseに変換する。
		/// <exception cref="System.ArgumentNullException">sourceがnullの場合</exception>
		/// </summary>
		/// <param name="source"></param>
		public virtual void Parse( ResAuthenticate source )
		{
			if( source == null )
			{
				throw new ArgumentNullException( "source" );
			}
			
			if( source.Result != null )
			{
				base.Parse( source.Result );
			}
			
			// Without a User element the ID and name keep their previous values, which are empty
			// strings on a new object.
			if( source.User != null )
			{
				m_UserID = source.User.ID;
				m_UserName = source.User.Name;
			}
		}
		#endregion
		
		#region property
		/// <summary>
		/// UserIDを取得、設定する。
		/// </summary>
		public String UserID 
		{
			get { return m_UserID; }
			set { m_UserID = value; }
		}
		
		/// <summary>
		/// UserNameを取得、設定する。
		/// </summary>
		public String UserName 
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		#endregion
	}
}
