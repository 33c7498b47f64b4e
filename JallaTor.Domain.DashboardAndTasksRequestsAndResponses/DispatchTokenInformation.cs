namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class DispatchTokenInformation
{
    /// <summary>
    /// Token amounts are decimal, which avoids binary rounding. SealStorageBand is a whole number.
    /// </summary>
    public decimal DispatchTokenCharge { get; set; }
    public decimal DispatchTokensEarned { get; set; }
    public int SealStorageBand { get; set; }
}
