/*
 * Paging request for hot wallet transaction pages that filters by transaction type. The filter is
 * held as a comma-separated string of numbers. It is parsed into enum values on every read of the
 * ignored list property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JallaTor.Domain.HotWallet;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class HotwalletPageRequest : PagingRequest
{
    [JsonIgnore]
    public List<HotWalletTransactionType> TransactionTypeFilters
    {
        get
        {
            //Example '3,5'
            if (!string.IsNullOrWhiteSpace(TransactionTypeFiltersString))
            {
                // Splits on commas, drops blank entries, then parses each one. So "3, ,5" gives
                // types 3 and 5, and any non-numeric entry throws FormatException.
                return TransactionTypeFiltersString.Split(',').Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => (HotWalletTransactionType)int.Parse(x)).ToList();
            }
            // Null, empty or whitespace-only text gives a fresh empty list.
            return new List<HotWalletTransactionType>();
        }
    }

    public string TransactionTypeFiltersString { get; set; }

    public HotwalletPageRequest(int? pageIndex, string searchTerm, string startDate, string endDate, string transactionTypeFilters, 
        StartDateBasis startDateBasis = StartDateBasis.Forever) : base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        TransactionTypeFiltersString = transactionTypeFilters;
    }
}
