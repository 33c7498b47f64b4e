/*
 * Requests a draft certificate for listed evidence submission IDs under an Ssdr value, with a cost
 * confirmation flag and requester name and email.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class GenerateDraftCertificateRequest
{
    public string Ssdr { get; set; }
    public List<string> EvidenceSubmissionIds { get; set; }
    public bool ConfirmedCost { get; set; }
    public string RequesterName { get; set; }
    public string RequesterEmail { get; set; }
}
