/*
 * Extends the base CategoryData with one int Layer, which defaults to 0 and is stored unchecked.
 */
using DRADEVIO.BestDataModels;

namespace DRADEVIO.SortDataModels.Panel
{
    public class CategoryData : BestDataModels.CategoryData
    {
        private int m_Layer;

        public int Layer
        {
            set { m_Layer = value; }
            get { return m_Layer; }
        }
    }
}
