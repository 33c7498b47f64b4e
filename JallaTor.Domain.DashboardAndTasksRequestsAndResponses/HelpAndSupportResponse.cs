/*
 * Gathers the service agreement identifier and creation date, cost strings, the user's contact
 * details, fingerprint and platform roles, and the account manager's contact details. Every value
 * is a string except PlatformRoles, which is a string-to-string dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// Response from the Api.Dashboard for the Help and Support page
/// </summary>
public class HelpAndSupportResponse
{
    public string ServiceAgreementIdentifier { get; set; }
    public string ServiceAgreementCreationDate { get; set; }
 
    /// <summary>
    /// Costs are already-formatted strings, so any arithmetic on them needs parsing first.
    /// </summary>
    public string CostPerDispatch { get; set; }
    public string CostPerAuditProofCertificate { get; set; }
    public string CostPerValidationProofCertificate { get; set; }
    public string CostPerWeeklyReport { get; set; }
    
    public string FullName { get; set; }
    public string FingerPrint { get; set; }
    /// <summary>
    /// Keys and values are both strings; nothing here fixes what a key holds.
    /// </summary>
    public Dictionary<string, string> PlatformRoles { get; set; }
    public string TelephoneNumber { get; set; }
    public string EmailAddress { get; set; }
    public string CompanyName { get; set; }

    public string AccountManagerFullName { get; set; }
    public string AccountManagerTelephoneNumber { get; set; }
    public string AccountManagerEmailAddress { get; set; }
}
