using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The manual indexing's side of the lists database: the lists a list index can take, and the
    /// levels of a fixed-depth list (the list index, then its "SubListIndex" indexes by
    /// PARENT_LIST_NAME).
    /// </summary>
    public static partial class LISTDB
    {
        public static bool VerifyListsExist()
        {
            using (var connection = Open())
            {
                return Convert.ToInt32(Command(connection, "SELECT COUNT(*) FROM LIST WHERE ID_PARENT IS NULL").ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// The top-level lists.
        /// </summary>
        public static List<DBLIST> GetLists()
        {
            var lists = new List<DBLIST>();
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT ID, NAME FROM LIST WHERE ID_PARENT IS NULL ORDER BY ID").ExecuteReader())
            {
                while (reader.Read())
                {
                    lists.Add(new DBLIST(reader.GetInt32(0), reader.GetString(1)));
                }
            }
            return lists;
        }

        private static List<Index> Levels(Index list, List<Index> indexes)
        {
            var levels = new List<Index> { list };
            levels.AddRange(indexes.Where(i => i.Type == "SubListIndex" && i.Properties != null && i.Properties.ContainsKey("PARENT_LIST_NAME") && i.Properties["PARENT_LIST_NAME"] == list.Name));
            return levels;
        }

        private static bool IsFixedDepth(Index index)
        {
            bool fixedDepth;
            return index.Type == "list" && index.Properties != null && index.Properties.ContainsKey("FIXED_DEPTH") && bool.TryParse(index.Properties["FIXED_DEPTH"], out fixedDepth) && fixedDepth;
        }

        /// <summary>
        /// False, with a message, when a level of a list has a value while the level above it
        /// has none.
        /// </summary>
        public static bool VerifyIfParentLevelIsEmpty(List<Index> indexes)
        {
            foreach (Index list in indexes.Where(i => i.Type == "list"))
            {
                List<Index> levels = Levels(list, indexes);
                for (int i = 1; i < levels.Count; i++)
                {
                    if (!string.IsNullOrEmpty(levels[i].Value) && string.IsNullOrEmpty(levels[i - 1].Value))
                    {
                        MessageBox.Show(string.Format(I18n._("LISTDB.msg.ParentLevelEmpty"), levels[i - 1].Name), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the values typed in the levels of a fixed-depth list that the list does not hold
        /// yet, each level under the item chosen above it.
        /// </summary>
        public static void AddItemToFixeDepthList(List<Index> indexes)
        {
            foreach (Index list in indexes.Where(IsFixedDepth))
            {
                int idList = int.Parse(list.Properties["LIST_NAME"]);
                foreach (Index level in Levels(list, indexes))
                {
                    if (string.IsNullOrEmpty(level.Value) || idList == -1)
                    {
                        break;
                    }
                    DBITEM item = GetItemsOfList(idList).FirstOrDefault(i => i.NAME == level.Value);
                    if (item == null)
                    {
                        AddItem(level.Value);
                        item = new DBITEM(MaxId("ITEM"), level.Value);
                        AddListItem(item.ID, idList);
                    }
                    idList = GetIdSubList(item.ID);
                }
            }
        }
    }
}
