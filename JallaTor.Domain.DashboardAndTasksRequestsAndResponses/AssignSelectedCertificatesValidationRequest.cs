/*
 * Pairs selected certificates with content viewer IDs for validation; both lists carry the
 * CollectionMustBePopulated attribute.
 */
using System;
using System.Collections.Generic;
using MelvaVo.Extensions.Validation.Attributes;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

[Serializable]
public class AssignSelectedCertificatesValidationRequest
{
    [CollectionMustBePopulated]
    public List<SelectedCertificate> SelectedCertificates { get; set; }

    [CollectionMustBePopulated]
    public List<string> ContentViewerIds { get; set; }
}
