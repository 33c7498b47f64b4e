/*
 * Gathers the metadata shown on one proof certificate: identifiers, requester and administrator,
 * dates, protocol and version text, legal case fields, the data's owners, custodians and
 * interested parties, and lists of glossary entries, receipts and content viewers. Dates and
 * counts are already strings, so any formatting must happen before this object is filled. The
 * constructor creates all three lists empty, so code can append to them at once.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ProofCertificateMetadata
{
    public string? RequesterName { get; set; }
    public string EffectiveDateAndTime { get; set; } = null!;
    public string? CertificateIdentifier { get; set; }
    public string ServiceAgreementAdministratorNameAndCompany { get; set; } = null!;
    public string ProofCertificateType { get; set; } = null!;
    public string EPDDEESProtocolVersion { get; set; } = null!;
    /// <summary>
    /// This is text and is not derived from Receipts.Count, so nothing keeps the two in step.
    /// </summary>
    public string NumberOfReceipts { get; set; } = null!;
    public string ServiceAgreementIdentifier { get; set; } = null!;
    public string ProofCertificateRequestIdentifier { get; set; } = null!;
    public string ApiKey { get; set; } = null!;
    public string ServiceAgreementAdministratorIdentifier { get; set; } = null!;
    public string GeneratedDateAndTime { get; set; } = null!;
    public string? ForTheAttentionOf { get; set; }
    public string? LegalAdviser { get; set; }
    public string? CaseNumber { get; set; }
    public string? CaseName { get; set; }
    public string? ViewingRestrictions { get; set; }
    public string? CertificateDeliveredTo { get; set; }
    public string? CertificateRequestedBy { get; set; }
    public string? DataSubjectPermissionGrantedBy { get; set; }
    public string? DataOwners { get; set; }
    public string? DataOwnersContactDetails { get; set; }
    public string? SubOwners { get; set; }
    public string? SubOwnersContactDetails { get; set; }
    public string? DataCustodian { get; set; }
    public string? DataCustodianContactDetails { get; set; }
    public string? InterestedParties { get; set; }
    public string? InterestedPartiesInterest { get; set; }
    public string? ConfidentialityRequestStatement { get; set; }
    public string? ProofEventDescription { get; set; }
    public List<BlockchainGlossaryEntry> GlossaryEntries { get; set; } = null!;
    /// <summary>
    /// ReceiptSummary is a struct, so an item read from this list is a copy; to change one, write
    /// it back to its index.
    /// </summary>
    public List<ReceiptSummary> Receipts { get; set; } = null!;
    public List<ContentViewerSummary> ContentViewers { get; set; } = null!;
    public string CertificateVersion { get; set; } = null!;
    public ProofCertificateMetadata()
    {
        GlossaryEntries = new List<BlockchainGlossaryEntry>();
        Receipts = new List<ReceiptSummary>();
        ContentViewers = new List<ContentViewerSummary>();
    }
}
