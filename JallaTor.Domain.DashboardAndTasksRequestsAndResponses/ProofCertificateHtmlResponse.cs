/*
 * Holds one certificate page as header, content and footer strings, plus the page name.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ProofCertificateHtmlResponse
{
    public string Header { get; set; } = null!;
    public string Content { get; set; } = null!;
    public string Footer { get; set; } = null!;
    public string PageName { get; set; } = null!;
}
