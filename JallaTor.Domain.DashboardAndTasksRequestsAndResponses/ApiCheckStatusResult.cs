/*
 * Reports the outcome of an invite status check: lock, withdrawal and existence flags, user types,
 * roles and a message. All state is set through the single constructor, while three members keep
 * public setters.
 */
using System.Collections.Generic;
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiCheckStatusResult
{
    /// <summary>
    /// availableUserTypes and userRoles may be null and are stored as given;
    /// invitedUserLinkedToOtherServiceAgreement is false unless passed.
    /// </summary>
    public ApiCheckStatusResult(bool invitedUserLocked, bool invitedUserIsWithdrawn,IEnumerable<ApiInvitedUserType>? availableUserTypes, bool multipleUserTypesAvailable, bool invitedUserDoesNotExist, bool userCanNotBeInvited, string message, Dictionary<string, string>? userRoles, bool invitedUserLinkedToOtherServiceAgreement = false)
    {
        InvitedUserLocked = invitedUserLocked;
        InvitedUserIsWithdrawn = invitedUserIsWithdrawn;
        AvailableUserTypes = availableUserTypes;
        MultipleUserTypesAvailable = multipleUserTypesAvailable;
        InvitedUserDoesNotExist = invitedUserDoesNotExist;
        // The userCanNotBeInvited argument lands in the property named UserCanNotInvited.
        UserCanNotInvited = userCanNotBeInvited;
        UserRoles = userRoles;
        Message = message;
        InvitedUserLinkedToOtherServiceAgreement = invitedUserLinkedToOtherServiceAgreement;
    }

    /// <summary>
    /// Get-only members are fixed once constructed; only the linked-agreement flag,
    /// UserCanNotInvited and Message can change afterwards.
    /// </summary>
    public bool InvitedUserDoesNotExist { get; }
    public bool InvitedUserLocked { get; }
    public bool InvitedUserIsWithdrawn { get; }
    public bool InvitedUserLinkedToOtherServiceAgreement { get; set; }
    public Dictionary<string, string> UserRoles { get; }
    public IEnumerable<ApiInvitedUserType> AvailableUserTypes { get; }
    public bool MultipleUserTypesAvailable { get; }
    public bool UserCanNotInvited { get; set; }
    public string Message { get; set; }
}
