/*
 * A flat view of a secondary user: identity, invitation date, KYC, status, agreement, and
 * withdrawn and revoked flags. Unlike InvitedUserSummary, it does not inherit
 * InvitedUserStatusBase, has no IsRegistered, and holds InvitedUserType as a string.
 */
using JallaTor.Domain.Users;
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class SecondaryUserSimple
{
    public string Id { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string CompanyName { get; set; } = null!;
    public string EmailAddress { get; set; } = null!;
    public DateTime InvitationDate { get; set; }
    public bool? KycApproved { get; set; }
    public string PrimaryUserEmail { get; set; } = null!;
    public UserStatus Status { get; set; }
    public string InvitedUserType { get; set; } = null!;

    public bool IsWithdrawnByPrimaryUser { get; set; }

    public string ServiceAgreementId { get; set; } = null!;

    public bool IsAccessRevoked { get; set; }
}
