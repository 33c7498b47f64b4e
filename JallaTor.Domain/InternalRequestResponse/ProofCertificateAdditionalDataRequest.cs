/*
 * Additional data supplied with a proof certificate request, held as free-text fields and checked
 * only through data annotation attributes. Required fields must be non-empty, and EventStatement
 * and EventDefinitionStatement are also capped at 2000 characters. No validation runs inside the
 * class, so the attributes take effect only when a caller validates an instance.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System.ComponentModel.DataAnnotations;

    public class ProofCertificateAdditionalDataRequest
    {
        [Required(AllowEmptyStrings = false)]
        public string ForTheAttentionOf { get; set; }

        public string ConfidentialityRequest { get; set; }

        public string ViewingRestrictions { get; set; }

        public string SecondaryUsersViewerIDs { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ProofCertificateDeliveredTo { get; set; }

        /// <summary>
        /// The nullable annotation does not relax the Required check; a null or empty value still
        /// fails validation.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string? ProofCertificateRequestedBy { get; set; }

        public string DataOwnerPermissionGrantedBy { get; set; }

        public string LegalAdvisor { get; set; }

        public string CaseNumber { get; set; }

        public string CaseName { get; set; }

        public string ListOfDataItemsWithinTheProofSealBundle { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string DataOwners { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string DataOwnersContactDetails { get; set; }

        public string SubOwners { get; set; }

        public string SubOwnersContactDetails { get; set; }

        public string DataCustodians { get; set; }

        public string DataCustodianContactDetails { get; set; }

        public string InterestedParties { get; set; }

        public string InterestedPartiesInterest { get; set; }

        /// <summary>
        /// MaxLength caps the text at 2000 characters; a null value passes MaxLength but is still
        /// rejected by Required.
        /// </summary>
        [MaxLength(2000)]
        [Required(AllowEmptyStrings = false)]
        public string EventStatement { get; set; }

        public string EventSupportingEvidenceId { get; set; }

        [MaxLength(2000)]
        [Required(AllowEmptyStrings = false)]
        public string EventDefinitionStatement { get; set; }

        public string EventDefinitionSupportingEvidenceId { get; set; }
    }
}
