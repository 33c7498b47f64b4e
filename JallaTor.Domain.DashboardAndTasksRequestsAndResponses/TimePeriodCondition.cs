/*
 * A plain start and end date pair for a time period.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class TimePeriodCondition
{
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
}
