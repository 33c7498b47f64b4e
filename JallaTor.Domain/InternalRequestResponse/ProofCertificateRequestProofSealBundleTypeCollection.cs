/*
 * List of requested proof seal bundles. Validate joins each bundle's results in list order; an
 * empty collection returns an empty list and so reports no error.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class ProofCertificateRequestProofSealBundleTypeCollection : List<ProofCertificateRequestProofSealBundleType>
    {
        public List<ValidationResult> Validate()
        {
            var results = new List<ValidationResult>();

            foreach (var proofSealBundleType in this)
            {
                results.AddRange(proofSealBundleType.Validate());
            }

            return results;
        }
    }
}
