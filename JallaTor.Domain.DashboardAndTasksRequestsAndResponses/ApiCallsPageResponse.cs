/*
 * Returns one page of API call audit rows with from and to dates, the agreement start date, and
 * filter term and filter list values, plus environment and version from BaseResponse.
 */
using System.Collections.Generic;
using MelvaVo.Extensions.Core.Collections;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiCallsPageResponse : BaseResponse
{
    public string FromDate { get; set; }
    public string ToDate { get; set; }
    public string ServiceAgreementStartDate { get; set; }
    public List<string> ApiCallTypeFilterTerm { get; set; }
    public List<string> ApiKeyFilterTerm { get; set; }
    public List<string> ApiKeyFilterList { get; set; }
    public List<string> ApiCallTypeFilterList { get; set; }

    public PagedList<ApiCallAuditResponse> Calls { get; set; }
}
