/*
 * Contract for the names and times of whoever created or updated an entity; only UpdatedOn is
 * nullable.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public interface ITrackedEntity
    {
        string CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        string UpdatedBy { get; set; }
        DateTime? UpdatedOn { get; set; }

    }
}
