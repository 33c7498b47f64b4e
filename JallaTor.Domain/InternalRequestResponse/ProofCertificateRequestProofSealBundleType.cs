/*
 * Proof seal bundle in a certificate request: a name, version and the evidence pairs it covers.
 * Validate checks the bundle's own annotations first and returns on failure; only then does it
 * append each evidence pair's own validation results.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using MelvaVo.Extensions.Validation.Attributes;
    using JallaTor.Domain.SharedTypes;
    using JallaTor.Domain.Validators;

    public class ProofCertificateRequestProofSealBundleType
    {
        [Required]
        public string Name { get; set; }

        public uint Version { get; set; }

        [CollectionMustBePopulated(ErrorMessage = "One or more evidence values must be included")]
        public List<EvidenceKeyValuePairShared> Evidence { get; set; }

        public List<ValidationResult> Validate()
        {
            if (!DataAnnotationsValidator.TryValidate(this, out var results))
            {
                return results;
            }

            // Validate the evidence within the proof module.
            foreach (var evidenceKeyValuePair in this.Evidence)
            {
                results.AddRange(evidenceKeyValuePair.Validate());
            }

            return results;
        }
    }
}
