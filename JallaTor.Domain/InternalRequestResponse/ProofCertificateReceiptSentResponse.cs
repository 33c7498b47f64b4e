/*
 * Reply for a sent proof certificate receipt, holding its id and timestamp as strings.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    public class ProofCertificateReceiptSentResponse
    {
        public string Id { get; set; }

        public string TimeStamp { get; set; }
    }
}
