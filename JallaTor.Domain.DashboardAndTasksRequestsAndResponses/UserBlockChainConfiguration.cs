/*
 * One user's blockchain setup: chain name, wallet address, private key, public chain address, an
 * integer deployment status and a transaction count.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class UserBlockChainConfiguration
{
    public Guid Id { get; set; }
    public string ChainName { get; set; } = default!;
    public string PrivateKey { get; set; } = default!;
    public string WalletAddress { get; set; } = default!;
    public int DeploymentStatus { get; set; }
    public int NumberOfTransaction { get; set; }
    public string PublicChainAddress { get; set; } = default!;
}
