/*
 * Weekly report settings for one service agreement: whether to email the report and where, and
 * whether to send PDF-ready notifications and where.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Reports;

public class WeeklyReportSettingsRequest
{
    public bool RequiresWeekelyReportEmail { get; set; }
    public string? WeeklyReportEmailAddress { get; set; }
    public bool ReceivePDFReadyNotifications { get; set; }
    public string? NotificationEmailAddress { get; set; }
    public string ServiceAgreementId { get; set; } = default!;
}
