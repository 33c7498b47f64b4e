/*
 * A serializable receipt reference: id, source system dispatch reference, when as text and an
 * optional where.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

[Serializable]
public class ProofCertificateReceiptDto
{
    public string ReceiptId { get; set; } = null!;
    public string SourceSystemDispatchReference { get; set; } = null!;
    public string When { get; set; } = null!;
    public string? Where { get; set; }
}
