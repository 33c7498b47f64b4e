/*
 * Grant that shares one requested proof certificate over one invitation relationship. It records
 * when access was assigned, the window in which access applies, free-text notes and whether the
 * certificate has been accessed. It is soft-deletable and concurrency-tracked through its base
 * class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;
using JallaTor.Domain.Users;

namespace JallaTor.Domain
{
    public class SharedProofCertificate : SoftDeletableConcurrentTrackedEntity
    {
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Foreign key paired with the ProofCertificate navigation below.
        /// </summary>
        public Guid ProofCertificateId { get; set; }
        public RequestedProofCertificate ProofCertificate { get; set; }

        /// <summary>
        /// Names the UserRelationship navigation as the one this Guid keys.
        /// </summary>
        [ForeignKey("UserRelationship")]
		public Guid UserRelationshipId { get; set; }
		public PlatformInvitationRelationship UserRelationship { get; set; }
		public DateTime AssignedDate { get; set; }
		/// <summary>
		/// The access window is given by AccessStartDate and AccessEndDate.
		/// </summary>
		public DateTime AccessStartDate { get; set; }
		public DateTime AccessEndDate { get; set; }

		public string Notes { get; set; }
        public bool IsAccessed { get; set; }
    }

}
