/*
 * Carries the optional details a proof certificate can show: who it is for and who asked for it,
 * confidentiality and viewing limits, permission and legal case data, event and event-definition
 * statements with who submitted them and when, and the owners, custodians and interested parties
 * of the data. Nearly every text field is nullable, so consumers must handle any of them being
 * absent. Only the id, process status, evidence seal count and processing state are value types
 * that always hold a value.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;


/// <summary>
/// This is the response that holds the information needed to be able to
/// produce the correct Proof Certificate
/// </summary>
public class ProofCertificateAdditionalDataResponse
{
    public Guid Id { get; set; }
    public ProofCertificateProcessStatus ProofCertificateProccessStatus { get; set; }

    public string? ProofCertificateIdentifier { get; set; }
    public string? ProofCertificateForTheAttentionOf { get; set; }
    public string? ConfidentialityRequest { get; set; }
    public string? AnyViewingRestrictions { get; set; }
    public string? ProofCertificateDeliveredTo { get; set; }
    public string? ProofCertificateRequestedBy { get; set; }
    public string? DataOwnerPermissionGrantedBy { get; set; }
    public string? LegalAdvisor { get; set; }
    public string? CaseNumber { get; set; }
    public string? CaseName { get; set; }
    public string? EventStatement { get; set; }
    public string? EventSubmittedBy { get; set; }
    /// <summary>
    /// Submission times are kept as strings rather than DateTime, so no parsing or time zone
    /// handling happens here.
    /// </summary>
    public string? EventSubmittedOn { get; set; }
    public string? EventSupportingEvidenceId { get; set; }
    public string? EventDefinitionStatement { get; set; }
    public string? EventDefinitionSubmittedBy { get; set; }
    public string? EventDefinitionSubmittedOn { get; set; }
    public string? EventDefinitionSupportingEvidenceId { get; set; }
    public string? DispatchReceiptReference { get; set; }
    public string? ListOfDataItemsWithinTheProofSealBundle { get; set; }
    /// <summary>
    /// This is an int count, unlike the string EvidenceSeals on ProofCertificatePdfResponse.
    /// </summary>
    public int EvidenceSeals { get; set; }
    public string? DataOwners { get; set; }
    public string? DataOwnersContactDetails { get; set; }
    public string? SubOwners { get; set; }
    public string? SubOwnersContactDetails { get; set; }
    public string? DataCustodians { get; set; }
    public string? DataCustodianContactDetails { get; set; }
    public string? InterestedParties { get; set; }
    public string? InterestedPartiesInterest { get; set; }
    public ProofCertificateProcessingState ProofCertificateProcessing { get; set; }
}
