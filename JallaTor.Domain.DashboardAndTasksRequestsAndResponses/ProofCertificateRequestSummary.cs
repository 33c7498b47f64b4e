/*
 * Summarises one proof certificate request: its ids, requester, request date, status, processing
 * state, certificate type and whether all of its data is authorised.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ProofCertificateRequestSummary
{
    public string ProofCertificateRequestId { get; set; } = null!;
    public string ServiceAgreementIdentifier { get; set; } = null!;
    public string RequesterName { get; set; } = null!;
    public DateTime DateOfRequest { get; set; }
    public ProofCertificateProcessStatus Status { get; set; }
    public ProofCertificateProcessingState ProcessingState { get; set; }
    public ProofCertificateType Type { get; set; }
    public bool IsAllDataAuthorised { get; set; }
}
