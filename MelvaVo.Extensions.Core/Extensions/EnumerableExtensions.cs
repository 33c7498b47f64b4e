/*
 * Extensions that join a string sequence into one string, wrapping each item in a delimiter and
 * putting a separator between items; the shorter overloads default to a comma and no delimiter.
 */
using System.Collections.Generic;
using System.Text;

namespace MelvaVo.Extensions.Core.Extensions
{
    public static class EnumerableExtensions
    {
        public static string Join(this IEnumerable<string> source)
        {
            return Join(source, ",", string.Empty);
        }

        public static string Join(this IEnumerable<string> source, string seperator)
        {
            return Join(source, seperator, string.Empty);
        }

        public static string Join(this IEnumerable<string> source, string separator, string delimiter)
        {
            if (source == null) return string.Empty;

            var sb = new StringBuilder();
            var first = true;
            foreach (var s in source)
            {
                // The first flag puts separators only between items, e.g. [a, b] with separator
                // ';' and delimiter '*' gives *a*;*b*, and an empty sequence gives an empty
                // string.
                if (!first) sb.Append(separator);
                first = false;
                sb.AppendFormat("{0}{1}{2}", delimiter, s, delimiter);
            }

            return sb.ToString();
        }
    }
}
