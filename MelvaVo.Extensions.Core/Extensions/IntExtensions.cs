namespace MelvaVo.Extensions.Core.Extensions
{
    /// <summary>
    /// Extension methods for Int32 values
    /// </summary>
    public static class IntExtensions
    {
        /// <summary>
        /// Will return a value (e.g. 15th or 32nd)
        /// </summary>
        public static string AsOrdinal(this int value)
        {
            string suffix;

            // Negative values give negative remainders here, so they match no case and always take
            // "th".
            var lastDigit = value % 10;
            // This is the tens digit of the last two digits. 112 gives 1, so 11 to 13 in any
            // hundred take "th" through AdjustForTeens.
            var lastButOneDigit = (value % 100) / 10;

            switch (lastDigit)
            {
                case 1:
                    suffix = AdjustForTeens(lastButOneDigit, "st");
                    break;
                case 2:
                    suffix = AdjustForTeens(lastButOneDigit, "nd");
                    break;
                case 3:
                    suffix = AdjustForTeens(lastButOneDigit, "rd");
                    break;
                default:
                    suffix = "th";
                    break;
            }
            
            return $"{value}{suffix}";
        }
        
        /// <summary>
        /// Will return a usable page index: 1 when none or one below 1 is given
        /// </summary>
        public static int FormatPageIndex(this int? value)
        {
            // Null, 0 and negatives all become 1. For example, 3 stays 3.
            return value == null || value < 1 ? 1 : value.Value;
        }

        private static string AdjustForTeens(int lastButOneDigit, string defaultValue)
        {
            return lastButOneDigit == 1 ? "th" : defaultValue;
        }
    }
}
