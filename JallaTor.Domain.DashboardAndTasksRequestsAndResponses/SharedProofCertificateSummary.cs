/*
 * One proof certificate shared with a secondary user, with assignment details and an access window
 * whose start must not be after its end.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MelvaVo.Extensions.Validation.Attributes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class SharedProofCertificateSummary
{
    public string? SharedProofCertificateId { get; set; }
    [Required]
    public string ProofCertificateIdentifier { get; set; } = default!;
    [Required]
    public string SecondaryUser { get; set; } = default!;
    public string? SecondaryUserName { get; set; }
    public string? SecondaryUserId { get; set; }
    public DateTime AssignedDate { get; set; }
    public string? AssignmentNote { get; set; }
    /// <summary>
    /// With inclusive set to true, a start equal to the end passes, for example both on the same
    /// date, while a start one day after the end fails.
    /// </summary>
    [DateMustBeLessThan(nameof(AccessEndDate), inclusive: true)]
    [Required]
    public DateTime AccessStartDate { get; set; }
    [Required]
    public DateTime AccessEndDate { get; set; }
}
