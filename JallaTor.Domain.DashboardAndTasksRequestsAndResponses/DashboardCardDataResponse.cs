/*
 * Reuses ServiceAgreementStatisticsResponseShared under a dashboard card name and adds no members.
 */
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses.Statistics;
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class DashboardCardDataResponse : ServiceAgreementStatisticsResponseShared
{
}
