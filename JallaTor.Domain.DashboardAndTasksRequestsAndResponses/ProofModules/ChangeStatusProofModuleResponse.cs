/*
 * Carries the outcome of a proof module status change: a success flag and a message.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ChangeStatusProofModuleResponse
{
    public bool Result { get; set; }
    public string Message { get; set; } = default!;
}
