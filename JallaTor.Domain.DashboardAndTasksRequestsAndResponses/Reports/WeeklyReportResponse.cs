/*
 * A BaseReport extended with chart data, its payment status, a viewable flag and an optional hot
 * wallet transaction Guid.
 */
using System;
using JallaTor.Domain.Reports;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Reports;

public class WeeklyReportResponse : BaseReport 
{
    public DashboardChartDataResponse DashboardChartDataResponse { get; set; } = default!;
    public ReportPaymentStatus ReportPaymentStatus { get; set; }
    public bool IsViewable { get; set; }
    public Guid? HotWalletTransactionId { get; set; }
}
