/*
 * Declares an empty result type that has no members.
 */
using JallaTor.Domain.SharedTypes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ApiGetValidUserTypesResult
{
}
