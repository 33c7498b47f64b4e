/*
 * Carries a notification URL and verification code for a service agreement.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class EditingAllNotificationSettingRequest
{
    public string ServiceAgreementId { get; set; }

    /// <summary>
    /// AllowEmptyStrings lets an empty URL pass Required; only null fails.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public string Url { get; set; }

    [Required]
    public string VerificationCode { get; set; }
}
