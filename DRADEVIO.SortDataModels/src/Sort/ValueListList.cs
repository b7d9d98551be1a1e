/*
 * Wraps an array of ValueList with a separate ArraySize int. XmlElement writes each item as a
 * sibling ValueList element, and since no constructor creates the array, it starts null while
 * ArraySize starts at 0.
 */
using System.Xml.Serialization;

namespace DRADEVIO.SortDataModels.Sort
{   
    public class ValueListList
    {
        private int m_ArraySize;
        private ValueList[] m_ValueList;
        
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
        
        [XmlElement("ValueList")]
        public ValueList[] ValueList
        {
            set
            {
                m_ValueList = value;
            }

            get
            {
                return m_ValueList;
            }
        }
    }
}
