/*
 * Holds a nominator's email, full name and company for PlatformUserResponse.Nominators.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class Nominator
{
    public string Email { get; set; } = default!;
    public string FullName { get; set; } = default!;
    public string CompanyName { get; set; } = default!;
}
