/*
 * Gathers what a proof certificate PDF needs in one object: header values as preformatted strings,
 * the additional data block, and lists of glossary chains, receipts, secondary users, ABI
 * contracts and seal batch compositions. The constructor creates every list empty, but
 * ProofCertificateAdditionalData stays unset until the caller assigns it. Each nested
 * ReceiptPdfData carries its own batch data, evidence rows, transactional metadata and an optional
 * bundle type, which NumberOfProofSealBundles reads.
 */
using JallaTor.Domain.InternalRequestResponse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ProofCertificatePdfResponse
{
    public string RequestId { get; set; } = null!;
    public string? CertificateNumber { get; set; }
    public string PrimaryServiceUser { get; set; } = null!;
    public string Generated { get; set; } = null!;
    public string EffectiveDateAndTime { get; set; } = null!;
    public string? RequesterName { get; set; }
    public string ReceiptsSent { get; set; } = null!;
    /// <summary>
    /// Counts such as ReceiptsSent, EvidenceSeals and
    /// NumberOfDistinctSourceSystemDispatchReferences are held as text, unlike the computed int
    /// NumberOfProofSealBundles.
    /// </summary>
    public string EvidenceSeals { get; set; } = null!;
    public string ServiceAgreementIdentifier { get; set; } = null!;
    public string ServiceAgreementCompanyName { get; set; } = null!;
    public string Protocol { get; set; } = null!;
    public string RequesterId { get; set; } = null!;
    public string? PsuId { get; set; }
    public string? PrimaryUserEmailAddress { get; set; }
    public string ApiKey { get; set; } = null!;
    public string NumberOfDistinctSourceSystemDispatchReferences { get; set; } = null!;

    /// <summary>
    /// This is recomputed on every read and never stored.
    /// </summary>
    public int NumberOfProofSealBundles
    {
        get
        {
            // Receipts without a bundle type are skipped. Grouping uses reference equality,
            // because PdfProofSealBundleType does not override Equals, so receipts sharing one
            // instance count once while separate look-alike instances count separately. For
            // example, receipts holding A, A, B and null give 2.
            if (ReceiptData != null && ReceiptData.Count > 0)
                if (ReceiptData.Any(x => x.ProofSealBundleType != null))
                    return ReceiptData
                        .Where(x => x.ProofSealBundleType != null)
                        .GroupBy(x => x.ProofSealBundleType!).Count();

            return 0;
        }
    }

    public string? DataValidationStatus { get; set; }
    public string? DataValidationStatusDescription { get; set; }
    public ProofCertificateProcessStatus? Status { get; set; }
    public string ProofCertificateType { get; set; } = null!;
    public ProofCertificateAdditionalDataResponse ProofCertificateAdditionalData { get; set; } = null!;
   
    public List<TargetBlockChain> Glossary { get; set; }
    public List<ReceiptPdfData> ReceiptData { get; set; } = null!;
    public List<SecondaryServiceUserDto> SecondaryServiceUsers { get; set; } = null!;
    public List<AbiContract> AbiContracts { get; set; } = null!;
    public List<SealBatchCompositionPdfData> SealBatchCompositions { get; set; }
    public ProofCertificateType RequestedProofCertificateType { get; set; }
    public string? MinifiedJsonContent { get; set; }

    public ProofCertificatePdfResponse()
    {
        Glossary = new List<TargetBlockChain>();
        ReceiptData = new List<ReceiptPdfData>();
        SecondaryServiceUsers = new List<SecondaryServiceUserDto>();
        AbiContracts = new List<AbiContract>();
        SealBatchCompositions= new List<SealBatchCompositionPdfData>();
    }

    /// <summary>
    /// Holds the data for one receipt; its constructor starts all three lists empty.
    /// ProofSealBundleType stays null unless it is set, which leaves the receipt out of
    /// NumberOfProofSealBundles.
    /// </summary>
    public class ReceiptPdfData
    {
        public string ReceiptId { get; set; } = null!;
        /// <summary>
        /// This is a DateTime here but a string in ProofCertificateReceiptDto, so moving between
        /// the two needs formatting or parsing.
        /// </summary>
        public DateTime When { get; set; }
        public string? Where { get; set; }
        public string SourceSystemDispatchReference { get; set; } = null!;
        public List<PdfBatchAndReceiptData> BatchAndReceiptData { get; set; } = null!;
        public List<PdfEvidenceSummary> EvidenceSummary { get; set; }
        public List<ProofCertificateSubmitTransactionalMetadataResponse> TransactionalMetaData { get; set; } = null!;

        public PdfProofSealBundleType? ProofSealBundleType { get; set; }

        public ReceiptPdfData()
        {
            TransactionalMetaData = new List<ProofCertificateSubmitTransactionalMetadataResponse>();
            BatchAndReceiptData = new List<PdfBatchAndReceiptData>();
            EvidenceSummary = new List<PdfEvidenceSummary>();
        }
    }
}
