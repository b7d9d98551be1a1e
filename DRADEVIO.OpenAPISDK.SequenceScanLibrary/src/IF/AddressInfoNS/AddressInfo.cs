/*
 * Serializable pair of device IP and MAC address strings, with XML round-tripping through
 * DataModelsBase, a copying Clone and a field-by-field Equals.
 */
using System;
using System.Xml.Serialization;

using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.AddressInfoNS
{
	#region AddressInfo
	public class AddressInfo : DataModelsBase
	{
		#region Constructors
		public AddressInfo()
		{
		}
		#endregion

		#region PublicMethod
		/// <summary>
		/// Republishes the base serializer on this type with the new modifier and simply delegates
		/// to it.
		/// </summary>
		public new System.String XmlSerialize()
		{
			return base.XmlSerialize();
		}
		/// <summary>
		/// The cast throws InvalidCastException if the base deserializer yields some other type.
		/// </summary>
		public AddressInfo XmlDeserialize(System.String s)
		{
			return( (AddressInfo)base.XmlDeserialize( s ) );
		}
		public AddressInfo Clone()
		{
			AddressInfo obj = new AddressInfo();
			obj.IPAddress = this.m_IPAddress;
			obj.MacAddress = this.m_MacAddress;
			return obj;
		}

		/// <summary>
		/// Two fields compare equal when both are null, or when both hold strings equal under the
		/// ordinal, case-sensitive String.Equals; for example "aa" against "AA" returns false. A
		/// null argument returns false.
		/// </summary>
		public bool Equals(AddressInfo obj)
		{
			if (obj != null)
			{
				if ((this.m_IPAddress == null && obj.IPAddress != null)
					|| (this.m_IPAddress != null && obj.IPAddress == null))
				{
					return false;
				}
				if ((this.m_IPAddress != null && obj.IPAddress != null) && !obj.IPAddress.Equals(this.m_IPAddress))
				{
					return false;
				}
				if ((this.m_MacAddress == null && obj.MacAddress != null)
					|| (this.m_MacAddress != null && obj.MacAddress == null))
				{
					return false;
				}
				if ((this.m_MacAddress != null && obj.MacAddress != null) && !obj.MacAddress.Equals(this.m_MacAddress))
				{
					return false;
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region PublicField
		public const System.String ANY_DEVICE = "_@_ANY_DEVICE_@_";
		#endregion
		
		#region PublicProperty
		public System.String IPAddress
		{
			get
			{
				return this.m_IPAddress;
			}
			set
			{
				this.m_IPAddress = value;
			}
		}
		
		public System.String MacAddress
		{
			get
			{
				return this.m_MacAddress;
			}
			set
			{
				this.m_MacAddress = value;
			}
		}
		#endregion
		#region PrivateMember
		private System.String m_IPAddress;
		private System.String m_MacAddress;
		#endregion
	}
	#endregion
}
