/*
 * Static selection control data: a value string, a list type string and an optional SelectionList,
 * with a Clone that copies them and a field-by-field Equals.
 */
using System;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS
{
	#region StaticSelectionControl
	public class StaticSelectionControl
	{
		private System.String m_Value;
		private System.String m_ListType;
		private SelectionList m_SelectionList;
		
		#region Constructors
		public StaticSelectionControl()
		{
			this.m_SelectionList = null;
		}
		#endregion

		#region PublicMethod
		public StaticSelectionControl Clone()
		{
			// Strings are copied by reference, which is enough because they are immutable; the
			// SelectionList is duplicated through its own Clone, so the copy does not share that
			// list object.
			StaticSelectionControl obj = new StaticSelectionControl();
			obj.Value = this.m_Value;
			obj.ListType = this.m_ListType;
			if (this.m_SelectionList != null)
			{
				obj.SelectionList = this.m_SelectionList.Clone();
			}
			return obj;
		}

		/// <summary>
		/// Compares Value, then ListType, then SelectionList. Both null counts as equal and null
		/// against non-null as different; strings match by ordinal, case-sensitive comparison, and
		/// the list is compared by its own Equals. A null argument returns false.
		/// </summary>
		public bool Equals(StaticSelectionControl obj)
		{
			if (obj != null)
			{
				if ((this.m_Value == null && obj.Value != null)
					|| (this.m_Value != null && obj.Value == null))
				{
					return false;
				}
				if ((this.m_Value != null && obj.Value != null) && !obj.Value.Equals(this.m_Value))
				{
					return false;
				}
				if ((this.m_ListType == null && obj.ListType != null)
					|| (this.m_ListType != null && obj.ListType == null))
				{
					return false;
				}
				if ((this.m_ListType != null && obj.ListType != null) && !obj.ListType.Equals(this.m_ListType))
				{
					return false;
				}
				if ((this.m_SelectionList == null && obj.SelectionList != null)
					|| (this.m_SelectionList != null && obj.SelectionList == null))
				{
					return false;
				}
				if ((this.m_SelectionList != null && obj.SelectionList != null) && !obj.SelectionList.Equals(this.m_SelectionList))
				{
					return false;
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region PublicProperty
		public System.String Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				this.m_Value = value;
			}
		}
		
		public System.String ListType
		{
			get
			{
				return this.m_ListType;
			}
			set
			{
				this.m_ListType = value;
			}
		}
		
		public SelectionList SelectionList
		{
			get
			{
				return this.m_SelectionList;
			}
			set
			{
				this.m_SelectionList = value;
			}
		}
		#endregion
	}
	#endregion
}
