/*
 * Summary row for one proof module in a paged list, with version, creation details, usage flags
 * and a viewer string.
 */
using System;
using System.ComponentModel;
using JallaTor.Domain.ProofModules;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ProofModuleSummary 
{
    public Guid Id { get; set; }

    public string Name { get; set; } = default!;

    public string Description { get; set; } = default!;

    public bool IgnoreSequence { get; set; }

    public int Version { get; set; }

    public string? CreatedBy { get; set; }

    /// <summary>
    /// True only while Status is New; it is computed on each read, so changing Status changes it at
    /// once.
    /// </summary>
    public bool IsEditable => Status == ProofModuleStatus.New;

    /// <summary>
    /// Created on
    /// </summary>
    public DateTime CreateDate { get; set; }
    public bool HasBeenUsedToSubmitEvidence { get; set; }
    public bool IsLatestVersion { get; set; }

    public ProofModuleStatus Status { get; set; }

    public string Viewer {  get; set; } = default!;

}
