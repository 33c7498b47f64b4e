/*
 * Paging request for API call audit pages that carries API key and call type filters as
 * comma-separated strings. The list properties are rebuilt from those strings on every read. They
 * are marked JsonIgnore, so only the string forms travel when Newtonsoft serializes the request.
 */
using System.Collections.Generic;
using JallaTor.Domain.SharedTypes;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiCallsPageRequest : PagingRequest
{
    [JsonIgnore]
    public List<string> ApiCallTypeFilterTerm
    {
        get
        {
            //Example 'READ_ROOT,GET_EVIDENCE'
            if (!string.IsNullOrEmpty(ApiCallTypeFilterTermString))
            {
                return StringExtensions.CreateListFromCommaSeparatedEntries(ApiCallTypeFilterTermString);
            }

            // Null or empty filter text gives a fresh empty list rather than null.
            return new List<string>();
        }
    }
    /// <summary>
    /// Built the same way as the call type list; each get makes a new list, so edits to a returned
    /// list are not kept.
    /// </summary>
    [JsonIgnore]
    public List<string> ApiKeyFilterTerm
    {
        get
        {
            if (!string.IsNullOrEmpty(ApiKeyFilterTermString))
            {
                return StringExtensions.CreateListFromCommaSeparatedEntries(ApiKeyFilterTermString);
            }

            return new List<string>();
        }
    }

    /// <summary>
    /// These raw strings are the stored state that the two list properties above are parsed from.
    /// </summary>
    public string ApiCallTypeFilterTermString { get; set; }
    public string ApiKeyFilterTermString { get; set; }

    public ApiCallsPageRequest(int? pageIndex, string searchTerm, string startDate, string endDate, string apiKeyFilterTermString, string apiCallTypeFilterTermString, StartDateBasis startDateBasis = StartDateBasis.Forever) : base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        ApiCallTypeFilterTermString = apiCallTypeFilterTermString;
        ApiKeyFilterTermString = apiKeyFilterTermString;
    }
}
