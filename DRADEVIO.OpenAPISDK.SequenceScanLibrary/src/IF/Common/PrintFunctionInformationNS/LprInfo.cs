/*
 * LPR print settings held as wire strings: an enable flag, a port number and an optional
 * QueueList, with a Clone that copies them and a field-by-field Equals.
 */
using System;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS
{
	#region LprInfo
	public class LprInfo
	{
		/// <summary>
		/// Kept as raw strings, so Enable and PortNo are neither validated nor parsed here.
		/// </summary>
		private System.String m_Enable;
		private System.String m_PortNo;
		private QueueList m_QueueList;
		
		#region Constructors
		public LprInfo()
		{
			this.m_QueueList = null;
		}
		#endregion

		#region PublicMethod
		public LprInfo Clone()
		{
			// The QueueList is duplicated through its own Clone; the strings, being immutable, are
			// shared.
			LprInfo obj = new LprInfo();
			obj.Enable = this.m_Enable;
			obj.PortNo = this.m_PortNo;
			if (this.m_QueueList != null)
			{
				obj.QueueList = this.m_QueueList.Clone();
			}
			return obj;
		}

		/// <summary>
		/// Enable, PortNo and QueueList are checked in that order, and the first difference returns
		/// false. Two nulls count as equal, strings compare ordinally and case-sensitively, and
		/// QueueList compares through its own Equals. A null argument returns false.
		/// </summary>
		public bool Equals(LprInfo obj)
		{
			if (obj != null)
			{
				if ((this.m_Enable == null && obj.Enable != null)
					|| (this.m_Enable != null && obj.Enable == null))
				{
					return false;
				}
				if ((this.m_Enable != null && obj.Enable != null) && !obj.Enable.Equals(this.m_Enable))
				{
					return false;
				}
				if ((this.m_PortNo == null && obj.PortNo != null)
					|| (this.m_PortNo != null && obj.PortNo == null))
				{
					return false;
				}
				if ((this.m_PortNo != null && obj.PortNo != null) && !obj.PortNo.Equals(this.m_PortNo))
				{
					return false;
				}
				if ((this.m_QueueList == null && obj.QueueList != null)
					|| (this.m_QueueList != null && obj.QueueList == null))
				{
					return false;
				}
				if ((this.m_QueueList != null && obj.QueueList != null) && !obj.QueueList.Equals(this.m_QueueList))
				{
					return false;
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region PublicProperty
		public System.String Enable
		{
			get
			{
				return this.m_Enable;
			}
			set
			{
				this.m_Enable = value;
			}
		}
		
		public System.String PortNo
		{
			get
			{
				return this.m_PortNo;
			}
			set
			{
				this.m_PortNo = value;
			}
		}
		
		public QueueList QueueList
		{
			get
			{
				return this.m_QueueList;
			}
			set
			{
				this.m_QueueList = value;
			}
		}
		#endregion
	}
	#endregion
}
