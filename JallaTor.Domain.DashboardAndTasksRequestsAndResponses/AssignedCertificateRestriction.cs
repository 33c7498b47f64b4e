/*
 * Summarises the certificates assigned to one user by counting them per restriction type. Each
 * count is recomputed from AssignedCertificates on every read, so it follows the list's current
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// This the aggregated summary for Assigned Cert to CV
/// </summary>
public class AssignedCertificateRestriction
{
    /// <summary>
    /// CV User
    /// </summary>
    public string SecondaryUserName { get; set; }
    public string SecondaryUserEmail { get; set; }
    /// <summary>
    /// One LINQ pass per read; with two New items and one Overlap item this gives 2, and the
    /// overlap count gives 1.
    /// </summary>
    public int NumberOfNewCertificate => AssignedCertificates.Count(c => c.AssignedCertificateRestrictionType == AssignedCertificateRestrictionTypes.New);
    /// <summary>
    /// The overridden count matches NotEncroached items, not a type named Overridden.
    /// </summary>
    public int NumberOfOverridenCertificates => AssignedCertificates.Count(c => c.AssignedCertificateRestrictionType == AssignedCertificateRestrictionTypes.NotEncroached);
    /// <summary>
    /// The rejected count matches Encompassed items.
    /// </summary>
    public int NumberOfRejectedCertificates => AssignedCertificates.Count(c => c.AssignedCertificateRestrictionType == AssignedCertificateRestrictionTypes.Encompassed);
    public int NumberOfOverlappingCertificates => AssignedCertificates.Count(c => c.AssignedCertificateRestrictionType == AssignedCertificateRestrictionTypes.Overlap);
    /// <summary>
    /// Starts empty, so every count reads 0 on a new instance.
    /// </summary>
    public List<AssignedCertificate> AssignedCertificates { get; set; } = new();
}
