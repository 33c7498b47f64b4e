/*
 * Dispatch submit request that pairs the inherited evidence and tags with a header describing the
 * dispatch.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using MelvaVo.Extensions.Validation.Attributes;
    using JallaTor.Domain.SharedTypes;

    public class DispatchSubmitRequest : DispatchSubmitRequestBase
    {
        public DispatchSubmitRequestHeader Header { get; set; }
    }
}
