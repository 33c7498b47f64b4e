/*
 * Event data holding a state string, the current and database entity objects, and a settable
 * CancelPersist flag.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public class PersistingEventArgs : EventArgs
    {
        public string State { get; set; }
        public object CurrentEntity { get; set; }
        public object DatabaseEntity { get; set; }
        public bool CancelPersist { get; set; }
    }
}
