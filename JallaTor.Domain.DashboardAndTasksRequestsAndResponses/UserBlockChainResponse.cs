/*
 * Success flag and message returned from a user blockchain operation.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class UserBlockChainResponse
{
    public string Message { get; set; } = default!;
    public bool Success { get; set; }
}
