/*
 * Describes a target blockchain by name, address, contract ABI text and whether it is public.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class TargetBlockChain
{
    public string ChainName { get; set; } = default!;
    public string ChainAddress { get; set; } = default!;
    public string ContractAbi { get; set; } = default!;       
    public bool IsPublic { get; set; }              

}
