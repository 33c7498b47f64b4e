/*
 * Describes one receipt on a certificate, with its sequence, counts and dates all held as text. As
 * a struct it is copied on assignment, and a default instance has every string and the
 * EvidenceSummaries list set to null.
 */
using System.Collections.Generic;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public struct ReceiptSummary
{
    public string ReceiptSequence { get; set; }
    public string ReceiptIdentifier { get; set; }
    public string ReceiptGenerationDateAndTime { get; set; }
    public string DispatchReceiptReference { get; set; }
    public string NumberOfEvidenceSealsInReceipt { get; set; }
    public ProofModuleSummary ProofSealBundleTypeUsed { get; set; }
    public List<EvidenceSummary> EvidenceSummaries { get; set; }
    public string When { get; set; }
    public string? Where { get; set; }
    public string Id { get; set; }
    public string SourceSystemDispatchReference { get; set; }
}
