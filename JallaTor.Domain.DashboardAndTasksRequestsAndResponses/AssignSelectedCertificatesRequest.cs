/*
 * Carries certificates to assign with a note; the list starts empty, not null.
 */
using System.Collections.Generic;
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AssignSelectedCertificatesRequest
{
    public List<AssignedCertificate> AssignedCertificates { get; set; } = new();
    public string AssignmentNote { get; set; }
}
