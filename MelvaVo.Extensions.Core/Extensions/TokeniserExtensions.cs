/*
 * Joins a Tokeniser's Words into one string, with each overload filling in a default and calling
 * the next.
 */
using System;
using System.Linq;

namespace MelvaVo.Extensions.Core.Extensions
{
    public static class TokeniserExtensions
    {
        #region Joining

        public static string Join(this Tokeniser source)
        {
            // The default separator is a comma.
            return source.Join(",");
        }

        public static string Join(this Tokeniser source, string separator)
        {
            return source.Join(separator, String.Empty);
        }

        public static string Join(this Tokeniser source, string separator, string delimiter)
        {
            // The work goes to a Join extension on the sequence of words.
            return source.Words.AsEnumerable().Join(separator, delimiter);
        }

        #endregion Joining
    }
}
