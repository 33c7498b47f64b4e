/*
 * Non-generic result with a success flag, an optional message and an optional status code.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class BoolApiResponse
{
    public BoolApiResponse()
    {
    }

    /// <summary>
    /// Message and StatusCode stay null with this constructor.
    /// </summary>
    public BoolApiResponse(bool success)
    {
        Success = success;
    }

    /// <summary>
    /// statusCode defaults to null.
    /// </summary>
    public BoolApiResponse(bool success, string message, int? statusCode = null)
    {
        Success = success;
        Message = message;
        StatusCode = statusCode;
    }

    public string Message { get; set; }

    public bool Success { get; set; }

    public int? StatusCode { get; set; }
}
