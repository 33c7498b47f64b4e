/*
 * Checks the validation rules of JallaTor request types. Some types expose their own Validate
 * method that returns ValidationResult lists; the others go through
 * DataAnnotationsValidator.TryValidate. Builders create a request that passes, then each test
 * breaks one field and asserts which member or message is reported, so a single clear failure
 * shows per change. The last test confirms that submitted values survive into a
 * ServiceAgreementResponse.
 */
using System.ComponentModel.DataAnnotations;
using JallaTor.Domain;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.Domain.Entities;
using JallaTor.Domain.InternalRequestResponse;
using JallaTor.Domain.SharedTypes;
using JallaTor.Domain.Validators;
using Xunit;

namespace Backend.Tests.JallaTor;

public class RequestValidationTests
{
    /// <summary>
    /// Every required field is filled and Status is "Draft", so this header validates with no
    /// results.
    /// </summary>
    private static ProofCertificateRequestHeader Header() => new ProofCertificateRequestHeader
    {
        ServiceAgreementIdentifier = "SA-1",
        SourceSystemDispatchReference = "SSDR-1",
        ProofCertificateEffectiveTime = new DateTime(2024, 1, 1),
        RequesterName = "Ada",
        Type = ProofCertificateType.Audit,
        Status = "Draft"
    };

    private static List<EvidenceKeyValuePairShared> Evidence(string key = "Amount") =>
        new() { new EvidenceKeyValuePairShared { Key = key, Value = "10" } };

    /// <summary>
    /// The legal and case fields are empty strings, showing that those may stay blank while the
    /// rest are filled.
    /// </summary>
    private static ProofCertificateRequestAdditionalData AdditionalData() => new ProofCertificateRequestAdditionalData
    {
        ForTheAttentionOf = "Legal",
        DeliveredTo = "Court",
        LegalAdvisor = "",
        CaseName = "",
        CaseNumber = "",
        ProofEventDescription = "Shipment arrived",
        DataOwners = "Acme",
        DataOwnersContactDetails = "acme@example.com"
    };

    /// <summary>
    /// Reduces results to their messages so tests can compare exact text and order.
    /// </summary>
    private static IEnumerable<string> Messages(List<ValidationResult> results) => results.Select(r => r.ErrorMessage!);

    [Fact]
    public void ProofCertificateRequestHeader_checks_required_fields_and_status()
    {
        Assert.Empty(Header().Validate());

        var missing = Header();
        missing.RequesterName = "";
        Assert.Contains(missing.Validate(), r => r.MemberNames.Contains("RequesterName"));

        var badStatus = Header();
        badStatus.Status = "Done";
        // An unknown status yields exactly one result with this message, so no other rule fires
        // for it.
        Assert.Equal(new[] { "Status must be 'Draft' or 'Final'" }, Messages(badStatus.Validate()));

        var badType = Header();
        // Casting 7 produces a value outside the declared enum members, which Validate rejects
        // with its own message.
        badType.Type = (ProofCertificateType)7;
        Assert.Equal(new[] { "Type must be 'Audit' or 'Validation'" }, Messages(badType.Validate()));
    }

    [Fact]
    public void ProofCertificateRequestReceipt_needs_evidence_with_keys()
    {
        var receipt = new ProofCertificateRequestReceipt { Id = "R-1", Evidence = Evidence() };
        Assert.Empty(receipt.Validate());

        receipt.Evidence = new List<EvidenceKeyValuePairShared>();
        Assert.Contains(receipt.Validate(), r => r.MemberNames.Contains("Evidence"));

        // A null key is reported against the Key member, not Evidence, so the per-item checks run
        // as well as the list check.
        receipt.Evidence = Evidence(key: null!);
        Assert.Contains(receipt.Validate(), r => r.MemberNames.Contains("Key"));
    }

    [Fact]
    public void ProofSealBundleTypes_validate_each_bundle_and_its_evidence()
    {
        var bundles = new ProofCertificateRequestProofSealBundleTypeCollection
        {
            new ProofCertificateRequestProofSealBundleType { Name = "Shipping", Evidence = Evidence() },
            new ProofCertificateRequestProofSealBundleType { Name = "Empty", Evidence = new() },
            new ProofCertificateRequestProofSealBundleType { Name = "Keyless", Evidence = Evidence(key: "") }
        };

        // The valid Shipping bundle adds nothing. The empty bundle and the blank-key bundle each
        // add one message, in bundle order, and a blank key fails just like a missing one.
        Assert.Equal(new[] { "One or more evidence values must be included", "The Key field is required." }, Messages(bundles.Validate()));
    }

    [Fact]
    public void ProofCertificateRequestAdditionalData_limits_field_lengths()
    {
        Assert.Empty(AdditionalData().Validate());

        var tooLong = AdditionalData();
        tooLong.DataOwners = new string('x', 41);
        // 41 characters exceeds the DataOwners limit, and only that member is reported.
        Assert.Equal("DataOwners", Assert.Single(tooLong.Validate()).MemberNames.Single());
    }

    [Fact]
    public void Certificate_sharing_dates_must_not_end_before_they_start()
    {
        var day = new DateTime(2024, 3, 1);
        var selected = new SelectedCertificate { CertificateIdentifier = "PC-1", StartDate = day, EndDate = day };
        // Equal start and end pass, while a start one day later fails: the same day is allowed but
        // a reversed range is not.
        Assert.True(DataAnnotationsValidator.TryValidate(selected, out _));
        selected.StartDate = day.AddDays(1);
        Assert.False(DataAnnotationsValidator.TryValidate(selected, out _));

        var shared = new SharedProofCertificateSummary { ProofCertificateIdentifier = "PC-1", SecondaryUser = "cv@example.com", AccessStartDate = day.AddDays(2), AccessEndDate = day };
        Assert.False(DataAnnotationsValidator.TryValidate(shared, out var results));
        // The reversed sharing range is reported against AccessStartDate alone.
        Assert.Equal("AccessStartDate", results.Single().MemberNames.Single());
    }

    private static ServiceAgreementRequest AgreementRequest(EnvironmentName environment, bool? kyc) => new ServiceAgreementRequest
    {
        PrimaryUser = "saa@example.com",
        FullName = "Ada",
        CompanyName = "Acme",
        Environment = environment,
        KycAmlApproved = kyc,
        TokenRewardValue = "1",
        EptCostPerDispatchStored = 1,
        EptCostPerValidationProofCertificateRequest = 1,
        EptCostPerAuditProofCertificateRequest = 1,
        EptCostPerWeeklyReport = 1
    };

    [Fact]
    public void ServiceAgreementRequest_requires_kyc_for_live_only()
    {
        // KYC false is refused only for Live. The same value passes for Lab, and true passes for
        // Live.
        Assert.False(DataAnnotationsValidator.TryValidate(AgreementRequest(EnvironmentName.Live, false), out var results));
        Assert.Equal("KYC must be checked when creating a service agreement for the live environment.", results.Single().ErrorMessage);
        Assert.True(DataAnnotationsValidator.TryValidate(AgreementRequest(EnvironmentName.Live, true), out _));
        Assert.True(DataAnnotationsValidator.TryValidate(AgreementRequest(EnvironmentName.Lab, false), out _));
    }

    [Fact]
    public void ServiceAgreementRequest_requires_a_blockchain_when_asked_and_positive_costs()
    {
        var request = AgreementRequest(EnvironmentName.Lab, null);
        // Asking for an immutable store target while the builder leaves it unset gives the
        // Blockchain required message.
        request.IsImmutableStoreTargetRequired = true;
        Assert.False(DataAnnotationsValidator.TryValidate(request, out var results));
        Assert.Equal("The Blockchain field is required.", results.Single().ErrorMessage);

        request = AgreementRequest(EnvironmentName.Lab, null);
        // A cost of 0 is rejected while the builder's 1 passes.
        request.EptCostPerWeeklyReport = 0;
        Assert.False(DataAnnotationsValidator.TryValidate(request, out results));
        Assert.Equal("EptCostPerWeeklyReport", results.Single().MemberNames.Single());
    }

    [Fact]
    public void ServiceAgreementResponse_CreateFromRequest_keeps_the_submitted_values()
    {
        var request = AgreementRequest(EnvironmentName.Live, true);
        request.DispatchType = ServiceAgreementDispatchType.PSBT;

        // Values pass through unchanged, including the decimal cost, the token reward text and the
        // dispatch type.
        var response = ServiceAgreementResponse.CreateFromRequest(request);

        Assert.Equal(("saa@example.com", "Ada", "Acme", 1m, "1", ServiceAgreementDispatchType.PSBT), (response.PrimaryUser, response.FullName, response.CompanyName, response.EptCostPerWeeklyReport, response.TokenRewardValue, response.DispatchType));
    }
}
