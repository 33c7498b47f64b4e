/*
 * Value-type view of one evidence item: key, value, seal, time and match status as strings,
 * private and public blockchain names with transaction hashes, and a seal batch identifier.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public struct EvidenceSummary
{
    public string Id { get; set; }
    public string Key { get; set; }
    public string Value { get; set; }
    public string Seal { get; set; }
    public string When { get; set; }
    public string MatchStatus { get; set; }
    public string PrivateBlockchainName { get; set; }
    public string PrivateBlockchainTransactionHash { get; set; }
    public string PublicBlockchainName { get; set; }
    public string PublicBlockchainTransactionHash { get; set; }
    public string SealBatchIdentifier { get; set; }
}
