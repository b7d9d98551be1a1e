/*
 * Event source that holds a single ID string, with a Clone that copies it and an Equals that
 * compares it.
 */
using System;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS
{
	#region Source
	public class Source
	{
		private System.String m_ID;
		
		#region Constructors
		public Source()
		{
		}
		#endregion

		#region PublicMethod
		public Source Clone()
		{
			Source obj = new Source();
			obj.ID = this.m_ID;
			return obj;
		}

		/// <summary>
		/// Equal when both IDs are null, or both are equal by ordinal, case-sensitive comparison; a
		/// null argument returns false.
		/// </summary>
		public bool Equals(Source obj)
		{
			if (obj != null)
			{
				if ((this.m_ID == null && obj.ID != null)
					|| (this.m_ID != null && obj.ID == null))
				{
					return false;
				}
				if ((this.m_ID != null && obj.ID != null) && !obj.ID.Equals(this.m_ID))
				{
					return false;
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region PublicProperty
		public System.String ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				this.m_ID = value;
			}
		}
		#endregion
	}
	#endregion
}
