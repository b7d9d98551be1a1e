/*
 * Fills a ComboBox from a two-column DataTable, with an integer Value and a Text looked up in the
 * shared ResourceManager under the key "STR{screenId}_CMB_{n}". Both overloads step n up from
 * rmStartNum for dataSize items and bind the table with Text shown and Value as the selected
 * value. The second overload leaves out the listed resource numbers while still numbering the
 * values it adds without gaps.
 */
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using SortManagerSetting.Control;

namespace SortManagerSetting.Utility
{
	class ControlUtil
	{
		static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

		/// <summary>
		/// コンボボックスを初期化します
		/// </summary>
		/// <param name="cmb">コンボボックスオブジェクト</param>
		/// <param name="screenId">対象画面ID</param>
		/// <param name="rmStartNum">RMファイル上の開始番号</param>
		/// <param name="dataStartNum">コンボボックスのValueMemberの開始番号</param>
		/// <param name="dataSize">表示するコンボボックスのアイテム数</param>
		public static void InitComboBox(ComboBox cmb, int screenId, int rmStartNum, int dataStartNum, int dataSize)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Value", typeof(int));
			table.Columns.Add("Text", typeof(string));
			int val = dataStartNum;
			for (int i = 0; i < dataSize; i++)
			{
				DataRow row = table.NewRow();
				row["Value"] = val;
				// For example, screenId 33, rmStartNum 1 and i 2 look up "STR33_CMB_3" and store
				// the value dataStartNum + 2.
				row["Text"] = rm.GetString("STR" + screenId.ToString() + "_CMB_" + (rmStartNum + i).ToString());
				table.Rows.Add(row);
				val++;
			}
			cmb.DataSource = table;
			cmb.DisplayMember = "Text";
			cmb.ValueMember = "Value";
		}
		/// <summary>
		/// コンボボックスを初期化します
		/// </summary>
		/// <param name="cmb">コンボボックスオブジェクト</param>
		/// <param name="screenId">対象画面ID</param>
		/// <param name="rmStartNum">RMファイル上の開始番号</param>
		/// <param name="dataStartNum">コンボボックスのValueMemberの開始番号</param>
		/// <param name="dataSize">コンボボックスのアイテムの全体数</param>
		/// <param name="excludedList">入れないRMファイルの文字列番号</param>
		public static void InitComboBox(ComboBox cmb, int screenId, int rmStartNum, int dataStartNum, int dataSize, List<int> excludedList)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Value", typeof(int));
			table.Columns.Add("Text", typeof(string));
			int val = dataStartNum;
			bool isAdd = true;
			for (int i = 0; i < dataSize; i++)
			{
				isAdd = true;
				// The excluded numbers are compared with the resource number rmStartNum + i, not
				// with the Value.
				foreach (int exNum in excludedList)
				{
					if (exNum == rmStartNum + i)
					{
						isAdd = false;
					}
				}
				if (isAdd)
				{
					DataRow row = table.NewRow();
					row["Value"] = val;
					row["Text"] = rm.GetString("STR" + screenId.ToString() + "_CMB_" + (rmStartNum + i).ToString());
					table.Rows.Add(row);
					// The value only goes up for rows that are added. For example, rmStartNum 1,
					// dataStartNum 0, dataSize 4 and excludedList [2] add resources 1, 3 and 4
					// with values 0, 1 and 2.
					val++;
				}
			}
			cmb.DataSource = table;
			cmb.DisplayMember = "Text";
			cmb.ValueMember = "Value";
		}
	}
}
