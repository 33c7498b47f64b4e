using System;
using System.ComponentModel;

namespace MelvaVo.Extensions.Core.DataConvertion
{
    /// <summary>
    /// Converts a safe type
    /// </summary>
    public static class SafeConvert
    {
        /// <summary>
        /// Safely converts a string to a type supplied by the T parameter
        /// </summary>
        /// <typeparam name="T">The type to convert to</typeparam>
        /// <param name="source">The source string</param>
        /// <param name="defaultValue">The default value to use if the type cannot be converted</param>
        /// <returns>Either a safe converted type of the supplied source, or the supplied default value</returns>
        public static T Convert<T>(object source, T defaultValue)
        {
            // Null always gives the default, before any converter lookup.
            if (source == null)
                return defaultValue;

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            if (!converter.CanConvertFrom(StringType))
                return defaultValue;

            try
            {
                // Converts through the source's ToString text, so any object works if that text
                // parses. For example, the int 42 goes through "42".
                return (T)converter.ConvertFromString(source.ToString());
            }
            catch (Exception)
            {
                // Any conversion failure returns the default instead of throwing.
                return defaultValue;
            }
        }

        private static readonly Type StringType = typeof(string);
    }
}
