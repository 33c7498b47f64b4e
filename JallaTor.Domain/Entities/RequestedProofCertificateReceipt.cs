/*
 * Receipt record for a requested proof certificate, holding identifiers, a time, a location and a
 * list of evidence items.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain
{
    public class RequestedProofCertificateReceipt
    {
        /// <summary>
        /// Evidence starts as an empty list, so callers can add items without a null check.
        /// </summary>
        public RequestedProofCertificateReceipt()
        {
            Evidence = new List<RequestedProofCertificateEvidence>();
        }

        public Guid Id { get; set; }

        /// <summary>
        /// With AllowEmptyStrings false, DataAnnotations validation rejects null, empty and
        /// whitespace-only values.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ReceiptId { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string SourceSystemDispatchReference { get; set; }

        [Required]
        public DateTime When { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Where { get; set; }

        public List<RequestedProofCertificateEvidence> Evidence { get; set; }
    }
}
