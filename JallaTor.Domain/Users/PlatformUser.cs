/*
 * Persisted platform user with contact details, a fingerprint string, registration and revocation
 * flags, and an optional KYC approval. It is soft-deletable and concurrency-tracked through its
 * base class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;
using JallaTor.Domain.Notifications;

namespace JallaTor.Domain.Users
{
    public class PlatformUser : SoftDeletableConcurrentTrackedEntity
    {
        public Guid Id { get; set; }

        [Required]
        public string EmailAddress { get; set; }

        [Required]
        public string FullName { get; set; }

        public string FingerPrint { get; set; }
        /// <summary>
        /// Nullable: null means no KYC decision is recorded, which differs from false.
        /// </summary>
        public bool? KycApproved { get; set; }
        public string CompanyName { get; set; }
        public string TelephoneNumber { get; set; }
        public bool IsRegistered { get; set; }
        public bool AccessIsRevoked { get; set; }
    }
}
