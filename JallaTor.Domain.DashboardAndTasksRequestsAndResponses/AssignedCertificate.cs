using JallaTor.Domain.SharedTypes;
using System;
using System.Linq;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

/// <summary>
/// The Selected CV from Assign selected certificate to CV
/// </summary>
[Serializable]
public class AssignedCertificate
{
    #region DTO Properties

    public string SSUUserName { get; set; }
    public string SSUUserEmail { get; set; }
    /// <summary>
    /// AssignedCertificateRestriction counts certificates by this value.
    /// </summary>
    public AssignedCertificateRestrictionTypes AssignedCertificateRestrictionType { get; set; }
    public string PrimarySecondaryUserRelationshipId { get; set; }
    public string OldSharedProofCertificateId { get; set; }
    public string CertificateIdentifier { get; set; }
    public string ProofCertificateId { get; set; }

    // This is to display the date and for the emails.
    public DateTime OldStartDate { get; set; }
    /// <summary>
    /// The Str members are computed on every read, so they always follow their DateTime values.
    /// </summary>
    public string OldStartDateStr => OldStartDate.FormatAsDate();
    /// <summary>
    /// An unset date stays DateTime.MinValue and is still formatted.
    /// </summary>
    public DateTime OldEndDate { get; set; }
    public string OldEndDateStr => OldEndDate.FormatAsDate();

    // This is to hold the date that the user can change
    public DateTime NewStartDate { get; set; }
    public string NewStartDateStr => NewStartDate.FormatAsDate();
    public DateTime NewEndDate { get; set; }
    public string NewEndDateStr => NewEndDate.FormatAsDate();
    public bool IsNeedSendUpdatedEmail { get; set; }
    #endregion
}
