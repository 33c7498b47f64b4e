/*
 * Base type for responses that carry the application environment and version.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class BaseResponse
{
    public string ApplicationEnvironment { get; set; }
    public string ApplicationVersion { get; set; }
}
