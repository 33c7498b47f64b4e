/*
 * One search suggestion, pairing an id with its text.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PredictiveSearchResponse
{
    public string Id { get; set; } = null!;
    public string Text { get; set; } = null!;
}
