/*
 * Groups one proof seal batch's id and optional hash with its receipts; the constructor starts the
 * receipt list empty rather than null.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PdfBatchAndReceiptData
{
    public string ProofSealBatchId { get; set; } = null!;
    public string? ProofSealBatchHash { get; set; }
    public List<PdfProofCertficateBatchReceipt> BatchReceipts { get; set; }

    public PdfBatchAndReceiptData()
    {
        BatchReceipts = new List<PdfProofCertficateBatchReceipt>();
    }
}
