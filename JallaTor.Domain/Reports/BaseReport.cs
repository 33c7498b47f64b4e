/*
 * Base for reports covering a date range, with helpers that build the PDF name and its
 * per-agreement storage path.
 */
namespace JallaTor.Domain.Reports
{
    public class BaseReport
    {
        public Guid Id { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public ReportType Type { get; set; }
        public string ServiceAgreementId { get; set; }

        /// <summary>
        /// Joins the two formatted dates with " - ". The format comes from the FormatAsDate
        /// extension.
        /// </summary>
        public string GetDateRange() => $"{StartDate.FormatAsDate()} - {EndDate.FormatAsDate()}";

        public string GetReportPdfFileName()
        {
            // Begins with the enum member name of Type, then a hyphen, then the date range, then
            // ".pdf".
            return $"{Type.ToString()}-{GetDateRange()}.pdf";
        }

        public string GetAbsoluteReportPdfFileNamePath()
        {
            // Puts the file under a folder named after the agreement id. The result has the form
            // "{ServiceAgreementId}/{Type}-{start} - {end}.pdf".
            return $"{this.ServiceAgreementId}/{GetReportPdfFileName()}";
        }
    }
}
