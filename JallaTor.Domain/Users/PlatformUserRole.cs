/*
 * Join entity that links a user to a role within one related service agreement, with both the ids
 * and the navigations required.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.Users
{
    public class PlatformUserRole
    {
        [Required]
        public Guid UserId { get; set; }

        [Required]
        public PlatformUser User { get; set; }

        [Required]
        public string RoleId { get; set; }

        [Required]
        public PlatformRole Role { get; set; }

        [Required]
        public string RelatedServiceAgreementId { get; set; }

        [Required]
        public ServiceAgreement RelatedServiceAgreement { get; set; }
    }
}
