/*
 * One audit row for an API call: timestamp, caller, method, service agreement identifier and
 * reference, all kept as strings.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiCallAuditResponse
{
    public string Timestamp { get; set; }
    public string Caller { get; set; }
    public string ApiMethod { get; set; }
    public string ServiceAgreementIdentifier { get; set; }
    public string Reference { get; set; }
}
