/*
 * Holds the registry part of a saved settings snapshot as a list of RegKey entries; the list
 * starts empty, and the setter may replace it, even with null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SortManagerSetting.DataModels
{
    [Serializable()]
    public class RegistryData
    {
        private List<RegKey> m_RegKeyList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegistryData()
        {
            m_RegKeyList = new List<RegKey>();
        }

        /// <summary>
        /// キー情報一覧
        /// </summary>
        public List<RegKey> KeyList
        {
            get { return m_RegKeyList; }
            set { m_RegKeyList = value; }
        }
    }
}
