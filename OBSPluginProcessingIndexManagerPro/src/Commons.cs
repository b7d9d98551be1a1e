using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// Reads index formats: "T(5)", "N(3)", or a formatted one such as "A(3)-N(4)", where A is text,
    /// N a number, T text and numbers, and anything between the parts is a separator.
    /// </summary>
    public static class Commons
    {
        private static readonly Regex Part = new Regex(@"[A-Z]\(\d+\)");

        /// <summary>
        /// The parts and separators of a format, in order.
        /// </summary>
        public static List<string> FormatParts(string format)
        {
            var parts = new List<string>();
            int position = 0;
            foreach (Match match in Part.Matches(format))
            {
                if (match.Index > position)
                {
                    parts.Add(format.Substring(position, match.Index - position));
                }
                parts.Add(match.Value);
                position = match.Index + match.Length;
            }
            if (position < format.Length)
            {
                parts.Add(format.Substring(position));
            }
            return parts;
        }

        public static string TypeOfPart(string part)
        {
            if (!Part.IsMatch(part))
            {
                return "Separator";
            }
            switch (part[0])
            {
                case 'A':
                    return "Texte";
                case 'N':
                    return "Nombre";
                default:
                    return "Texte et Nombre";
            }
        }

        /// <summary>
        /// The length in brackets; for a separator, its own length.
        /// </summary>
        public static string PartLength(string part)
        {
            Match match = Regex.Match(part, @"\((\d+)\)");
            return match.Success ? match.Groups[1].Value : part.Length.ToString();
        }

        /// <summary>
        /// The characters of a mask that are neither digits nor letters slots.
        /// </summary>
        public static char[] GetSeparator(string mask)
        {
            return mask.Where(c => "09#LlCcAa?&".IndexOf(c) < 0).Distinct().ToArray();
        }

        public static TheIndexTypes ConvertFromTypeIndex(string type)
        {
            switch (type.ToLower())
            {
                case "numeric":
                case "number":
                    return TheIndexTypes.Number;
                case "decimal":
                    return TheIndexTypes.Decimal;
                case "date":
                    return TheIndexTypes.Date;
                case "formated":
                    return TheIndexTypes.Formated;
                default:
                    return TheIndexTypes.Text;
            }
        }
    }
}
