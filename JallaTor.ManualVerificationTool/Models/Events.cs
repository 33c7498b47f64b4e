using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using Prism.Events;

namespace JallaTor.ManualVerificationTool.Models
{
    /// <summary>
    /// A message for the shell's status bar.
    /// </summary>
    public class SetStatusMessageEvent : PubSubEvent<string>
    {
    }

    /// <summary>
    /// A proof certificate's metadata, read from its PDF.
    /// </summary>
    public class SetProofCertificateMetadataEvent : PubSubEvent<ProofCertificateMetadata>
    {
    }

    /// <summary>
    /// The evidence item chosen for its blockchain data to be shown.
    /// </summary>
    public class EvidenceChosenEvent : PubSubEvent<ChosenEvidence>
    {
    }
}
