/*
 * Counts for one dashboard statistic over a date range, held as DateValuePair<int> entries.
 */
using System;
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Statistics;

public class CountedStatistic
{
    public DashboardStatisticType StatisticType { get; set; }
    public DateTime DateRangeStart { get; set; }
    public DateTime DateRangeEnd { get; set; }

    public List<DateValuePair<int>> CountByDays { get; set; }

    /// <summary>
    /// The parameterless form starts with an empty list. The other constructor stores the caller's
    /// list reference, not a copy, so later changes the caller makes show here.
    /// </summary>
    public CountedStatistic()
    {
        CountByDays = new List<DateValuePair<int>>();
    }

    public CountedStatistic(DashboardStatisticType type, DateTime start, DateTime end,
        List<DateValuePair<int>> countByDays)
    {
        StatisticType = type;
        DateRangeStart = start;
        DateRangeEnd = end;
        CountByDays = countByDays;
    }
}
