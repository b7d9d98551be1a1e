/*
 * Pairs an ID string with a ValueListList. The constructor creates the ValueListList, whose own
 * ValueList array starts null, but ID is left null rather than empty, unlike most models here.
 */
namespace DRADEVIO.SortDataModels.Sort
{
    public class SortCustomValue
    {
        private ValueListList m_ValueListList;
        private string m_ID;
        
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
        
        public ValueListList ValueListList
        {
            set
            {
                m_ValueListList = value;
            }

            get
            {
                return m_ValueListList;
            }
        }
        
        public SortCustomValue()
        {
            m_ValueListList = new ValueListList();
        }
    }
}
