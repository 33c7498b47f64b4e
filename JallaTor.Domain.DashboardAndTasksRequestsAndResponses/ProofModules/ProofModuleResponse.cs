/*
 * Outgoing view of a proof module, built either empty or from a ProofSealBundleType whose header
 * fields and keys it copies into response objects. ModelErrors lets the same object carry
 * validation messages back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JallaTor.Domain.ProofModules;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ProofModuleResponse
{
    /// <summary>
    /// Starts as an empty list under both constructors.
    /// </summary>
    public List<KeyValuePair<string, string>> ModelErrors { get; set; } = new List<KeyValuePair<string, string>>();
    public ProofModuleResponse()
    {

    }
    /// <summary>
    /// Copies each scalar field, then projects every key of the bundle type into a new
    /// ProofSealBundleKeyResponse. ToList makes a separate list, so later changes to the source key
    /// collection do not alter Keys. IsNewVersion is not set here and stays false.
    /// </summary>
    public ProofModuleResponse(ProofSealBundleType proofSealBundleType)
    {
        Id = proofSealBundleType.Id;
        Name = proofSealBundleType.Name;
        Version = proofSealBundleType.Version;
        Description = proofSealBundleType.Description;
        Notes = proofSealBundleType.Notes;
        IgnoreSequence = proofSealBundleType.IgnoreSequence;
        Status = proofSealBundleType.Status;
        Keys = proofSealBundleType.Keys.Select(k => new ProofSealBundleKeyResponse
        {
            Id = k.Id,
            Name = k.Name,
            Sequence = k.Sequence,
            Description = k.Description,
            DataType = k.DataType,
            MinStringLength = k.MinStringLength,
            MaxStringLength = k.MaxStringLength,
            IsMandatory = k.IsMandatory,
            Lifetime = k.Lifetime
        }).ToList();
    }
    public Guid Id { get; set; }
    public string Name { get; set; } = default!;
    public string Description { get; set; } = default!;
    public bool IgnoreSequence { get; set; }
    public int Version { get; set; }
    public string? Notes { get; set; }
    /// <summary>
    /// Null after the parameterless constructor until a caller assigns it.
    /// </summary>
    public List<ProofSealBundleKeyResponse> Keys { get; set; } = default!;
    public bool IsNewVersion { get; set; }
    public ProofModuleStatus Status { get; set; } = default!;
}
