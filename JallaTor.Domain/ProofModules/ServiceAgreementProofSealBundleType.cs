namespace JallaTor.Domain.ProofModules
{
    using System;
    using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;

    /// <summary>
    /// Links one service agreement to one proof seal bundle type. ServiceAgreementId corresponds to
    /// the ServiceAgreement navigation, so keep the two consistent whenever either one is set.
    /// </summary>
    public class ServiceAgreementProofSealBundleType : SoftDeletableConcurrentTrackedEntity
    {
        /// <summary>
        /// Gets or sets the id property. This corresponds to the table.columnname ServiceAgreementProofSealBundleTypes.Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ServiceAgreement"/> associated with this ServiceAgreementProofSealBundleType.
        /// </summary>
        public ServiceAgreement ServiceAgreement { get; set; }

        /// <summary>
        /// Gets or sets the ServiceAgreementId property. This corresponds to the table.columnname ServiceAgreementProofSealBundleTypes.ServiceAgreementId
        /// </summary>
        public string ServiceAgreementId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ProofSealBundleType"/> associated with this ServiceAgreementProofSealBundleType.
        /// </summary>
        public ProofSealBundleType ProofSealBundleType { get; set; }

        /// <summary>
        /// Indicates if this ProofSealBundleType associated with a ServiceAgreement has been used on an JallaTor Platform wide basis to submit Evidence. Defaults to false.
        /// </summary>
        public bool HasBeenUsedToSubmitEvidence { get; set; }
    }
}
