/*
 * Registration record of an application: five strings (Name, ID, Node, Entry, No) and an optional
 * FunctionVersion, with a Clone that copies them and an Equals that compares them field by field.
 * ConfirmJobStatusRequest stores its application number in No as a decimal string.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS
{
	#region ApplicationRegistration
	public class ApplicationRegistration
	{
		private System.String m_Name;
		private System.String m_ID;
		private System.String m_Node;
		private System.String m_Entry;
		private System.String m_No;
		private FunctionVersion m_FunctionVersion;
		
		#region Constructors
		/// <summary>
		/// FunctionVersion starts null; Clone and Equals both handle a null version.
		/// </summary>
		public ApplicationRegistration()
		{
			this.m_FunctionVersion = null;
		}
		#endregion

		#region PublicMethod
		/// <summary>
		/// Strings are immutable, so sharing them is enough; FunctionVersion is copied through its
		/// own Clone, so changes to the copy's version object do not reach the original.
		/// </summary>
		public ApplicationRegistration Clone()
		{
			ApplicationRegistration obj = new ApplicationRegistration();
			obj.Name = this.m_Name;
			obj.ID = this.m_ID;
			obj.Node = this.m_Node;
			obj.Entry = this.m_Entry;
			obj.No = this.m_No;
			if (this.m_FunctionVersion != null)
			{
				obj.FunctionVersion = this.m_FunctionVersion.Clone();
			}
			return obj;
		}

		/// <summary>
		/// Fields are checked in declaration order, and the first difference returns false. A pair
		/// of nulls counts as equal, a null against a value does not, and two strings match only by
		/// ordinal, case-sensitive comparison. A null argument returns false.
		/// </summary>
		public bool Equals(ApplicationRegistration obj)
		{
			if (obj != null)
			{
				if ((this.m_Name == null && obj.Name != null)
					|| (this.m_Name != null && obj.Name == null))
				{
					return false;
				}
				if ((this.m_Name != null && obj.Name != null) && !obj.Name.Equals(this.m_Name))
				{
					return false;
				}
				if ((this.m_ID == null && obj.ID != null)
					|| (this.m_ID != null && obj.ID == null))
				{
					return false;
				}
				if ((this.m_ID != null && obj.ID != null) && !obj.ID.Equals(this.m_ID))
				{
					return false;
				}
				if ((this.m_Node == null && obj.Node != null)
					|| (this.m_Node != null && obj.Node == null))
				{
					return false;
				}
				if ((this.m_Node != null && obj.Node != null) && !obj.Node.Equals(this.m_Node))
				{
					return false;
				}
				if ((this.m_Entry == null && obj.Entry != null)
					|| (this.m_Entry != null && obj.Entry == null))
				{
					return false;
				}
				if ((this.m_Entry != null && obj.Entry != null) && !obj.Entry.Equals(this.m_Entry))
				{
					return false;
				}
				if ((this.m_No == null && obj.No != null)
					|| (this.m_No != null && obj.No == null))
				{
					return false;
				}
				if ((this.m_No != null && obj.No != null) && !obj.No.Equals(this.m_No))
				{
					return false;
				}
				if ((this.m_FunctionVersion == null && obj.FunctionVersion != null)
					|| (this.m_FunctionVersion != null && obj.FunctionVersion == null))
				{
					return false;
				}
				// The version is compared with its own Equals method, so that method's idea of
				// equality decides this field.
				if ((this.m_FunctionVersion != null && obj.FunctionVersion != null) && !obj.FunctionVersion.Equals(this.m_FunctionVersion))
				{
					return false;
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region PublicProperty
		public System.String Name
		{
			get
			{
				return this.m_Name;
			}
			set
			{
				this.m_Name = value;
			}
		}
		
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
		
		public System.String Node
		{
			get
			{
				return this.m_Node;
			}
			set
			{
				this.m_Node = value;
			}
		}
		
		public System.String Entry
		{
			get
			{
				return this.m_Entry;
			}
			set
			{
				this.m_Entry = value;
			}
		}
		
		public System.String No
		{
			get
			{
				return this.m_No;
			}
			set
			{
				this.m_No = value;
			}
		}
		
		public FunctionVersion FunctionVersion
		{
			get
			{
				return this.m_FunctionVersion;
			}
			set
			{
				this.m_FunctionVersion = value;
			}
		}
		#endregion
	}
	#endregion
}
