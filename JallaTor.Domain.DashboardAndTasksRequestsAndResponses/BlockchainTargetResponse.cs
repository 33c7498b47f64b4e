/*
 * Names an immutable store and flags whether it is the default target for live, lab and test.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class BlockchainTargetResponse
{
    public string ImmutableStoreName { get; set; }
    public bool IsLiveDefaultTarget { get; set; }
    public bool IsLabDefaultTarget { get; set; }
    public bool IsTestDefaultTarget { get; set; }
}
