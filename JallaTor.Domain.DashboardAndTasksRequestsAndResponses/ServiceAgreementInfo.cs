/*
 * Describes a service agreement's settings: start date and per-item costs held as strings, flags
 * for suspended API keys, for requiring dispatches with PSBT, for weekly report emails and for
 * PDF-ready notifications, the matching email addresses, and its platform roles.
 */
using JallaTor.Domain.Users;
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ServiceAgreementInfo
{
    public string ServiceAgreementIdentifier { get; set; } = null!;
    public string ServiceAgreementStartDate { get; set; } = null!;
    /// <summary>
    /// Costs are text, so any arithmetic on them needs parsing first.
    /// </summary>
    public string CostPerReceipt { get; set; } = null!;
    public string CostPerValidationProofCertificateRequest { get; set; } = null!;
    public string CostPerAuditProofCertificateRequest { get; set; } = null!;
    public string CostPerWeeklyReportRequest { get; set; } = null!;
    public bool APIKeysAreSuspended { get; set; }
    public bool RequiresDispatchesWithPSBT { get; set; }
    public string WeeklyReportEmailAddress { get; set; } = null!;
    public bool RequiresWeekelyReportEmail { get; set; }
    public bool ReceivePDFReadyNotifications { get; set; }
    public string NotificationEmailAddress { get; set; } = null!;
    public List<PlatformRole> Roles { get; set; } = null!;
}
