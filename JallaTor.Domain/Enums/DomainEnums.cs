/*
 * Declares the domain's enumerations, such as certificate types, environments, restriction
 * outcomes, notification events and states, and report types. Twelve of them declare no members,
 * so any value they take is an unnamed number, like the casts the tests use.
 */
namespace JallaTor.Domain
{
    /// <summary>
    /// Member order sets the numbers, Audit 0 and Validation 1, that numeric filter strings map
    /// onto, so reordering changes what those strings mean.
    /// </summary>
    public enum ProofCertificateType
    {
        Audit,
        Validation
    }

    public enum EnvironmentName
    {
        Default,
        Live,
        Lab,
        Test
    }

    public enum AssignedCertificateRestrictionTypes
    {
        New,
        NotEncroached,
        Encompassed,
        Overlap
    }

    public enum StartDateBasis
    {
        Forever
    }

    public enum ProofModuleStatus
    {
        New
    }

    public enum ReportType
    {
        Weekly,
        Usage
    }

    /// <summary>
    /// Values are implicit, from DispatchReceived as 0 up to 12, so inserting a member shifts every
    /// later number.
    /// </summary>
    public enum NotificationEventType
    {
        DispatchReceived,
        EvidenceWrittenToBothBlockchains,
        AuditProofCertificateRequestReceived,
        AuditProofCertificateProcessing,
        AuditProofCertificatePDFAvailable,
        ValidationProofCertificateRequestReceived,
        ValidationProofCertificateProcessing,
        ValidationProofCertificatePDFAvailable,
        UserSignedIntoClientDashboard,
        UserHasBeenInvited,
        InvitedUserHasCompletedRegistration,
        ProofCertificateHasBeenShared,
        ProofCertificateViewedByContentViewer
    }

    public enum NotificationState
    {
        Pending,
        Succeeded,
        Failed
    }

    public enum ProofSealBundleKeyDataTypes
    {
        String
    }

    public enum ReportGenerationStatus { }

    public enum ReportPaymentStatus { }

    public enum EvidenceStatus { }

    public enum DashboardStatisticType { }

    public enum ProofCertificateProcessStatus { }

    public enum ProofCertificateProcessingState { }

    public enum ProofSealBundleKeyLifetime { }

    public enum UserStatus { }

    public enum InvitedUserType { }

    public enum ApiUserType { }

    public enum ApiInvitedUserType { }

    public enum ContractDeploymentStatus { }
}
