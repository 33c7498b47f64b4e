/*
 * Declares five shared request and response classes with no members; the internal statistics
 * response derives from one of them.
 */
namespace JallaTor.Domain.SharedTypes
{
    public class TokenInformationShared
    {
    }

    public class EvidenceStatusResponseShared
    {
    }

    public class DispatchStatusRequestShared
    {
    }

    public class DispatchStatusResponseShared
    {
    }

    public class ServiceAgreementStatisticsResponseShared
    {
    }
}
