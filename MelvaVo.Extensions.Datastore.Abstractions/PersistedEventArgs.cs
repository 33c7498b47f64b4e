/*
 * Event data holding a state string, an entity type and id, and a settable CancelPersist flag.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public class PersistedEventArgs : EventArgs
    {
        public string State { get; set; }
        public Type EntityType { get; set; }
        public object EntityId { get; set; }
        public bool CancelPersist { get; set; }
    }
}
