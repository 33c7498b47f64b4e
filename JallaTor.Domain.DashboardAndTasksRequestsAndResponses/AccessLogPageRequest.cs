/*
 * Paging request for access log pages that adds a raw action filter string to the shared paging,
 * search and date inputs.
 */
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AccessLogPageRequest : PagingRequest
{
    public string ActionFilters { get; set; }

    /// <summary>
    /// startDateBasis has no default here, so every caller must pass it.
    /// </summary>
    public AccessLogPageRequest(int? pageIndex, string searchTerm, string startDate, string endDate, string actionFilters, StartDateBasis startDateBasis) : base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        ActionFilters = actionFilters;
    }
}
