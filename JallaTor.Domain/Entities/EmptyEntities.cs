/*
 * Declares four entity classes that have no members.
 */
namespace JallaTor.Domain
{
    public class AccessLogEntry
    {
    }

    public class RequestedProofCertificate
    {
    }

    public class RequestedProofCertificateEvidence
    {
    }

    public class DispatchEvidence
    {
    }
}
