using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The list editor's side of the lists database: a sub-list is a LIST row whose ID_PARENT is
    /// the item that opens it; top-level lists have no ID_PARENT.
    /// </summary>
    public static partial class LISTDB
    {
        /// <summary>
        /// Lists and items take their ids from one sequence: the editor's tree keys a node by the
        /// id of its list or item alone.
        /// </summary>
        private const string NextId = "(SELECT IFNULL(MAX(ID), 0) + 1 FROM (SELECT ID FROM LIST UNION ALL SELECT ID FROM ITEM))";

        private static int Execute(string sql, params object[] values)
        {
            using (var connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (var connection = Open())
            {
                return Command(connection, sql, values).ExecuteScalar();
            }
        }

        private static List<DBLIST> Lists(string sql, params object[] values)
        {
            var lists = new List<DBLIST>();
            using (var connection = Open())
            using (var reader = Command(connection, sql, values).ExecuteReader())
            {
                while (reader.Read())
                {
                    lists.Add(new DBLIST(reader.GetInt32(0), reader.GetString(1)));
                }
            }
            return lists;
        }

        public static List<DBLIST> GetListsManuelAndSemiAuto()
        {
            return Lists("SELECT ID, NAME FROM LIST WHERE ID_PARENT IS NULL ORDER BY ID");
        }

        public static DBLIST GetListByName(string name)
        {
            return Lists("SELECT ID, NAME FROM LIST WHERE NAME = @p0", name).FirstOrDefault();
        }

        public static bool IsNameListExists(string name)
        {
            return GetListByName(name) != null;
        }

        /// <summary>
        /// Adds a sub-list opened by the item idItem; returns the number of rows written.
        /// </summary>
        public static int AddList(string name, int idItem)
        {
            return Execute("INSERT INTO LIST (ID, NAME, ID_PARENT) VALUES (" + NextId + ", @p0, @p1)", name, idItem);
        }

        /// <summary>
        /// The id of the sub-list the item opens, -1 when it opens none.
        /// </summary>
        public static int GetIdSubList(int idItem)
        {
            var id = Scalar("SELECT ID FROM LIST WHERE ID_PARENT = @p0", idItem);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        /// <summary>
        /// The list that holds the item, -1 when none does.
        /// </summary>
        public static int GetIdParentList(int idItem)
        {
            var id = Scalar("SELECT ID_LIST FROM LIST_ITEM WHERE ID_ITEM = @p0", idItem);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        public static bool IsListWithoutParent(int idList)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LIST WHERE ID = @p0 AND ID_PARENT IS NULL", idList)) > 0;
        }

        public static bool ItemIsParentOfList(int idItem)
        {
            return GetIdSubList(idItem) != -1;
        }

        /// <summary>
        /// True when an item of the list opens a sub-list.
        /// </summary>
        public static bool ListHasSublist(int idList)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LIST JOIN LIST_ITEM ON LIST.ID_PARENT = LIST_ITEM.ID_ITEM WHERE LIST_ITEM.ID_LIST = @p0", idList)) > 0;
        }

        public static int DeleteItemsOfList(int idList)
        {
            Execute("DELETE FROM ITEM WHERE ID IN (SELECT ID_ITEM FROM LIST_ITEM WHERE ID_LIST = @p0)", idList);
            return Execute("DELETE FROM LIST_ITEM WHERE ID_LIST = @p0", idList);
        }

        public static int DeleteList(int idList)
        {
            return Execute("DELETE FROM LIST WHERE ID = @p0", idList);
        }

        public static int DeleteItem(int idItem)
        {
            Execute("DELETE FROM LIST_ITEM WHERE ID_ITEM = @p0", idItem);
            return Execute("DELETE FROM ITEM WHERE ID = @p0", idItem);
        }

        public static int UpdateItem(int idItem, string name)
        {
            return Execute("UPDATE ITEM SET NAME = @p1 WHERE ID = @p0", idItem, name);
        }

        public static int UpdateManualListName(int idList, string name)
        {
            return Execute("UPDATE LIST SET NAME = @p1 WHERE ID = @p0", idList, name);
        }

        /// <summary>
        /// True when an index of a saved workflow takes its values from the list (its LIST_NAME
        /// property holds the list's id).
        /// </summary>
        public static bool IsListUsedInWorkflow(int idList)
        {
            return IndexPropertiesOfList(idList).Any();
        }

        /// <summary>
        /// True when a workflow index on the list is of fixed depth (FIXED_DEPTH).
        /// </summary>
        public static bool IsFixedDepthList(int idList)
        {
            bool fixedDepth;
            return IndexPropertiesOfList(idList).Any(p => p.ContainsKey("FIXED_DEPTH") && bool.TryParse(p["FIXED_DEPTH"], out fixedDepth) && fixedDepth);
        }

        private static IEnumerable<Dictionary<string, string>> IndexPropertiesOfList(int idList)
        {
            if (!Directory.Exists(OBSConst.WORKFLOWS_FOLDER))
            {
                yield break;
            }
            foreach (var file in Directory.GetFiles(OBSConst.WORKFLOWS_FOLDER, "*.wf"))
            {
                XDocument workflow;
                try
                {
                    workflow = XDocument.Load(file);
                }
                catch (Exception ex)
                {
                    LogFileManager.Error("Workflow " + file, typeof(LISTDB), ex);
                    continue;
                }
                foreach (var properties in workflow.Descendants().Where(e => e.Elements("item").Any()))
                {
                    var values = new Dictionary<string, string>();
                    foreach (var item in properties.Elements("item"))
                    {
                        values[((string)item.Element("key") ?? string.Empty).Trim()] = ((string)item.Element("value") ?? string.Empty).Trim();
                    }
                    if (values.ContainsKey("LIST_NAME") && values["LIST_NAME"] == idList.ToString())
                    {
                        yield return values;
                    }
                }
            }
        }

        public static void DisplayErrorMessage()
        {
            MessageBox.Show(I18n._("SyviRioScan.msg.ListDBConnectionError"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
