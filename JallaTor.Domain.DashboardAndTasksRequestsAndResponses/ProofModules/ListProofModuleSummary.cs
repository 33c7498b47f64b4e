/*
 * Wraps one page of ProofModuleSummary rows with a start date and an integer MaxVersion.
 */
using System;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ListProofModuleSummary 
{
    public DateTime StartDate { get; set; }
    public PagedList<ProofModuleSummary> PagedPSBTList { get; set; } = default!;
    public int MaxVersion { get; set; }
}
