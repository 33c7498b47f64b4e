/*
 * Evidence details reply, a list of per-evidence state summaries. Each summary keeps time and
 * place as strings, alongside the key, seal, seal batch id, status and status description.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System.Collections.Generic;

    public class EvidenceDetailsResponse : List<EvidenceStateSummary>
    {
    }

    public class EvidenceStateSummary
    {
        public string EvidenceIdentifier { get; set; }

        public string When { get; set; }

        public string Where { get; set; }

        public string SourceSystemDispatchReference { get; set; }

        public string ServiceAgreementIdentifier { get; set; }

        public string Key { get; set; }

        public string Seal { get; set; }

        public string SealBatchId { get; set; }

        public EvidenceStatus Status { get; set; }

        public string StatusDescription { get; set; }
    }
}
