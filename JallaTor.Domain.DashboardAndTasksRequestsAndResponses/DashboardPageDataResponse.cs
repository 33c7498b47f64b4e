/*
 * Bundles card data, chart data and an access log entry for one dashboard page response.
 */
using JallaTor.Domain.InternalRequestResponse;
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class DashboardPageDataResponse
{
    public ServiceAgreementStatisticsResponse CardData { get; set; }

    public DashboardChartDataResponse ChartData { get; set; }
    
    public AccessLogEntry AccessLogEntry { get; set; }

    /// <summary>
    /// Creates the card and chart objects up front; AccessLogEntry stays null until it is assigned.
    /// </summary>
    public DashboardPageDataResponse()
    {
        CardData = new ServiceAgreementStatisticsResponse();
        ChartData = new DashboardChartDataResponse();
    }
}
