/*
 * One entry of PdfBatchAndReceiptData.BatchReceipts: a receipt id, timestamp text and dispatch
 * reference.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PdfProofCertficateBatchReceipt
{
    public string ReceiptId { get; set; } = null!;
    public string Timestamp { get; set; } = null!;
    public string DispatchReference { get; set; } = null!;
}
