/*
 * Extends EvidenceReceiptSummary with the evidence summaries that belong to the receipt.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ProofCertificateReceiptSummary : EvidenceReceiptSummary
{
    public IEnumerable<ProofCertificateEvidenceSummary> Evidences { get; set; } = null!;
}
