/*
 * Flat list row for one proof module: id, name, description, version, creation date and an
 * optional creator, plus flags for evidence use, association and being the latest version.
 */
using System;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ListProofModuleResponse
{
    public Guid Id { get; set; }
    public string Name { get; set; } = default!;
    public string Description { get; set; } = default!;  
    public int Version { get; set; }
    public bool HasBeenUsedToSubmitEvidence { get; set; }
    public bool IsAssociated { get; set; }
    public bool IsLatestVersion { get; set; }
    public DateTime CreateDate { get; set; }
    public string? CreatedBy { get; set; }
}
