/*
 * Returns a list of evidence state summaries.
 */
using System.Collections.Generic;
using JallaTor.Domain.Entities;
using JallaTor.Domain.InternalRequestResponse;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class EvidenceStateResult
{
    public List<EvidenceStateSummary> Evidence { get; set; }
}
