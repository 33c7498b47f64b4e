/*
 * Lists the certificates assigned to a named user with email; the constructor starts the list
 * empty rather than null.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AssignedCertificatesResponse
{
    public string SSUName { get; set; }

    public string Email { get; set; }

    public List<AssignedCertificate> AssignedCertificates { get; set; }

    public AssignedCertificatesResponse()
    {
        AssignedCertificates = new List<AssignedCertificate>();
    }
}
