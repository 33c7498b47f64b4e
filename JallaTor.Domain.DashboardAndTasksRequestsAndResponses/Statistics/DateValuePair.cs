/*
 * Generic pairing of a date with a value, used by counted and summed statistics.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Statistics;

public class DateValuePair<T>
{
    public DateTime Date { get; set; }
    public T Value { get; set; }

    public DateValuePair(DateTime when, T value)
    {
        Date = when;
        Value = value;
    }
}
