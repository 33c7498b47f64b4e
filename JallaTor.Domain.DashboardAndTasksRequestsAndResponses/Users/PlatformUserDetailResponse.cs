/*
 * Detail view of one platform user, with DisplayName labels on the shown fields and a list of
 * AssociatedWithPlatformUser rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Users;

public class PlatformUserDetailResponse
{
    public Guid Id { get; set; }

    [DisplayName("User name")]
    public string UserName { get; set; } = default!;

    [DisplayName("Company name")]
    public string CompanyName { get; set; } = default!;

    [DisplayName("Email address")]
    public string EmailAddress { get; set; } = default!;

    [DisplayName("Phone number")]
    public string PhoneNumber { get; set; } = default!;

    [DisplayName("Status")]
    public string Status { get; set; } = default!;

    public List<AssociatedWithPlatformUser> AssociatedWithPlatformUsers { get; set; }

    /// <summary>
    /// Starts the association list empty rather than null, so a user with no associations still
    /// yields an empty list.
    /// </summary>
    public PlatformUserDetailResponse()
    {
        AssociatedWithPlatformUsers = new List<AssociatedWithPlatformUser>();
    }
}
