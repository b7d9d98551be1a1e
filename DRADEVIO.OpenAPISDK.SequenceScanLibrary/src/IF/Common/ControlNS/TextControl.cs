/*
 * Wraps one string value with a copying Clone and a typed Equals. Two nulls count as equal, a null
 * against a non-null does not, and non-null strings compare ordinally.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS {
	public class TextControl {
		private string m_Value;

		public TextControl() {
		}

		public TextControl Clone() {
			TextControl cloneObj=new TextControl();
			cloneObj.Value=m_Value;
			return cloneObj;
		}

		public bool Equals(TextControl obj) {
			if (obj!=null) {
				if (m_Value==null && obj.Value!=null || m_Value!=null && obj.Value==null) {
					return false;
				}

				if (m_Value!=null && obj.Value!=null && !obj.Value.Equals(m_Value)) {
					return false;
				}

				return true;
			}

			return false;
		}

		public string Value {
			get {
				return m_Value;
			}
			set {
				m_Value=value;
			}
		}
	}
}
