/*
 * Extends the SDK JobTicket with one extra value, a screen ID. JobTicketScreen stores these
 * objects and hands them back out in CreateJobTicketData.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;

namespace DRADEVIO.BestDataModels
{
    public class JobTicketData : JobTicket
    {
        /// <summary>
        /// Null until set, and nothing in this class reads it.
        /// </summary>
        private string m_CustomSettingScreenID = null;

        public JobTicketData()
        {
        }

        ~JobTicketData()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// 合致したジョブチケットを選択した場合に、表示する画面ID
        /// </summary>
        public string CustomSettingScreenID
        {
            get { return m_CustomSettingScreenID; }
            set { m_CustomSettingScreenID = value; }
        }
    }
}
