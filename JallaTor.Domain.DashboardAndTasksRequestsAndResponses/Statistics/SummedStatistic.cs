/*
 * Same shape as CountedStatistic but with decimal values, for statistics summed over a date range.
 */
using System;
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Statistics;

public class SummedStatistic
{
    public DashboardStatisticType StatisticType { get; set; }
    public DateTime DateRangeStart { get; set; }
    public DateTime DateRangeEnd { get; set; }

    public List<DateValuePair<decimal>> SummedByDays { get; set; }

    /// <summary>
    /// The parameterless form starts empty. The other constructor keeps a reference to the caller's
    /// list rather than a copy.
    /// </summary>
    public SummedStatistic()
    {
        SummedByDays = new List<DateValuePair<decimal>>();
    }

    public SummedStatistic(DashboardStatisticType type, DateTime start, DateTime end,
        List<DateValuePair<decimal>> summedByDays)
    {
        StatisticType = type;
        DateRangeStart = start;
        DateRangeEnd = end;
        SummedByDays = summedByDays;
    }
}
