/*
 * Usage report input that extends BaseReport with a company name and two weeks of chart data. Its
 * own properties have private setters, so they are fixed once the constructor runs.
 */
using System;
using JallaTor.Domain.Reports;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Reports;

public class UsageReportRequest : BaseReport
{
    public string CompanyName { get; private set; } = default!;

    public DashboardChartDataResponse ThisWeekUsageStatistic { get; private set; } = default!;

    public DashboardChartDataResponse PreviousWeekUsageStatistic { get; private set; } = default!;
    public ReportType ReportType { get; private set; }

    /// <summary>
    /// Sets both the inherited Type and this class's ReportType from the same reportType, so the
    /// two start equal. It also fills the inherited StartDate, EndDate and ServiceAgreementId.
    /// </summary>
    public UsageReportRequest(DateTime startDate, DateTime endDate, string serviceAgreementId,  ReportType reportType, string companyName,
        DashboardChartDataResponse thisWeekUsageStatistic, DashboardChartDataResponse previousWeekUsageStatistic)
        
    {
        StartDate = startDate;
        EndDate = endDate;
        ServiceAgreementId = serviceAgreementId;
        ReportType = reportType;
        Type = reportType;
        CompanyName = companyName;
        ThisWeekUsageStatistic = thisWeekUsageStatistic;
        PreviousWeekUsageStatistic = previousWeekUsageStatistic;
    }
}
