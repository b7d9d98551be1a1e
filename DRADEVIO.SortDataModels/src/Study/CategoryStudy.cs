/*
 * Plain record of a parent string, a folder name and a count, starting as empty strings and 0. It
 * has no Serializable attribute, and Count is stored as given without any range check.
 */
namespace DRADEVIO.SortDataModels.Study
{
    public class CategoryStudy
    {
        private string m_Parent;
        private string m_FolderName;
        private int m_Count;

        public CategoryStudy()
        {
            this.m_Parent = "";
            this.m_FolderName = "";
            this.m_Count = 0;
        }

        public string Parent
        {
            set { m_Parent = value; }
            get { return m_Parent; }
        }

        public string FolderName
        {
            set { m_FolderName = value; }
            get { return m_FolderName; }
        }

        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }


    }
}
