/*
 * Links a dispatch reference and evidence key to a seal and a private transaction id.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PdfTransactionalMetaData
{
    public string DispatchReference { get; set; } = null!;
    public string EvidenceKey { get; set; } = null!;
    public string Seal { get; set; } = null!;
    public string PrivateTransactionId { get; set; } = null!;
}
