using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DRADEZA
{
    public static partial class Utility
    {
        /// <summary>
        /// True when the name holds a character a file or list name can't have: \ / : * ? " &lt; &gt; |
        /// </summary>
        public static bool IsValidateString(string name)
        {
            return name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0;
        }

        /// <summary>
        /// The values of a CSV file, every cell of every line, the cells split at ';' or ','.
        /// </summary>
        public static List<string> GetCsvItemsWithSeparator(string file)
        {
            return File.ReadAllLines(file, Encoding.UTF8)
                       .SelectMany(line => line.Split(';', ','))
                       .Select(value => value.Trim().Trim('"'))
                       .Where(value => value.Length > 0)
                       .ToList();
        }

        /// <summary>
        /// Writes the items' names to a CSV file, one a line.
        /// </summary>
        public static void WriteItems(List<DBITEM> items, string file)
        {
            File.WriteAllLines(file, items.Select(item => item.NAME), Encoding.UTF8);
        }
    }
}
