/*
 * Carries one batch of list-box choices as a response named DevResExtGetControlData: the total
 * count, whether the end was reached, and the items. ToResGetControlData writes the base result
 * and, only when Result is true, the selection data with each item's ID and Name. Parse does the
 * reverse, refilling the same collection from a received message.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// デバイスの問い合わせアプリに対し、ItemList（ソート済み選択肢リストを指定された個数返却する)要求に対する応答を表します。
	/// </summary>
	/// <seealso cref="DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests.ScanDevResponse"/>
	/// <remarks>
	/// <alert class="caution">
	/// <para>DevRequests API は、SDK スキャン機能に使用する API です。</para>
	/// <para>SDK スキャン機能では、TO にあらかじめワイルドカードを含む Address を指定し、Address を指定しません。</para>
	/// <para>ワイルドカード * は、すべてを意味し 0 文字以上の任意の文字列にマッチします。</para>
	/// <para>ワイルドカード ? は、任意の 1 文字分の値にマッチします。</para>
	/// <para>ワイルドカード # は、任意の 0 文字または 1 文字分の値にマッチします。</para>
	/// </alert>
	/// </remarks>
	public class SelectionListItemsResponse : ScanDevResponse
	{
		/// <summary>
		/// Written and read through OAPConvert.ONOFF as the message's EndFlag.
		/// </summary>
		private Boolean m_Ended;

		/// <summary>
		/// 選択肢リストの最後まで返却したかどうかを取得または設定します
		/// </summary>
		public Boolean Ended
		{
			get
			{
				return m_Ended;
			}
			set
			{
				m_Ended = value;
			}
		}

		/// <summary>
		/// Nothing ties this to Selections.Count. It is written as its decimal string and read back
		/// with Int32.Parse.
		/// </summary>
		private Int32 m_TotalLength;

		/// <summary>
		/// 選択肢の総数を取得または設定します
		/// </summary>
		public Int32 TotalLength
		{
			get
			{
				return m_TotalLength;
			}
			set
			{
				m_TotalLength = value;
			}
		}

		/// <summary>
		/// Created once in the constructor. Parse clears and refills this same instance, so a
		/// reference obtained from Selections stays current.
		/// </summary>
		private DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.SelectionCollection m_Selections;
		/// <summary>
		/// リストボックスの項目の一覧を制御するデータのコレクション
		/// </summary>
		/// <remarks>
		/// リストボックスの項目の一覧として設定する選択肢データはm_Selectionsのメンバになります。
		/// 個々の選択肢の状態はSelectionオブジェクトとして、Selectionsコレクションの明細に格納されます。
		/// </remarks>
		/// <seealso cref="DRADEVIO.SDKSequenceScanLibrary.ListBoxField"/>
		public DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.SelectionCollection Selections
		{
			get
			{
				return m_Selections;
			}
		}

		/// <summary>
		/// SelectionListItemsResponse クラスのインスタンスを初期化します
		/// </summary>
		public SelectionListItemsResponse()
			: base()
		{
			m_MessageName = "DevResExtGetControlData";
			m_Selections = new DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.SelectionCollection();
		}

		/// <summary>
		/// SelectionListItemsResponse クラスをResGetControlData 形式に変換します
		/// </summary>
		/// <returns></returns>
		/// <remarks>Result が true の場合のみ SelectionData を設定します。
		/// </remarks>
		public ResGetControlData ToResGetControlData()
		{
			ResGetControlData result = new ResGetControlData();

			// The base class converts the Result state, so failure details travel even when no
			// selection data is added.
			result.Result = this.ToResult();

			// A failed response carries no SelectionData section at all.
			if(this.Result)
			{
				result.SelectionData = new SelectionData();

				result.SelectionData.TotalItem = m_TotalLength.ToString();
                result.SelectionData.EndFlag = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(m_Ended); 
                result.SelectionData.SelectionList = new SelectionList();
                // Only ID and Name are carried over from each Selection, in collection order.
                foreach (DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection s in this.m_Selections)
                {
                    DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS.Selection ar = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS.Selection();
                    ar.ID = s.ID;
                    ar.Name = s.Name;
                    result.SelectionData.SelectionList.Add(ar);
                }
			}


			return result;
		}

		/// <summary>
		/// ResGetControlData を SelectionListItemsResponse クラスに格納します
		/// </summary>
		/// <param name="source">ResGetControlData を指定します</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		public void Parse(ResGetControlData source)
		{
			if(source == null)
			{
				throw new ArgumentNullException("source");
			}

			// Result is parsed only when present, so a message without it keeps the base values
			// already held.
			if(source.Result != null)
			{
				base.Parse(source.Result);
			}

			if(source.SelectionData != null)
			{
                // Int32.Parse throws if TotalItem is not a number, which stops Parse before Ended
                // or the items are touched.
                m_TotalLength = Int32.Parse(source.SelectionData.TotalItem);
                m_Ended = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.ONOFF(source.SelectionData.EndFlag);
                // Clearing happens only when SelectionData is present; a message without it leaves
                // the previous items in place.
                m_Selections.Clear();
				// Items are read only when ArraySize is not the string "0", so an empty list
				// leaves the collection cleared.
				if(source.SelectionData.SelectionList.ArraySize != "0")
				{
					foreach(var s in source.SelectionData.SelectionList.Selection)
					{
						m_Selections.Add(new DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection(s.ID, s.Name));
					}
				}
			}
		}
	}
}
