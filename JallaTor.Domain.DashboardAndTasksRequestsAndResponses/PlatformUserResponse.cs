/*
 * Describes a platform user row: identity, company, nomination date, nominators, dashboard status
 * text and role strings, on top of the inherited access, registration and KYC flags.
 */
using System;
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PlatformUserResponse : InvitedUserStatusBase
{
    public string Id { get; set; } = null!;
    public Guid UserId { get; set; }
    public string Username { get; set; } = null!;
    public string FullName { get; set; } = null!;
    public string CompanyName { get; set; } = null!;
    public string EmailAddress { get; set; } = null!;
    public string DateNominated { get; set; } = null!;
    public List<Nominator> Nominators { get; set; } = null!;
    public string AdminDashboardStatus { get; set; } = null!;
    public string UserRoleIds { get; set; } = null!;
    public string InvitedUserRole { get; set; } = null!;
    /// <summary>
    /// This is distinct from the inherited KycApproved, and nothing here keeps the two in step.
    /// </summary>
    public bool? IsKycApproved { get; set; }
}
