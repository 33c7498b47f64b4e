/*
 * Wraps an HTTP response's status code, content and headers.
 */
using System.Net.Http;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class EmailResponse
{
    public System.Net.HttpStatusCode StatusCode { get; set; }
    public System.Net.Http.HttpContent Body { get; set; }
    public System.Net.Http.Headers.HttpResponseHeaders Headers { get; set; }
}
