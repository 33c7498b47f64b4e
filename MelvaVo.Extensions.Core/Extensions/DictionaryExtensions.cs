/*
 * Extension that stores a value under a key whether or not the key is already present.
 */
using System.Collections.Generic;

namespace MelvaVo.Extensions.Core.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Adds or updages an entry in a dictionary
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(
            this Dictionary<TKey, TValue> target,
            TKey key,
            TValue value)
        {
            // The indexer overwrites an existing entry and Add inserts a new one; a null key
            // throws.
            if (target.ContainsKey(key))
            {
                target[key] = value;
            }
            else
            {
                target.Add(key, value);
            }
        }
    }
}
