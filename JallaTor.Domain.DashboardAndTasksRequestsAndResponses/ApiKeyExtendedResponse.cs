/*
 * Reports a service agreement's active and total key counts and whether it is suspended.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiKeyExtendedResponse
{
    public bool ServiceAgreementIsSuspended { get; set; }
    public int ActiveKeyCount { get; set; }
    public int TotalNumberOfKeys { get; set; }
}
