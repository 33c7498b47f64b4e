/*
 * Header of a proof certificate request, validated in two stages: data annotations first, then
 * rules on Type and Status that the attributes do not express. If the annotations fail, Validate
 * returns those results at once and the Type and Status checks never run.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using JallaTor.Domain.Validators;

    public class ProofCertificateRequestHeader
    {
        [Required(AllowEmptyStrings = false)]
        [StringLength(255)]
        public string ServiceAgreementIdentifier { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(255)]
        public string SourceSystemDispatchReference { get; set; }

        /// <summary>
        /// Required on a non-nullable DateTime always passes because a value type is never null, so
        /// a default DateTime is not rejected.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public DateTime ProofCertificateEffectiveTime { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(40)]
        public string RequesterName { get; set; }

        public ProofCertificateType Type { get; set; }

        [StringLength(5)]
        public string Status { get; set; }

        public List<ValidationResult> Validate()
        {
            if (!DataAnnotationsValidator.TryValidate(this, out var results))
            {
                return results;
            }

            // Only Audit and Validation are accepted; any other value, including one not defined
            // in the enum, adds a Type error.
            switch (this.Type)
            {
                case ProofCertificateType.Audit:
                case ProofCertificateType.Validation:
                    break;
                default:
                    results.Add(new ValidationResult("Type must be 'Audit' or 'Validation'"));
                    break;
            }

            // Status is optional: null, empty or whitespace passes. Any other value must be Draft
            // or Final in any letter case, so 'final' passes and 'Done' fails. The five-character
            // limit from the annotation still applies.
            if (!string.IsNullOrWhiteSpace(this.Status) &&
                !this.Status.Equals("Draft", StringComparison.OrdinalIgnoreCase) &&
                !this.Status.Equals("Final", StringComparison.OrdinalIgnoreCase))
            {
                results.Add(new ValidationResult("Status must be 'Draft' or 'Final'"));
            }

            return results;
        }
    }
}
