/*
 * Profile data sent after a user's first sign-in. Email, full name, fingerprint and user type are
 * required, and Required rejects empty strings by default. Company, service agreement identifier
 * and telephone are optional.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Users;

public class UpdateUserAfterFirstSigninRequest
{
    [Required]
    public string EmailAddress { get; set; } = default!;
    [Required]
    public string FullName { get; set; } = default!;
    [Required]
    public string FingerPrint { get; set; } = default!;
    public string? CompanyName { get; set; }
    public string? ServiceAgreemntIdentifier { get; set; }
    public string? TelephoneNumber { get; set; }
    [Required]
    public string UserType { get; set; } = default!;
}
