/*
 * Holds one evidence row for a PDF as plain strings: encrypted id, dispatch reference, key, value,
 * timestamp, status, pass or fail text, failure reason and hash.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PdfEvidenceSummary
{
    public string EncryptedRequestedProofCertificateEvidenceId { get; set; } = null!;
    public string DispatchReference { get; set; } = null!;
    public string EvidenceKey { get; set; } = null!;
    public string EvidenceValue { get; set; } = null!;
    public string TimeStamp { get; set; } = null!;
    public string Status { get; set; } = null!;
    public string PassOrFail { get; set; } = null!;

    public string FailReason { get; set; } = null!;
    public string EvidenceHash { get; set; } = null!;
}
