/*
 * Pairs a seal batch id with its composition text for the PDF.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class SealBatchCompositionPdfData
{
    public string SealBatchId { get; set; } = null!;
    public string SealBatchComposition { get; set; } = null!;
}
