/*
 * Asks to set the listed API keys to enabled or disabled according to IsEnable.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class SetAPIKeyStatusRequest
{
    public bool IsEnable { get; set; }
    public List<string> ApiKeys { get; set; } = default!;
}
