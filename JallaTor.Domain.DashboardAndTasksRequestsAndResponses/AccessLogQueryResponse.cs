/*
 * Returns one page of access log entries together with the user's creation date and a list of IP
 * address strings.
 */
using System;
using System.Collections.Generic;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AccessLogQueryResponse
{
    public DateTime UserCreationDate;
    public PagedList<AccessLogEntry> LogEntries { get; set; }
    public List<string> IpAddresses { get; set; }
}
