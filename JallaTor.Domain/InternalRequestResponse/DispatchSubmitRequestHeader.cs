/*
 * Header shared by dispatch submit requests, their responses and evidence detail requests, naming
 * the dispatch, agreement, place, time and proof module.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System;

    public class DispatchSubmitRequestHeader
    {
        public string SourceSystemDispatchReference { get; set; }

        public string ServiceAgreementIdentifier { get; set; }

        public string Where { get; set; }

        public DateTime When { get; set; }

        public string ProofModuleName { get; set; }

        public uint ProofModuleVersion { get; set; }
    }
}
