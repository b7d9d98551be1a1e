using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests {
	/// <summary>
	/// -など時報塀俄擊乎阻方夲嬬
	/// </summary>
	public class JobTicketScreenItemsRequest : PanelScreenDataRequest {
		private int m_StartIndex;
		private int m_Length;

		/// <summary>
		/// 俄擊雇源梗恤
		/// </summary>
		/// <param name="request">SDK I/F嘸満徨</param>
		public JobTicketScreenItemsRequest(ReqGetData request) : base(request) {
			Parse(request);
		}

		/// <summary>
		/// 僉夲輝念幡繹盺SDK I/F
		/// </summary>
		public override ReqGetData ToReqGetData() {
			ReqGetData request=base.ToReqGetData();
			request.ObtainCondition=new ObtainCondition();

			// 議script□1竃兔
			request.ObtainCondition.Start=(m_StartIndex+1).ToString();
			request.ObtainCondition.Length=m_Length.ToString();
			return request;
		}

		/// <summary>
		/// SDK I/Fみ僉夲隆峭慰Я
		/// </summary>
		/// <param name="source">SDK I/Fみ慰Я</param>
		public override void Parse(ReqGetData source) {
			base.Parse(source);
			if (source.ObtainCondition!=null) {

				// script□1竃兔議印胆互灑
				m_StartIndex=int.Parse(source.ObtainCondition.Start)-1;
				m_Length=int.Parse(source.ObtainCondition.Length);
			}
		}

		/// <summary>
		/// -など□乂重証秤曳
		/// </summary>
		public int StartIndex {
			get {
				return m_StartIndex;
			}
		}

		/// <summary>
		/// -など□乂重証弼業
		/// </summary>
		public int Length {
			get {
				return m_Length;
			}
		}
	}
}
