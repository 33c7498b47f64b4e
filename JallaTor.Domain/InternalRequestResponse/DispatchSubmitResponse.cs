/*
 * Result of a dispatch submission: the header, token information, tags as one string, and the
 * evidence entries. The constructor starts Evidence as an empty HashSet exposed read-only, so it
 * is not null unless replaced.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System;
    using System.Collections.Generic;

    public class DispatchSubmitResponse
    {
        public DispatchSubmitResponse()
        {
            this.Evidence = new HashSet<DispatchSubmitResponseEvidence>();
        }

        public Guid Id { get; set; }

        public DispatchSubmitRequestHeader Header { get; set; }

        public DispatchSubmitResponseTokenInformation TokenInformation { get; set; }

        public IReadOnlyCollection<DispatchSubmitResponseEvidence> Evidence { get; set; }

        public string Tags { get; set; }
    }
}
