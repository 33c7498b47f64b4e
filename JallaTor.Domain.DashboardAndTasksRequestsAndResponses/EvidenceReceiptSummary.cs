/*
 * Summarises one evidence receipt: ID, dispatch reference, when and where, tags, and the PBST name
 * with an integer version.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class EvidenceReceiptSummary
{
    public string Id { get; set; }
    public string SourceSystemDispatchReference { get; set; }
    public DateTime When { get; set; }
    public string Where { get; set; }
    public string Tags { get; set; }
    public string PBSTName { get; set; }
    public int PBSTVersion { get; set; }
}
