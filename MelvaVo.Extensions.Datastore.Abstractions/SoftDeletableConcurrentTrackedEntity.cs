/*
 * Adds a soft-delete flag, with a nullable deleter and deletion time, to the tracked concurrent
 * entity base.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public abstract class SoftDeletableConcurrentTrackedEntity : ConcurrentTrackedEntity, ISoftDeletableEntity
    {
        public bool IsDeleted { get; set; }
        public string DeletedBy { get; set; }
        public DateTime? DeletedOn { get; set; }
    }
}
