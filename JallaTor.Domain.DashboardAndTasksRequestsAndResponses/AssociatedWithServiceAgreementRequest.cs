/*
 * Links proof modules to a service agreement: module IDs must be populated and the identifier is
 * Required, while the dispatch flag and requester carry no validation attributes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MelvaVo.Extensions.Validation.Attributes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class AssociatedWithServiceAgreementRequest
{
    [CollectionMustBePopulated]
    public List<string> ProofModuleIds { get; set; }
    [Required]
    public string ServiceAgreementIdentifier { get; set; }
    public bool IsPreventDispatch { get; set; }
    public string Requester { get; set; }
}
