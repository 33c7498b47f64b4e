namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class InvitedUserStatusBase
{
    /// <summary>
    /// Tells us whether the user's access to the platform has been revoked.
    /// </summary>
    public bool IsAccessRevoked { get; set; }

    /// <summary>
    /// The fact that the user has registered.
    /// </summary>
    public bool IsRegistered { get; set; }

    /// <summary>
    /// Nullable, so null stays distinct from false, and callers must handle all three states.
    /// </summary>
    public bool? KycApproved { get; set; }
}
