/*
 * Input for saving a proof module with its key definitions, status, notes, requester, sequence
 * flag and an optional linked service agreement id.
 */
using System;
using System.Collections.Generic;
using JallaTor.Domain.ProofModules;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ProofModuleDetailRequest
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = default!;
    public string Description { get; set; } = default!;  
    public int Version { get; set; }
    public List<ProofSealBundleKeyRequest> Keys { get; set; }
    public ProofModuleStatus Status { get; set; }
    public string? Notes { get; set; }

    public string? Requester { get; set; }

    public bool IgnoreSequence { get; set; }

    public string? LinkedServiceaAgreementId { get; set; }

    /// <summary>
    /// Starts Keys as an empty list rather than null; an object initialiser can still replace it.
    /// </summary>
    public ProofModuleDetailRequest()
    {
        Keys = new List<ProofSealBundleKeyRequest>();
    }
}
