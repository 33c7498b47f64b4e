/*
 * Persisted service agreement for a customer account. It carries the primary user, company, store
 * ids, feature flags, notification addresses, API keys and notification settings. Each cost and
 * the token reward factor is stored as a string column and exposed through an unmapped decimal
 * property. That property parses and formats with the invariant culture, so the stored text does
 * not depend on the server's locale.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;
using JallaTor.Domain.Notifications;
using Newtonsoft.Json;

namespace JallaTor.Domain
{
    public class ServiceAgreement : SoftDeletableConcurrentTrackedEntity
    {
        /// <summary>
        /// Both collections start empty, so a new agreement can take keys and settings without null
        /// checks.
        /// </summary>
        public ServiceAgreement()
        {
            ApiKeys = new HashSet<AllocatedApiKey>();
            NotificationSettings = new List<NotificationSetting>();
        }

        /// <summary>
        /// The key is a caller-supplied string, not a generated Guid. Validation fails with the
        /// given message if it is null, empty or whitespace.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "A service agreement identifier is required.")]
        public string Id { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string PrimaryUser { get; set; }

        /// <summary>
        /// Nullable, so an unset approval (null) is kept apart from an explicit rejection (false).
        /// </summary>
        public bool? KycAmlApproved { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string CompanyName { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ImmutableStoreName { get; set; }

        /// <summary>
        /// Optional store ids: null means no private or public store is linked.
        /// </summary>
        public Guid? PrivateStore { get; set; }

        public Guid? PublicStore { get; set; }

        /// <summary>
        /// These string columns back the decimal properties below. They must hold invariant-culture
        /// numbers, or the decimal getters throw.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string EptCostPerDispatchStoredAsString { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string EptCostPerWeeklyReportAsString { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string EptCostPerValidationProofCertificateRequestAsString { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string EptCostPerAuditProofCertificateRequestAsString { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string TokenRewardFactorAsString { get; set; }

        public string PrimaryUserFullName { get; set; }

        public bool APIKeysAreSuspended { get; set; }

        public bool RequiresDispatchesWithPSBT { get; set; }

        public bool AllowsFreeFormDispatches { get; set; }

        public bool ReceivePDFReadyNotifications { get; set; }

        public string NotificationEmailAddress { get; set; }

        public bool RequiresWeeklyReportEmail { get; set; }

        public string WeeklyReportEmailAddress { get; set; }

        public ICollection<AllocatedApiKey> ApiKeys { get; set; }

        public ICollection<NotificationSetting> NotificationSettings { get; set; }

        /// <summary>
        /// NotMapped keeps this out of the schema, so only the string column is stored. The getter
        /// parses on every read: a null string throws ArgumentNullException and text that is not a
        /// number throws FormatException.
        /// </summary>
        [NotMapped]
        public decimal EptCostPerWeeklyReport
        {
            get => decimal.Parse(EptCostPerWeeklyReportAsString, CultureInfo.InvariantCulture);
            // Formats with the invariant culture, so 0.5m is stored as "0.5" even under a culture
            // that uses a comma separator. Trailing zeros survive the round trip: 1.50m is stored
            // as "1.50".
            set => EptCostPerWeeklyReportAsString = value.ToString(CultureInfo.InvariantCulture);
        }

        [NotMapped]
        public decimal EptCostPerDispatchStored
        {
            get => decimal.Parse(EptCostPerDispatchStoredAsString, CultureInfo.InvariantCulture);
            set => EptCostPerDispatchStoredAsString = value.ToString(CultureInfo.InvariantCulture);
        }

        [NotMapped]
        public decimal EptCostPerValidationProofCertificateRequest
        {
            get => decimal.Parse(EptCostPerValidationProofCertificateRequestAsString, CultureInfo.InvariantCulture);
            set => EptCostPerValidationProofCertificateRequestAsString = value.ToString(CultureInfo.InvariantCulture);
        }

        [NotMapped]
        public decimal EptCostPerAuditProofCertificateRequest
        {
            get => decimal.Parse(EptCostPerAuditProofCertificateRequestAsString, CultureInfo.InvariantCulture);
            set => EptCostPerAuditProofCertificateRequestAsString = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same string-backed pattern as the costs. A value set here is read back exactly,
        /// because decimal formatting and parsing are lossless.
        /// </summary>
        [NotMapped]
        public decimal TokenRewardFactor
        {
            get => decimal.Parse(TokenRewardFactorAsString, CultureInfo.InvariantCulture);
            set => TokenRewardFactorAsString = value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
