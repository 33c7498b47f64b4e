/*
 * A serializable record of one evidence item in a requested certificate: agreement id, sequence,
 * key, value, seal, match result with an optional failure reason, its receipt and its seal batch
 * id.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

[Serializable]
public class RequestedProofCertificateEvidenceSummary
{
    public string ServiceAgreementIdentifier { get; set; } = null!;
    public int EvidenceSequence { get; set; }
    public string EvidenceKey { get; set; } = null!;
    public string EvidenceValue { get; set; } = null!;
    public string EvidenceSeal { get; set; } = null!;
    public string MatchResult { get; set; } = null!;
    public string? MatchFailReason { get; set; }
    public ProofCertificateReceiptDto ProofCertificateReceiptDto { get; set; } = null!;
    public string SealBatchId { get; set; } = null!;
}
