/*
 * Settable form of an invite status check: flags, nullable user types and roles, and a message.
 * UserCanNotBeInvited here corresponds to UserCanNotInvited in ApiCheckStatusResult.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class InvitedUserStatus
{
    public bool InvitedUserLocked { get; set; }
    public bool InvitedUserIsWithdrawn { get; set; }
    public IEnumerable<InvitedUserType>? AvailableUserTypes { get; set; }
    public Dictionary<string, string>? UserRoles { get; set; }
    public bool MultipleUserTypesAvailable { get; set; }
    public bool InvitedUserDoesNotExist { get; set; }
    public bool InvitedUserLinkedToOtherServiceAgreement { get; set; }
    public bool UserCanNotBeInvited { get; set; }
    public string Message { get; set; }
}
