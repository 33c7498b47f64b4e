/*
 * Generic envelope that pairs a success flag, a message and a nullable status code with a payload
 * of any type.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiResponse<T>
{
    public ApiResponse()
    {
    }

    /// <summary>
    /// StatusCode stays null here; message defaults to empty.
    /// </summary>
    public ApiResponse(bool success, T data, string message = "")
    {
        Success = success;
        Data = data;
        Message = message;
    }

    public T Data { get; set; }

    public string Message { get; set; }

    public bool Success { get; set; }

    public int? StatusCode { get; set; }
}
