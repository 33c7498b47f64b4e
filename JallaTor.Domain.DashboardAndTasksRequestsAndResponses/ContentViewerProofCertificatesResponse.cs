/*
 * Returns one page of proof certificates for a content viewer, with the viewer's name, email and
 * start date and an error message.
 */
using System;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ContentViewerProofCertificatesResponse
{
    public string ContentViewerName { get; set; }
    public string ContentViewerEmail { get; set; }
    public DateTime StartDate { get; set; }
    public string ErrorMessage { get; set; }
    public PagedList<ContentViewerProofCertificates> ProofCertificates { get; set; }
}
