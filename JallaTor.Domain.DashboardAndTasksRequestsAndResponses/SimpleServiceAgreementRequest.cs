/*
 * Minimal service agreement input. Its id, primary user and that user's full name must be
 * non-empty, while fingerprint and requestor are optional.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class SimpleServiceAgreementRequest
{
    [Required(AllowEmptyStrings = false)] 
    public string Id { get; set; } = default!;
    [Required(AllowEmptyStrings = false)] 
    public string PrimaryUserFullName { get; set; } = default!;
    [Required(AllowEmptyStrings = false)] 
    public string PrimaryUser { get; set; } = default!;
    public string? FingerPrint { get; set; }
    public string? Requestor { get; set; }
}
