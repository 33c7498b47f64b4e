/*
 * Asks for a new processing state for the proof certificate with the given identifier.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class UpdateCertificateProofProcessingStateRequest
{
    public ProofCertificateProcessingState ProcessingState { get; set; }
    public string ProofCertificateIdentifier { get; set; } = default!;
}
