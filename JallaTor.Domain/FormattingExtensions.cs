/*
 * Formats dates and decimal strings with the invariant culture, so the output is the same under
 * every culture.
 */
using System.Globalization;

namespace JallaTor.Domain
{
    public static class FormattingExtensions
    {
        public static string FormatAsDate(this DateTime source)
        {
            return source.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
        }

        public static string FormatAsDateTimeIncludingHoursMinutes(this DateTime source)
        {
            return source.ToString("dd MMM yyyy HH:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shows an invariant decimal string with at least two decimal places.
        /// </summary>
        public static string FormatEpt(this string source)
        {
            // Parses the string, then writes it again: "1.5" gives "1.50" and "2.12345" keeps all
            // five places. A string that is not a number throws FormatException.
            return decimal.Parse(source, CultureInfo.InvariantCulture).ToString("0.00############################", CultureInfo.InvariantCulture);
        }
    }
}
