/*
 * Reports whether cloning a proof module succeeded, with a message and the Guid in
 * NewProofModuleId.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class CloneProofModuleResponse
{
    public bool Result { get; set; }
    public string Message { get; set; } = default!;
    public Guid NewProofModuleId { get; set; }
}
