/*
 * Names a versioned proof seal bundle type together with its keys; Keys starts empty, so adding to
 * it needs no null check.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class PdfProofSealBundleType
{
    public string Name { get; set; } = null!;
    public string? Description { get; set; }
    public int Version { get; set; }
    public List<PdfProofSealBundleKey> Keys { get; set; }

    public PdfProofSealBundleType()
    {
        Keys = new List<PdfProofSealBundleKey>();
    }
}
