/*
 * Models a stored-job-ticket screen made of a list of JobTicketData items plus a ListType string.
 * CreateScreen adds a JobTicket section carrying ListType to the base screen. CreateJobTicketData
 * serves the tickets in pages by 1-based start position and length, and flags when a page reaches
 * the end. Tickets are only ever appended, through AddJobTicketData or the JobTicketList setter,
 * and Dispose clears them.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class JobTicketScreen:ScreenAbstract
    {
        #region メンバ変数
        /// <summary>
        /// Null until set, and CreateScreen passes it through as it is.
        /// </summary>
        private string m_ListType;
        private System.Collections.ArrayList m_JobTicketList = null;
        #endregion

        #region コンストラクタ
        public JobTicketScreen()
        {
            this.m_JobTicketList = new System.Collections.ArrayList();
        }

        #endregion

        #region デストラクタ
        ~JobTicketScreen()
        {
            Dispose();
        }
        #endregion

        #region 公開メソッド

        public override void Dispose()
        {
            m_JobTicketList.Clear();
            base.Dispose();
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// ストアドジョブチケットの表示方法
        /// </summary>
        /// <remarks></remarks>
        public string ListType
        {
            get { return m_ListType; }
            set { m_ListType = value; }
        }
        /// <summary>
        /// 表示対象のストアドジョブチケット情報
        /// </summary>
        public JobTicketData[] JobTicketList
        {
            get 
            { 
                return (JobTicketData[])this.m_JobTicketList.ToArray(typeof(JobTicketData));
            }
            set
            {
                // Assigning appends the given tickets to those already held instead of replacing
                // them. A null array throws NullReferenceException in AddJobTicketData.
                AddJobTicketData(value);
            }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// ストアドジョブチケットをリストに追加します
        /// </summary>
        /// <param name="dataList"></param>
        public void AddJobTicketData(JobTicketData[] dataList)
        {
            foreach (JobTicketData aData in dataList)
            {
                this.m_JobTicketList.Add(aData);
            }
        }

        /// <summary>
        /// 画面オブジェクトを作成します
        /// </summary>
        /// <returns></returns>
        public override Screen CreateScreen()
        {
            Screen vScreen = base.CreateScreen(); 
            vScreen.JobTicket = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS.JobTicket();
            vScreen.JobTicket.ListType = this.m_ListType;
            return vScreen;
        }

        /// <summary>
        /// ジョブチケットデータを作成します
        /// </summary>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS.JobTicketData CreateJobTicketData(int start, int length)
        {
            int vCount = this.m_JobTicketList.Count;
                                    
            // All four conditions must hold: start is at least 1, length is at least 1, start is
            // not past the last item, and the list is not empty. Otherwise an ApplicationException
            // reports the three numbers.
            if(!(start > 0 && length > 0 && start <= vCount && vCount > 0))
            {
                throw (new System.ApplicationException(
                    string.Format("CreateJobTicketData : パラメタエラー(start={0},length={1},JobTicketList.Count={2})",
                    start, length, vCount)));
            }
            
            DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS.JobTicketData retJobTicketData = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS.JobTicketData();
            retJobTicketData.JobTicketList = new JobTicketList();
            // EndFlag stays "2" while items remain after this page, and becomes "1" when the page
            // reaches or passes the last item.
            retJobTicketData.EndFlag = "2";//未指定

            //パラメタに指定された特定位置から、データを取り出す
            for (int i = start - 1; i < (start + length - 1); i++)
            {
                // A page that runs past the end is cut short here rather than rejected. Example:
                // with 5 tickets, start 4 and length 3 add items 4 and 5, then stop at index 5.
                if (i >= vCount)
                {
                    retJobTicketData.EndFlag = "1";//終了項目指定
                    break;
                }
                retJobTicketData.JobTicketList.Add((JobTicketData)this.m_JobTicketList[i]);
            }

            // Also sets the flag when the page ends exactly on the last item, where the loop never
            // reaches the break. Example: with 5 tickets, start 3 and length 3 give 3+3-1=5, which
            // is at least 5, so EndFlag is "1". Start 1 and length 3 give 3, which is below 5, so
            // it stays "2".
            if (start + length - 1 >= vCount)
            {
                retJobTicketData.EndFlag = "1";//終了項目指定
            }

            // TotalItem is the full list size, not the page size.
            retJobTicketData.TotalItem = this.m_JobTicketList.Count.ToString();
            
            return retJobTicketData;

        }

        /// <summary>
        /// ボタンを押した後の次画面のIDを取得する
        /// </summary>
        /// <returns></returns>
        public override string NextScreenID(string controlID)
        {
            string vNextScreenID = null;
            return vNextScreenID;
        }

        #endregion        

        #region 非公開メソッド
        /// <summary>
        /// 画面種別取得
        /// </summary>
        /// <returns></returns>
        protected override EnumScreenType GetScreenType()
        {
            return (EnumScreenType.JobTicket);
        }

        #endregion
    }
}
