/*
 * Growable list of duplex mode strings kept in a plain array, so XML serialization writes each
 * entry as its own DuplexMode element. Add and RemoveAt each build a new array one slot larger or
 * smaller and replace the field, and ArraySize reports the current length as a string.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanFunctionInformationNS
{
	#region DuplexModeList
	public class DuplexModeList
	{
		private System.String[] m_DuplexMode;
		
		#region Constructors
		public DuplexModeList()
		{
		}
		#endregion

		#region PublicMethod
		public DuplexModeList Clone()
		{
			DuplexModeList obj = new DuplexModeList();
			// Copies into a new array, so adding to or removing from the clone leaves this list
			// unchanged.
			if (this.m_DuplexMode != null)
			{
				obj.DuplexMode = new System.String[this.m_DuplexMode.Length];
				for(int i=0; i<this.m_DuplexMode.Length; i++)
				{
					obj.DuplexMode[i] = this.m_DuplexMode[i];
				}
			}
			return obj;
		}

		/// <summary>
		/// Equal when both arrays are null, or when both have the same length and each position
		/// holds two nulls or two ordinally equal strings; a null argument returns false.
		/// </summary>
		public bool Equals(DuplexModeList obj)
		{
			if (obj != null)
			{
				if (obj != null)
				{
					if ((this.m_DuplexMode == null && obj.DuplexMode != null)
						|| (this.m_DuplexMode != null && obj.DuplexMode == null))
					{
						return false;
					}
					if ((this.m_DuplexMode != null && obj.DuplexMode != null))
					{
						if (this.m_DuplexMode.Length != obj.DuplexMode.Length)
						{
							return false;
						}
						else
						{
							for (int i=0; i<this.m_DuplexMode.Length; i++)
							{
								if ((this.m_DuplexMode[i] == null && obj.DuplexMode[i] != null)
									|| (this.m_DuplexMode[i] != null && obj.DuplexMode[i] == null))
								{
									return false;
								}
								if ((this.m_DuplexMode[i] != null && obj.DuplexMode[i] != null) && !obj.DuplexMode[i].Equals(this.m_DuplexMode[i]))
								{
									return false;
								}
							}
						}
					}
				}
				else
				{
					return false;
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the new item's index: on ["A","B"], Add("C") builds a three-slot array, puts C
		/// at index 2 and returns 2. A null array is first treated as empty.
		/// </summary>
		public int Add(System.String target)
		{
			if (this.m_DuplexMode == null)
			{
				this.m_DuplexMode = new System.String[]{};
			}
			
			System.String[] newArray = new System.String[this.m_DuplexMode.Length + 1];
			for (int i = 0; i < this.m_DuplexMode.Length; i++)
			{
				#pragma warning disable 1718
				if (this.m_DuplexMode[i] != null)
				{
					newArray[i] = this.m_DuplexMode[i];
				}
				#pragma warning restore 1718
			}
			newArray[this.m_DuplexMode.Length] = target;
			this.m_DuplexMode = newArray;
			
			return this.m_DuplexMode.Length - 1;
		}
		
		/// <summary>
		/// Out-of-range indexes and a null array are ignored. On ["A","B","C"], RemoveAt(1) builds
		/// a two-slot array, copies A to index 0, skips B and copies C to index 1.
		/// </summary>
		public void RemoveAt(System.Int32 target)
		{
			if (this.m_DuplexMode == null)
			{
				return;
			}
			if (target < 0 || target >= this.m_DuplexMode.Length)
			{
				return;
			}
			
			Int32 count = 0;
			System.String[] newArray = new System.String[this.m_DuplexMode.Length - 1];
			for (int i = 0; i < this.m_DuplexMode.Length; i++)
			{
				if (target == i)
				{
					continue;
				}
				#pragma warning disable 1718
				if (this.m_DuplexMode[i] != null && count < newArray.Length)
				{
					newArray[count] = this.m_DuplexMode[i];
				}
				#pragma warning restore 1718
				count++;
			}
			this.m_DuplexMode = newArray;
			
			return;
		}
		#endregion
		
		#region PublicProperty
		/// <summary>
		/// Current length as a decimal string, or "0" for a null array; assigned values are
		/// discarded, so it always follows the array.
		/// </summary>
		public System.String ArraySize
		{
			get
			{
				if (this.m_DuplexMode == null)
				{
					return "0";
				}
				return this.m_DuplexMode.Length.ToString();
			}
			set
			{
			}
			
		}
		
		[XmlElement("DuplexMode")]
		public System.String[] DuplexMode
		{
			get
			{
				return this.m_DuplexMode;
			}
			set
			{
				this.m_DuplexMode = value;
			}
		}
		#endregion
	}
	#endregion
}
