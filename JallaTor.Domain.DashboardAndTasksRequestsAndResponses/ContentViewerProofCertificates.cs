using MelvaVo.Extensions.Core.Collections;
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// Inherits the certificate summary fields and adds the sharing and assignment details below.
/// </summary>
public class ContentViewerProofCertificates : ProofCertificateRequestSummary
{
    /// <summary>
    /// The Shared certificate id
    /// </summary>
    public string SharedProofCertificateId { get; set; }
    /// <summary>
    /// The text/descriotion for certificate assignment
    /// </summary>
    public string Note { get; set; }
    /// <summary>
    /// The Assigned date(date started)
    /// </summary>
    public DateTime AssignedDate { get; set; }
    /// <summary>
    /// The start date which is user can modify
    /// </summary>
    public DateTime StartDate { get; set; }
    /// <summary>
    /// The end date which is user can modify
    /// </summary>
    public DateTime EndDate { get; set; }
    /// <summary>
    /// The Invited SSA company Name
    /// </summary>
    public string CompanyName { get; set; }
    /// <summary>
    /// No member here is nullable, so unset dates above hold DateTime.MinValue and an unset
    /// IsAccessed is false.
    /// </summary>
    public string RequestedBy { get; set; }
    public string PrimaryUserFullName { get; set; }
    public string EventStatement { get; set; }
    public string ConfidentialityRequest { get; set; }
    public bool IsAccessed { get; set; }
}
