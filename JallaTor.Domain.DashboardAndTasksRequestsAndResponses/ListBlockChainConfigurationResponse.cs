/*
 * Pairs one PagedList page of UserBlockChainConfiguration items with a service agreement
 * identifier, store name, active chain name and a default flag.
 */
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ListBlockChainConfigurationResponse
{
    public PagedList<UserBlockChainConfiguration> BlockChainConfiguration { get; set; } = default!;

    public string ServiceAgreementIdentifier { get; set; } = null!;
    public string StoreName { get; set; } = null!;
    public string ActiveChain { get; set; } = null!;
    public bool IsDefault { get; set; }
}
