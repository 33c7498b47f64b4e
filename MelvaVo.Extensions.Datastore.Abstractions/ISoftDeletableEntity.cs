/*
 * Contract for a deleted flag, a DeletedBy name and a nullable DeletedOn time.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public interface ISoftDeletableEntity 
    {
        bool IsDeleted { get; set; }
        string DeletedBy { get; set; }
        DateTime? DeletedOn { get; set; }

    }
}
