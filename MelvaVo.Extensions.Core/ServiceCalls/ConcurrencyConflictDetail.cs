using System;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    public class ConcurrencyConflictDetail
    {
        /// <summary>
        /// The CLR Type of the Entity for which the conflict should be considered in the
        /// context of.  I.e. was the entity of the type expected and is this conflict one
        /// that should be handled.
        /// </summary>
        public Type EntityType { get; set; }

        public ConcurrencyConflictType ConflictType { get; set; }

        /// <summary>
        /// These are untyped; ConcurrencyConflictException casts them to its T only when EntityType
        /// is exactly typeof(T).
        /// </summary>
        public object DatabaseVersion { get; set; }

        public object ClientVersion { get; set; }
    }
}
