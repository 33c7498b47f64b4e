/*
 * Summarises a content viewer by name and company, with access start and end dates kept as
 * strings.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ContentViewerSummary
{
    public string Name { get; set; }
    public string CompanyName { get; set; }
    public string AccessStartDate { get; set; }
    public string AccessEndDate { get; set; }
}
