using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// Same status filtering as ProofSealEvidenceRequest but with no receipt filter. A null or empty
/// StatusesString gives an empty list.
/// </summary>
public class ProofSealPageRequest : PagingRequest
{
    /// <summary>
    /// Extracts and converts the StatusesString into a list of <see cref="EvidenceStatus" />'s
    /// </summary>
    [JsonIgnore]
    public List<EvidenceStatus> Statuses => string.IsNullOrEmpty(StatusesString)
        ? new List<EvidenceStatus>()
        : StatusesString.CreateListFromCommaSeparatedEntries().Select(s => (EvidenceStatus)int.Parse(s)).ToList();

    /// <summary>
    /// This replaces the List EvidenceStatus due to the limitations when passing Lists in GET Requests. Is is a comma separated string of Evidence Statuses
    /// </summary>
    public string? StatusesString { get; set; }

    /// <summary>
    /// Creates a request with the specified parameters.
    /// </summary>
    /// <param name="pageIndex"></param>
    /// <param name="searchTerm"></param>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    /// <param name="statusesString">These will be parsed as <see cref="EvidenceStatus" /> enum values</param>
    /// <param name="startDateBasis"></param>
    public ProofSealPageRequest(int? pageIndex, string? searchTerm, string? startDate, string? endDate, string? statusesString, StartDateBasis startDateBasis = StartDateBasis.Forever)
        : base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        // Parsed on every read of Statuses through CreateListFromCommaSeparatedEntries, and an
        // entry that is not an integer makes int.Parse throw.
        StatusesString = statusesString;
    }
}
