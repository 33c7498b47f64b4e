/*
 * Requests dashboard data for one user email over a start and end date, listing which statistic
 * types to include.
 */
using System;
using System.Collections.Generic;
using JallaTor.Domain.InternalRequestResponse;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class DashboardPageDataRequest
{
    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    public List<DashboardStatisticType> StatisticsObjects { get; set; }

    public string UserEmailAddress { get; set; }
}
