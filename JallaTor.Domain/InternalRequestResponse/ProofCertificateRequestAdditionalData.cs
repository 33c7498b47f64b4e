/*
 * Additional data for a proof certificate request, constrained by data annotation attributes and
 * checked through Validate. Most fields are capped at 40 characters, while ConfidentialityRequest
 * and ProofEventDescription allow up to 2000.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using JallaTor.Domain.Validators;

    public class ProofCertificateRequestAdditionalData
    {
        [Required(AllowEmptyStrings = false)]
        [StringLength(40)]
        public string ForTheAttentionOf { get; set; }

        [StringLength(2000)]
        public string ConfidentialityRequest { get; set; }

        [StringLength(40)]
        public string ViewingRestrictions { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(40)]
        public string DeliveredTo { get; set; }

        [StringLength(40)]
        public string DataOwnerPermissionGrantedBy { get; set; }

        /// <summary>
        /// Required with empty strings allowed rejects only null, so an empty LegalAdvisor passes;
        /// CaseName and CaseNumber follow the same rule.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(40)]
        public string LegalAdvisor { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(40)]
        public string CaseName { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(40)]
        public string CaseNumber { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(2000)]
        public string ProofEventDescription { get; set; }

        [StringLength(40)]
        public string DataCustodians { get; set; }

        [StringLength(40)]
        public string DataCustodianContactDetails { get; set; }

        [StringLength(40)]
        public string InterestedParties { get; set; }

        [StringLength(40)]
        public string InterestedPartiesInterest { get; set; }

        [StringLength(40)]
        public string SubOwners { get; set; }

        [StringLength(40)]
        public string SubOwnersContactDetails { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(40)]
        public string DataOwners { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(40)]
        public string DataOwnersContactDetails { get; set; }

        /// <summary>
        /// Unlike the header's Validate, this ignores the success flag from TryValidate and returns
        /// the results list as the validator filled it. No rules run beyond the annotations.
        /// </summary>
        public List<ValidationResult> Validate()
        {
            DataAnnotationsValidator.TryValidate(this, out var results);
            return results;
        }
    }
}
