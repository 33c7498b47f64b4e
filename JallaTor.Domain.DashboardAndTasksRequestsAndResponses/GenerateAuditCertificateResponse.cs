/*
 * Reports certificate generation: success, a nullable balance check, total cost, an error message
 * and the created certificate's ID.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class GenerateAuditCertificateResponse
{
    public bool Success { get; set; }
    public bool? HasEnoughBalance { get; set; }
    public decimal TotalCost { get; set; }
    public string ErrorMessage { get; set; }

    public string CreatedProofCertificateId { get; set; }
}
