/*
 * Wraps a single Status string. Clone returns a new instance sharing that string, and the typed
 * Equals treats null against null as equal, otherwise compares the strings ordinally, and returns
 * false for a null argument.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInformationNS {
	public class Configuration {
		private string m_Status;

		public Configuration() {
		}

		public Configuration Clone() {
			Configuration cloneObj=new Configuration();
			cloneObj.Status=m_Status;
			return cloneObj;
		}

		public bool Equals(Configuration obj) {
			if (obj!=null) {
				if (m_Status==null && obj.Status!=null || m_Status!=null && obj.Status==null) {
					return false;
				}

				if (m_Status!=null && obj.Status!=null && !obj.Status.Equals(m_Status)) {
					return false;
				}

				return true;
			}

			return false;
		}

		public string Status {
			get {
				return m_Status;
			}
			set {
				m_Status=value;
			}
		}
	}
}
