/*
 * Token information type for dispatch submit responses, adding nothing to its shared base.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using JallaTor.Domain.SharedTypes;

    public class DispatchSubmitResponseTokenInformation : TokenInformationShared
    {
    }
}
