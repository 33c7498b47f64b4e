/*
 * Keeps a bounded set of items keyed by an integer, each stamped with a UTC last-used time. Add
 * stores or replaces an entry by key and then evicts the oldest one once the count passes
 * ItemLimit; Items returns a snapshot ordered newest first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Linq;

using MelvaVo.Extensions.Core.Entities;

namespace MelvaVo.Extensions.Core.Collections
{
    public class MostRecentlyUsedItem<T>
    {
        public T Item { get; }
        public DateTime LastUsed { get; }

        public MostRecentlyUsedItem(DateTime? lastUsed, T item)
        {
            // A null time falls back to the current UTC time.
            LastUsed = lastUsed ?? DateTime.UtcNow;
            Item = item;
        }
    }

    public class MostRecentlyUsedList<T>
    {
        private readonly ConcurrentDictionary<int, MostRecentlyUsedItem<T>> BackingStore;
        public int ItemLimit { get; }

        public ImmutableList<T> Items
        {
            get
            {
                return BackingStore.OrderByDescending(o => o.Value.LastUsed)
                                   .Take(ItemLimit)
                                   .Select(s => s.Value.Item)
                                   .ToImmutableList();
            }
        }

        public MostRecentlyUsedList(int limit)
        {
            // A limit of 0 or 1 becomes 2.
            ItemLimit = (limit < 2) ? 2 : limit; // Ensure we have at least two instances to swap between

            BackingStore = new ConcurrentDictionary<int, MostRecentlyUsedItem<T>>(Environment.ProcessorCount * 2, ItemLimit + 1);
        }

        public void Add(T item)
        {
			if (!typeof(IEntityIdProvider).IsAssignableFrom(typeof(T))) return; // Not necessarily an error as the underlying implemented type may not implement the interface
            Add(item, ((IEntityIdProvider)item).GetId());
        }

        public void Add(T item, int instanceKey)
        {
            Add(item, instanceKey, DateTime.UtcNow);
        }

        public void Add(T item, int instanceKey, DateTime lastUsed)
        {
            // Local or unspecified times are converted so they compare correctly with entries
            // stamped by UtcNow.
            if (lastUsed.Kind != DateTimeKind.Utc) lastUsed = lastUsed.ToUniversalTime();

            // Adding an existing key replaces its item and timestamp rather than adding a second
            // entry.
            BackingStore.AddOrUpdate(instanceKey, new MostRecentlyUsedItem<T>(lastUsed, item), (k, i) => new MostRecentlyUsedItem<T>(lastUsed, item)); // Both UTC
            if (BackingStore.Count > ItemLimit)
            {
                // One entry is removed per call. For example, with a limit of 3, adding a fourth
                // distinct key drops the entry with the earliest LastUsed.
                BackingStore.TryRemove(BackingStore.OrderBy(o => o.Value.LastUsed).First().Key, out var _);
            }
        }
    }
}
