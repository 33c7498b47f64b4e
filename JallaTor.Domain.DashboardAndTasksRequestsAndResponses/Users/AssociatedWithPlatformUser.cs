/*
 * One service agreement a platform user is linked to, keyed by SAID, with company, inviter,
 * invitation date, a boolean status and the user type.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Users;

public class AssociatedWithPlatformUser
{
    public string SAID { get; set; } = default!;
    public string CompanyName { get; set; } = default!;
    public string InvitedName { get; set; } = default!;
    public string InvitedBy { get; set; } = default!;
    public DateTime InvitedDate { get; set; }
    public bool Status { get; set; }
    public string UserType { get; set; } = default!;
}
