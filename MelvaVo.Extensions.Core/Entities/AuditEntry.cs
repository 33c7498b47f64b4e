/*
 * Plain data record for one audit entry, with settable properties holding Before and After text, a
 * commit id, UTC time, user name, state and entity type.
 */
using System;

namespace MelvaVo.Extensions.Core.Entities
{
    public class AuditEntry
    {
        public Guid Id { get; set; }

        public Guid CommitId { get; set; }

        public DateTime CommitDateAndTimeUtc { get; set; }

        public string UserName { get; set; }

        public string State { get; set; }

        public string EntityType { get; set; }

        public string Before { get; set; }

        public string After { get; set; }

        public AuditEntry()
        {

        }
    }
}
