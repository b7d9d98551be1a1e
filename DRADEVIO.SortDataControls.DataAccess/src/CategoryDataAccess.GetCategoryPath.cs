using DRADEVIO.BestDataModels;

namespace DRADEVIO.SortDataControls.DataAccess
{
    public partial class CategoryDataAccess
    {
        /// <summary>
        /// The folder path the category buttons of a node chose, relative to the sort root: the
        /// names of its categories, each followed by "\" (for example "A\B\"); empty when none is
        /// chosen. The node lists the chosen category IDs joined by ","; "CATFIN" (next) buttons
        /// add nothing. The session is the panel session that registered the categories
        /// (GetCategoryData(id) gives the category the ID stands for).
        /// </summary>
        public string GetCategoryPath(string categoryNode, dynamic session)
        {
            string path = "";
            if (string.IsNullOrEmpty(categoryNode))
            {
                return path;
            }
            foreach (string nodeID in categoryNode.Split(','))
            {
                if (nodeID == "" || nodeID.Contains("CATFIN") || !nodeID.Contains("CAT_"))
                {
                    continue;
                }
                CategoryData data = session.GetCategoryData(nodeID);
                if (data != null)
                {
                    path += data.Category.Name + "\\";
                }
            }
            return path;
        }
    }
}
