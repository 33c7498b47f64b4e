/*
 * Receipt listed in a proof certificate request, holding its id, place, time, dispatch reference
 * and evidence pairs. Validate checks the receipt's own annotations and returns early on failure,
 * then appends each evidence pair's own results.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using MelvaVo.Extensions.Validation.Attributes;
    using JallaTor.Domain.SharedTypes;
    using JallaTor.Domain.Validators;

    public class ProofCertificateRequestReceipt
    {
        /// <summary>
        /// Id is the only required text field; a null or empty Id fails the annotation check, so
        /// the evidence checks are skipped.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Id { get; set; }

        public string Where { get; set; }

        public DateTime When { get; set; }

        [CollectionMustBePopulated]
        public List<EvidenceKeyValuePairShared> Evidence { get; set; }

        public string SourceSystemDispatchReference { get; set; }

        public List<ValidationResult> Validate()
        {
            if (!DataAnnotationsValidator.TryValidate(this, out var results))
            {
                return results;
            }

            // Validate the evidence within the receipt.
            foreach (var evidenceKeyValuePair in this.Evidence)
            {
                results.AddRange(evidenceKeyValuePair.Validate());
            }

            return results;
        }
    }
}
