/*
 * Carries an edit to an invited user: inviting email, service agreement ID, invited email, full
 * name, user type and withdrawn flag.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiEditUserDetails
{
    public string InvitingUserEmailAddress { get; set; }

    public string ServiceAgreementId { get; set; }

    public string InvitedUserEmailAddress { get; set; }

    public string FullName { get; set; }

    public ApiUserType UserType { get; set; }

    public bool Withdrawn { get; set; }
}
