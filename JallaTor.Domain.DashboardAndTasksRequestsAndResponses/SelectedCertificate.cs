/*
 * Names a selected certificate, with an optional shared id and a required start and end date.
 */
using MelvaVo.Extensions.Validation.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

[Serializable]
public class SelectedCertificate
{
    public string? SharedProofCertificateId { get; set; }
    [Required]
    public string CertificateIdentifier { get; set; } = null!;

    /// <summary>
    /// During validation, the DateMustBeLessThan attribute compares StartDate with EndDate.
    /// </summary>
    [Required]
    [DateMustBeLessThan("EndDate", true)]
    public DateTime StartDate { get; set; }

    [Required]
    public DateTime EndDate { get; set; }
}
