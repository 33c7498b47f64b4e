/*
 * Holds the dashboard chart series: counted statistics for seals, batches, dispatches, certificate
 * requests, API calls, logins and reports, and summed statistics for tokens charged and rewarded.
 * No property is initialised, so each one stays null until a producer fills it.
 */
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Statistics;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
public class DashboardChartDataResponse
{
    public CountedStatistic ProofSealsSubmitted { get; set; }

    public CountedStatistic ProofSealBatchedStoredOnTheBlockchain { get; set; }

    public CountedStatistic Dispatches { get; set; }

    public CountedStatistic AuditProofCertificateRequest { get; set; }

    public CountedStatistic ValidationProofCertificateRequests { get; set; }

    public CountedStatistic ApiCalls { get; set; }

    public CountedStatistic ClientDashboardLogins { get; set; }

    public CountedStatistic ReportsGenerated { get; set; }

    public SummedStatistic TokensCharged { get; set; }

    public SummedStatistic TokensRewarded { get; set; }
}
