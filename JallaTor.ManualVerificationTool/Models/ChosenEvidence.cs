/*
 * An immutable choice of one evidence item: certificate metadata that may be null, plus the
 * receipt identifier and evidence key that locate the item within that metadata.
 */
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

namespace JallaTor.ManualVerificationTool.Models
{
    public class ChosenEvidence
    {
        public ChosenEvidence(ProofCertificateMetadata? metadata, string receiptIdentifier, string evidenceKey)
        {
            Metadata = metadata;
            ReceiptIdentifier = receiptIdentifier;
            EvidenceKey = evidenceKey;
        }

        public ProofCertificateMetadata? Metadata { get; }

        public string ReceiptIdentifier { get; }

        public string EvidenceKey { get; }
    }
}
