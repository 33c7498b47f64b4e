/*
 * Holds a schedule as minute, hour, day-of-week, day-of-month and month strings, each "*" by
 * default, plus a nullable ID.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AuditSchedulerResponse
{
    public Guid? Id { get; set; }
    public string Minute { get; set; } = "*";
    public string Hour { get; set; } = "*";
    public string DayOfWeek { get; set; } = "*";
    public string DayOfMonth { get; set; } = "*";
    public string Month { get; set; } = "*";
}
