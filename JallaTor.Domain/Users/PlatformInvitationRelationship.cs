/*
 * Invitation link through which one platform user, acting under a service agreement, invites
 * another user in a given role. It records the date, an alias for the invited user and a
 * withdrawn-access flag. It also holds the certificates shared through this link.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.Users
{
    public class PlatformInvitationRelationship
    {
        public PlatformInvitationRelationship()
        {
            // Starts the shared certificate list empty so it can be added to at once.
            SharedProofCertificates = new List<SharedProofCertificate>();
        }

        public Guid Id { get; set; }
        public string InvitingUserServiceAgreementId { get; set; }
        public ServiceAgreement InvitingUserServiceAgreement { get; set; }
        public string Role { get; set; }
        public Guid InvitingUserId { get; set; }
        public PlatformUser InvitingUser { get; set; }
        public Guid InvitedUserId { get; set; }
        public PlatformUser InvitedUser { get; set; }
        public string InvitedUserNameAlias { get; set; }
        public DateTime InvitationDate { get; set; }
        /// <summary>
        /// Set when the inviting user withdraws the access granted by this link.
        /// </summary>
        public bool InvitingUserHasWithdrawnAccess { get; set; }
        /// <summary>
        /// Inverse side of SharedProofCertificate.UserRelationship.
        /// </summary>
        public List<SharedProofCertificate> SharedProofCertificates { get; set; }
    }
}
