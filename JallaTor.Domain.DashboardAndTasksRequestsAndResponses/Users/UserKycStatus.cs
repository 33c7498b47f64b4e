/*
 * Pairs a user's email with a KYC status that is null unless set.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Users
{
    public class UserKycStatus
    {
        public string UserEmailAddress { get; set; } = default!;
        public bool? Status { get; set; }  = null;
    }
}
