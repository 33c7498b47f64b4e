/*
 * Holds one invited user's row for a listing: identity, invitation date, status, role text and
 * agreement id, on top of the inherited revoked, registered and KYC flags. The string members
 * start as null! placeholders, so they must be filled before they are read.
 */
using JallaTor.Domain.Users;
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class InvitedUserSummary : InvitedUserStatusBase
{
    public string Id { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string CompanyName { get; set; } = null!;
    public string EmailAddress { get; set; } = null!;

    public DateTime InvitationDate { get; set; }
    public string? PrimaryUserEmail { get; set; }
    public UserStatus Status { get; set; }

    public bool IsWithdrawnByPrimaryUser { get; set; }

    /// <summary>
    /// Tells us whether the account is locked by the PSU.
    /// </summary>
    public bool IsLocked { get; set; }

    public string ServiceAgreementId { get; set; } = null!;
    public string StatusText { get; set; } = null!;
    public string InvitedUserRole { get; set; } = null!;
    public string UserRoleDescription { get; set; } = null!;
    /// <summary>
    /// This is a typed enum here, while SecondaryUserSimple holds the invited user type as a
    /// string.
    /// </summary>
    public InvitedUserType InvitedUserType { get; set; }
}
