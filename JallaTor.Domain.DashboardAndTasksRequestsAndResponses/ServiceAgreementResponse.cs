/*
 * Outgoing view of a service agreement that extends ServiceAgreementRequest with API keys, audit
 * fields and report settings. It is built by one of two factories: CreateFromRequest echoes a
 * submitted request, while CreateFromServiceAgreement maps a stored ServiceAgreement, formats its
 * dates as text and derives DispatchType from two entity flags. The weekly report email fields
 * have private setters, so only code inside this class, such as these factories, can fill them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JallaTor.Domain.Entities;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ServiceAgreementResponse : ServiceAgreementRequest
{
    public IEnumerable<ApiKeyResponse> ApiKeys { get; set; } = default!;
    public string CreatedBy { get; set; } = default!;
    public string CreatedOn { get; set; } = default!;
    public string? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public bool IsDeleted { get; set; }
    public bool APIKeysAreSuspended { get; set; }
    public string WeeklyReportEmailAddress { get; private set; } = default!;
    public bool RequiresWeeklyReportEmail { get; private set; }
    public bool ReceivePdfReadyNotifications { get; set; }

    /// <summary>
    /// Copies the request's agreement fields back. Status, HotWalletTransactionType,
    /// HotWalletModifyBalanceAmount, KycAmlApprovedStatus and IsImmutableStoreTargetRequired are
    /// not copied and keep their defaults, as do all response-only fields such as ApiKeys and
    /// CreatedBy.
    /// </summary>
    public static ServiceAgreementResponse CreateFromRequest(ServiceAgreementRequest request) =>
        new ServiceAgreementResponse
        {
            Id = request.Id,
            PrimaryUser = request.PrimaryUser,
            FullName = request.FullName,
            KycAmlApproved = request.KycAmlApproved,
            HotWalletBalance = request.HotWalletBalance,
            Environment = request.Environment,
            CompanyName = request.CompanyName,
            ImmutableStoreTarget = request.ImmutableStoreTarget,
            EptCostPerDispatchStored = request.EptCostPerDispatchStored,
            EptCostPerValidationProofCertificateRequest = request.EptCostPerValidationProofCertificateRequest,
            EptCostPerAuditProofCertificateRequest = request.EptCostPerAuditProofCertificateRequest,
            EptCostPerWeeklyReport = request.EptCostPerWeeklyReport,
            TokenRewardFactor = request.TokenRewardFactor,
            TokenRewardValue = request.TokenRewardValue,
            DispatchType = request.DispatchType
        };

    /// <summary>
    /// Maps the entity but leaves Environment, Status, HotWalletBalance and TokenRewardValue unset.
    /// It sets DispatchType afterwards from the entity's flags.
    /// </summary>
    public static ServiceAgreementResponse CreateFromServiceAgreement(ServiceAgreement serviceAgreement)
    {
        // ApiKeys is a deferred Select, so each enumeration builds fresh ApiKeyResponse objects
        // from the entity's key collection. CreatedOn values become display strings here, while
        // UpdatedOn stays a DateTime.
        var result = new ServiceAgreementResponse()
        {
            Id = serviceAgreement.Id,
            PrimaryUser = serviceAgreement.PrimaryUser,
            FullName = serviceAgreement.PrimaryUserFullName,
            WeeklyReportEmailAddress = serviceAgreement.WeeklyReportEmailAddress,
            RequiresWeeklyReportEmail = serviceAgreement.RequiresWeeklyReportEmail,
            KycAmlApproved = serviceAgreement.KycAmlApproved,
            ReceivePdfReadyNotifications = serviceAgreement.ReceivePDFReadyNotifications,
            CompanyName = serviceAgreement.CompanyName,
            ImmutableStoreTarget = serviceAgreement.ImmutableStoreName,
            EptCostPerDispatchStored = serviceAgreement.EptCostPerDispatchStored,
            EptCostPerValidationProofCertificateRequest = serviceAgreement.EptCostPerValidationProofCertificateRequest,
            EptCostPerAuditProofCertificateRequest = serviceAgreement.EptCostPerAuditProofCertificateRequest,
            EptCostPerWeeklyReport = serviceAgreement.EptCostPerWeeklyReport,
            TokenRewardFactor = serviceAgreement.TokenRewardFactor,
            CreatedBy = serviceAgreement.CreatedBy,
            CreatedOn = serviceAgreement.CreatedOn.FormatAsDateTimeIncludingHoursMinutes(),
            UpdatedBy = serviceAgreement.UpdatedBy,
            UpdatedOn = serviceAgreement.UpdatedOn,
            IsDeleted = serviceAgreement.IsDeleted,
            APIKeysAreSuspended = serviceAgreement.APIKeysAreSuspended,
            ApiKeys = serviceAgreement.ApiKeys.Select(a => new ApiKeyResponse { ApiKey = a.ApiKey, IsEnabled = a.IsEnabled, CreatedBy = a.CreatedBy, CreatedOn = a.CreatedOn.FormatAsDateTimeIncludingHoursMinutes() })
        };

        // Checked first: free-form true and PSBT true gives FreeFormOrPSBT, and the checks below
        // handle one flag alone.
        if (serviceAgreement.AllowsFreeFormDispatches && serviceAgreement.RequiresDispatchesWithPSBT) 
        {
            result.DispatchType = ServiceAgreementDispatchType.FreeFormOrPSBT;
            return result;
        }

        // Reached only when at most one flag is true; free-form alone gives FreeForm.
        if (serviceAgreement.AllowsFreeFormDispatches)
        {
            result.DispatchType = ServiceAgreementDispatchType.FreeForm;
            return result;
        }

        if (serviceAgreement.RequiresDispatchesWithPSBT)
        {
            result.DispatchType = ServiceAgreementDispatchType.PSBT;
            return result;
        }

        // With neither flag set, DispatchType keeps the default value of
        // ServiceAgreementDispatchType.
        return result;
    }
}
