/*
 * Carries a proof certificate identifier together with the SAAName, SAAEmail, SAUName and SAUEmail
 * strings.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class CompletionNotifyEmailRequest
{
    public string ProofCertificateIdentifier { get; set; }
    public string SAAName { get; set; }
    public string SAAEmail { get; set; }
    public string SAUName { get; set; }
    public string SAUEmail { get; set; }
}
