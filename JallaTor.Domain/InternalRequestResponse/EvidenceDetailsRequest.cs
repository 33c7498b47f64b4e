/*
 * Request for evidence details, identified by a dispatch submit request header.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    public class EvidenceDetailsRequest
    {
        public DispatchSubmitRequestHeader Header { get; set; }
    }
}
