/*
 * Tells whether the hot wallet can cover a weekly report, and the cost as text.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Reports;

public class CheckHotwalletForPayingWeeklyReportCostResponse
{
    public bool IsSuffientFunds { get; set; }
    public string ReportCost { get; set; } = default!;
}
