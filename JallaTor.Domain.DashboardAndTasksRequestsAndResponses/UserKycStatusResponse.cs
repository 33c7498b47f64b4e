/*
 * Adds nothing to UserKycStatus; it only gives the type a response name.
 */
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Users;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class UserKycStatusResponse : UserKycStatus
{
}
