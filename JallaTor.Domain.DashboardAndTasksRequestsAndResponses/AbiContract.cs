/*
 * Holds one contract record: sender, address, target URL, chain name, a data string and a flag
 * marking it public.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AbiContract
{
    public string ContractSender { get; set; }
    public string ContractAddress { get; set; }
    public string TargetUrl { get; set; }
    public string ChainName { get; set; }
    public string Data { get; set; }
    public bool IsPublic { get; set; }
}
