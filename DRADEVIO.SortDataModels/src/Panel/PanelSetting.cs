/*
 * Serializable container grouping an MFPInfo list, a SearchSetting and a UseButton list; the
 * constructor creates all three, so a fresh instance has no null members.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>
    /// 一覧管理情報
    /// </summary>
    [Serializable()]
    public class PanelSetting
    {
        private List<MFPInfo> m_MFPList;
        private SearchSetting m_SearchSetting;
// Add 2012/07/13 #2430 一覧管理画面に利用ボタン状態の項目を追加してほしい
        private List<UseButton> m_UseButtonList;

        public PanelSetting()
        {
            this.m_MFPList = new List<MFPInfo>();
            this.m_SearchSetting = new SearchSetting();
// Add 2012/07/13 #2430 一覧管理画面に利用ボタン状態の項目を追加してほしい
            this.m_UseButtonList = new List<UseButton>();
        }

        public List<MFPInfo> MFPList
        {
            set { m_MFPList = value; }
            get { return m_MFPList; }
        }

        public SearchSetting SearchSetting
        {
            set { m_SearchSetting = value; }
            get { return m_SearchSetting; }
        }


        /// <summary>
        /// 利用ボタン情報
        /// </summary>
        public List<UseButton> UseButtonList
        {
            // Assigning here replaces the list created in the constructor. A null assignment is
            // kept as is, so readers must handle null once a caller has assigned it.
            set
            {
                m_UseButtonList = value;
            }
            get
            {
                return m_UseButtonList;
            }
        }
    }
}
