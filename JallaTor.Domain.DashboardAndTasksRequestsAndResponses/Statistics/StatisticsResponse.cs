/*
 * Dashboard totals: proof seals stored, proof requests and API calls for today, the last 7 days
 * and the last 30 days, overall counts, and optional hot wallet balances.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Statistics;

public class StatisticsResponse
{
    public int ProofSealsStoredToday { get; set; }
    public int ProofSealsStoredLast7Days { get; set; }
    public int ProofSealsStoredLast30Days { get; set; }
    public int ProofRequestsToday { get; set; }
    public int ProofRequestsLast7Days { get; set; }
    public int ProofRequestsLast30Days { get; set; }
    public int ApiCalls { get; set; } 
    public int ApiCallsToday { get; set; }
    public int ApiCallsLast7Days { get; set; }
    public int ApiCallsLast30Days { get; set; }
    public int ProofSealsStored { get; set; }
    public int ProofCertificates { get; set; }
    public int ProofSealBundles { get; set; }
    public int ApiKeys { get; set; }
    /// <summary>
    /// Nullable, so a missing balance can be told apart from a balance of zero.
    /// </summary>
    public decimal? HotWalletEptBalance { get; set; }
    public decimal? PendingHotWalletBalance { get; set; }
}
