using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// Represents the request for listing the information requested by a Service User.
/// </summary>
public class ProofSealEvidenceRequest : PagingRequest
{
    /// <summary>
    /// Extracts and converts the StatusesString into a list of <see cref="EvidenceStatus" />'s
    /// </summary>
    [JsonIgnore]
    public List<EvidenceStatus> Statuses => StatusesString == null
        ? new List<EvidenceStatus>()
        : StatusesString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => (EvidenceStatus)int.Parse(s)).ToList();

    /// <summary>
    /// Extracts the ReceiptIdString into a <see cref="Guid" />
    /// </summary>
    public Guid ReceiptId => ReceiptIdString == null || !Guid.TryParse(ReceiptIdString, out var id)
        ? Guid.Empty
        : id;

    /// <summary>
    /// This replaces the List EvidenceStatus due to the limitations when passing Lists in GET Requests. Is is a comma separated string of Evidence Statuses
    /// </summary>
    public string? StatusesString { get; set; }

    /// <summary>
    /// This replaces the Guid field ReceiptId due to the limitations when passing values in GET Requests.
    /// </summary>
    public string? ReceiptIdString { get; set; }

    /// <summary>
    /// Creates a request with the specified parameters.
    /// </summary>
    /// <param name="pageIndex"></param>
    /// <param name="searchTerm"></param>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    /// <param name="statusesString">These will be parsed as <see cref="EvidenceStatus" /> enum values</param>
    /// <param name="receiptId"></param>
    /// <param name="startDateBasis"></param>
    public ProofSealEvidenceRequest(int? pageIndex, string? searchTerm, string? startDate, string? endDate, string? statusesString, string? receiptId, StartDateBasis startDateBasis = StartDateBasis.Forever)
        : base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        // Kept raw. Statuses parses it on every read by splitting on commas, dropping empty
        // entries and casting each int. So "1,,3" gives two statuses, a non-numeric entry throws
        // FormatException, and any int is cast even if EvidenceStatus does not name it.
        StatusesString = statusesString;
        // Not parsed here. ReceiptId returns Guid.Empty when this is null or not a valid Guid, so
        // a malformed value looks the same as an absent one.
        ReceiptIdString = receiptId;
    }
}
