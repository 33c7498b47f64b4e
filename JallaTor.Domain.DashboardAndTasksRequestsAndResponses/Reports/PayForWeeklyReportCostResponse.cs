/*
 * Result of paying for a weekly report, holding the same six fields, with the same names and
 * types, as GenerateWeeklyReportEmailRequest.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Reports;

public class PayForWeeklyReportCostResponse
{
    public bool IsCharged { get; set; }
    public string To { get; set; } = default!;
    public string ServiceAgreementName { get; set; } = default!;
    public string DateRange { get; set; } = default!;
    public string WeeklyReportPdfFileName { get; set; } = default!;
    public string AbsoluteWeeklyReportPdfFilePath { get; set; } = default!;
}
