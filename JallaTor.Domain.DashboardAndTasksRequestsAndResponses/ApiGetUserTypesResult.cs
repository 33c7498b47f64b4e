/*
 * Groups user type sets: all types, the inviting user's types, the invited user's CurrentSA and
 * OtherSA types, and the valid types.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiGetUserTypesResult
{
    public IEnumerable<ApiUserType> AllUserTypes { get; set; }

    public IEnumerable<ApiUserType> InvitingUserUserTypes { get; set; }

    public IEnumerable<ApiUserType> InvitedUserUserTypesCurrentSA { get; set; }

    public IEnumerable<ApiUserType> InvitedUserUserTypesOtherSA { get; set; }

    public IEnumerable<ApiInvitedUserType> ValidUserTypes { get; set; }
}
