using System;
using System.Collections.Generic;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    /// <typeparam name="T">The target type for the database and client representations</typeparam>
    public class ConcurrencyConflictException<T> : Exception
    {
        public IReadOnlyCollection<ConcurrencyConflict<T>> Conflicts { get; set; }

        /// <summary>
        /// Constructor for to build a new T with the information provided in ConcurrencyConflictDetail
        /// </summary>
        internal ConcurrencyConflictException(IEnumerable<ConcurrencyConflictDetail> concurrencyConflictDetails)
        {
            var conflicts = new List<ConcurrencyConflict<T>>();
            foreach (var detail in concurrencyConflictDetails)
            {
                // Only an exact type match is kept. Subtypes and other entity types are skipped
                // without error, so Conflicts can end up empty.
                if (detail.EntityType == typeof(T))
                {
                    conflicts.Add(new ConcurrencyConflict<T>
                    {
                        DatabaseVersion = (T) detail.DatabaseVersion,
                        ClientVersion   = (T) detail.ClientVersion
                    });
                }
            }

            // Callers cannot add or remove conflicts through this collection.
            Conflicts = conflicts.AsReadOnly();
        }
    }
}
