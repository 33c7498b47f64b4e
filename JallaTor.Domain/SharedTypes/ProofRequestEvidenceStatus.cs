/*
 * Lists the audit outcomes of proof request evidence: None as 0, then passed, recorded and the
 * failure reasons.
 */
namespace JallaTor.Domain.SharedTypes
{
    public enum ProofRequestEvidenceStatus
    {
        None,
        AuditPassed,
        AuditRecorded,
        AuditFailedOutOfSequence,
        AuditFailedSealsDifferent,
        AuditFailedNoPreviousDispatch,
        AuditFailedPreviousDispatchNotFound,
        AuditFailedIncomplete
    }
}
