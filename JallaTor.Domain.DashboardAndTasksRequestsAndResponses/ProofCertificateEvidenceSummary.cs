/*
 * Summarises one evidence item's identifier, key, seal and match outcome.
 */
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ProofCertificateEvidenceSummary
{
    public string EvidenceIdentifier { get; set; } = null!;
    public string Key { get; set; } = null!;
    public string Seal { get; set; } = null!;
    /// <summary>
    /// This defaults to None, so a summary built without setting a status reads as None.
    /// </summary>
    public ProofRequestEvidenceStatus Status { get; set; } = ProofRequestEvidenceStatus.None;
    public string PassOrFail { get; set; } = null!;
    public string FailReason { get; set; } = null!;
}
