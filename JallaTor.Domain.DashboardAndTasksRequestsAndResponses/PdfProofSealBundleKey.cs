/*
 * One key in PdfProofSealBundleType.Keys, with its name, description, mandatory flag and lifetime.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PdfProofSealBundleKey
{
    public string Name { get; set; } = null!;
    public string Description { get; set; } = null!;

    public bool IsMandatory { get; set; }

    public ProofSealBundleKeyLifetime Lifetime { get; set; }
}
