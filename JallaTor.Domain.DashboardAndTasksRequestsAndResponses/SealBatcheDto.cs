/*
 * A serializable seal batch record: a required id and hash, plus an optional store name and
 * transaction id for both a public and a private immutable store, and optional composition text.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

[Serializable]
public class SealBatcheDto
{
    public string SealBatchId { get; set; } = null!;
    public string? PublicImmutableStoreName { get; set; }
    public string? PublicImmutableStoreTransactionId { get; set; }
    public string SealBatchHash { get; set; } = null!;
    public string? PrivateImmutableStoreName { get; set; }
    public string? PrivateImmutableStoreTransactionId { get; set; }
    public string? SealBatchComposition { get; set; }
}
