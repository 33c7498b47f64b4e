/*
 * Incoming definition of one proof seal bundle key: name, description, mandatory flag, sequence
 * position, string length bounds, data type and lifetime, with an optional Id.
 */
using System;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses.ProofModules;

public class ProofSealBundleKeyRequest
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = default!;
    public string Description { get; set; } = default!;
    public bool IsMandatory { get; set; }
    public int Sequence { get; set; }
    public int MinStringLength { get; set; }
    public int MaxStringLength { get; set; }
    public ProofSealBundleKeyDataTypes DataType { get; set; }
    public ProofSealBundleKeyLifetime Lifetime { get; set; }
}
