namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// Base class for paging to support Pagging requests.
/// </summary>
public class PaginationBaseRequest
{
    /// <summary>
    /// The index of the page to return.
    /// </summary>
    public int PageIndex { get; set; }
    /// <summary>
    /// The size of the page to return
    /// </summary>
    public int PageSize { get; set; }
}
