/*
 * Carries an invitation: the inviting user's email and service agreement identifier, the new
 * user's name and email, a reinstate flag and the chosen role.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiInviteNewUserRequest
{
    public string InvitingUserEmailAddress { get; set; }
    public string InvitingUserServiceAgreementIdentifier { get; set; }
    public string FullName { get; set; }
    public string EmailAddress { get; set; }
    public bool ReinstateUser { get; set; }
    public ApiInvitedUserType ChosenRole { get; set; }
}
