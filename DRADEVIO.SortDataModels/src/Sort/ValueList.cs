/*
 * Holds the values of one group of named controls: four layer strings, file rename values, and
 * five folder rename groups, each with an array and an extra string. Every setter that receives a
 * non-null value also rewrites ID to the string form of the matching EnumSortCustomControlID
 * member, so ID names the control most recently given a value. A null assignment clears that field
 * but leaves ID unchanged. Array properties carry XmlElement, so XmlSerializer writes their items
 * as repeated sibling elements without a wrapper element.
 */
using System.Xml.Serialization;

namespace DRADEVIO.SortDataModels.Sort
{
    public class ValueList
    {
        /// <summary>
        /// ArraySize is a separate int stored as given. No setter here updates it when an array
        /// property is assigned, so it need not match any array length.
        /// </summary>
        private int m_ArraySize;
        /// <summary>
        /// ID is written both by its own setter and by each control setter, and whichever runs last
        /// wins. For example, setting ID to "A" and then CTL_LAYER1 to "x" leaves ID as
        /// CTL_LAYER1's string form, while setting CTL_LAYER1 first and ID second leaves "A".
        /// </summary>
        private string m_ID;
        private string m_CTL_LAYER1;
        private string m_CTL_LAYER2;
        private string m_CTL_LAYER3;
        private string m_CTL_LAYER4;
        /// <summary>
        /// The file rename group has an array plus three ANY strings; each of the five folder
        /// rename groups has an array plus one ANY1 string.
        /// </summary>
        private string[] m_CTL_RENFILE;
        private string m_CTL_RENFILE_ANY1;
        private string m_CTL_RENFILE_ANY2;
        private string m_CTL_RENFILE_ANY3;
        private string[] m_CTL_RENFLD1;
        private string m_CTL_RENFLD1_ANY1;
        private string[] m_CTL_RENFLD2;
        private string m_CTL_RENFLD2_ANY1;
        private string[] m_CTL_RENFLD3;
        private string m_CTL_RENFLD3_ANY1;
        private string[] m_CTL_RENFLD4;
        private string m_CTL_RENFLD4_ANY1;
        private string[] m_CTL_RENFLD5;
        private string m_CTL_RENFLD5_ANY1;
        
        public int ArraySize
        {
            set
            {
                m_ArraySize = value;
            }

            get
            {
                return m_ArraySize;
            }
        }
        
        public string ID
        {
            set
            {
                m_ID = value;
            }

            get
            {
                return m_ID;
            }
        }
        
        public string CTL_LAYER1
        {
            set
            {
                m_CTL_LAYER1 = value;
                // The check is on null only, so assigning "" still sets ID to CTL_LAYER1, while
                // assigning null leaves ID naming whichever control set it before.
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_LAYER1.ToString();
                }
            }

            get
            {
                return m_CTL_LAYER1;
            }
        }
        
        public string CTL_LAYER2
        {
            set
            {
                m_CTL_LAYER2 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_LAYER2.ToString();
                }
            }

            get
            {
                return m_CTL_LAYER2;
            }
        }
        
        public string CTL_LAYER3
        {
            set
            {
                m_CTL_LAYER3 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_LAYER3.ToString();
                }
            }

            get
            {
                return m_CTL_LAYER3;
            }
        }
        
        public string CTL_LAYER4
        {
            set
            {
                m_CTL_LAYER4 = value;
                // This follows the same pattern as the other layers; for example, setting
                // CTL_LAYER3 and then CTL_LAYER4 leaves ID naming CTL_LAYER4.
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_LAYER4.ToString();
                }
            }

            get
            {
                return m_CTL_LAYER4;
            }
        }
        
        /// <summary>
        /// XmlElement makes each array item its own CTL_RENFILE element, so XML with three
        /// CTL_RENFILE elements maps to a three-item array.
        /// </summary>
        [XmlElement("CTL_RENFILE")]
        public string[] CTL_RENFILE
        {
            set
            {
                m_CTL_RENFILE = value;
                // An empty array is non-null, so it still moves ID to CTL_RENFILE; only a null
                // array leaves ID as it was.
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFILE.ToString();
                }
            }

            get
            {
                return m_CTL_RENFILE;
            }
        }
        
        /// <summary>
        /// The three ANY strings each update ID under their own member, so the last one assigned a
        /// non-null value decides ID among them.
        /// </summary>
        public string CTL_RENFILE_ANY1
        {
            set
            {
                m_CTL_RENFILE_ANY1 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFILE_ANY1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFILE_ANY1;
            }
        }
        
        public string CTL_RENFILE_ANY2
        {
            set
            {
                m_CTL_RENFILE_ANY2 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFILE_ANY2.ToString();
                }
            }

            get
            {
                return m_CTL_RENFILE_ANY2;
            }
        }
        
        public string CTL_RENFILE_ANY3
        {
            set
            {
                m_CTL_RENFILE_ANY3 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFILE_ANY3.ToString();
                }
            }

            get
            {
                return m_CTL_RENFILE_ANY3;
            }
        }
        
        /// <summary>
        /// The folder rename groups repeat one shape for n from 1 to 5: an array serialized as
        /// repeated CTL_RENFLDn elements, plus one CTL_RENFLDn_ANY1 string.
        /// </summary>
        [XmlElement("CTL_RENFLD1")]
        public string[] CTL_RENFLD1
        {
            set
            {
                m_CTL_RENFLD1 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD1;
            }
        }
        
        public string CTL_RENFLD1_ANY1
        {
            set
            {
                m_CTL_RENFLD1_ANY1 = value;
                // Setting the ANY1 string after its array moves ID from CTL_RENFLD1 to
                // CTL_RENFLD1_ANY1, so ID can name only one of the pair at a time.
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD1_ANY1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD1_ANY1;
            }
        }
        
        [XmlElement("CTL_RENFLD2")]
        public string[] CTL_RENFLD2
        {
            set
            {
                m_CTL_RENFLD2 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD2.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD2;
            }
        }
        
        public string CTL_RENFLD2_ANY1
        {
            set
            {
                m_CTL_RENFLD2_ANY1 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD2_ANY1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD2_ANY1;
            }
        }
        
        [XmlElement("CTL_RENFLD3")]
        public string[] CTL_RENFLD3
        {
            set
            {
                m_CTL_RENFLD3 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD3.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD3;
            }
        }
        
        public string CTL_RENFLD3_ANY1
        {
            set
            {
                m_CTL_RENFLD3_ANY1 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD3_ANY1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD3_ANY1;
            }
        }
        
        [XmlElement("CTL_RENFLD4")]
        public string[] CTL_RENFLD4
        {
            set
            {
                m_CTL_RENFLD4 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD4.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD4;
            }
        }
        
        public string CTL_RENFLD4_ANY1
        {
            set
            {
                m_CTL_RENFLD4_ANY1 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD4_ANY1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD4_ANY1;
            }
        }
        
        /// <summary>
        /// This is the last folder group; its array and ANY1 string follow the same ID rule as the
        /// groups above.
        /// </summary>
        [XmlElement("CTL_RENFLD5")]
        public string[] CTL_RENFLD5
        {
            set
            {
                m_CTL_RENFLD5 = value;
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD5.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD5;
            }
        }
        
        public string CTL_RENFLD5_ANY1
        {
            set
            {
                m_CTL_RENFLD5_ANY1 = value;
                // If properties are set in declaration order, this setter runs last, so a non-null
                // value here would leave ID as CTL_RENFLD5_ANY1.
                if (value != null)
                {
                    m_ID = EnumSortCustomControlID.CTL_RENFLD5_ANY1.ToString();
                }
            }

            get
            {
                return m_CTL_RENFLD5_ANY1;
            }
        }
    }
}
