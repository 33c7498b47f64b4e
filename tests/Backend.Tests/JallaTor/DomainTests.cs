/*
 * Exercises JallaTor domain types directly: duplicate evidence detection, seal batch base64 round
 * trips, evidence status wording, claim readers on ClaimsPrincipal, role-based agreement choice in
 * UserDetails, culture-independent cost storage and mapping a service agreement into its response.
 * The Principal, Role and Agreement helpers build inputs shared by several tests, and each test
 * creates its own objects. The only state tests touch in common is the thread culture, which the
 * culture test switches and then restores.
 */
using System.Globalization;
using System.Security.Claims;
using JallaTor.Domain;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.Domain.Entities;
using JallaTor.Domain.InternalRequestResponse;
using JallaTor.Domain.SharedTypes;
using JallaTor.Domain.Users;
using Xunit;

namespace Backend.Tests.JallaTor;

public class DomainTests
{
    /// <summary>
    /// Keys are compared across the whole evidence list, so a third pair that reuses key A flips
    /// the result even though its value differs.
    /// </summary>
    [Fact]
    public void ContainsDuplicateKeys_spots_a_repeated_evidence_key()
    {
        var request = new DispatchSubmitRequest();
        request.Evidence.Add(new EvidenceKeyValuePairShared { Key = "A", Value = "1" });
        request.Evidence.Add(new EvidenceKeyValuePairShared { Key = "B", Value = "2" });
        Assert.False(request.ContainsDuplicateKeys());

        request.Evidence.Add(new EvidenceKeyValuePairShared { Key = "A", Value = "3" });
        Assert.True(request.ContainsDuplicateKeys());
    }

    [Fact]
    public void SealBatchComposition_round_trips_through_base64()
    {
        // Encoding and decoding must give back both seal-to-hash pairs unchanged.
        var composition = new SealBatchComposition { ["seal-1"] = "hash-1", ["seal-2"] = "hash-2" };

        Assert.Equal(composition, SealBatchComposition.FromBase64String(composition.ToBase64String()));
    }

    /// <summary>
    /// Only the two failed audit statuses carry a reason. Passed and recorded map to Pass and Audit
    /// with an empty reason, and both failures share the match text Fail.
    /// </summary>
    [Theory]
    [InlineData(ProofRequestEvidenceStatus.AuditPassed, "Pass", "")]
    [InlineData(ProofRequestEvidenceStatus.AuditRecorded, "Audit", "")]
    [InlineData(ProofRequestEvidenceStatus.AuditFailedSealsDifferent, "Fail", "Seals differ")]
    [InlineData(ProofRequestEvidenceStatus.AuditFailedIncomplete, "Fail", "Incomplete proof module. A mandatory key has not been submitted")]
    public void Evidence_match_status_and_reason(ProofRequestEvidenceStatus status, string match, string reason)
    {
        Assert.Equal(match, ProofCertificateEvidenceMatchDetailResponse.GetMatchStatus(status));
        Assert.Equal(reason, ProofCertificateEvidenceMatchDetailResponse.GetStatusReason(status));
    }

    /// <summary>
    /// Giving an authentication type makes the identity count as authenticated, and passing the
    /// standard name and role claim types makes ClaimTypes.Role claims its roles.
    /// </summary>
    private static ClaimsPrincipal Principal(params Claim[] claims) => new ClaimsPrincipal(new ClaimsIdentity(claims, "test", ClaimTypes.Name, ClaimTypes.Role));

    [Fact]
    public void SecurityPrincipalExtensions_read_claims_and_fall_back_to_defaults()
    {
        // Each claim feeds one getter. The two cost getters format differently: "5" comes back as
        // "5.00", while "0.125" keeps its three places. The free-form flag reads false from the
        // value "yes".
        var user = Principal(
            new Claim(ClaimTypes.NameIdentifier, "user-1"),
            new Claim("http://jallator.com/CompanyName", "Acme"),
            new Claim("auth_time", "1700000000"),
            new Claim("http://jallator.com/AccessIsRevoked", "true"),
            new Claim("http://jallator.com/CostPerDispatch", "5"),
            new Claim("http://jallator.com/CostPerWeeklyReport", "0.125"),
            new Claim("http://jallator.com/AllowFreeFormDispatches", "yes"),
            new Claim("http://jallator.com/ApplicationEnvironment", "Live"),
            new Claim(ClaimTypes.Role, "SAA"));
        // A principal with no claims shows each getter's fallback: empty text for the id and cost,
        // 0 for the authentication time, false for revocation, true for PSBT dispatches and
        // "Default" for the environment.
        var nobody = Principal();

        Assert.Equal("user-1", user.GetId());
        Assert.Equal("Acme", user.GetCompanyName());
        Assert.Equal(1700000000, user.GetAuthenticationTime());
        Assert.True(user.GetAccessIsRevoked());
        Assert.Equal("5.00", user.GetCostPerDispatch());
        Assert.Equal("0.125", user.GetCostPerWeeklyReport());
        Assert.False(user.GetAllowsFreeFormDispatches());
        Assert.Equal("Live", user.GetEnvironmentName());
        Assert.True(user.IsServiceAgreementAdministrator());
        Assert.False(user.IsContentViewer());

        Assert.Equal(string.Empty, nobody.GetId());
        Assert.Equal(0, nobody.GetAuthenticationTime());
        Assert.False(nobody.GetAccessIsRevoked());
        Assert.True(nobody.GetRequiresDispatchesWithPSBT());
        Assert.Equal(string.Empty, nobody.GetCostPerDispatch());
        Assert.Equal("Default", nobody.GetEnvironmentName());
    }

    /// <summary>
    /// The role id and description are both the role code, and the agreement id lets a test see
    /// whose agreement UserDetails picked.
    /// </summary>
    private static PlatformUserRole Role(PlatformUser user, string role, string agreement) => new PlatformUserRole
    {
        User = user,
        RoleId = role,
        Role = new PlatformRole { Id = role, Description = role },
        RelatedServiceAgreement = new ServiceAgreement { Id = agreement }
    };

    [Fact]
    public void UserDetails_copies_the_user_and_prefers_the_administrators_agreement()
    {
        var user = new PlatformUser { Id = Guid.NewGuid(), EmailAddress = "ada@example.com", FullName = "Ada", KycApproved = true, CompanyName = "Acme" };

        // Preference runs SAA, then SAU, then DEV. SAA is last in this list yet its agreement
        // wins, and the two shorter lists below drop one role at a time.
        var details = new UserDetails(new List<PlatformUserRole> { Role(user, "DEV", "SA-DEV"), Role(user, "SAU", "SA-SAU"), Role(user, "SAA", "SA-SAA") });
        Assert.Equal(user.Id, details.Id);
        Assert.Equal("ada@example.com", details.EmailAddress);
        Assert.Equal("Acme", details.CompanyName);
        Assert.True(details.KycApproved);
        Assert.Equal("SA-SAA", details.RelatedServiceAgreement.Id);
        Assert.True(details.IsServiceAgreementAdministrator());
        Assert.True(details.IsServiceAgreementUser());
        Assert.False(details.IsContentViewer());

        Assert.Equal("SA-SAU", new UserDetails(new List<PlatformUserRole> { Role(user, "DEV", "SA-DEV"), Role(user, "SAU", "SA-SAU") }).RelatedServiceAgreement.Id);
        Assert.Equal("SA-DEV", new UserDetails(new List<PlatformUserRole> { Role(user, "DEV", "SA-DEV") }).RelatedServiceAgreement.Id);
        // A null role list is accepted and yields no administrator role.
        Assert.False(new UserDetails(null).IsServiceAgreementAdministrator());
    }

    [Fact]
    public void ServiceAgreement_costs_are_stored_in_the_invariant_culture()
    {
        // CurrentCulture is per thread, so it is restored in finally; otherwise later tests on
        // this thread would format numbers the German way.
        var previous = CultureInfo.CurrentCulture;
        // German uses a comma as its decimal separator, so a culture-sensitive conversion would
        // give "1,5" and would not read "0.25" as a quarter. The asserts pass only with
        // invariant-culture conversion.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var agreement = new ServiceAgreement { EptCostPerDispatchStored = 1.5m, TokenRewardFactorAsString = "0.25" };
            Assert.Equal("1.5", agreement.EptCostPerDispatchStoredAsString);
            Assert.Equal(0.25m, agreement.TokenRewardFactor);
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
    }

    /// <summary>
    /// Each mapped field gets a distinct value, so an assertion can tell which source field the
    /// response used. The two flags choose the dispatch type.
    /// </summary>
    private static ServiceAgreement Agreement(bool freeForm, bool psbt) => new ServiceAgreement
    {
        Id = "SA-1",
        PrimaryUserFullName = "Ada",
        CompanyName = "Acme",
        ImmutableStoreName = "Chain",
        EptCostPerDispatchStored = 1,
        EptCostPerValidationProofCertificateRequest = 2,
        EptCostPerAuditProofCertificateRequest = 3,
        EptCostPerWeeklyReport = 4,
        TokenRewardFactor = 0.5m,
        CreatedOn = new DateTime(2024, 5, 6, 7, 8, 0),
        AllowsFreeFormDispatches = freeForm,
        RequiresDispatchesWithPSBT = psbt,
        ApiKeys = { new AllocatedApiKey { ApiKey = "key-1", IsEnabled = true, CreatedBy = "ada", CreatedOn = new DateTime(2024, 5, 7, 9, 30, 0) } }
    };

    [Theory]
    [InlineData(true, true, ServiceAgreementDispatchType.FreeFormOrPSBT)]
    [InlineData(true, false, ServiceAgreementDispatchType.FreeForm)]
    [InlineData(false, true, ServiceAgreementDispatchType.PSBT)]
    public void CreateFromServiceAgreement_maps_the_agreement(bool freeForm, bool psbt, ServiceAgreementDispatchType expected)
    {
        var response = ServiceAgreementResponse.CreateFromServiceAgreement(Agreement(freeForm, psbt));

        Assert.Equal(expected, response.DispatchType);
        // The response renames fields: PrimaryUserFullName surfaces as FullName and
        // ImmutableStoreName as ImmutableStoreTarget.
        Assert.Equal("Ada", response.FullName);
        Assert.Equal("Chain", response.ImmutableStoreTarget);
        Assert.Equal(4m, response.EptCostPerWeeklyReport);
        // Dates render as day, short month, year and 24-hour time, so 6 May 2024 at 07:08 becomes
        // "06 May 2024 07:08". The API key's time follows the same format.
        Assert.Equal("06 May 2024 07:08", response.CreatedOn);
        var key = Assert.Single(response.ApiKeys);
        Assert.Equal(("key-1", true, "ada", "07 May 2024 09:30"), (key.ApiKey, key.IsEnabled, key.CreatedBy, key.CreatedOn));
    }
}
