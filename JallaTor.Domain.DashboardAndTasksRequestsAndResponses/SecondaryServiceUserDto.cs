namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// Access dates are preformatted text, and AccessStatus is a single character code whose values
/// this class does not define.
/// </summary>
public class SecondaryServiceUserDto
{
    /// <summary>
    /// Name of the user
    /// </summary>
    public string Name { get; set; } = null!;

    /// <summary>
    /// Company the user is from
    /// </summary>
    public string CompanyName { get; set; } = null!;

    /// <summary>
    /// The users access start date
    /// </summary>
    public string? AccessStartDate { get; set; }

    /// <summary>
    /// The users access end date
    /// </summary>
    public string? AccessEndDate { get; set; }

    /// <summary>
    /// The users access status
    /// </summary>
    public char AccessStatus { get; set; }
}
