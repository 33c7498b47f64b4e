/*
 * Form model for creating or editing a service agreement, validated by data annotation attributes
 * whose DisplayName values label the fields in messages. Some rules link fields: KycAmlApproved is
 * checked against Environment, and ImmutableStoreTarget is required only when
 * IsImmutableStoreTargetRequired is true. Each of the four EPT cost fields carries two lower-bound
 * checks. ServiceAgreementResponse derives from this type and reuses all of its fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using MelvaVo.Extensions.Validation.Attributes;
using JallaTor.Domain.HotWallet;
using JallaTor.Domain.Entities;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class ServiceAgreementRequest
{
    [DisplayName("Service agreement identifier")]
    public string? Id { get; set; }


    [Required(AllowEmptyStrings = false)]
    [DisplayName("Service Agreement Administrator")]
    [EmailAddress(ErrorMessage = "The field Service Agreement Administrator must be a valid email address.")]
    public string PrimaryUser { get; set; } = default!;

    [Required(AllowEmptyStrings = false)]
    [DisplayName("Full Name")]
    public string? FullName { get; set; }

    /// <summary>
    /// Per its error message, KYC approval must be true when Environment is Live.
    /// </summary>
    [MustBeWhenConditionMet(true, nameof(Environment),
        EnvironmentName.Live, ErrorMessage = "KYC must be checked when creating a service agreement for the live environment.")]
    [DisplayName("KYC approved")]
    public bool? KycAmlApproved { get; set; }

    /// <summary>
    /// Required only when IsImmutableStoreTargetRequired is true, so that flag must be set before
    /// validation for this check to apply.
    /// </summary>
    [DisplayName("Blockchain")]
    [RequiredIfOtherPropertyValueIs(nameof(IsImmutableStoreTargetRequired), true, ErrorMessage = "The Blockchain field is required.")]
    public string? ImmutableStoreTarget { get; set; }

    public bool IsImmutableStoreTargetRequired { get; set; }

    public string? KycAmlApprovedStatus { get; set; }

    [DisplayName("Hot wallet balance")]
    public string? HotWalletBalance { get; set; }

    public HotWalletTransactionType HotWalletTransactionType { get; set; }

    /// <summary>
    /// The deposit or withdrawal amount, per its error message; it must be greater than zero.
    /// </summary>
    [DecimalGreaterThan("0.0", ErrorMessage = "Deposit or withdraw amount must be greater than zero.")]
    public decimal? HotWalletModifyBalanceAmount { get; set; }

    [DisplayName("SAA status")]
    public ServiceAgreementStatus Status { get; set; }

    [Required(AllowEmptyStrings = false)]
    [DisplayName("Environment")]
    public EnvironmentName Environment { get; set; }

    [Required(AllowEmptyStrings = false)]
    [DisplayName("Company name")]
    public string CompanyName { get; set; } = default!;

    /// <summary>
    /// Both attributes apply: a value of 0 passes the or-equal check but fails DecimalGreaterThan,
    /// so the working rule is strictly above zero. The three cost fields below follow the same
    /// pattern.
    /// </summary>
    [DisplayName("Cost per dispatch sent (EPT)")]
    [DecimalGreaterThanOrEqual("0.0", ErrorMessage = "The cost per dispatch must be greater than 0.")]
    [DecimalGreaterThan("0.0")]
    public decimal EptCostPerDispatchStored { get; set; }
    
    [DisplayName("Cost per validation proof certificate requested (EPT)")]
    [DecimalGreaterThanOrEqual("0.0", ErrorMessage = "The cost per validation proof certificate must be greater than 0.")]
    [DecimalGreaterThan("0.0")]
    public decimal EptCostPerValidationProofCertificateRequest { get; set; }

    [DisplayName("Cost per audit proof certificate requested (EPT)")]
    [DecimalGreaterThanOrEqual("0.0", ErrorMessage = "The cost per audit proof certificate must be greater than 0.")]
    [DecimalGreaterThan("0.0")]
    public decimal EptCostPerAuditProofCertificateRequest { get; set; }

    [DisplayName("Cost per weekly report (EPT)")]
    [DecimalGreaterThanOrEqual("0.0", ErrorMessage = "The cost per weekly report must be greater than 0.")]
    [DecimalGreaterThan("0.0")]
    public decimal EptCostPerWeeklyReport { get; set; }

    [DisplayName("Token reward factor")]
    public decimal TokenRewardFactor { get; set; }

    [DisplayName("Token reward value")]
    [Required(ErrorMessage = "Token reward value is required")]
    public string? TokenRewardValue { get; set; }

    /// <summary>
    /// True for Lab, Test or Default; false for every other value, including Live.
    /// </summary>
    public bool IsEnvironmentLabTestOrDefault => Environment == EnvironmentName.Lab || Environment == EnvironmentName.Test || Environment == EnvironmentName.Default;

    [DisplayName("Dispatch type")]
    [Required]
    public ServiceAgreementDispatchType DispatchType { get; set; }
}
