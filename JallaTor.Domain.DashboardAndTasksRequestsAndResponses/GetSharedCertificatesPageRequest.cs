/*
 * Paging request for shared certificate pages that filters by inviting and invited user emails,
 * certificate types and assignment statuses. The two filters are stored as comma-separated
 * strings. The list properties re-parse those strings on every read and are skipped by Newtonsoft
 * JSON.
 */
using System.Collections.Generic;
using System.Linq;
using JallaTor.Domain.SharedTypes;
using Newtonsoft.Json;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class GetSharedCertificatesPageRequest : PagingRequest
{
    [JsonIgnore]
    public List<ProofCertificateType> CertificateTypes
    {
        get
        {
            if (!string.IsNullOrEmpty(CertificateTypesString))
            {
                // Each entry goes through int.Parse and is then cast, so "1,3" gives the types
                // valued 1 and 3. A non-numeric entry throws FormatException on read, and an
                // undefined number still casts without error.
                return StringExtensions.CreateListFromCommaSeparatedEntries(CertificateTypesString)
                    .Select(s => (ProofCertificateType)int.Parse(s))
                    .ToList();
            }
            // Null or empty text gives a fresh empty list, not null.
            return new List<ProofCertificateType>();
        }
    }
    [JsonIgnore]
    public List<string> AssignmentStatuses
    {
        get
        {
            if (!string.IsNullOrEmpty(AssignmentStatusesString))
            {
                // Entries stay as plain strings; the ToList call yields a separate list on each
                // read.
                return StringExtensions.CreateListFromCommaSeparatedEntries(AssignmentStatusesString).ToList();
            }
            return new List<string>();
        }
    }

    public string CertificateTypesString { get; set; }
    public string AssignmentStatusesString { get; set; }
    public string InvitedUserEmailAddress { get; set; }
    public string InvitingUserEmailAddress { get; set; }

    /// <summary>
    /// The inviting email comes before the invited one, and the last two strings fill the
    /// comma-separated properties.
    /// </summary>
    public GetSharedCertificatesPageRequest(int? pageIndex, string searchTerm, string startDate, string endDate, string invitingUserEmailAddress, 
        string invitedUserEmailAddress, string certificateTypes, string assignmentStatuses, StartDateBasis startDateBasis = StartDateBasis.Forever) :
        base(pageIndex, searchTerm, startDate, endDate, startDateBasis)
    {
        InvitingUserEmailAddress = invitingUserEmailAddress;
        InvitedUserEmailAddress = invitedUserEmailAddress;
        CertificateTypesString = certificateTypes;
        AssignmentStatusesString = assignmentStatuses;
    }
}
