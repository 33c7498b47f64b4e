/*
 * Input for cloning a proof module: the source Guid, a name and an optional service agreement id.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class CloneProofModuleResquest
{
    public Guid ProofModuleId { get; set; }
    public string Name { get; set; } = default!;   
    public string? RelatedServiceAgreementId { get; set; }
}
