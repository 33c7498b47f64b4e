using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MelvaVo.Extensions.Core.Extensions
{
    /// <summary>
    /// Simple extensions for string, making it easier to perform various operations that .NET does not have.
    /// </summary>
    public static class StringExtensions
    {
        #region Constants & Variables

        /// <summary>
        /// Both patterns are built and compiled once when the type loads, then shared by every
        /// call.
        /// </summary>
        private static readonly Regex OrdinalRegex = new Regex(ORDINAL_PATTERN, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private static readonly Regex EmailRegex = new Regex(EMAIL_PATTERN, RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private static readonly Type StringType = typeof(string);

        private const string UPPERCASE = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string LOWERCASE = "abcdefghijklmnopqrstuvwxyz";
        private const string VOWELS = "AEIOUaeiou";
        private const string CONSONANTS = "BCDFGHJKLMNPQRSTVWXYZbcdfghjklmnpqrstvwxyz";
        private const string NUMBERS = "0123456789";
        /// <summary>
        /// Only these characters count as punctuation for RemovePunctuation, including ¬, ¦ and £.
        /// Other symbols are left in place.
        /// </summary>
        private const string PUNCTUATION = ":;`¬¦!£$%^&*()_-+={}[]@'~#<>,.?/|\\\"";
        private const string SYMBOL_PUNCTUATION = "!_:$£#^";
        private const string ALL_ALPHA = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        private const string ALL_ALPHA_PLUS_SPACE = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz ";
        /// <summary>
        /// This is built from other constants so it stays a compile-time constant. Adding to
        /// SYMBOL_PUNCTUATION widens what IsSymbolicName accepts.
        /// </summary>
        private const string SYMBOLIC_NAME = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789" + SYMBOL_PUNCTUATION;
        private const string EMAIL_PATTERN = @"^[a-z0-9._%+-]+@[a-z0-9.-]+\.[a-z]{2,4}$";
        /// <summary>
        /// Leading digits are optional. The lookbehind stops 11st, 12nd and 13rd, so those numbers
        /// only match through 1[1-3]th: "21st" and "111th" match, "12nd" and "21th" do not.
        /// </summary>
        private const string ORDINAL_PATTERN = @"^[0-9]*(1[1-3]th|(?<!1)(1st|2nd|3rd)|4th|5th|6th|7th|8th|9th|0th)$";

        #endregion

        #region Configuration

        /// <summary>
        /// Returns the application configured UPPERCASE character array. Defaults to "ABCDEFGHIJKLMNOPQRSTUVWXYZ"
        /// </summary>
        public static string UppercaseCharacters
        {
            get { return UPPERCASE; }
        }

        /// <summary>
        /// Returns the application configured LOWERCASE character array. Defaults to "abcdefghijklmnopqrstuvwxyz"
        /// </summary>
        public static string LowercaseCharacters
        {
            get { return LOWERCASE; }
        }

        /// <summary>
        /// Returns the application configured ALL_ALPHA character array. Defaults to "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"
        /// </summary>
        public static string AllAlphaCharacters
        {
            get { return ALL_ALPHA; }
        }

        /// <summary>
        /// Returns the application configured ALL_ALPHA character array plus a space
        /// </summary>
        public static string AllAlphaCharactersPlusSpace
        {
            get { return ALL_ALPHA_PLUS_SPACE; }
        }

        /// <summary>
        /// Returns the application configured VOWELS character array. Defaults to "AEIOUaeiou"
        /// </summary>
        public static string Vowels
        {
            get { return VOWELS; }
        }

        /// <summary>
        /// Returns the application configured CONSONANTS character array. Defaults to "BCDFGHJKLMNPQRSTVWXYZbcdfghjklmnpqrstvwxyz"
        /// </summary>
        public static string Consonants
        {
            get { return CONSONANTS; }
        }

        /// <summary>
        /// Returns the application configured NUMBERS character array. Defaults to "0123456789"
        /// </summary>
        public static string NumericCharacters
        {
            get { return NUMBERS; }
        }

        /// <summary>
        /// Returns the application configured PUNCTUATION character array. Defaults to ":;`¬¦!£$%^&amp;*()_-+={}[]@'~#&lt;&gt;,.?/|\\\""
        /// </summary>
        public static string Punctuation
        {
            get { return PUNCTUATION; }
        }

        /// <summary>
        /// Returns the application configured SYMBOL_NAME character array. Defaults to "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!_:$£#^"
        /// </summary>
        public static string SymbolicNameCharacters
        {
            get { return SYMBOLIC_NAME; }
        }

        #endregion

        #region Null

        /// <summary>
        /// A strongly typed and readable way to determine if a string is null
        /// </summary>
        /// <param name="source">The string that should be checked for null</param>
        /// <returns>True when the string is Null</returns>
        public static bool IsNull(this string source)
        {
            return source == null;
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is not null
        /// </summary>
        /// <param name="source">The string that should be checked for not null</param>
        /// <returns>True when the string is not null</returns>
        public static bool IsNotNull(this string source)
        {
            return !IsNull(source);
        }

        #endregion

        #region "Valid" content

        /// <summary>
        /// A strongly typed and readable way to determine if a string is empty
        /// </summary>
        /// <param name="source">The string that should be checked for empty</param>
        /// <returns>True when the string is empty</returns>
        public static bool IsEmpty(this string source)
        {
            // Null is not empty, so IsNotEmpty returns true for null.
            return !IsNull(source) && source.Length == 0;
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is not empty
        /// </summary>
        /// <param name="source">The string that should be checked for not empty</param>
        /// <returns>True when the string is not empty</returns>
        public static bool IsNotEmpty(this string source)
        {
            return !IsEmpty(source);
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is empty or null
        /// </summary>
        /// <param name="source">The string that should be checked for emptyness or null</param>
        /// <returns>True when the string is null or empty</returns>
        public static bool IsNullOrEmpty(this string source)
        {
            return IsNull(source) || IsEmpty(source);
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is not empty or not null
        /// </summary>
        /// <param name="source">The string that should be checked for emptyness or null</param>
        /// <returns>True when the string is not null or empty</returns>
        public static bool IsNotNullOrEmpty(this string source)
        {
            return !IsNullOrEmpty(source);
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is white space or not
        /// </summary>
        /// <param name="source">The string that should be checked for whitespace</param>
        /// <returns>True when the string is blank</returns>
        public static bool IsBlank(this string source)
        {
            // Trim strips all Unicode whitespace, so tabs or newlines alone count as blank. Null
            // is not blank.
            return !IsNull(source) && IsEmpty(source.Trim());
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is not white space or not
        /// </summary>
        /// <param name="source">The string that should be checked for whitespace</param>
        /// <returns>True when the string is not blank</returns>
        public static bool IsNotBlank(this string source)
        {
            // Null gives false here, so for null this is not the negation of IsBlank.
            return !IsNull(source) && IsNotEmpty(source.Trim());
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is null, empty or whitespace
        /// </summary>
        /// <param name="source">The string that should be checked for null, empty or whitespace</param>
        /// <returns>True when the string is null, empty or whitespace</returns>
        public static bool IsNullEmptyOrBlank(this string source)
        {
            // True for null, "" and whitespace-only strings. IsNotNullEmptyOrBlank is therefore
            // true only when at least one non-whitespace character is present.
            return IsNullOrEmpty(source) || IsBlank(source);
        }

        /// <summary>
        /// A strongly typed and readable way to determine if a string is not null, not empty and not whitespace
        /// </summary>
        /// <param name="source">The string that should be checked for null, not empty and not whitespace</param>
        /// <returns>True when the string is null, not empty and not whitespace</returns>
        public static bool IsNotNullEmptyOrBlank(this string source)
        {
            return !IsNullEmptyOrBlank(source);
        }

        #endregion

        #region Type Checking

        /// <summary>
        /// Determines if a string is purely numeric
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is numeric</returns>
        public static bool IsNumeric(this string source)
        {
            // The guard matters because All is true for an empty sequence. Only ASCII digits pass,
            // so "-1", "1.5" and " 1" fail. Length is unlimited, unlike IsInteger.
            return !IsNullEmptyOrBlank(source) && source.All(character => -1 != NUMBERS.IndexOf(character));
        }

        /// <summary>
        /// Determines if a string is not purely numeric
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is not numeric</returns>
        public static bool IsNotNumeric(this string source)
        {
            return !IsNumeric(source);
        }

        /// <summary>
        /// Determines if a string is purely alphabetical
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is alphabetic</returns>
        public static bool IsAlphabetic(this string source)
        {
            // Spaces inside the string are allowed, so "New York" passes. Only ASCII letters
            // count, so "é" fails.
            return !IsNullEmptyOrBlank(source) && source.All(character => -1 != ALL_ALPHA_PLUS_SPACE.IndexOf(character));
        }

        /// <summary>
        /// Determines if a string is not purely alphabetical
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is not alphabetic</returns>
        public static bool IsNotAlphabetic(this string source)
        {
            return !IsAlphabetic(source);
        }

        /// <summary>
        /// Determines if a string is a whole number (positive, negative or zero)
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is a whole number</returns>
        public static bool IsInteger(this string source)
        {
            // Int64.TryParse with default styles allows a sign and surrounding whitespace, so " -5
            // " passes. Values beyond the Int64 range fail.
            return !IsNullEmptyOrBlank(source) && Int64.TryParse(source, out _);
        }

        /// <summary>
        /// Determines if a string is not a whole number (positive, negative or zero)
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is not a whole number</returns>
        public static bool IsNotInteger(this string source)
        {
            return !IsInteger(source);
        }

        /// <summary>
        /// Determines if a string is a decimal number (positive, negative or zero)
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is a decimal number</returns>
        public static bool IsReal(this string source)
        {
            // Parsing uses the current culture, so which character is the decimal separator and
            // which is the thousands separator depends on the machine's settings.
            return !IsNullEmptyOrBlank(source) && Double.TryParse(source, out _);
        }

        /// <summary>
        /// Determines if a string is not a decimal number (positive, negative or zero)
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is not a decimal number</returns>
        public static bool IsNotReal(this string source)
        {
            return !IsReal(source);
        }

        /// <summary>
        /// Determines if a string is an ordinal (number and "st", "nd", "th" numeric suffix)
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is a ordinal</returns>
        public static bool IsOrdinal(this string source)
        {
            // Case is ignored by the regex, so "2ND" passes.
            return !IsNullEmptyOrBlank(source) && OrdinalRegex.IsMatch(source);
        }

        /// <summary>
        /// Determines if a string is not an ordinal (number and "st", "nd", "th" numeric suffix)
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is not a ordinal</returns>
        public static bool IsNotOrdinal(this string source)
        {
            return !IsOrdinal(source);
        }

        /// <summary>
        /// Determines if a string conforms to the format of a symbolic name, those used by programming languages. A valid symbolic name must
        /// be either alphabetic or alpha-numeric, be non-blank (not empty or null) and may contain one or more of a number 
        /// of non-alphabetic or numeric symbols.
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is a symbolic name as defined above</returns>
        public static bool IsSymbolicName(this string source)
        {
            // Digits and symbols may come first, so "1abc" passes. Spaces are not allowed.
            return !IsNullEmptyOrBlank(source) && source.All(character => -1 != SYMBOLIC_NAME.IndexOf(character));
        }

        /// <summary>
        /// Determines if a string is not conform to the format of a symbolic name, those used by programming languages. A valid symbolic name must
        /// be either alphabetic or alpha-numeric, be non-blank (not empty or null) and may contain one or more of a number 
        /// of non-alphabetic or numeric symbols.
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is not a symbolic name as defined above</returns>
        public static bool IsNotSymbolicName(this string source)
        {
            return !IsSymbolicName(source);
        }

        /// <summary>
        /// Determines if a string is a valid email address
        /// </summary>
        /// <param name="source">The string to test</param>
        /// <returns>True when the string is a valid email address</returns>
        public static bool IsEmailAddress(this string source)
        {
            return !IsNullEmptyOrBlank(source) && EmailRegex.IsMatch(source);
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Converts a string to a Guid value, or if it cannot be converted, returns Guid.Empty
        /// </summary>
        /// <param name="source">The string to convert</param>
        /// <returns>The Guid as a type Guid</returns>
        public static Guid ToGuid(this string source)
        {
            // Null and unparsable input both come back as Guid.Empty.
            if (!Guid.TryParse(source, out Guid guid))
                guid = Guid.Empty;
            return guid;
        }

        /// <summary>
        /// Truncates a string to a specified length, with an optional suffix (such as a continuation symbol or text to append)
        /// </summary>
        /// <param name="source">The string to truncate</param>
        /// <param name="length">The max length for the returned string (including suffix)</param>
        /// <param name="suffix">A continuation for the string</param>
        /// <returns>The truncated and suffixed string</returns>
        public static string Truncate(this string source, int length, string suffix = null)
        {
            // Length is reduced so the suffix fits within it. With "Hello world", 9 and "..." the
            // text budget becomes 6.
            if (!String.IsNullOrEmpty(suffix))
                length -= suffix.Length;

            // Adding the suffix length back compares against the caller's original length, so
            // strings that already fit return unchanged without a suffix. Continuing the example,
            // "Hello " is trimmed to "Hello", giving "Hello..." (8 chars). Math.Max keeps a length
            // smaller than the suffix from going negative; then only the suffix is returned.
            // Source must not be null.
            return source.Length <= length + (suffix ?? String.Empty).Length ? source : source.Substring(0, Math.Max(length, 0)).Trim() + (suffix ?? String.Empty);
        }

        /// <summary>
        /// Splits a comma separated string into its trimmed, non-empty entries
        /// </summary>
        /// <param name="source">The comma separated string</param>
        /// <returns>The list of entries</returns>
        public static List<string> CreateListFromCommaSeparatedEntries(this string source)
        {
            // Only commas split entries: " a , ,b" gives ["a","b"]. Source must not be null.
            return source.Split(',').Select(entry => entry.Trim()).Where(entry => entry.Length > 0).ToList();
        }

        #endregion

        #region Exclusion

        /// <summary>
        /// Removes a collection of specified characters from a string
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <param name="removeList">The string containing the list of characters to remove</param>
        /// <returns>The updated string with the offending charcaters removed</returns>
        public static string RemoveCharacters(this string source, string removeList)
        {
            // Null and empty input come back as they are, so null stays null.
            if (string.IsNullOrEmpty(source))
                return source;

            if (string.IsNullOrEmpty(removeList))
                return source;

            StringBuilder builder = new StringBuilder(source.Length);
            // Each character is checked against removeList by ordinal char match, so the cost
            // grows with both lengths.
            foreach (char c in source.Where(c => -1 == removeList.IndexOf(c)))
            {
                builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Removes HTML tags and returns just text
        /// </summary>
        /// <param name="source">The souce html string</param>
        /// <returns>The text content</returns>
        public static string RemoveHtmlTags(this string source)
        {
            // Unlike RemoveCharacters, null and whitespace-only input return an empty string.
            if (IsNullEmptyOrBlank(source))
                return String.Empty;

            // Output never exceeds the input, so an array of source length is enough.
            char[] array = new char[source.Length];

            int arrayIndex = 0;
            bool inside = false;

            // Everything from a '<' up to the next '>' is dropped, even text such as "a < b". A
            // lone '>' is dropped. Entities are not decoded.
            foreach (char let in source)
            {
                if (let == '<')
                {
                    inside = true;
                    continue;
                }

                if (let == '>')
                {
                    inside = false;
                    continue;
                }

                if (!inside)
                {
                    array[arrayIndex] = let;
                    arrayIndex++;
                }
            }

            return new string(array, 0, arrayIndex);
        }

        /// <summary>
        /// Removes the vowel characters from a string
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with vowels removed</returns>
        public static string RemoveVowels(this string source)
        {
            return RemoveCharacters(source, VOWELS);
        }

        /// <summary>
        /// Removes the consonant characters from a string
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with consonants removed</returns>
        public static string RemoveConsonants(this string source)
        {
            return RemoveCharacters(source, CONSONANTS);
        }

        /// <summary>
        /// Removes the standard English alphabetical characters from a string
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with alphabetic characters removed</returns>
        public static string RemoveAlphabetics(this string source)
        {
            return RemoveCharacters(source, ALL_ALPHA);
        }

        /// <summary>
        /// Removes the punctuation charcaters from a string
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with punctuation removed</returns>
        public static string RemovePunctuation(this string source)
        {
            return RemoveCharacters(source, PUNCTUATION);
        }

        /// <summary>
        /// Removes the numeric characters from a string
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with numeric characters removed</returns>
        public static string RemoveNumbers(this string source)
        {
            return RemoveCharacters(source, NUMBERS);
        }

        /// <summary>
        /// Removes all the extra whitespace in a string leaving only single-spaces
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with extra whitespace removed</returns>
        public static string RemoveExtraWhiteSpace(this string source)
        {
            if (String.IsNullOrEmpty(source))
                return source;

            // Whitespace-only input returns a single space, not an empty string.
            if (IsBlank(source))
                return " ";

            // Only these three characters become spaces. Other whitespace is kept except where the
            // final Trim removes it at the ends.
            source = source.Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');

            // A single Replace pass only halves runs, so it repeats: 5 spaces become 3, then 2,
            // then 1.
            while (-1 != source.IndexOf("  ", StringComparison.OrdinalIgnoreCase))
            {
                source = source.Replace("  ", " ");
            }
            return source.Trim();
        }

        /// <summary>
        /// Removes all the double letters in a string leaving only single instances of the char
        /// </summary>
        /// <param name="source">The string to operator on</param>
        /// <returns>The updated string with multiple letters removed</returns>
        public static string RemoveMultipleLetters(this string source)
        {
            // Null and whitespace-only input are returned unchanged.
            if (IsNullEmptyOrBlank(source))
                return source;

            StringBuilder builder = new StringBuilder(source.Length);
            // The buffer starts as a space, so one leading space is dropped: " ab" becomes "ab".
            char buffer = ' ';
            foreach (char c in source)
            {
                // Any repeated character collapses, not just letters: "book" gives "bok" and "a
                // b" gives "a b". The comparison is case-sensitive, so "Aa" stays.
                if (buffer != c) builder.Append(c);
                buffer = c;
            }
            return builder.ToString();
        }

        #endregion

        #region Matching

        /// <summary>
        /// Determines and indicates a match against a supplied 'other' string. A match is determined with 
        /// a case insensitive comparison including null, empty string and whitespace taken into account.
        /// </summary>
        /// <param name="source">The source string</param>
        /// <param name="other">The other string to compare</param>
        /// <returns>True when the strings are a case insensitive match</returns>
        public static bool IsMatch(this string source, string other)
        {
            return source.IsCaseAndCultureInsensitiveMatch(other);
        }

        /// <summary>
        /// Determines and indicates a match against a supplied 'other' string. A match is determined with a case 
        /// and culture insensitive comparison including null, empty string and whitespace taken into account.
        /// </summary>
        /// <param name="source">The source string</param>
        /// <param name="other">The other string to compare</param>
        /// <returns>True when the strings are a case and culture insensitive match</returns>
        public static bool IsCaseAndCultureInsensitiveMatch(this string source, string other)
        {
            // Null matches only null.
            if (source.IsNull() && other.IsNull())
                return true;

            if (source.IsNull() && !other.IsNull())
                return false;

            if (source.IsNotNull() && other.IsNull())
                return false;

            // The comparison is ordinal ignoring case, with no trimming, so "a " does not match
            // "a".
            return source.Equals(other, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Manipulations

        /// <summary>
        /// Reverses a string into a new intance of a string
        /// </summary>
        /// <param name="source">The source string</param>
        /// <returns>The reversed the string</returns>
        public static string Reverse(this string source)
        {
            // This reverses UTF-16 code units one by one. Source must not be null.
            char[] array = source.ToCharArray();
            Array.Reverse(array);
            return new String(array);
        }

        /// <summary>
        /// Formats a string in an invariant culture
        /// </summary>
        /// <param name="formatString">The culture independant format string</param>
        /// <param name="values">The actual tokenised values to replace the format strings</param>
        /// <returns>The formatted string intolcing to the supplied values</returns>
        public static string FormatInvariant(this string formatString, params object[] values)
        {
            // Numbers and dates are formatted without culture rules, so 1.5 always prints as
            // "1.5".
            return String.Format(CultureInfo.InvariantCulture, formatString, values);
        }

        /// <summary>
        /// Formats a string in the current culture
        /// </summary>
        /// <param name="formatString">The culture dependant format string</param>
        /// <param name="values">The actual tokenised values to replace the format strings</param>
        /// <returns>The formatted string intolcing to the supplied values</returns>
        public static string FormatCurrentCulture(this string formatString, params object[] values)
        {
            return String.Format(CultureInfo.CurrentCulture, formatString, values);
        }

        /// <summary>
        /// Adds a space back into a camel-cased, pascal-cased or underscored string
        /// </summary>
        /// <param name="source">The source string</param>
        public static string AddSpaceBetweenWords(this string source)
        {
            // Null and empty input are returned as they are.
            if (string.IsNullOrEmpty(source))
                return source;

            StringBuilder resultBuilder = new StringBuilder();
            Stack<char> reverseStack = new Stack<char>();
            // Both flags are overwritten after the first character because the checks skip i == 0.
            bool bufferIsUpper = true;
            bool pushedSpace = true;

            // The string is walked from its end. Popping the stack at the end reverses it again,
            // so output keeps the original order.
            StringBuilder sourceBuilder = new StringBuilder(Reverse(source));
            for (int i = 0; i < sourceBuilder.Length; i++)
            {
                char letter = sourceBuilder[i];
                // Underscores become spaces: "first_name" gives "first name".
                if (letter == '_')
                    letter = ' ';

                // Push the new reverored letter
                reverseStack.Push(letter);

                // Check after if we should add a space
                if (i != 0)
                {
                    // A lowercase letter meets an uppercase run that follows it in the original
                    // text. The letter just pushed is lifted off so the space lands between them:
                    // "myHTML" gives "my HTML".
                    if (Char.IsLower(letter) & bufferIsUpper && !pushedSpace)
                    {
                        char upperLetter = reverseStack.Pop();
                        reverseStack.Push(' ');
                        reverseStack.Push(upperLetter);
                    }
                    else if (Char.IsUpper(letter) && !bufferIsUpper)
                    {
                        if (!pushedSpace) reverseStack.Push(' ');
                    }
                }

                // Remember the current letter state
                bufferIsUpper = Char.IsUpper(letter);
                // The stack was just pushed, so Peek always has an item.
                pushedSpace = ' ' == reverseStack.Peek();
            }

            while (reverseStack.Count > 0)
            {
                resultBuilder.Append(reverseStack.Pop());
            }

            // This removes the leading space pushed before the first capital, collapses spaces
            // that underscores added next to capitals, and trims.
            return resultBuilder.ToString().RemoveExtraWhiteSpace();
        }

        /// <summary>
        /// Safely converts a string to a type supplied by the T parameter
        /// </summary>
        /// <typeparam name="T">The type to convert to</typeparam>
        /// <param name="source">The source string</param>
        /// <param name="defaultValue">The default value to use if the type cannot be converted</param>
        /// <returns>Either a safe converted type of the supplied source, or the supplied default value</returns>
        public static T SafeConvert<T>(this string source, T defaultValue)
        {
            // Blank input returns the default without asking any converter.
            if (string.IsNullOrWhiteSpace(source))
                return defaultValue;

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            // Types whose converter cannot read strings return the default.
            if (!converter.CanConvertFrom(StringType))
                return defaultValue;

            try
            {
                // Any conversion failure maps to the default. "42".SafeConvert(0) gives 42 and
                // "4x".SafeConvert(0) gives 0.
                return (T)converter.ConvertFromString(source);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Obfusticates a string a specified number of characters from the start and end of the source
        /// string scrambled with a specified obfustication character
        /// </summary>
        /// <param name="source">The source string to obfustcate</param>
        /// <param name="charsBefore">The numbers of characters not to obfustcate at the start of the string</param>
        /// <param name="charsAfter">The number of characters not to obfustcate at the end of the string</param>
        /// <param name="obfusticationCharacter">The character used to obfusticate the string betwen the unobfusticated start and end characters</param>
        public static string Obfusticate(this string source, int charsBefore, int charsAfter, char obfusticationCharacter = '*')
        {
            if (source == null)
                return string.Empty;

            // Both counts apply to the trimmed text, not the original.
            string processed = source.Trim();

            if (String.IsNullOrWhiteSpace(processed))
                return string.Empty;

            // Text shorter than both kept parts is fully masked.
            if (processed.Length < charsAfter + charsBefore)
                return new string(obfusticationCharacter, processed.Length);

            // "1234567890" with 2 and 2 gives "12******90". When the length equals the two counts
            // together, the middle is empty and nothing is masked. Both counts must be
            // non-negative.
            string obfusticationMiddle = new string(obfusticationCharacter, processed.Length - charsAfter - charsBefore);
            return processed.Substring(0, charsBefore) + obfusticationMiddle + processed.Substring(processed.Length - charsAfter, charsAfter);
        }

        #endregion Manipulations
    }
}
