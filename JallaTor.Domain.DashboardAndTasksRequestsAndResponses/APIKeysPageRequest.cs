/*
 * Paging request for an API key list that adds a withdrawn flag to the shared paging, search and
 * date inputs.
 */
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class APIKeysPageRequest : PagingRequest
{
    public bool ShowWithdrawn { get; set; }

    /// <summary>
    /// startDateBasis defaults to Forever when callers leave it out.
    /// </summary>
    public APIKeysPageRequest(int? pageIndex, string searchTerm, string startDate, string endDate,
        bool showWithdrawn, StartDateBasis startDateBasis = StartDateBasis.Forever) :
        base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        ShowWithdrawn = showWithdrawn;
    }
}
