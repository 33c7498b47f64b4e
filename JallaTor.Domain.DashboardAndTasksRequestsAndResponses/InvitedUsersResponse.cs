/*
 * Returns a page of invited user summaries with the agreement's creation date; the constructor
 * assigns a new PagedList instead of null.
 */
using System;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class InvitedUsersResponse
{
    public DateTime ServiceAgreementCreatedDate { get; set; }

    public PagedList<InvitedUserSummary> InvitedUsers { get; set; }

    public InvitedUsersResponse()
    {
        InvitedUsers = new PagedList<InvitedUserSummary>();
    }
}
