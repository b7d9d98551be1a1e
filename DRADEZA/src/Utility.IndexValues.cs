using System;
using System.Globalization;
using System.Linq;

namespace DRADEZA
{
    public static partial class Utility
    {
        /// <summary>
        /// The value read with the index's date format (French or English letters, upper case:
        /// "JJ/MM/AAAA", "DD/MM/YYYY", "DD.MM.(YY)YY"), written back in that format; empty when it does not parse.
        /// </summary>
        public static string GetDateFromFormat(string format, string value)
        {
            string pattern = format.Replace('J', 'd').Replace('D', 'd').Replace('A', 'y').Replace('Y', 'y');
            // "(yy)yy" takes a year of two or four digits.
            foreach (string each in new[] { pattern.Replace("(yy)", "yy"), pattern.Replace("(yy)", "") }.Distinct())
            {
                DateTime date;
                if (DateTime.TryParseExact(value, each, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return date.ToString(each, CultureInfo.InvariantCulture);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Keeps a decimal written with a comma or a point; empties any other value.
        /// </summary>
        public static void ValidateDecimal(ref string value)
        {
            decimal number;
            if (!decimal.TryParse(value.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                value = string.Empty;
            }
        }
    }
}
