/*
 * Turns raw query values into paging and filter settings in one constructor: it formats the page
 * index, fixes the page size to the system default, trims the search term and parses both date
 * strings.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// This class represents the kind of paging that we will be doing
/// Ideally use the constructor to ensure safety
/// </summary>
public class PagingRequest
{
    public PagingRequest(int? pageIndex, string searchTerm, string startDate, string endDate, StartDateBasis startDateBasis = StartDateBasis.Forever)
    {
        PageIndex = pageIndex.FormatPageIndex();
        PageSize = SystemConstants.DEFAULT_PAGE_SIZE;
        // Blank or whitespace-only terms become null, not an empty string.
        SearchTerm = !string.IsNullOrWhiteSpace(searchTerm) ? searchTerm.Trim() : null;
        StartDateBasis = startDateBasis;

        StartDateAndTime = DetermineDate(startDate);
        EndDateAndTime = DetermineDate(endDate);
    }

    public int PageIndex { get; set; }
    public int PageSize { get; set; }
    public DateTime? StartDateAndTime { get; set; }
    public DateTime? EndDateAndTime { get; set; }
    public string? SearchTerm { get; set; }

    public StartDateBasis StartDateBasis { get; set; }

    private DateTime? DetermineDate(string dateAndTime)
    {
        if (string.IsNullOrWhiteSpace(dateAndTime))
            return null;

        // Text that cannot be read gives null, just as blank input does, so a bad date drops that
        // filter instead of throwing.
        return DateTime.TryParse(dateAndTime, out DateTime date) ? date : null;
    }
}
