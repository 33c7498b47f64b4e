/*
 * Value-type entry naming a contract with its ABI, sender, address, target URL and a
 * public-or-private label.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public struct BlockchainGlossaryEntry
{
    public string Name { get; set; }
    public string AbiContract { get; set; }
    public string ContractSender { get; set; }
    public string ContractAddress { get; set; }
    public string TargetUrl { get; set; }
    public string PublicOrPrivate { get; set; }
}
