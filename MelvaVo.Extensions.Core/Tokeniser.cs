using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelvaVo.Extensions.Core
{
    /// <summary>
    /// Provides string token processing, similar to the String.Split()
    /// family of functions.
    /// 
    /// Optimised for performance, hence the lazy fallback approach demonstrated below
    /// </summary>
    public class Tokeniser
    {
        /// <summary>
        /// The first word in the collection
        /// 
        /// The source collection is guaranteed to contain one or more words
        /// </summary>
        public string FirstWord => Words?.Count > 0 ? Words[0] : null;

        /// <summary>
        /// The last word in the collection
        /// </summary>
        public string LastWord => Words?.Count > 0 ? Words[Words.Count - 1] : null;

        /// <summary>
        /// Returns a collection of the tokenised words
        /// </summary>
        public IList<string> Words { get; }

        /// <summary>
        /// Returns the tokenised word count
        /// </summary>
        public int Count => Words.Count;

        /// <summary>
        /// Defaults to a comma separator and a double-quote delimiter.
        /// </summary>
        public Tokeniser(string source) : this(source, ',', '"')
        {
        }

        public Tokeniser(string source, char separator) : this(source, separator, '"')
        {
        }

        public Tokeniser(string source, char separator, char delimiter)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));

            // Both split paths return at least one word, even for an empty source.
            Words = PerformSplit(source, separator, delimiter);
        }

        /// <summary>
        /// Without a delimiter this falls back to String.Split. Delimiters toggle quoting and are
        /// dropped, and separators inside quotes stay text: a,"b,c",d gives a, b,c and d.
        /// </summary>
        private IList<string> PerformSplit(string source, char separator, char delimiter)
        {
            // do we even need to be clever?
            if (-1 == source.IndexOf(delimiter)) return source.Split(separator);

            var words = new List<string>();

            var builder = new StringBuilder();
            var inside = false;
            
            foreach (var c in source)
            {
                if (c == delimiter)
                {
                    // An unmatched delimiter leaves quoting on, so every later separator is kept
                    // as text.
                    inside = !inside;
                    continue;
                }

                if (inside)
                {
                    builder.Append(c);
                    continue;
                }

                if (c == separator)
                {
                    words.Add(builder.ToString());
                    builder = new StringBuilder();
                    continue;
                }

                builder.Append(c);
            }

            // Added even when empty, so a trailing separator yields an empty last word, as
            // String.Split does.
            words.Add(builder.ToString());

            return words;
        }
    }
}
