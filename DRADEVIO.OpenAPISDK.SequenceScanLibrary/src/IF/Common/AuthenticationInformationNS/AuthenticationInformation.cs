/*
 * Holds authentication settings as six strings plus a list of authentication servers, with Clone
 * for copying and a typed Equals for value comparison. Clone copies the strings by reference,
 * which is enough because strings are immutable, and copies the server list through the list's own
 * Clone. Equals checks the same seven members in a fixed order and returns false on the first
 * mismatch.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.AuthenticationInformationNS {
	public class AuthenticationInformation {
		private string m_AuthSetting;
		private string m_TrackSetting;
		private AuthenticationServerInformationList m_AuthenticationServerInformationList;
		private string m_RenewalFlug;
		private string m_PublicSetting;
		private string m_BoxAdmin;
		private string m_PublicInfo;

		public AuthenticationInformation() {
			// The server list is the one member that Clone and Equals handle through its own
			// methods. Null here means there is no list, and Clone keeps it null.
			m_AuthenticationServerInformationList=null;
		}

		public AuthenticationInformation Clone() {
			AuthenticationInformation cloneObj=new AuthenticationInformation();
			cloneObj.AuthSetting=m_AuthSetting;
			cloneObj.TrackSetting=m_TrackSetting;
			if (m_AuthenticationServerInformationList!=null) {
				cloneObj.AuthenticationServerInformationList=m_AuthenticationServerInformationList.Clone();
			}

			cloneObj.RenewalFlug=m_RenewalFlug;
			cloneObj.PublicSetting=m_PublicSetting;
			cloneObj.BoxAdmin=m_BoxAdmin;
			cloneObj.PublicInfo=m_PublicInfo;
			return cloneObj;
		}

		/// <summary>
		/// This is an overload taking AuthenticationInformation, not an override of object.Equals,
		/// so code that calls Equals through an object reference or uses == still compares
		/// references.
		/// </summary>
		public bool Equals(AuthenticationInformation obj) {
			if (obj!=null) {
				// Each member is checked in two steps. First, a null on only one side is a
				// mismatch; then two non-null strings are compared with string.Equals, which is
				// ordinal and case-sensitive. For example, null against null passes, and "ON"
				// against "on" fails.
				if (m_AuthSetting==null && obj.AuthSetting!=null || m_AuthSetting!=null && obj.AuthSetting==null) {
					return false;
				}

				if (m_AuthSetting!=null && obj.AuthSetting!=null && !obj.AuthSetting.Equals(m_AuthSetting)) {
					return false;
				}

				if (m_TrackSetting==null && obj.TrackSetting!=null || m_TrackSetting!=null && obj.TrackSetting==null) {
					return false;
				}

				if (m_TrackSetting!=null && obj.TrackSetting!=null && !obj.TrackSetting.Equals(m_TrackSetting)) {
					return false;
				}

				if (m_AuthenticationServerInformationList==null && obj.AuthenticationServerInformationList!=null || m_AuthenticationServerInformationList!=null && obj.AuthenticationServerInformationList==null) {
					return false;
				}

				// Both lists are non-null at this point, and their comparison is left to the list
				// type's own Equals.
				if (m_AuthenticationServerInformationList!=null && obj.AuthenticationServerInformationList!=null && !obj.AuthenticationServerInformationList.Equals(m_AuthenticationServerInformationList)) {
					return false;
				}

				if (m_RenewalFlug==null && obj.RenewalFlug!=null || m_RenewalFlug!=null && obj.RenewalFlug==null) {
					return false;
				}

				if (m_RenewalFlug!=null && obj.RenewalFlug!=null && !obj.RenewalFlug.Equals(m_RenewalFlug)) {
					return false;
				}

				if (m_PublicSetting==null && obj.PublicSetting!=null || m_PublicSetting!=null && obj.PublicSetting==null) {
					return false;
				}

				if (m_PublicSetting!=null && obj.PublicSetting!=null && !obj.PublicSetting.Equals(m_PublicSetting)) {
					return false;
				}

				if (m_BoxAdmin==null && obj.BoxAdmin!=null || m_BoxAdmin!=null && obj.BoxAdmin==null) {
					return false;
				}

				if (m_BoxAdmin!=null && obj.BoxAdmin!=null && !obj.BoxAdmin.Equals(m_BoxAdmin)) {
					return false;
				}

				if (m_PublicInfo==null && obj.PublicInfo!=null || m_PublicInfo!=null && obj.PublicInfo==null) {
					return false;
				}

				if (m_PublicInfo!=null && obj.PublicInfo!=null && !obj.PublicInfo.Equals(m_PublicInfo)) {
					return false;
				}

				return true;
			}

			// A null argument is never equal.
			return false;
		}

		public string AuthSetting {
			get {
				return m_AuthSetting;
			}
			set {
				m_AuthSetting=value;
			}
		}

		public string TrackSetting {
			get {
				return m_TrackSetting;
			}
			set {
				m_TrackSetting=value;
			}
		}

		public AuthenticationServerInformationList AuthenticationServerInformationList {
			get {
				return m_AuthenticationServerInformationList;
			}
			set {
				m_AuthenticationServerInformationList=value;
			}
		}

		public string RenewalFlug {
			get {
				return m_RenewalFlug;
			}
			set {
				m_RenewalFlug=value;
			}
		}

		public string PublicSetting {
			get {
				return m_PublicSetting;
			}
			set {
				m_PublicSetting=value;
			}
		}

		public string BoxAdmin {
			get {
				return m_BoxAdmin;
			}
			set {
				m_BoxAdmin=value;
			}
		}

		public string PublicInfo {
			get {
				return m_PublicInfo;
			}
			set {
				m_PublicInfo=value;
			}
		}
	}
}
