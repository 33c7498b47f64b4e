/*
 * A serializable certificate summary. The constructor creates the seal batch list and the
 * blockchain summary, but ProofCertificateEvidences stays null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

[Serializable]
public class ProofCertificateSummary
{
    public int Version { get; set; }

    public List<RequestedProofCertificateEvidenceSummary> ProofCertificateEvidences { get; set; } = null!;

    public List<SealBatcheDto> SealBatcheDtos { get; set; }
    public BlockChainSummary BlockChainSummary { get; set; }

    public ProofCertificateSummary()
    {
        SealBatcheDtos = new List<SealBatcheDto>();
        BlockChainSummary = new BlockChainSummary();
    }
}
