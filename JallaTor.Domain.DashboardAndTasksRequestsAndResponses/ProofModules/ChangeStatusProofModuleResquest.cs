/*
 * Names a proof module by its Guid and the ProofModuleStatus it should move to.
 */
using System;
using JallaTor.Domain.ProofModules;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ChangeStatusProofModuleResquest
{
    public Guid ProofModuleId { get; set; }
    public ProofModuleStatus ChangedToStatus { get; set; }
}
