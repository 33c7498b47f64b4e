/*
 * Describes one API key with its service agreement, creator, creation and last-use strings and an
 * enabled flag.
 */
using JallaTor.Domain.SharedTypes;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiKeyResponse
{
    public string ApiKey { get; set; }
    public string ServiceAgreementIdentifier { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedOn { get; set; }
    public string LastUsed { get; set; }
    public bool IsEnabled { get; set; }

    public string GetCreatedOn()
    {
        // A null CreatedOn yields just the label, because string concatenation treats null as
        // empty.
        return "CreatedOn: " + CreatedOn;
    }
}
