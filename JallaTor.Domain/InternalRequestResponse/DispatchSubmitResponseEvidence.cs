/*
 * One evidence entry in a dispatch submit response, carrying its key, seal, token fraction cost
 * and earnings, and seal storage band.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System;

    public class DispatchSubmitResponseEvidence
    {
        public Guid Id { get; set; }

        public string Key { get; set; }

        public string Seal { get; set; }

        public virtual decimal TokenFractionStorageCost { get; set; }

        public virtual decimal TokenFractionEarned { get; set; }

        public virtual int SealStorageBand { get; set; }
    }
}
