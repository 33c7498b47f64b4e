/*
 * Proof certificate submit header with the agreement, dispatch reference, effective time,
 * requester and certificate type; it carries no validation attributes.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System;

    public class ProofCertificateSubmitHeaderRequest
    {
        public string ServiceAgreementIdentifier { get; set; }

        public string SourceSystemDispatchReference { get; set; }

        public DateTime ProofCertificateEffectiveTime { get; set; }

        public string RequesterName { get; set; }

        public ProofCertificateType Type { get; set; }
    }
}
