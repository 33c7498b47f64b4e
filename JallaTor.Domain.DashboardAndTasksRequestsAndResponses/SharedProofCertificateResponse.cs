/*
 * One page of proof certificates shared with a secondary user, plus that user's name and the
 * service agreement's creation date.
 */
using System;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class SharedProofCertificateResponse
{
    public DateTime ServiceAgreementCreatedDate { get; set; }
    public string? SecondaryUserName { get; set; }
    public string? SecondaryUser { get; set; }
    public PagedList<SharedProofCertificateSummary> SharedProofCertificates { get; set; }
    /// <summary>
    /// Starts with an empty PagedList rather than null.
    /// </summary>
    public SharedProofCertificateResponse()
    {
        SharedProofCertificates = new PagedList<SharedProofCertificateSummary>();
    }
}
