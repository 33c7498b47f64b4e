/*
 * Returns one page of hot wallet transaction logs, with the balance, service agreement ID,
 * creation date and an error message as strings.
 */
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class HotWalletTransactionPageData
{
    public string HotWalletBalance { get; set; }
    public string ServiceAgreementId { get; set; }
    public string ErrorMessage { get; set; }
    public string ServiceAgreementCreatedDate { get; set; }

    public PagedList<TransactionLogResponse> TransactionLogs { get; set; }
}
