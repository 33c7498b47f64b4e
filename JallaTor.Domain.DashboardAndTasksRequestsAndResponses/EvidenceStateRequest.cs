/*
 * Asks for the state of specific evidence items, identified by GUID, under a dispatch submit
 * header.
 */
using System;
using JallaTor.Domain.Entities;
using JallaTor.Domain.InternalRequestResponse;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class EvidenceStateRequest
{
    public DispatchSubmitRequest Header { get; set; }
    public Guid[] EvidenceIds { get; set; }
}
