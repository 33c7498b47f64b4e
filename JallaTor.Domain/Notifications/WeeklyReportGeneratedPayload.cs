/*
 * Weekly report payload: id, date range, generation time, optional hot wallet transaction id and a
 * viewable flag.
 */
namespace JallaTor.Domain.Notifications
{
using System;

    public class WeeklyReportGeneratedPayload
    {
        public string ReportId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime GenerationDateAndTime { get; set; }
        public String? HotWalletTransactionIdentifier {get;set;}
        public bool IsViewable {get;set;}
    }
}
