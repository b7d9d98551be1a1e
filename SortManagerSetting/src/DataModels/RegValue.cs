/*
 * Describes one registry value in three read/write parts: its name, its RegistryValueKind and its
 * data. XmlSerializer needs a public parameterless constructor and public properties to rebuild
 * it, and [Serializable] also allows binary serialization.
 */
using System;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace SortManagerSetting.DataModels
{
    [Serializable]
    public class RegValue
    {
        private string m_Name;
        private RegistryValueKind m_Type;
        /// <summary>
        /// Kept as object so a value of any registry kind fits; nothing here checks that the data
        /// matches m_Type.
        /// </summary>
        private object m_Data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegValue()
        {
            m_Name = "";
            m_Type = RegistryValueKind.Unknown;
            m_Data = null;
        }

        /// <summary>
        /// 値の名前
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 値に格納されているデータ型
        /// </summary>
        public RegistryValueKind Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// 値に格納されているデータ
        /// </summary>
        public object Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }
}
