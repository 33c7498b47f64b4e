/*
 * Stored report that extends BaseReport with a generation time, agreement, generation status,
 * linked hot wallet transaction audit and a viewable flag.
 */
using JallaTor.Domain.HotWallet;

namespace JallaTor.Domain.Reports
{
    public class Report : BaseReport
    {
        public DateTime GenerationDateAndTime { get; set; }
        public ServiceAgreement ServiceAgreement { get; set; }
        public ReportGenerationStatus ReportGenerationStatus { get; set; }
        public HotWalletTransactionAudit HotWalletTransaction { get; set; }
        public bool IsViewable { get; set; }
    }
}
