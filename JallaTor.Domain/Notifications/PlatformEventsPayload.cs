/*
 * Payload shapes for platform events, one class per kind of event, each a plain set of properties.
 * Certificate payloads carry a preset Type: the three audit ones default to Audit and the three
 * validation ones to Verification, so a new instance has that text unless a caller overrides it.
 * Times in the user and sharing payloads are strings rather than DateTime values, so their format
 * is set by whoever fills them.
 */
namespace JallaTor.Domain.Notifications
{
    using System;

    public class DispatchReceivedPayload
    {
        public Guid ReceiptId { get; set; }
    }

    /// <summary>
    /// Identifies one evidence item with its owning receipt and seal batch, plus an endpoint and
    /// transaction hash for each of a public and a private blockchain.
    /// </summary>
    public class EvidenceWrittenToBothBlockchainsPayload
    {
        public Guid EvidenceId { get; set; }

        public string OwningReceiptId { get; set; }

        public string SealBatchId { get; set; }

        public string PublicBlockChainEndpoint { get; set; }

        public string PublicBlockTransactionHash { get; set; }

        public string PrivateBlockChainEndpoint { get; set; }

        public string PrivateBlockTransactionHash { get; set; }
    }

    public class AuditProofCertificateRequestReceivedPayload
    {
        public string ProofCertificateIdentifier { get; set; }

        public string RequestorName { get; set; }

        public string Type { get; set; } = "Audit";
    }

    public class AuditProofCertificateProcessingPayload
    {
        public string ProofCertificateIdentifier { get; set; }

        public string RequestorName { get; set; }

        public string Type { get; set; } = "Audit";
    }

    public class AuditProofCertificatePDFAvailablePayload
    {
        public string ProofCertificateIdentifier { get; set; }

        public string RequestorName { get; set; }

        public string UrlToCertificatePDF { get; set; }

        public string Type { get; set; } = "Audit";
    }

    public class ValidationProofCertificateRequestReceivedPayload
    {
        public string ProofCertificateIdentifier { get; set; }

        public string RequestorName { get; set; }

        /// <summary>
        /// Defaults to the text Verification; the other two validation payloads set the same
        /// default.
        /// </summary>
        public string Type { get; set; } = "Verification";
    }

    public class ValidationProofCertificateProcessingPayload
    {
        public string ProofCertificateIdentifier { get; set; }

        public string RequestorName { get; set; }

        public string Type { get; set; } = "Verification";
    }

    public class ValidationProofCertificatePDFAvailablePayload
    {
        public string ProofCertificateIdentifier { get; set; }

        public string RequestorName { get; set; }

        public string UrlToCertificatePDF { get; set; }

        public string Type { get; set; } = "Verification";
    }

    /// <summary>
    /// Sign-in time and IP address are kept as strings.
    /// </summary>
    public class UserSignedIntoClientDashboardPayload
    {
        public string UserName { get; set; }

        public string EmailAddress { get; set; }

        public string SignInTime { get; set; }

        public string IPaddress { get; set; }
    }

    /// <summary>
    /// Describes both sides of an invitation, giving the names and email addresses of inviter and
    /// invitee, the invitee's user type, and the time as a string.
    /// </summary>
    public class UserHasBeenInvitedPayload
    {
        public string InviterUserName { get; set; }

        public string InviterEmailAddress { get; set; }

        public string InviteeUserName { get; set; }

        public string InviteeEmailAddress { get; set; }

        public string InviteeUserType { get; set; }

        public string InvitationTime { get; set; }
    }

    /// <summary>
    /// Carries only the inviter's details and the registration time.
    /// </summary>
    public class InvitedUserHasCompletedRegistrationPayload
    {
        public string InviterUserName { get; set; }

        public string InviterEmailAddress { get; set; }

        public string RegistrationTime { get; set; }
    }

    public class ProofCertificateHasBeenSharedPayload
    {
        public string SharerUserName { get; set; }

        public string SharerEmailAddress { get; set; }

        public string RecipientUserName { get; set; }

        public string RecipientEmailAddress { get; set; }

        public string CertificateIdentifier { get; set; }

        public string AssignedTime { get; set; }
    }

    public class ProofCertificateViewedByContentViewerPayload
    {
        public string ViewerUserName { get; set; }

        public string ViewerEmailAddress { get; set; }

        public string CertificateIdentifier { get; set; }

        public string ViewTime { get; set; }
    }
}
