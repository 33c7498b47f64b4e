/*
 * Adds the creator, creation time, last updater and a nullable update time to the concurrent
 * entity base, for ITrackedEntity.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public abstract class ConcurrentTrackedEntity : ConcurrentEntity, ITrackedEntity
    {
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
